/*
 * Spawns the enemy groups of each wave from the WaveManager level. PrepareBrokers clamps the speed
 * level and lists the vehicle names unlocked so far. SpawnNewGroup then builds either a tutorial
 * group or a group of random vehicles in adjacent columns, sometimes adding a life pickup.
 * Vehicles are loaded from Resources, while the trigger and the pickup come from
 * ReusablePrefabPool. PrepareBrokers must run before a normal group is spawned, because that spawn
 * picks from the brokers list.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnManager : MonoBehaviour {
	
#region PUBLIC ATTRIBUTES
	/// <summary>
	/// Incremented once per spawned vehicle and once per tutorial trigger.
	/// </summary>
	public int OnScreen;
	/// <summary>
	/// Its last index caps WaveManager.ActualLevel.
	/// </summary>
	public float[] MultVelPorLevel;
	public List<GameObject> VehiclesToAim = new List<GameObject>();
#endregion
	
#region PRIVATE ATTRIBUTES
	private const float POS_Y_SPAWN = -2.6f;
	private const float POS_Z_SPAWN = 4.6f;
	private const float POS_Y_LIFE = -1.7f;
	private const float CHANCE_TO_APPEAR_LIFE = 10.0f;
	private const int MAX_VEHICLES_PER_GROUP = 4;
	/// <summary>
	/// Four columns, so a group of at most MAX_VEHICLES_PER_GROUP vehicles never puts two in one
	/// column.
	/// </summary>
	private static readonly float[] POS_X_COLUMNS = new float[] { -0.6f, -0.2f, 0.2f, 0.6f };
	private static readonly float[] POS_X_TUTORIAL = new float[] { 0f, -0.5f, 0.5f };
	
	/// <summary>
	/// Vehicle names that can be picked for normal groups, rebuilt by PrepareBrokers.
	/// </summary>
	private List<string> brokers = new List<string>();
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
		WaveManager waveManager = WaveManager.Instance;
		// Clamps to the last index of MultVelPorLevel: with 10 entries, Level 12 gives ActualLevel
		// 9.
		waveManager.ActualLevel = Mathf.Min( waveManager.Level, MultVelPorLevel.Length - 1 );
		
		// Cleared first so a second call for a new level replaces the list instead of growing it.
		brokers.Clear();
		brokers.Add( Strings.ObjectNames.CAT );
		// Thresholds add up: level 3 has only CAT, level 6 adds MISSILE and MISSILE_GUIDED, and
		// from level 8 all four are listed.
		if( waveManager.Level >= 4 )
			brokers.Add( Strings.ObjectNames.MISSILE );
		if( waveManager.Level >= 6 )
			brokers.Add( Strings.ObjectNames.MISSILE_GUIDED );
		if( waveManager.Level >= 8 )
			brokers.Add( Strings.ObjectNames.ZIGZAG );
	}
	
	public void SpawnNewGroup( bool onFire )
	{
		WaveManager waveManager = WaveManager.Instance;
		SceneProperties sceneProps = SceneProperties.Instance;
		
		if( waveManager.waitingTutorialEvent )
		{
			GameObject grupoTutorial = new GameObject( "GrupoTutorial" );
			GrupoTutorial tutorial = grupoTutorial.AddComponent<GrupoTutorial>();
			// Level 4 places one vehicle at each of the three tutorial positions; any other level
			// places one vehicle at the centre.
			for( int i = 0; i < ( waveManager.Level == 4 ? POS_X_TUTORIAL.Length : 1 ); i++ )
			{
				SpawnVehicle( TutorialVehicle( waveManager.Level, i ), grupoTutorial, POS_X_TUTORIAL[i] );
			}
			
			GameObject trigger = InstantiateObjectFromPool( "VehicleTrigger" );
			trigger.transform.parent = grupoTutorial.transform;
			// The trigger sits 0.25 below the barrier and is counted in OnScreen like a vehicle.
			trigger.transform.position = new Vector3( 0f, waveManager.barrier.transform.position.y - 0.25f, POS_Z_SPAWN );
			OnScreen++;
			
			// The dynamite and cannon tutorials wait for a tap on their button
			if( waveManager.Level == 3 || waveManager.Level == 5 )
			{
				// Level 3 uses the atomic tutorial button and level 5 the cannon one; renaming to
				// the enum name removes the "(Clone)" suffix that Instantiate adds.
				string buttonName = ( waveManager.Level == 3 ? Enums.ButtonType.InGame_AtomicTutorial : Enums.ButtonType.InGame_CannonTutorial ).ToString();
				tutorial.button = (GameObject)Instantiate( Resources.Load( buttonName ) );
				tutorial.button.name = buttonName;
				tutorial.button.transform.parent = grupoTutorial.transform;
			}
			return;
		}
		
		GameObject grupo = new GameObject( "Grupo" );
		grupo.AddComponent<Grupo>();
		// The int Random.Range excludes its max, so IncrementalLevel 1 gives Range(1, 3), that is
		// 1 or 2 vehicles, and from IncrementalLevel 3 the cap allows 1 to 4.
		int amount = Random.Range( 1, Mathf.Min( waveManager.IncrementalLevel + 1, MAX_VEHICLES_PER_GROUP ) + 1 );
		int column = Random.Range( 0, POS_X_COLUMNS.Length );
		for( int i = 0; i < amount; i++ )
		{
			// Columns wrap around: starting at column 2 with 3 vehicles uses columns 2, 3 and 0.
			SpawnVehicle( brokers[Random.Range( 0, brokers.Count )], grupo, POS_X_COLUMNS[( column + i ) % POS_X_COLUMNS.Length] );
		}
		
		// A life appears only while the player is below MaxLifes, and then on a 10 percent roll.
		if( sceneProps.amountOfLives < sceneProps.Game.MaxLifes() && Random.Range( 0f, 100f ) < CHANCE_TO_APPEAR_LIFE )
		{
			GameObject life = InstantiateItemFromPool( Strings.ObjectNames.LIFE );
			life.transform.position = new Vector3( Random.Range( -0.7f, 0.7f ), POS_Y_LIFE, POS_Z_SPAWN );
		}
	}
	
	/// <summary>
	/// At level 4, the first slot is a missile and the others are cats; level 6 gives the guided
	/// missile, level 8 the zigzag, and any other level a cat.
	/// </summary>
	private string TutorialVehicle( int level, int index )
	{
		switch( level )
		{
			case 4:
				return index == 0 ? Strings.ObjectNames.MISSILE : Strings.ObjectNames.CAT;
			case 6:
				return Strings.ObjectNames.MISSILE_GUIDED;
			case 8:
				return Strings.ObjectNames.ZIGZAG;
			default:
				return Strings.ObjectNames.CAT;
		}
	}
	
	private void SpawnVehicle( string vehicleName, GameObject grupo, float posX )
	{
		GameObject vehicle = (GameObject)Instantiate( Resources.Load( vehicleName ) );
		vehicle.transform.parent = grupo.transform;
		vehicle.transform.position = new Vector3( posX, POS_Y_SPAWN, POS_Z_SPAWN );
		OnScreen++;
	}
	
	public GameObject InstantiateObjectFromPool( string objectName )
	{
		// Reuses the first pooled instance with this name that is inactive, otherwise acquires a
		// new one; the result is always activated before it is returned.
		ReusablePrefab reusable = (ReusablePrefab)ReusablePrefabPool.Instance.Find( r => ((ReusablePrefab)r).Name == objectName && !((ReusablePrefab)r).Value.active )
			?? ReusablePrefabPool.Instance.Acquire( objectName );
		reusable.Value.active = true;
		return reusable.Value;
	}
	
	public GameObject InstantiateItemFromPool( string itemName )
	{
		return InstantiateObjectFromPool( itemName );
	}
	
	#endregion
}
