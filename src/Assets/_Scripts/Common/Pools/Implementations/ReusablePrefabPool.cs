/*
 * Keeps one shared pool of prefab instances keyed by Resources path. The factory names each
 * instance after the path it was loaded from, and IsMatch compares that name with the filter.
 */
using System;

public class ReusablePrefabPool : AbstractReusablePool 
{
    protected ReusablePrefabPool(AbstractReusableFactory factory)
        : base(factory)
    {
    }

    private static ReusablePrefabPool sInstance = null;
    public static ReusablePrefabPool Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new ReusablePrefabPool(new ReusablePrefabFactory());
            }

            return sInstance;
        }
    }
    
    /// <exception cref="Exception">Program logic failed</exception>
    public ReusablePrefab Acquire(object parameter)
    {
        // A non-string parameter throws InvalidCastException here. For example,
        // Acquire("Enemies/Cat") reuses a disposed "Enemies/Cat" instance or else loads a new one.
        return (ReusablePrefab)base.Acquire((string)parameter);
    }

    protected override bool IsMatch(IReusable reusable, object filter)
    {
        var nameFilter = (string)filter;
        var reusablePrefab = (ReusablePrefab)reusable;
        
        return reusablePrefab.Value.name == nameFilter;
    }
}
