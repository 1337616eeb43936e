/*
 * Lets the touch-screen keyboard rotate only to upright portrait, turning off upside-down and both
 * landscape orientations.
 */
using UnityEngine;

public class LockKeyboard : MonoBehaviour
{
	void Start()
	{	
		TouchScreenKeyboard.autorotateToPortrait = true;
		TouchScreenKeyboard.autorotateToPortraitUpsideDown = false;
		TouchScreenKeyboard.autorotateToLandscapeRight = false;
		TouchScreenKeyboard.autorotateToLandscapeLeft = false;	
	}
}
