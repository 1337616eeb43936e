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
		ShowButton("ButtonOk");
	}

	public void CreateButtonCancel(Funcao action, bool waitToShowButton) {
		ButtonManager.Instance.actionCancel = action;
		if (waitToShowButton) {
			StartCoroutine(WaitToShowButton("ButtonCancel"));
		} else {
			ShowButton("ButtonCancel");
		}
	}

	public void CreateButtonNo(Funcao action) {
		ButtonManager.Instance.actionNo = action;
		ShowButton("ButtonNo");
	}

	public void CreateButtonYes(Funcao action) {
		ButtonManager.Instance.actionYes = action;
		ShowButton("ButtonYes");
	}

	private IEnumerator WaitToShowButton(string buttonName) {
		yield return new WaitForSeconds(WAIT_TO_SHOW_BUTTON);
		ShowButton(buttonName);
	}

	private void ShowButton(string buttonName) {
		transform.FindChild(buttonName).gameObject.SetActiveRecursively(true);
	}
}
