/*
 * Keeps a Chartboost interstitial cached: the static constructor creates the single instance on
 * first use of the type, and Awake keeps it alive across scene loads. Update retries caching every
 * 30 seconds when nothing is cached. ShowInterstitial shows a cached ad or requests one and
 * returns false. Load failures are logged, and a more-apps failure replaces the top layer with a
 * popup.
 */
using UnityEngine;

// This loop will keep caching the interstitial forever, only being stopped from across scene changes if it is destroyed manually
public class ChartboostCachingLoop : MonoBehaviour
{
	public static ChartboostCachingLoop Instance {
		get;
		private set;
	}
	
	private const float CACHE_AGAIN_TIMER = 30.0F;
	/// <summary>
	/// Starting at the full timer makes the very first Update already check and cache.
	/// </summary>
	private float mElapsedCache = CACHE_AGAIN_TIMER;
	
	static ChartboostCachingLoop()
	{
		Instance = new GameObject("ChartboostCachingLoop").AddComponent<ChartboostCachingLoop>();
	}

	void Awake()
	{
		// Keeps it running through scene changes
		DontDestroyOnLoad(this);

		Chartboost.didFailToLoadInterstitialEvent += DidFailToLoadInterstitial;
		Chartboost.didFailToLoadMoreAppsEvent += DidFailToLoadMoreApps;
	}

	void OnDestroy()
	{
		// Unsubscribing here stops the static Chartboost events from calling into a destroyed
		// component.
		Chartboost.didFailToLoadInterstitialEvent -= DidFailToLoadInterstitial;
		Chartboost.didFailToLoadMoreAppsEvent -= DidFailToLoadMoreApps;
	}

	void Update()
	{
		mElapsedCache += Time.deltaTime;
		// Example: at 60 frames per second the counter passes 30 after about 1800 frames, then
		// resets to 0. The cache is requested only if missing.
		if (mElapsedCache >= CACHE_AGAIN_TIMER) {
			mElapsedCache = 0f;
			if (!Chartboost.hasCachedInterstitial(Strings.ChartboostStrings.INTERSTITIAL)) {
				Chartboost.cacheInterstitial(Strings.ChartboostStrings.INTERSTITIAL);
			}
		}
	}

	public bool ShowInterstitial()
	{
		if (Chartboost.hasCachedInterstitial(Strings.ChartboostStrings.INTERSTITIAL)) {
			Chartboost.showInterstitial(Strings.ChartboostStrings.INTERSTITIAL);
			return true;
		}
		Chartboost.cacheInterstitial(Strings.ChartboostStrings.INTERSTITIAL);
		return false;
	}

	public void ShowMoreApps()
	{
		Chartboost.showMoreApps();
	}

	private void DidFailToLoadInterstitial(string location)
	{
		VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.CBFailInterstitial);
	}

	private void DidFailToLoadMoreApps()
	{
		VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.CBFailToLoadMoreApps);
		// The top layer is removed first. The popup's cancel action removes the top layer again,
		// which then is the popup itself.
		MainManager.Instance.RemoveTopLayer();
		MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer, Strings.ChartboostStrings.MESSAGE_FAIL_TO_LOAD_MORE_APPS);
	}
}
