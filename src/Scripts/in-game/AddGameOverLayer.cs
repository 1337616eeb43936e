using UnityEngine;

public class AddGameOverLayer : MonoBehaviour
{
	public int AmountOfItemPlayerCanBuy()
	{
		return 0;
	}
}
