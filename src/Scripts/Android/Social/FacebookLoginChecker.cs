/*
 * Polls network reachability every 10 seconds from Start and publishes changes through Online and
 * ConnectivityChanged. It logs into Facebook again when online with a known profile but not logged
 * in, and syncs the score after a successful login. Pausing the app flushes PlayerPrefs.
 */
using System;
using System.Collections;
using UnityEngine;

public class FacebookLoginChecker : MonoBehaviour {
	private const float TIME_TO_WAIT = 10.0f;
	public const string ERROR_OFFLINE = "The Internet connection appears to be offline.";

	private static bool sOnline = false;
	public static bool Logged{get;set;}
	public static bool Online {
		get {
			return sOnline;
		}
		set {
			// The event fires only on a real change, not on every poll.
			if(value != sOnline){
				sOnline = value;
				if(ConnectivityChanged != null){
					ConnectivityChanged(null, EventArgs.Empty);
				}
			}
		}
	}

	public static event EventHandler<EventArgs> ConnectivityChanged;
	
	private void OnApplicationPause(bool pause) {
		if(pause) {
			GC.Collect();
			PlayerPrefs.Save();
		}
	}
	

	private void Start(){
		AsyncManager.Execute(this, Check);
	}
	
	private IEnumerator Check() {
		while(true) {
			Online = Application.internetReachability != NetworkReachability.NotReachable;
			// Going offline clears Logged, so reconnecting triggers a fresh login.
			Logged = Logged && Online;
			if(Online && !Logged && FacebookLeaderboardFacade.Instance.UserProfile != null) {
				FBHelper.Login(gameObject, delegate(bool success) { if(success) FBHelper.Sync(gameObject); });
			}
			yield return new WaitForSeconds(TIME_TO_WAIT);
		}
	}
}
