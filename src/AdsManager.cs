/*
 * Keeps one ad controller alive across scene loads. It routes interstitial, banner and rewarded
 * ads between Unity Ads and Heyzap, and hands rewards to the game script of the scene that asked.
 * Start initializes both networks and prefetches ads, and ShowAds tries Unity, then a Heyzap
 * video, then a Heyzap interstitial. showRewardedVideo stores a scene key in rewardedScene before
 * showing. Both the Unity result callback and the Heyzap display listener send completion to
 * userCompletedRewardedVideo, which reads that stored key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using Heyzap;

public enum BannerPosition
{
	Bottom,
	Top
};

public class AdsManager : MonoBehaviour
{
	private static AdsManager instance;
	
 	[SerializeField] private string UnityID;
	[SerializeField] private bool Draterix;
	
	[Space ]
	public bool UsingRewardedVideo;
	public BannerPosition bannerPosition;
	private string rewardedScene;
	
	/// <summary>
	/// The first instance wins, and any later copy destroys itself at once, so its Start never runs
	/// and the ad networks are not initialized twice.
	/// </summary>
	void Awake ()
	{
		if (instance)
		{
			DestroyImmediate (gameObject);
			return;
		}
		else
		{
			DontDestroyOnLoad (gameObject);
			instance = this;
		}
	}

	void Start ()
	{	
		Advertisement.Initialize (UnityID, true);
		HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", HeyzapAds.FLAG_NO_OPTIONS);
		HZVideoAd.Fetch ();
		HZInterstitialAd.Fetch ();
		
		if (UsingRewardedVideo)
			HZIncentivizedAd.Fetch ();
		
		// Heyzap reports completion through this one shared listener, not a per-show callback, so
		// the reward depends on rewardedScene having been set earlier by showRewardedVideo.
		HZIncentivizedAd.SetDisplayListener((adState, adTag) =>
		{
			if (adState.Equals("incentivized_result_complete"))
			{
				userCompletedRewardedVideo();
			}
		});

		createBanner();
		
		DontDestroyOnLoad (gameObject);
	}

	public void ShowAds ()
	{
		// A missing key reads as 0, so ads show by default, and any stored value other than 0
		// suppresses them.
		if (PlayerPrefs.GetInt ("RemoveAds") == 0)
		{
			if (Advertisement.IsReady ())
				Advertisement.Show ();
			else if (HZVideoAd.IsAvailable ())
				HZVideoAd.Show ();
			else if (HZInterstitialAd.IsAvailable ())
				HZInterstitialAd.Show ();
		}
	}
	
	public void createBanner ()
	{
		// Only a stored value of exactly 1 suppresses the banner.
		if (PlayerPrefs.GetInt ("RemoveAds") == 1)
			return;
		
		HZBannerShowOptions showOptions = new HZBannerShowOptions();

		switch (bannerPosition) 
		{
			case BannerPosition.Top:
				showOptions.Position = HZBannerShowOptions.POSITION_TOP;
				break;
			case BannerPosition.Bottom:
				showOptions.Position = HZBannerShowOptions.POSITION_BOTTOM;
				break;
			// The enum has two members, so this branch is reached only by a value cast from
			// outside them.
			default:
				showOptions.Position = HZBannerShowOptions.POSITION_TOP;
				break;
		}
		HZBannerAd.ShowWithOptions (showOptions);
	}
	
	public void hideBannerAd ()
	{
		HZBannerAd.Hide ();
	}

	public void showBannerAd ()
	{
		HZBannerShowOptions showOptions = new HZBannerShowOptions();

		switch (bannerPosition) 
		{
			case BannerPosition.Top:
				showOptions.Position = HZBannerShowOptions.POSITION_TOP;
				break;
			case BannerPosition.Bottom:
				showOptions.Position = HZBannerShowOptions.POSITION_BOTTOM;
				break;
			default:
				showOptions.Position = HZBannerShowOptions.POSITION_TOP;
				break;
		}
		HZBannerAd.ShowWithOptions (showOptions);
	}
	
	/// <summary>
	/// Keys are compared exactly and are case-sensitive, so a null or unrecognized key grants
	/// nothing.
	/// </summary>
	private void userCompletedRewardedVideo ()
	{
		if (rewardedScene == "Dentist")
		{
			FindObjectOfType<MainGAMEScript> ().UserReward ();
		}
		else if (rewardedScene == "Eye")
		{
			FindObjectOfType<MainGameScript> ().UserReward ();
		}
		else if (rewardedScene == "Hand")
		{
			FindObjectOfType<MainGameManagerScript> ().UserReward ();
		}
		else if (rewardedScene == "Heart")
		{
			FindObjectOfType<selection > ().UserReward ();
		}
		else if (rewardedScene == "HeartCoins")
		{
			FindObjectOfType<selection > ().UserCompletedReward ();
		}
		else if (rewardedScene == "DentistCoins")
		{
			FindObjectOfType<MainGAMEScript> ().UserCoinReward ();
		}
		else if (rewardedScene == "EyeCoins")
		{
			FindObjectOfType<MainGameScript> ().UserCoinReward ();
		}
		else if (rewardedScene == "HandCoins")
		{
			FindObjectOfType<MainGameManagerScript> ().UserCoinReward ();
		}
		else if (rewardedScene == "HeartTime")
		{
			FindObjectOfType<GAMEMANAGERScript> ().user_compleated_rewarded_video ();
		}
	}

	/// <summary>
	/// Checks the same networks in the same order that showRewardedVideo uses to pick one.
	/// </summary>
	public bool isRewardedVideoAvailable ()
	{
		if (isUnityRewardedVideoAvailable ())
			return true;

		if (HZIncentivizedAd.IsAvailable ())
			return true;
		
		return false;
	}

	/// <summary>
	/// The key is stored before showing because completion arrives later through a callback. If
	/// neither network is ready, nothing shows and no reward follows.
	/// </summary>
	public void showRewardedVideo (string Scene)
	{
		rewardedScene = Scene;
		if (isUnityRewardedVideoAvailable ())
			showUnityRewardedVideo ();
		else if (HZIncentivizedAd.IsAvailable ())
			HZIncentivizedAd.Show ();
	}

	public bool isUnityRewardedVideoAvailable ()
	{
		return Advertisement.IsReady ("rewardedVideo");
	}
	
	private void showUnityRewardedVideo ()
	{
		ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
		Advertisement.Show ("rewardedVideo", options);
	}
	
	/// <summary>
	/// Only Finished grants the reward, while Skipped and Failed just log.
	/// </summary>
	private void HandleShowResult (ShowResult result)
	{
		switch (result)
		{
			case ShowResult.Finished:
				Debug.Log ("Video completed. User rewarded ");
				userCompletedRewardedVideo ();
				break;
			case ShowResult.Skipped:
				Debug.LogWarning ("Video was skipped.");
				break;
			case ShowResult.Failed:
				Debug.LogError ("Video failed to show.");
				break;
		}
	}

	public void RateUs ()
	{
		// The market scheme opens the store listing for this app's own identifier.
		Application.OpenURL ("market://details?id=" + Application.identifier);
	}

	public void MoreApps ()
	{
		// This link and the privacy link open only when Draterix is ticked in the inspector.
		if (Draterix)
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Games+Studio");
	}
	
	public void PrivacyPolicy ()
	{
		if (Draterix)
			Application.OpenURL ("https://studio-privacy.example/privacy-policy.html");
	}
	
	/// <summary>
	/// Clearing the static reference lets a later AdsManager become the instance.
	/// </summary>
	private void OnDestroy ()
	{
		if (instance == this)
			instance = null;
	}
}
