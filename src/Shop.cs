public class Shop
{
	// 2 once the player has bought the removal of ads.
	public static int RemoveAds;
}
