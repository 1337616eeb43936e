/*
 * Shows the run's points at start: doubled in Hardcore, so 1500 shows 3000, and as-is in Normal.
 * Other modes leave the text unchanged before Commit.
 */
using UnityEngine;

public class GetHighscorePoints : MonoBehaviour {
	
	#region Atributos
		private tk2dTextMesh textMesh;
	#endregion
	
	#region Metodos
		void Start () {
			textMesh =  GetComponent<tk2dTextMesh>();
			if(Util.gameType == Enums.GameType.Hardcore){
				textMesh.text = (Util.Points*2).ToString();
			}
			else if(Util.gameType == Enums.GameType.Normal){
				textMesh.text = Util.Points.ToString();
			}
			textMesh.Commit();
		}
	#endregion
}
