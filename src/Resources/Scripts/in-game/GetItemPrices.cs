/*
 * Writes the price of the store item chosen in itemType into the attached text mesh, taking its
 * numbers from Constantes.StorePrices. Start caches the mesh and fills it once; ChangePrices can
 * be called again later to refresh the text.
 */
using System.Globalization;
using UnityEngine;

[RequireComponent(typeof(tk2dTextMesh))]
public class GetItemPrices : MonoBehaviour {

	/// <summary>
	/// Public, so Unity serializes it and it can be set per object in the inspector.
	/// </summary>
	public Enums.StoreItems itemType;

	private tk2dTextMesh textMesh;
	
	void Start () {
		textMesh = GetComponent<tk2dTextMesh>();
		ChangePrices();
	}
	
	/// <summary>
	/// textMesh is only assigned in Start, so calling this before Start runs meets a null mesh.
	/// Item types without a case, including Bomb, leave the current text unchanged.
	/// </summary>
	public void ChangePrices() {
		switch(itemType) {
			case Enums.StoreItems.Atomic :
				textMesh.text = Constantes.StorePrices.PRICE_ATOMIC.ToString();
				break;
			case Enums.StoreItems.DoubleCoins :
				textMesh.text = Constantes.StorePrices.PRICE_DOUBLE_COIN.ToString();
				break;
			case Enums.StoreItems.BetterLuck :
				textMesh.text = Constantes.StorePrices.PRICE_BETTER_LUCK.ToString();
				break;
			case Enums.StoreItems.SecondChance :
				textMesh.text = Constantes.StorePrices.PRICE_SECOND_CHANCE.ToString();
				break;
			case Enums.StoreItems.ExtraHeart :
				textMesh.text = Constantes.StorePrices.PRICE_EXTRA_HEART.ToString();
				break;
			case Enums.StoreItems.SurvivalMode :
				textMesh.text = Constantes.StorePrices.PRICE_SURVIVAL_MODE.ToString();
				break;
			case Enums.StoreItems.HardcoreMode :
				textMesh.text = Constantes.StorePrices.PRICE_HARDCORE.ToString();
				break;
			case Enums.StoreItems.HardcoreModeCoin :
				// "#,#" with the invariant culture groups thousands with commas, so 25000 becomes
				// "25,000"; a zero value would print no digits.
				textMesh.text = Strings.HARDCORE_UNLOCK_PAY
					+ Constantes.StorePrices.PRICE_HARDCORE.ToString("#,#", CultureInfo.InvariantCulture);
				break;
			case Enums.StoreItems.HardcoreModeSkill :
				textMesh.text = Strings.HARDCORE_UNLOCK_SCORE
					+ Constantes.StorePrices.POINTS_TO_HARDCORE.ToString("#,#", CultureInfo.InvariantCulture);
				break;
			case Enums.StoreItems.Sword :
				textMesh.text = Constantes.StorePrices.PRICE_SWORD.ToString();
				break;
			case Enums.StoreItems.Bomb :
				break;
			case Enums.StoreItems.Cannon :
				textMesh.text = Constantes.StorePrices.PRICE_CANNON.ToString();
				break;
		}
		// Commit rebuilds the displayed mesh from the new text, and it runs even when no case
		// matched.
		textMesh.Commit();
	}
}
