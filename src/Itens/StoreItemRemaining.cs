using UnityEngine;

public class StoreItemRemaining : MonoBehaviour
{
	public void UpdateAmount()
	{
	}
}
