/*
 * Decorator that adds Constantes.ItemVars.STEP_FALL_MAX_SLOW_COINS to the wrapped game's coin drop
 * step value.
 */
using UnityEngine;

public class ItemSlowCoins : ItemWrapper {

	public ItemSlowCoins(Game gm) : base(gm){}

	public override float VelCoinDropStep()
	{
		return game.VelCoinDropStep() + Constantes.ItemVars.STEP_FALL_MAX_SLOW_COINS;
	}

}
