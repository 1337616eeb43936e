/*
 * Opens the touch-screen keyboard. Once the player finishes, it upper-cases the typed name and
 * inserts the current score into the stored ranking, pushing lower entries down.
 */
using UnityEngine;

public class KeyboardManager : MonoBehaviour
{
	TouchScreenKeyboard key;
	string namePlayer;
	
	void Start()
	{	
		Debug.Log("Android");
		MainManager.Instance.RemoveTopLayer();
		key = TouchScreenKeyboard.Open(string.Empty);
	}
	
	void Update()
	{
		if(key != null && key.done)
		{		
			namePlayer = key.text.ToUpper();
			// Cleared so that later frames skip this block and the ranking is written only once.
			key = null;
			
			// Takes the first slot whose score is strictly beaten. Example: with 5 slots holding
			// 900, 700, 500, 300, 100, a score of 600 gives i=2; slots 4 and 3 take 300 and 500,
			// the old 100 drops out, and slot 2 gets 600. A score that beats none of the slots is
			// not stored.
			for(int i = 0 ; i < StorageManager.Instance.MaxPositionRanking ; i++)
			{
				if(SceneProperties.Instance.amountOfPoints > StorageManager.Instance.GetRankingPoints(i))
				{
					// Goes from the bottom up so each slot is read before it is overwritten.
					for(int j = StorageManager.Instance.MaxPositionRanking - 1 ; j > i ; j--)
					{
						StorageManager.Instance.SetRankingPoints(j, StorageManager.Instance.GetRankingPoints(j-1));
						StorageManager.Instance.SetRankingName(j, StorageManager.Instance.GetRankingName(j-1));
					}
					StorageManager.Instance.SetRankingPoints(i, SceneProperties.Instance.amountOfPoints);
					StorageManager.Instance.SetRankingName(i, namePlayer);
					MainManager.Instance.RemoveTopLayer();
					break;
				}
			}
		}
	}
}
