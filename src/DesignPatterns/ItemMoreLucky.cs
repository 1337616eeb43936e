/*
 * Decorator that raises the wrapped game's coin drop percentage by
 * Constantes.CHANCE_DROP_COIN_MORE.
 */
using UnityEngine;

public class ItemMoreLucky : ItemWrapper
{
	public ItemMoreLucky (Game gm) : base(gm)
	{
	}

	public override float CoinDropPercentage ()
	{
		return game.CoinDropPercentage () + Constantes.CHANCE_DROP_COIN_MORE;
	}
}
