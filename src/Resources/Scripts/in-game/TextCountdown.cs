using UnityEngine;

public class TextCountdown : MonoBehaviour
{
	public void Initialize()
	{
	}

	public void StopCoroutine()
	{
	}
}
