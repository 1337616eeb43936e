using System;
using UnityEngine;

// I need this because destroying a MonoBehaviour can not be done from a non-UnityEngine thread.
public class ReusableWrapper : MonoBehaviour
{
    /// <summary>
    /// Must be set before the object is destroyed. ReusablePrefabFactory sets it right after
    /// AddComponent.
    /// </summary>
    public Action OnDestroyForwarder { get; set; }

    /// <exception cref="InvalidOperationException">OnDestroyForwarder was not initialized by user code prior to this call</exception>
    void OnDestroy()
    {
        if (OnDestroyForwarder == null)
        {
            throw new InvalidOperationException("OnDestroyForwarder must be non-null");
        }

        OnDestroyForwarder();
    }
}
