/*
 * Hardcore settings for Game: coin drop chance from CHANCE_DROP_COIN_HARD, with fall speed step
 * and lives taken from the same constants as DifficultNormal.
 */
using UnityEngine;

public class DifficultHardcore : Game 
{
	public DifficultHardcore()
	{
		
	}
	
	public override float CoinDropPercentage()
	{
		return Constantes.CHANCE_DROP_COIN_HARD;
	}

	public override float VelCoinDropStep()
	{
		return Constantes.ItemVars.SPEED_FALL_MAX;
	}
	
	public override int MaxLifes()
	{
		return Constantes.DEFAULT_AMOUNT_OF_LIVES_NORMAL;
	}

}
