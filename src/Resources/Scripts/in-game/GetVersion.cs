/*
 * Shows a fixed label, "V " followed by the version string, in the attached text mesh once at
 * start.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class GetVersion : MonoBehaviour {
	private void Start () {
		tk2dTextMesh textMesh = GetComponent<tk2dTextMesh>();
		string version = "1.2.0";
		textMesh.text = "V " + version;
		textMesh.Commit();
	}
}
