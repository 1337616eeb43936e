using UnityEngine;

public class StoreSpecialOfferBehaviour : MonoBehaviour
{
	public void Config()
	{
	}
}
