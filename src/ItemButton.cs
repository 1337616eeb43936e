/*
 * Passes a MouseUp ray event to ButtonManager with this object's buttonType.
 */
using UnityEngine;

public class ItemButton : MonoBehaviour
{
	public Enums.ButtonType buttonType;

	void MouseUp(RayEventArgs e)
	{
		ButtonManager.Instance.PressedButton(buttonType);
	}
}
