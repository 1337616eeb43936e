/// <summary>
/// A single instance built in the static constructor; it sends enum names to FlurryAgent.LogEvent
/// and holds the armored-guy shop click state.
/// </summary>
public class VelderixFlurryManager
{
	public enum ArmoredGuyCoinShopState
	{
		None,
		ClickedShopArmoredGuy,
		ClickedGameOverArmoredGuy
	}

	public static VelderixFlurryManager Instance {
		get;
		private set;
	}

	public ArmoredGuyCoinShopState ArmoredGuyCoinShopCurrenState { get; set; }

	static VelderixFlurryManager()
	{
		Instance = new VelderixFlurryManager();
	}

	public void FlurryEvent(Enums.FlurryStrings ev)
	{
		FlurryAgent.LogEvent(ev.ToString());
	}
}
