/*
 * Pools plain T objects behind one lazily created instance per closed T. Acquire hands out any
 * available GenericReusable<T>, and a new one is built through GenericReusableFactory<T> when none
 * is free.
 */
using System;

public class GenericReusablePool<T> : AbstractReusablePool 
    where T : class, new()
{
    protected GenericReusablePool(AbstractReusableFactory factory) 
        : base(factory)
    {
    }

    private static GenericReusablePool<T> sInstance = null;
    public static GenericReusablePool<T> Instance
    {
        get
        {
            if (GenericReusablePool<T>.sInstance == null)
            {
                GenericReusablePool<T>.sInstance = new GenericReusablePool<T>(new GenericReusableFactory<T>());
            }

            return GenericReusablePool<T>.sInstance;
        }
    }

    /// <exception cref="Exception">Program logic failed</exception>
    public GenericReusable<T> Acquire(object parameter)
    {
        // The parameter is not passed on: the base receives null, and IsMatch accepts every item,
        // so the first available one wins.
        return (GenericReusable<T>)base.Acquire(null);
    }

    /// <exception cref="Exception">Program logic failed</exception>
    public GenericReusable<T> Acquire()
    {
        return Acquire(null);
    }

    public GenericReusable<T> Find(T value)
    {
        return (GenericReusable<T>)base.Find(delegate(IReusable reusable)
        {
            // Matches by reference, not Equals, so it returns null unless a pooled wrapper holds
            // this exact object.
            return System.Object.ReferenceEquals(((GenericReusable<T>)reusable).Value, value);
        });
    }

    protected override bool IsMatch(IReusable reusable, object filter)
    {
        return true;
    }
}
