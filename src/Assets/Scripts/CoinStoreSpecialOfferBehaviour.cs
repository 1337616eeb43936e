using UnityEngine;

public class CoinStoreSpecialOfferBehaviour : MonoBehaviour
{
	public GameObject HiddenTitle;

	void Start()
	{
		Util.AssertTrue(HiddenTitle != null, "HiddenTitle must be assigned");

		// Once the armored guy is unlocked the whole offer is hidden; until then only the hidden
		// title is.
		if (StorageManager.Instance.CachedArmoredGuyUnlocked)
		{
			// Always hide this if the armored guy is unlocked.
			gameObject.SetActiveRecursively(false);
		}
		else
		{
			HiddenTitle.SetActiveRecursively(false);
		}
	}
}
