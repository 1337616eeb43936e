/*
 * Base for game modes. Defaults for coin drop chance, coin fall speed step and maximum lives come
 * from Constantes, and subclasses or wrappers such as ItemExtraHeart override them.
 */
using UnityEngine;

public abstract class Game {
	#region Campos
	#endregion
	
	#region Construtores
	protected Game() {
	}
	#endregion
	
	#region Métodos Estáticos
	
	#endregion
	
	#region Métodos
	public virtual float CoinDropPercentage() {
		return Constantes.CHANCE_DROP_COIN_NORMAL;
	}
	

	public virtual float VelCoinDropStep() {
		return Constantes.ItemVars.SPEED_FALL_MAX;
	}
	
	public virtual int MaxLifes() {		
		return Constantes.DEFAULT_AMOUNT_OF_LIVES_NORMAL;
	}
	#endregion
}
