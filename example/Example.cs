// Does the Unity scene's part: builds the banner's objects, wakes it, lets time pass and clicks it.
using UnityEngine;
using UnityEngine.UI;

public class Example
{
	public static void Main (string[] args)
	{
		// The first argument is the tutorial step, and the remaining arguments are name and link
		// pairs.
		DataManager.Instance.Tutorial = int.Parse (args [0]);
		GameObject root = new GameObject ("Banner");
		GameObject holder = new GameObject ("AnimationHolder", root.transform);
		new GameObject ("Icon", holder.transform).AddComponent<RawImage> ();
		Text text = new GameObject ("Text", holder.transform).AddComponent<Text> ();
		ZenvirixBanner banner = root.AddComponent<ZenvirixBanner> ();
		// Five arguments give 5 / 2 = two apps, because rounding down drops the step argument.
		int count = args.Length / 2;
		banner.listOfIcons = new Texture [count];
		banner.listOfAppNames = new string [count];
		banner.listOfAppLinks = new string [count];
		for (int i = 0; i < count; i++) {
			banner.listOfIcons [i] = new Texture ();
			banner.listOfAppNames [i] = args [2 * i + 1];
			banner.listOfAppLinks [i] = args [2 * i + 2];
		}
		// The stub calls neither of these itself, so they run here, with Awake first as in Unity.
		banner.SendMessage ("Awake");
		banner.SendMessage ("Start");
		// Each of the count + 1 rounds logs the shown name, clicks if the banner is visible, and
		// then advances the stub clock by one change period.
		for (int i = 0; i <= count; i++) {
			Debug.Log (holder.activeSelf ? "Shows " + text.text : "Hidden");
			if (holder.activeSelf)
				banner.BannerClicked ();
			banner.Tick (banner.timePeriodOfChange);
		}
	}
}
