/*
 * Sets the attached sprite to the icon for the stored coin-type state, at start and on each
 * UpdateIcon call.
 */
using System;
using UnityEngine;

public class IconCoinValueChanger : MonoBehaviour {
	private void Start () {
		UpdateIcon();
	}

	public void UpdateIcon() {
		tk2dSprite icon = GetComponent<tk2dSprite>();
		// States 0 to 2 pick distinct coin sprites and 3 to 5 share one icon. Any other value
		// throws, so the stored state must stay within 0 to 5, the same span as CoinType's six
		// members.
		switch(StorageManager.Instance.GetCoinTypeState()) {
		case 0 :
			icon.spriteId = icon.GetSpriteIdByName("CoinOrange");
			break;
		case 1 :
			icon.spriteId = icon.GetSpriteIdByName("CoinRed");
			break;
		case 2 :
			icon.spriteId = icon.GetSpriteIdByName("CoinPurple");
			break;
		case 3 :
			icon.spriteId = icon.GetSpriteIdByName("IconCoinValue");
			break;
		case 4 :
			icon.spriteId = icon.GetSpriteIdByName("IconCoinValue");
			break;
		case 5 :
			icon.spriteId = icon.GetSpriteIdByName("IconCoinValue");
			break;
		default :
			throw new Exception("!!! ERRO !!! IconCoinValueChanger - Número errado da moeda");
		}
	}
}
