/*
 * Fills one store row from the ItemList entry for item and the player's saved level. It sets the
 * level text, price, description and icon. Level 3 counts as maxed. Items from SkipMission1 onward
 * instead take their progress, price and an added description from the current mission.
 */
using UnityEngine;

public class StoreItemMonobehaviour : MonoBehaviour
{
	public Enums.StoreItems item;

	void Start()
	{
		UpdateItem();
	}

	public void UpdateItem()
	{
		StoreItem storeItem = ItemList.Instance.storeItems.Find(item2 => item2.Item == item);
		int level = GetLevel(item);
		// Levels 0 to 2 show the next level and its price; level 3 switches to the max-level
		// strings.
		string textLevel = level < 3 ? Strings.MISSION_LEVEL + level : Strings.MAX_LEVEL;
		string textPrice = level < 3 ? storeItem.TextPrice[level].ToString() : Strings.STORE_MAX;
		string textDescription = storeItem.Descriptions[level];

		// Relies on enum order: every value from SkipMission1 onward counts as a mission skip.
		if (item >= Enums.StoreItems.SkipMission1)
		{
			// Three missions per missions level, so missions level 2 with the item one step after
			// SkipMission1 gives index 2*3+1 = 7.
			int index = StorageManager.Instance.GetMissionsLevel() * 3 + (item - Enums.StoreItems.SkipMission1);
			textLevel = MissionManager.Instance.missionsStatus[index] + "/" + MissionManager.MISSIONS[index].Total;
			textPrice = MissionManager.MISSIONS[index].Price.ToString();
			textDescription += MissionManager.MISSIONS[index].Description;
		}

		ChangeText("TextLevel", textLevel);
		ChangeText(Strings.ObjectNames.TEXT_STORE_PRICE, textPrice);
		ChangeText(Strings.ObjectNames.TEXT_DESCRIPTION, textDescription);

		tk2dSprite icon = transform.FindChild("Icon").GetComponent<tk2dSprite>();
		// The icon comes from the same level index as the description.
		icon.spriteId = icon.GetSpriteIdByName(storeItem.Icons[level]);
	}

	public static int GetLevel(Enums.StoreItems item)
	{
		switch (item)
		{
			case Enums.StoreItems.Sword:
				return StorageManager.Instance.GetWeaponSwordState();
			case Enums.StoreItems.CoinValue:
				return StorageManager.Instance.GetCoinTypeState();
			case Enums.StoreItems.PowerGoldenCat:
				return StorageManager.Instance.GetPowerGoldenCatState();
			case Enums.StoreItems.PowerSuperMouse:
				return StorageManager.Instance.GetPowerSuperMouseState();
			case Enums.StoreItems.PowerCatFrenzy:
				return StorageManager.Instance.GetPowerCatFrenzyState();
			case Enums.StoreItems.Atomic:
				// Consumables only map to 0 or 3, so holding 10 or more shows them as maxed.
				return StorageManager.Instance.GetAmountAtomic() < 10 ? 0 : 3;
			case Enums.StoreItems.Cannon:
				return StorageManager.Instance.GetAmountCannon() < 10 ? 0 : 3;
			case Enums.StoreItems.ExtraHeart:
				// A single purchase (a value of 1 or more) shows these as maxed.
				return StorageManager.Instance.GetExtraHeartState() < 1 ? 0 : 3;
			case Enums.StoreItems.SurvivalMode:
				return StorageManager.Instance.GetSurvivalState() < 1 ? 0 : 3;
			default:
				// Any item not listed reads as level 0.
				return 0;
		}
	}

	private void ChangeText(string childName, string text)
	{
		tk2dTextMesh textMesh = transform.FindChild(childName).GetComponent<tk2dTextMesh>();
		textMesh.text = text;
		textMesh.Commit();
	}
}
