using UnityEngine;

public class _Camera : MonoBehaviour 
{
	public _Camera(){}
	
	// Use this for initialization
	void Start () 
	{
		// Overrides the scene position each time the camera starts: 3 units up and 10 units back
		// along Z.
		transform.position = new Vector3(0.0f, 3.0f, -10.0f);
	}
}
