/*
 * Shows the logo layer and checks every frame until GCHelper.Login calls back, whatever its
 * result. It then turns on achievement completion banners and starts Switch, which loads sceneToGo
 * by its enum name one frame later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Logo : MonoBehaviour
{
	public float secondsToWait;
	public Enums.Scene sceneToGo;
	
	IEnumerator Start()
	{
		bool waiting = true;
        MainManager.Instance.AddLayer(Enums.Layer.LogoBest);
		
		GCHelper.Login((success)=> {
			waiting = false;
		});
		
		do {
			yield return null;
		} while(waiting);

		UnityEngine.SocialPlatforms.GameCenter.GameCenterPlatform.ShowDefaultAchievementCompletionBanner(true);

        AsyncManager.Execute(this, Switch);
	}
	
	IEnumerator Switch()
	{
		yield return null;
		Application.LoadLevel( sceneToGo.ToString() );
	}
}
