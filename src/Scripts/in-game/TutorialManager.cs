/*
 * A tutorial helper: ShowMessageBox pauses play through SceneProperties, opens a message-box layer
 * and attaches a text prefab with the message to that layer's camera, slightly in front of it.
 */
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
		SceneProperties.Instance.IsPaused = true;
		MainManager.Instance.AddLayer(Enums.Layer.MessageBox);
		
		GameObject textMessage = (GameObject)Instantiate(Resources.Load(Strings.ObjectNames.TEXT_MESSAGE_TUTORIAL));
		textMessage.transform.parent = LayerManager.GetLastLayer().Camera.transform;
		textMessage.transform.localPosition = new Vector3(0f, 0.3f, -0.1f);
		tk2dTextMesh textMesh = textMessage.GetComponent<tk2dTextMesh>();
		textMesh.text = message;
		textMesh.Commit();
	}
}
