/// <summary>
/// One shared instance holds the tutorial step that Example sets.
/// </summary>
public class DataManager
{
	public static DataManager Instance = new DataManager ();

	public int Tutorial;
}
