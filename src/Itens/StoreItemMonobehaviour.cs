using UnityEngine;

public class StoreItemMonobehaviour : MonoBehaviour
{
	public void UpdateItem()
	{
	}
}
