/*
 * One ranking row: sets and commits the name, points and position texts, and can hide the loading
 * indicator.
 */
using UnityEngine;

public class ScorePosition : MonoBehaviour
{
	public tk2dTextMesh TextName;
	public tk2dTextMesh TextPoints;
	public tk2dTextMesh TextPosition;
	public GameObject LoadingPhoto;
	public Renderer Photo;

	public void ChangeTexts(string name, string points, string position)
	{
		TextName.text = name;
		TextName.Commit();
		TextPoints.text = points;
		TextPoints.Commit();
		TextPosition.text = position;
		TextPosition.Commit();
	}

	public void DisableLoading()
	{
		LoadingPhoto.SetActiveRecursively(false);
	}
}
