/*
 * Decorates a Game: MaxLifes returns the wrapped game's value plus
 * Constantes.EXTRA_AMOUNT_OF_LIVES, so stacked wrappers add up.
 */
using UnityEngine;

public class ItemExtraHeart : ItemWrapper {
	public ItemExtraHeart(Game gm) : base(gm){
	}

	public override int MaxLifes() {
		return game.MaxLifes() + Constantes.EXTRA_AMOUNT_OF_LIVES;
	}
}
