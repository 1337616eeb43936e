/*
 * Shows CurrencyManager's coin total in the attached text mesh at start and whenever UpdateCoins
 * is called again.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class GetCoins : MonoBehaviour {
	
	void Start () {
		UpdateCoins();
	}
	
	public void UpdateCoins() {
		GetComponent<tk2dTextMesh>().text = CurrencyManager.Instance.GetAmountCoins().ToString();
		GetComponent<tk2dTextMesh>().Commit();
	}
}
