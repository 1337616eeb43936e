using UnityEngine;

public class ScorePosition : MonoBehaviour
{
	public void ChangeTexts(string name, string points, string position)
	{
	}

	public void DisableLoading()
	{
	}
}
