public class TrackingSystem
{
	public static TrackingSystem Instance {
		get;
		private set;
	}

	static TrackingSystem()
	{
		Instance = new TrackingSystem();
	}

	public void TriggerEvent(string eventName, object data)
	{
	}
}
