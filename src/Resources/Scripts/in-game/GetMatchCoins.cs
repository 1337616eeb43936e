/*
 * Shows Util.Coins in the attached text mesh at start and on each UpdateCoins call.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class GetMatchCoins : MonoBehaviour {
	#region Métodos
		void Start () {
			UpdateCoins();
		}
		
		public void UpdateCoins() {
			GetComponent<tk2dTextMesh>().text = Util.Coins.ToString();
			GetComponent<tk2dTextMesh>().Commit();
		}
	#endregion
}
