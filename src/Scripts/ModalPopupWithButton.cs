/*
 * Sets up a modal popup: it sets the message text and, for each requested button, stores the
 * callback on ButtonManager and activates the matching child. The callbacks live in shared
 * ButtonManager fields, so a later popup replaces an earlier popup's actions.
 */
using System.Collections;
using UnityEngine;

public class ModalPopupWithButton : MonoBehaviour {

	private const float WAIT_TO_SHOW_BUTTON = 2.0f;

	public void SetText(string statusText) {
		tk2dTextMesh textMesh = transform.FindChild(Strings.ObjectNames.TEXT_MESSAGE).GetComponent<tk2dTextMesh>();
		textMesh.text = statusText;
		textMesh.Commit();
	}

	public void CreateButtonOk(Funcao action) {
		ButtonManager.Instance.actionOk = action;
		ShowButton("ModalPopup_Ok");
	}

	public void CreateButtonCancel(Funcao action, bool waitToShowButton) {
		ButtonManager.Instance.actionCancel = action;
		if (waitToShowButton) {
			// The delay runs as a coroutine on this popup and ends if the popup is destroyed.
			StartCoroutine(WaitToShowButton("ModalPopup_Cancel"));
		} else {
			ShowButton("ModalPopup_Cancel");
		}
	}

	public void CreateButtonNo(Funcao action) {
		ButtonManager.Instance.actionNo = action;
		ShowButton("ModalPopup_No");
	}

	public void CreateButtonYes(Funcao action) {
		ButtonManager.Instance.actionYes = action;
		ShowButton("ModalPopup_Yes");
	}

	private IEnumerator WaitToShowButton(string buttonName) {
		yield return new WaitForSeconds(WAIT_TO_SHOW_BUTTON);
		ShowButton(buttonName);
	}

	private void ShowButton(string buttonName) {
		// The child is found by exact name.
		transform.FindChild(buttonName).gameObject.SetActiveRecursively(true);
	}
}
