using UnityEngine;

public class ButtonCannon : MonoBehaviour
{
	public void ActivateButton()
	{
	}
}
