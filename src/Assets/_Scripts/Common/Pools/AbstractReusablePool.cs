using System;
using System.Collections.Generic;

/// <summary>
/// Keeps every item it has created, free or in use. Items leave the list only when they raise
/// Destroyed, so the pool grows with the peak number in use at once.
/// </summary>
public abstract class AbstractReusablePool
{
    List<IReusable> mPool = new List<IReusable>();
    AbstractReusableFactory mFactory;
    /// <exception cref="ArgumentNullException">Factory parameter is null</exception>
    protected AbstractReusablePool(AbstractReusableFactory factory)
    {
        if (factory == null)
        {
            throw new ArgumentNullException("factory");
        }

        mFactory = factory;
    }

    public IReusable Find(Predicate<IReusable> predicate)
    {
        return mPool.Find(predicate);
    }

    /// <exception cref="Exception">Program logic failed</exception>
    public IReusable Acquire(object filter)
    {
        // The first available item the subclass accepts for this filter wins. Marking it
        // unavailable is what hands it out.
        foreach (var reusable in mPool)
        {
            if (reusable.Available == true && IsMatch(reusable, filter))
            {
                reusable.Available = false;
                return reusable;
            }
        }

        // No free match, so a new item is made. Available is not touched here, and both item types
        // shown start with it false, so the new item counts as in use.
        var newReusable = mFactory.Create(filter);

        // The handler drops the item from the list, so a destroyed item is never handed out again.
        newReusable.Destroyed += delegate(object sender, EventArgs e)
        {
            IReusable reusable = (IReusable)sender;
            mPool.Remove(reusable);
        };

        mPool.Add(newReusable);
        return newReusable;
    }

    // It doesn't make sense to make this method return value into type T of the sub-classes.
    // What is expected of the user is to create the pool and never have to touch it after
    // that, other than setting the filter in the Acquire() call. There is no use for the 
    // instance value other than holding it in the IReusable list, and that's done generically 
    // into the base class. So, the sub-class should use the instance value internally and 
    // have the method sub-class cast the IReusable parameter into the T type internally.
    protected abstract bool IsMatch(IReusable reusable, object filter);
}
