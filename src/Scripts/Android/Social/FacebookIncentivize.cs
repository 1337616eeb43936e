/*
 * Shows this object and its children only when the stored incentive flag is 0 and no Facebook
 * profile is signed in; otherwise it hides them, once at start.
 */
using UnityEngine;

public class FacebookIncentivize : MonoBehaviour {
	private void Start () {
		if(StorageManager.Instance.GetReceivedIncentivize() == 0){
			if(FacebookLeaderboardFacade.Instance.UserProfile == null){
				gameObject.SetActiveRecursively(true);
			}
			else{
				gameObject.SetActiveRecursively(false);
			}
		}
		else{
			gameObject.SetActiveRecursively(false);
		}
	}
}
