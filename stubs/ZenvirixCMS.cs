// Stand-in for the ZenvirixCMS banner service, whose banners come from a server this project can't reach; it shows none.
public class ZenvirixCMS
{
	public static ZenvirixCMS Instance = new ZenvirixCMS ();
	public static bool bannerVisible;
	public static bool bannerReady;
	public static bool hasBanner;

	public void IsBannerAvailable (int id)
	{
		bannerReady = hasBanner;
	}

	public void ShowBanner (int id)
	{
		bannerVisible = true;
	}

	public void HideBanner ()
	{
		bannerVisible = false;
	}
}
