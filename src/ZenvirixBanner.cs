/*
 * Rotates a cross-promotion banner through parallel arrays of icons, app names and links, and
 * opens the current entry's link when the banner is clicked. Awake and SetBanner decide visibility
 * from DataManager.Instance.Tutorial, Shop.RemoveAds and ZenvirixCMS.bannerVisible. Showing
 * restarts the RefreshBanner coroutine and hiding stops it. The static bBannerVisible is shared by
 * every instance and holds the last decision.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ZenvirixBanner : MonoBehaviour
{
	public static bool bBannerVisible = true;

	private RawImage iconHolder;
	private Text appNameText;

	public Texture[] listOfIcons;
	public string[] listOfAppNames;
	public string[] listOfAppLinks;

	private int currentAppNumber = 0;
	private string appLink;

	public float timePeriodOfChange = 15f;

	private void Awake () {

		// The rename has to come first, because the Find paths below start with "ZenvirixBanner/".
		transform.name = "ZenvirixBanner";

		iconHolder = GameObject.Find ("ZenvirixBanner/AnimationHolder/Icon").GetComponent<RawImage>();
        appNameText = GameObject.Find("ZenvirixBanner/AnimationHolder/Text").GetComponent<Text>();

        if (DataManager.Instance.Tutorial < 4) {
            ZenvirixCMS.Instance.HideBanner();
            HideZenvirixBanner();
        } else if (Shop.RemoveAds != 2) {
            if (!ZenvirixCMS.bannerVisible) {
                ShowZenvirixBanner();
                ZenvirixCMS.Instance.IsBannerAvailable (6);
            }
        } else {
            ZenvirixCMS.Instance.HideBanner();
            HideZenvirixBanner();
        }
			

	}

    private void Start ()
    {
        SetBanner();
    }


	/// <summary>
	/// One rotation step: shows the entry at currentAppNumber, advances the index, waits
	/// timePeriodOfChange seconds, then asks ZenvirixCMS for banner 6. The three arrays are indexed
	/// together, so they must be the same length as listOfIcons.
	/// </summary>
	IEnumerator RefreshBanner ()
	{
		iconHolder.texture = listOfIcons [currentAppNumber];
		appNameText.text = listOfAppNames [currentAppNumber];
		// appLink keeps the entry now on screen, because currentAppNumber moves on to the next
		// entry below.
		appLink = listOfAppLinks [currentAppNumber];

		// With three icons the shown index goes 0, 1, 2 and then back to 0.
		if (currentAppNumber < listOfIcons.Length - 1) {
			currentAppNumber++;
			Debug.Log ("Changed " + currentAppNumber);
		} else {
			currentAppNumber = 0;
		}

		yield return new WaitForSeconds (timePeriodOfChange);

		ZenvirixCMS.bannerReady = false;
		ZenvirixCMS.Instance.IsBannerAvailable (6);

		// Waits until the end of the frame, then checks whether bannerReady has been set since it
		// was cleared.
		yield return new WaitForEndOfFrame ();
		if(ZenvirixCMS.bannerReady)
			ZenvirixCMS.Instance.ShowBanner (6);
		else{
			// Restarting the coroutine by name shows the next entry and then waits one more full
			// period.
			StopCoroutine ("RefreshBanner");
			StartCoroutine ("RefreshBanner");
		}
	}

	public void BannerClicked ()
	{
		// Because the index has already advanced, this logs the next entry's index and not the one
		// shown.
		Debug.Log ("BannerClicked " + currentAppNumber);

		string marketURL = string.Empty;
		string[] linkParts = appLink.Split ('?');
		if (linkParts.Length > 1)
			marketURL = "market://details?" + linkParts [1];

		Debug.Log (marketURL);
		if (!string.IsNullOrEmpty (marketURL))
			Application.OpenURL (marketURL);
		else
			Application.OpenURL (appLink);
	}

	public void ShowZenvirixBanner ()
	{
		bBannerVisible = true;
		// Child 0 holds the visible banner parts.
		transform.GetChild (0).gameObject.SetActive (true);
		StopCoroutine ("RefreshBanner");
		StartCoroutine ("RefreshBanner");
	}

	public void HideZenvirixBanner ()
	{
        bBannerVisible = false;
        StopCoroutine ("RefreshBanner");
		transform.GetChild (0).gameObject.SetActive (false);
	}

    /// <summary>
    /// Shows the banner only when the tutorial is at 4 or above, RemoveAds is not 2 and no
    /// ZenvirixCMS banner is visible.
    /// </summary>
    public void SetBanner ()
    {
        if (Shop.RemoveAds == 2 || DataManager.Instance.Tutorial < 4)
        {
            bBannerVisible = false;
        }
        else if (Shop.RemoveAds != 2 && ZenvirixCMS.bannerVisible)
        {
            bBannerVisible = false;
        }
        else if (Shop.RemoveAds != 2 && !ZenvirixCMS.bannerVisible)
        {
            bBannerVisible = true;
        }

        if (bBannerVisible)
        {
            ShowZenvirixBanner();
        }
        else
        {
            HideZenvirixBanner();
        }
    }
}
