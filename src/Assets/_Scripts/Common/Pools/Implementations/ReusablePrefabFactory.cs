using System;
using UnityEngine;

public class ReusablePrefabFactory : AbstractReusableFactory
{
    public override IReusable Create(object parameter)
    {
        // The parameter must be a string or null. Any other type throws InvalidCastException here.
        return Create((string)parameter);
    }

    /// <exception cref="ArgumentException">Prefab not found in Resources folder (relative to some Resources folder) or Name parameter is empty</exception>
    /// <exception cref="ArgumentNullException">Name parameter is null</exception>
    /// <exception cref="InvalidOperationException">Prefab is not a UnityEngine.GameObject instance, Prefab can not be instantiated, Instance didn't containg a GameObject component or Couldn't instantiate a wrapper instance</exception>
    public ReusablePrefab Create(string name)
    {
        // The name is a path relative to a Resources folder. The as cast yields null both for a
        // missing asset and for one that is not a GameObject, and both report as not found.
        var gameObject = Resources.Load(name) as GameObject;
        if (gameObject == null)
        {
            throw new ArgumentException("Prefab \"" + name + "\" not found in Resources", "name");
        }

        gameObject = UnityEngine.Object.Instantiate(gameObject) as GameObject;
        if (gameObject == null)
        {
            throw new InvalidOperationException("Prefab \"" + name + "\" could not be instantiated");
        }

        // Instantiate names the copy with a "(Clone)" suffix. Resetting it to the requested name
        // is what lets ReusablePrefabPool.IsMatch find it again.
        gameObject.name = name;

        var prefab = new ReusablePrefab(gameObject);
        // The wrapper forwards Unity's OnDestroy to prefab.Destroy. So destroying the GameObject
        // also takes it out of the pool.
        var wrapper = gameObject.AddComponent<ReusableWrapper>();
        wrapper.OnDestroyForwarder = new Action(prefab.Destroy);

        return prefab;
    }
}
