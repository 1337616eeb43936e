/*
 * Between scenes, saves PlayerPrefs and runs garbage collection. It waits for unused assets to
 * unload, collects again, and then loads the scene that SceneManager names.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour
{
	IEnumerator Start()
	{
		PlayerPrefs.Save();
		
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();
		
		AsyncOperation op = Resources.UnloadUnusedAssets();
		yield return op;
		
		System.GC.Collect();
		System.GC.WaitForPendingFinalizers();
		
		Application.LoadLevel( SceneManager.Instance.SceneToLoad.ToString() );
		
		// The interstitial shows only when a game type is set, at least one play is recorded, and
		// the previous scene is neither Intro nor the enum's default value.
		if (Util.gameType != Enums.GameType.NULL && (StorageManager.Instance.GetAmountOfPlays() > 0 && SceneManager.Instance.PreviousScene != Enums.Scene.Intro && SceneManager.Instance.PreviousScene != default(Enums.Scene))
		   )
		{
			ChartboostCachingLoop.Instance.ShowInterstitial();
		}
	}
}
