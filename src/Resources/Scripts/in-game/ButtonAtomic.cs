using UnityEngine;

public class ButtonAtomic : MonoBehaviour
{
	public void ActivateButton()
	{
	}
}
