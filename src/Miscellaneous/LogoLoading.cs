/*
 * Turns the loading logo in steps of -30 degrees around z, once per 0.1 seconds of frame time.
 */
using UnityEngine;

public class LogoLoading : MonoBehaviour
{
	const float DEFAULT_SPEED = -30.0f;
	
	Transform myTransform;
	float timePassed;
	
	void Start()
	{
		myTransform = transform;
	}
	
	void Update()
	{
		timePassed += Time.deltaTime;
		
		if(timePassed >= 0.1f)
		{
			// Resetting to zero, not subtracting 0.1, drops any overshoot, so on slow frames the
			// logo turns less often.
			timePassed = 0.0f;
			myTransform.Rotate(0.0f, 0.0f, DEFAULT_SPEED);
		}
	}
}
