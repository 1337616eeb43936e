/*
 * Base decorator for Game: it holds another Game and forwards coin drop chance, coin drop step and
 * max lives to it. Subclasses override only the value they change, and since a wrapper is itself a
 * Game, wrappers can wrap each other and their changes add up.
 */
using System;
using UnityEngine;

public abstract class ItemWrapper : Game
{
    public ItemWrapper(Game gm)
    {
        // Rejecting null here means every forwarding override below can call game without a null
        // check.
        if (gm == null)
        {
            throw new ArgumentNullException("gm");
        }
        this.game = gm;
    }

    protected Game game { get; private set; }

    public override float CoinDropPercentage()
    {
        return game.CoinDropPercentage();
    }

    public override float VelCoinDropStep()
    {
        return game.VelCoinDropStep();
    }

    public override int MaxLifes()
    {
        return game.MaxLifes();
    }
}
