/*
 * Shows SceneProperties' AmountOfCoins in the attached text mesh at start and on each UpdateCoins
 * call.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class GetCoinsOnPause : MonoBehaviour {
	
	void Start () {
		UpdateCoins();
	}
	
	public void UpdateCoins() {
		GetComponent<tk2dTextMesh>().text = SceneProperties.Instance.AmountOfCoins.ToString();
		GetComponent<tk2dTextMesh>().Commit();
	}
}
