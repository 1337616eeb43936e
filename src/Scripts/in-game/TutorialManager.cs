using UnityEngine;

public class TutorialManager : MonoBehaviour {
	
	#region Singleton
	public static TutorialManager Instance {
		get;
		private set;
	}
	#endregion
	
	public int AmountCondZigZag;
	
	void Awake () {
		Instance = this;
	}
	
	public void ShowMessageBox(string message) {
	}
}
