/*
 * Runs Example.Main with a tutorial step and name/link pairs, then checks the captured console
 * output; ZenvirixCMS's static flags carry over between tests unless a test assigns them.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class ZenvirixBannerTests
{
	static string Run (params string[] args)
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		Example.Main (args);
		// The reset keeps a theory case's RemoveAds of 2 from carrying into later runs.
		Shop.RemoveAds = 0;
		return output.ToString ();
	}

	[Theory]
	[InlineData ("3", 0, false)]
	[InlineData ("4", 2, false)]
	[InlineData ("4", 0, true)]
	public void HidesOnLoad (string step, int removeAds, bool cmsBannerVisible)
	{
		Shop.RemoveAds = removeAds;
		ZenvirixCMS.bannerVisible = cmsBannerVisible;
		// Every logged line must be Hidden, so nothing is shown and no link is opened.
		Assert.Matches ("^(Hidden\\s+)+$", Run (step, "A", "https://x/a", "B", "https://x/b"));
	}

	[Fact]
	public void RotatesAndOpensClickedApp ()
	{
		ZenvirixCMS.bannerVisible = ZenvirixCMS.hasBanner = false;
		string output = Run ("4", "Sky", "https://x/apps?id=com.zen.sky", "Puzzle", "https://x/puzzle");
		Assert.Equal (new[] { "Shows Puzzle", "OpenURL https://x/puzzle", "Shows Sky", "OpenURL market://details?id=com.zen.sky", "Shows Puzzle", "OpenURL https://x/puzzle" },
			output.Split ('\n').Where (line => line.StartsWith ("Shows") || line.StartsWith ("OpenURL")));
	}

	[Fact]
	public void HandsOverToReadyCmsBanner ()
	{
		ZenvirixCMS.bannerVisible = false;
		ZenvirixCMS.hasBanner = true;
		Assert.DoesNotContain ("Shows Sky", Run ("4", "Sky", "https://x/sky", "Puzzle", "https://x/puzzle"));
		Assert.True (ZenvirixCMS.bannerVisible);
	}
}
