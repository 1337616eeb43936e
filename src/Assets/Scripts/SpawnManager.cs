using UnityEngine;
using System.Collections.Generic;

public class SpawnManager : MonoBehaviour {
	
#region PUBLIC ATTRIBUTES
	public int OnScreen;
	public float[] MultVelPorLevel;
	public List<GameObject> VehiclesToAim = new List<GameObject>();
#endregion
	
#region METHODS
	
	// Singleton global access
	public static SpawnManager Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}
	
	public void PrepareBrokers()
	{
	}
	
	public void SpawnNewGroup( bool onFire )
	{
	}
	
	public GameObject InstantiateObjectFromPool( string objectName )
	{
		return null;
	}
	
	public GameObject InstantiateItemFromPool( string itemName )
	{
		return null;
	}
	
	#endregion
}
