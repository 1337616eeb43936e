using UnityEngine;

// This loop will keep running forever, only being stopped from across scene changes if it is destroyed manually
public class IddictionReadyLoop : MonoBehaviour
{
	public static IddictionReadyLoop Instance {
		get;
		private set;
	}
	
	private const float READY_TO_SHOW_AGAIN_TIMER = 40.0F;
	/// <summary>
	/// Starts one second short of the 40-second threshold, so ReadyToShow becomes true about one
	/// second after creation rather than after a full 40.
	/// </summary>
	private float mElapsedReady = 39.0F;
	public bool ReadyToShow {
		get {
			return mElapsedReady > READY_TO_SHOW_AGAIN_TIMER;
		}
	}	
	
	static IddictionReadyLoop()
	{
		// The static constructor builds the single instance the first time the type is used, so no
		// scene needs to contain it.
		Instance = new GameObject("IddictionReadyLoop").AddComponent<IddictionReadyLoop>();
	}

	void Awake()
	{
		// Keeps it running through scene changes
		DontDestroyOnLoad(this);
	}

	void Update()
	{
		if (!ReadyToShow) {
			mElapsedReady += Time.deltaTime;
		}
	}

	public void ResetReadyTimer()
	{
		mElapsedReady = 0f;
	}
}
