/*
 * Shows the "remaining" label plus the amount held of a consumable on the required text mesh. Only
 * five items have an amount; any other item makes UpdateAmount throw.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class StoreItemRemaining : MonoBehaviour
{
	public Enums.StoreItems item;

	void Start()
	{
		UpdateAmount();
	}

	public void UpdateAmount()
	{
		// Start sets this once, so call UpdateAmount again after the amount changes.
		GetComponent<tk2dTextMesh>().text = Strings.STORE_REMAINING + GetAmount();
		GetComponent<tk2dTextMesh>().Commit();
	}

	private int GetAmount()
	{
		switch (item)
		{
			case Enums.StoreItems.Atomic:
				return StorageManager.Instance.GetAmountAtomic();
			case Enums.StoreItems.Cannon:
				return StorageManager.Instance.GetAmountCannon();
			case Enums.StoreItems.DoubleCoins:
				return StorageManager.Instance.GetAmountDoubleCoins();
			case Enums.StoreItems.BetterLuck:
				return StorageManager.Instance.GetAmountBetterLuck();
			case Enums.StoreItems.SecondChance:
				return StorageManager.Instance.GetAmountSecondChance();
			default:
				throw new Exception("!!! ERRO !!! StoreItemRemaining - Item sem quantidade");
		}
	}
}
