/*
 * Shows the saved atomic count on the button; at zero it disables the collider and fades the
 * sprite to 0.3 alpha.
 */
using UnityEngine;

public class ButtonAtomic : MonoBehaviour
{
	void Start()
	{
		ActivateButton();
	}
	
	public void ActivateButton()
	{
		int amount = StorageManager.Instance.GetAmountAtomic();
		tk2dTextMesh textAmount = GetComponentInChildren<tk2dTextMesh>();
		textAmount.text = amount.ToString();
		textAmount.Commit();
		collider.enabled = amount > 0;
		tk2dSprite icon = GetComponent<tk2dSprite>();
		icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, amount > 0 ? 1.0f : 0.3f);
	}
}
