/*
 * Wraps an instantiated GameObject as a pool item. ReusablePrefabFactory points the object's
 * ReusableWrapper at Destroy, so when Unity destroys the object, Destroyed fires and the pool
 * removes the entry. Dispose marks it free for reuse.
 */
using System;
using UnityEngine;

public class ReusablePrefab : IReusable, IDisposable
{
    public string Name { get; private set; }
    public GameObject Value { get; private set; }

    bool mAvailable;

    /// <exception cref="ArgumentNullException">Prefab parameter is null</exception>
    public ReusablePrefab(GameObject value)
    {
        if (value == null)
        {
            throw new ArgumentNullException("value");
        }

        Value = value;

        // Captured once at construction, so later renames of the object do not update it.
        // ReusablePrefabPool matches on Value.name instead.
        Name = value.name;
    }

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

    public static explicit operator GameObject(ReusablePrefab value)
    {
        return value.Value;
    }
}
