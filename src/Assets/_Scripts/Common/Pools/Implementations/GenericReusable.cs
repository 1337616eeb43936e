/*
 * Wraps one T object as a pool item. Dispose hands it back to the pool by marking it available.
 * Destroy marks it unavailable and raises Destroyed so that AbstractReusablePool drops it.
 */
using System;

public class GenericReusable<T> : IReusable, IDisposable 
    where T : class, new()
{
    /// <summary>
    /// Defaults to false, so an item fresh from the factory already counts as in use.
    /// </summary>
    bool mAvailable;

    public GenericReusable(T value)
    {
        Value = value;
    }

    public T Value { get; set; }

    /// <exception cref="Exception">Program logic failed</exception>
    public void Dispose()
    {
        Available = true;
    }

    /// <exception cref="Exception">Program logic failed</exception>
    public void Destroy()
    {
        Available = false;

        if (Destroyed != null)
        {
            Destroyed(this, EventArgs.Empty);
        }
    }

    public event EventHandler<EventArgs> Destroyed;

    public bool Available
    {
        get
        {
            return mAvailable;
        }

        set
        {
            mAvailable = value;
        }
    }

    public static explicit operator T(GenericReusable<T> value)
    {
        return value.Value;
    }
}
