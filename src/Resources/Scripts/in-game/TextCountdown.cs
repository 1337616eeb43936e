/*
 * Shows 3, 2, 1 one second apart, then clears the text and unpauses the scene. StopCoroutine ends
 * the countdown early and clears the text, but leaves the pause as it was.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(tk2dTextMesh))]
public class TextCountdown : MonoBehaviour
{
	private const int SECONDS = 3;
	
	public void Initialize()
	{
		StartCoroutine(Countdown());
	}
	
	public void StopCoroutine()
	{
		StopAllCoroutines();
		ChangeText("");
	}
	
	private IEnumerator Countdown()
	{
		for (int seconds = SECONDS; seconds > 0; seconds--) {
			ChangeText(seconds.ToString());
			yield return new WaitForSeconds(1.0f);
		}
		ChangeText("");
		SceneProperties.Instance.IsPaused = false;
	}
	
	private void ChangeText(string text)
	{
		GetComponent<tk2dTextMesh>().text = text;
		GetComponent<tk2dTextMesh>().Commit();
	}
}
