/*
 * Replaces the attached text mesh's text and commits it so the new description is drawn.
 */
using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class MissionsPopup : MonoBehaviour
{
    public void ChangeTextDescription(string description)
    {
        GetComponent<tk2dTextMesh>().text = description;
        GetComponent<tk2dTextMesh>().Commit();
    }
}
