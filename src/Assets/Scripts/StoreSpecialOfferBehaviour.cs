/*
 * Shows exactly one of three armor texts from StorageManager's cached flags: grab when locked,
 * activate when unlocked but inactive, deactivate when unlocked and active.
 */
using UnityEngine;

public class StoreSpecialOfferBehaviour : MonoBehaviour
{
	public GameObject GrabArmorText;
	public GameObject ActivateArmorText;
	public GameObject DeactivateArmorText;

	void Start()
	{
		Config();
	}

	public void Config()
	{
		bool unlocked = StorageManager.Instance.CachedArmoredGuyUnlocked;
		bool active = StorageManager.Instance.CachedArmoredGuyActive;

		GrabArmorText.SetActiveRecursively(!unlocked);
		ActivateArmorText.SetActiveRecursively(unlocked && !active);
		DeactivateArmorText.SetActiveRecursively(unlocked && active);
	}
}
