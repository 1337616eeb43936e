/*
 * Runs the waves of a match as a scene singleton. StartWave is a coroutine covering one wave: in
 * normal mode some levels first run a tutorial that hides the GUI and polls flags other scripts
 * clear, then it spawns groups through SpawnManager, may drop a Pandora's box, waits out the wave
 * time plus any active power or fire, advances Level and clears finished tutorial states, and
 * waits for the screen to empty before preparing spawn brokers. Start sets the starting level and
 * finds the GUI and barrier objects the tutorials use.
 */
#define UNITY_DEBUG

using UnityEngine;
using System.Collections;

public class WaveManager : MonoBehaviour {
	
#region PUBLIC ATTRIBUTES	
	/// <summary>
	/// Wave index that selects the tutorial case and gates the Pandora's box; it starts at 0, or at
	/// the hard-mode starting wave.
	/// </summary>
	public int Level;
	/// <summary>
	/// Copied from Level in Start and not changed anywhere else in this class.
	/// </summary>
	public int ActualLevel;
	/// <summary>
	/// False from the start of a wave's spawning until Level is advanced; true while the wave waits
	/// for its last enemies to go.
	/// </summary>
	public bool waitingEndWave;
	/// <summary>
	/// Set true when a tutorial animation layer is added; StartWave polls it every 0.2 s and
	/// continues only after other code sets it false.
	/// </summary>
	public bool waitingTutorialAnim;
	/// <summary>
	/// Set true just before the tutorial group is spawned; StartWave polls it until other code
	/// clears it.
	/// </summary>
	public bool waitingTutorialEvent;
	/// <summary>
	/// True from the start of a tutorial until the tutorial switch is over; it is set false on
	/// every wave, with or without a tutorial.
	/// </summary>
	public bool waitingTutorial;
	
	/// <summary>
	/// GuiObject and barrier are replaced in Start by objects found by name, so any inspector value
	/// for them is overwritten.
	/// </summary>
	public GameObject GuiObject;
	public GameObject barrier;
	/// <summary>
	/// Prefab instantiated over each tutorial and opened once the wave proceeds.
	/// </summary>
	public GameObject ToonCircle;
	
	/// <summary>
	/// Kept one ahead of Level at start (1 for level 0, Level + 1 in hard mode) and raised once per
	/// finished wave; unlike Level it never steps back at the last wave.
	/// </summary>
	public int IncrementalLevel = 1;
#endregion
	
#region PRIVATE ATTRIBUTES
	/// <summary>
	/// Reset to null at each StartWave, so only a circle created during this wave is opened and
	/// destroyed.
	/// </summary>
	private GameObject instanceToonCircle;
	
	/// <summary>
	/// Kept between waves: once a tutorial has found the cannon, every later wave calls
	/// EnableTutorial on it after the switch.
	/// </summary>
	GameObject objectCannon;
#endregion
	
#region METHODS
	
	// Singleton global access
	public static WaveManager Instance { get; private set; }

	void Awake()
	{
		// Assigned in Awake, so Instance is already set when other scripts run their Start.
		Instance = this;
	}
	void Start()
	{
		Level = 0;
		ActualLevel = Level;
		IncrementalLevel = 1;
		
		// Hard mode starts at a later wave and keeps IncrementalLevel one ahead of Level, as
		// normal mode does with 0 and 1.
		if( Util.gameType == Enums.GameType.Hardcore )
		{
			Level 				= Constantes.INITIAL_WAVE_HARD_MODE;
			ActualLevel			= Level;
			IncrementalLevel	= (Level + 1);
		}
		
		// Found by name, so these objects must exist in the scene when Start runs.
		GuiObject = GameObject.Find( "CameraGameGUI" );
		barrier   = GameObject.Find( Strings.ObjectNames.BARRIER );
		// Prepares spawning for the first wave; each later wave is prepared at the end of
		// StartWave.
		SpawnManager.Instance.PrepareBrokers();
	}
	
	public IEnumerator StartWave()
	{	
		// During a game over the coroutine ends at once: no spawn, no level change and no broker
		// preparation.
		if( !SceneProperties.Instance.IsGameOvering )
		{
			bool waveWithPandorasBox = false;
			int auxRandom = 0;
			instanceToonCircle = null;
			
			// Tutorials run only in normal mode; in hard mode the wave goes straight to spawning.
			if( Util.gameType == Enums.GameType.Normal )
			{
				// Each tutorial case runs only while its stored state is 1 and repeats the same
				// order: disable the cannon's tutorial, hide the GUI, add an animation layer, wait
				// for the skip, log an analytics event, show the circle, move the barrier in,
				// spawn one group and wait for it to be handled, then show the GUI again.
				switch( Level )
				{
					// TUTORIALS
					case 0:							
					{
						// The cat and mouse tutorial starts without the one-second delay the
						// others use; its state is cleared when Level reaches 3.
						if( StorageManager.Instance.GetTutorialCatMouseState() == 1 )
						{	
							// Finds the spawned cannon by its clone name; it may not exist yet,
							// hence the null check before use.
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							// The GUI stays hidden until the tutorial group has been dealt with.
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							// Adding the layer starts the tutorial animation; waitingTutorialAnim
							// was set true just before, so the loop below cannot pass early.
							MainManager.Instance.AddLayer( Enums.Layer.AnimCatMouse );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
							
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialCatMouse);
							// The cast is needed because Instantiate returns Object; the instance
							// is kept in the field so it can be opened and destroyed after the
							// switch.
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							// Spawns the tutorial group with false, the same argument the spawns
							// during a wave use; true is used only after the wave has ended.
							SpawnManager.Instance.SpawnNewGroup( false );

							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);			
							#endregion
							
							GuiObject.SetActiveRecursively( true );
						}
						break;
					}
						
					// The missile tutorial is cleared when Level reaches 7, so it shows again on
					// every run that ends before the waves at levels 4, 5 and 6 are all finished.
					case 4:
					{
						if( StorageManager.Instance.GetTutorialMissileState() == 1 )
						{	
							// One second of normal wave start passes before the tutorial takes
							// over.
							yield return new WaitForSeconds(1.0f);
							
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							MainManager.Instance.AddLayer( Enums.Layer.AnimMissile );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
				
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialMissile);
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							SpawnManager.Instance.SpawnNewGroup( false );

							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);		
							#endregion
							
							GuiObject.SetActiveRecursively( true );
						}
						
						break;
					}
						
					// With zero earlier plays, wave 3 runs without the dynamite tutorial even when
					// its state is 1.
					case 3:
					{
						// Does not show up atomic until user plays at least once
						if( ( StorageManager.Instance.GetAmountOfPlays() > 0 ) &&
							( StorageManager.Instance.GetTutorialDynamiteState() == 1 ) )
						{	
							yield return new WaitForSeconds(1.0f);
							
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							MainManager.Instance.AddLayer( Enums.Layer.AnimDynamite );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
				
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialDynamite);
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							SpawnManager.Instance.SpawnNewGroup( false );  

							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);		
							#endregion
							
							GuiObject.SetActiveRecursively( true );
							
							// The gift of 3 atomic items is given only once: the flag is set to 1
							// before the amount, so a later dynamite tutorial skips this block.
							if( StorageManager.Instance.Get10DynamitesState() == 0 )
							{
								StorageManager.Instance.Set10DynamitesState( 1 );
								StorageManager.Instance.SetAmountAtomic( 3 );
								
								// Calls ActivateButton on each ButtonAtomic found in the scene
								// after the stock is set.
								Object[] atomicButtons = FindSceneObjectsOfType( typeof(ButtonAtomic) );
								foreach( ButtonAtomic script in atomicButtons )
								{
									script.ActivateButton();
								}
							}
						}
						
						break;
					}
						
					// Guided missile tutorial; its state is cleared when Level reaches 9.
					case 6:
					{
						if( StorageManager.Instance.GetTutorialMissileGuidedState() == 1 )
						{	
							yield return new WaitForSeconds(1.0f);
							
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							MainManager.Instance.AddLayer( Enums.Layer.AnimMissileGuided );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
				
							
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialMissileGuided);
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							SpawnManager.Instance.SpawnNewGroup( false );

							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);
							#endregion
							
							GuiObject.SetActiveRecursively( true );
						}
						
						break;
					}
						
					// The cannon tutorial needs at least two earlier plays, one more than the
					// dynamite tutorial.
					case 5:
					{
						// Does not show up cannon until user plays at least two times
						if( ( StorageManager.Instance.GetAmountOfPlays() > 1 ) &&
							( StorageManager.Instance.GetTutorialCannonState() == 1 ) )
						{	
							yield return new WaitForSeconds(1.0f);
							
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							MainManager.Instance.AddLayer( Enums.Layer.AnimCannon );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
							
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialCannon);
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							SpawnManager.Instance.SpawnNewGroup( false );  
							
							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);		
							#endregion
							
							GuiObject.SetActiveRecursively(true);
							
							// Same one-time grant as in the dynamite tutorial, here 3 cannons and
							// the cannon buttons.
							if( StorageManager.Instance.Get10CannonsState() == 0 )
							{
								StorageManager.Instance.Set10CannonsState( 1 );
								StorageManager.Instance.SetAmountCannon( 3 );
								
								Object[] cannonButtons = FindSceneObjectsOfType( typeof(ButtonCannon) );
								foreach( ButtonCannon script in cannonButtons )
								{
									script.ActivateButton();
								}
							}
						}
						
						break;
					}
						
					// Trap cat tutorial; its state is cleared when Level reaches 13.
					case 10:
					{
						if( StorageManager.Instance.GetTutorialTrapCatState() == 1 )
						{	
							yield return new WaitForSeconds(1.0f);
							
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							MainManager.Instance.AddLayer( Enums.Layer.AnimTrapCat );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
				
							
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialTrapCat);
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							SpawnManager.Instance.SpawnNewGroup( false );

							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);			
							#endregion
							
							GuiObject.SetActiveRecursively( true );
						}
						
						break;
					}
						
					// Disguised cat tutorial; its state is cleared when Level reaches 15.
					case 12:
					{
						if( StorageManager.Instance.GetTutorialCatDisguisedState() == 1 )
						{	
							yield return new WaitForSeconds(1.0f);
							
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							MainManager.Instance.AddLayer( Enums.Layer.AnimCatDisguised );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
				
							
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialCatDisguised);
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							SpawnManager.Instance.SpawnNewGroup( false );

							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);		
							#endregion
							
							GuiObject.SetActiveRecursively( true );
						}
						
						break;
					}
						
					// Zigzag tutorial; its state is cleared when Level reaches 11.
					case 8:
					{
						if( StorageManager.Instance.GetTutorialZigZagState() == 1 )
						{	
							yield return new WaitForSeconds(1.0f);
							
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							MainManager.Instance.AddLayer( Enums.Layer.AnimZigzag );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
				
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialZigzag);
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							SpawnManager.Instance.SpawnNewGroup( false );

							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);		
							#endregion
							
							GuiObject.SetActiveRecursively( true );
						}
						
						break;
					}
						
					// Sword tutorial; its state is cleared when Level reaches 5.
					case 2:
					{
						if( StorageManager.Instance.GetTutorialSwordState() == 1 )
						{	
							yield return new WaitForSeconds(1.0f);
							
							objectCannon = GameObject.Find( Strings.ObjectNames.CANNON_AND_COUNTER + "(Clone)" );
							
							if( objectCannon != null )
							{
								objectCannon.GetComponentInChildren<Cannon>().DisableTutorial();
							}
							
							GuiObject.SetActiveRecursively( false );
							
							waitingTutorialAnim = true;
							waitingTutorial = true;
							
							MainManager.Instance.AddLayer( Enums.Layer.AnimSword );
							
							#region Wait until user skips tutorial
							// Wait until user skips tutorial
							while(waitingTutorialAnim)
								yield return new WaitForSeconds(0.2f);			
							#endregion
				
							
							VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SawTutorialSword);
							instanceToonCircle = (GameObject)Instantiate(ToonCircle);
							instanceToonCircle.GetComponent<Animation>().Play( "ToonCircle" );
							barrier.GetComponent<Barrier>().MoveIn();
							waitingTutorialEvent = true;
							SpawnManager.Instance.SpawnNewGroup( false );

							#region Wait until new enemy gets spawned
							// Wait until new enemy gets spawned
							while(waitingTutorialEvent)
								yield return new WaitForSeconds(0.2f);		
							#endregion
							
							GuiObject.SetActiveRecursively( true );
						}
						
						break;
					}
					
					default:
					{
						// Levels without a tutorial make sure the skip flag is not left set.
						waitingTutorialAnim = false;
						break;
					}
				}
			}
			
			if( objectCannon != null )
			{
				// Runs on every wave once the field has been set, not only right after a tutorial.
				objectCannon.GetComponentInChildren<Cannon>().EnableTutorial();
			}
			
			waitingTutorial = false;

			if( instanceToonCircle )
			{
				// Plays the opening clip; DestroyToonCircle removes the circle 1.1 seconds later.
				instanceToonCircle.GetComponent<Animation>().Play( "ToonCircleOpen" );
				StartCoroutine( DestroyToonCircle() );
			}
			
			// Shows Dollars Powerups bought before the game start
			if( Level == 0 )
			{
				// Only when Level is 0: each flagged power-up shows its remaining count for 2
				// seconds, stacked at heights 0.93, 0.73 and 0.53.
				if( SceneProperties.Instance.ShowAmountMoreLucky )
				{
					GameObject textMoreCoinsLeft = GameObject.Find( Strings.ObjectNames.TEXT_MORE_COINS_LEFT );
					tk2dTextMesh textMesh = textMoreCoinsLeft.GetComponent<tk2dTextMesh>();
					// The stored count is concatenated with a suffix string, for example 4
					// followed by the lucky charm suffix.
					textMesh.text = StorageManager.Instance.GetAmountBetterLuck() + Strings.InGameItemsLeft.LUCKY_CHARM;
					textMesh.Commit();
					textMesh.transform.position = new Vector3(0.0f, 0.93f, 1.0f);
					// DestroyObject removes the text object after 2 seconds.
					StartCoroutine( DestroyObject( 2.0f, textMoreCoinsLeft ) );
				}
				if( SceneProperties.Instance.ShowAmountSlowCoins )
				{
					GameObject textSlowCoinsLeft = GameObject.Find( Strings.ObjectNames.TEXT_SLOW_COINS_LEFT );
					tk2dTextMesh textMesh = textSlowCoinsLeft.GetComponent<tk2dTextMesh>();
					textMesh.text = StorageManager.Instance.GetAmountSlowCoins() + Strings.InGameItemsLeft.SLOW_COINS;
					textMesh.Commit();
					textMesh.transform.position = new Vector3(0.0f, 0.53f, 1.0f);
					StartCoroutine( DestroyObject( 2.0f, textSlowCoinsLeft ) );
				}
				if( SceneProperties.Instance.ShowAmountDoubleCoins )
				{
					GameObject textDoubleCoinsLeft = GameObject.Find( Strings.ObjectNames.TEXT_DOUBLE_COINS_LEFT );
					tk2dTextMesh textMesh = textDoubleCoinsLeft.GetComponent<tk2dTextMesh>();
					textMesh.text = StorageManager.Instance.GetAmountDoubleCoins() + Strings.InGameItemsLeft.DOUBLE_COINS;
					textMesh.Commit();
					textMesh.transform.position = new Vector3(0.0f, 0.73f, 1.0f);
					StartCoroutine( DestroyObject( 2.0f, textDoubleCoinsLeft ) );
				}
			}
			
			// Marks the wave as running before the first group spawns.
			waitingEndWave = false;
			
			// Spawns first group
			SpawnManager.Instance.SpawnNewGroup( false );		
			
			// Powerups do not deac the spawn of powerups -- Excluding powers that changed : cat agility and cat frenzy.
			if( !SceneProperties.Instance.IsPowerCatFrenzyActive &&
				!SceneProperties.Instance.IsPowerGoldenCatActive &&
				!SceneProperties.Instance.IsPowerSuperMouseActive &&
				Level > 2 )
			{
				// No box while any of the three powers is active or on levels 0 to 2. The int
				// overload gives 0 to 99, and the <= test lets one more value through than the
				// constant, e.g. a constant of 10 gives 11 chances in 100.
				auxRandom = Random.Range( 0, 100 );
					
				if( auxRandom <= Constantes.CHANCE_TO_APPEAR_PANDORAS_BOX )
				{
					waveWithPandorasBox = true;

					// Avoid a repeeated seed value
					Random.seed = (int)System.DateTime.Now.Ticks;
					
					// Zeroing auxRandom makes the first wait below take no time, so the box
					// appears right after the first group and the second wait is the full wave
					// time; both branches wait WAVE_DURATION_TIME in total.
					auxRandom = 0;
				}
			}
			
			if( waveWithPandorasBox )
			{
				yield return new WaitForSeconds( auxRandom );
				
				// Taken from the spawn pool and placed at a random x between -0.7 and 0.7, at
				// fixed y and z.
				GameObject box = SpawnManager.Instance.InstantiateItemFromPool("PandorasBox");
				box.transform.position = new Vector3( Random.Range( -0.7f, 0.7f ), -3.0f, 4.6f );			

				yield return new WaitForSeconds( Constantes.WAVE_DURATION_TIME - auxRandom );
			}
			else
			{
				yield return new WaitForSeconds( Constantes.WAVE_DURATION_TIME );
			}
			
			// Wait if any power cat bonus
			while( SceneProperties.Instance.IsPowerCatFrenzyActive || 
				   SceneProperties.Instance.IsPowerGoldenCatActive ||
				   SceneProperties.Instance.IsPowerSuperMouseActive )
			{
				// A power keeps the wave open past its nominal time; whenever the screen is empty
				// a new group is spawned so spawning goes on while the power lasts.
				yield return new WaitForSeconds(0.2f);
			
				// Forge spawn new groups in case IsPowerCatFrenzy has been activated during a wave
				#region Dont let mouse power to finish in case of there be no cats spawned
				if( SpawnManager.Instance.OnScreen <= 0 )
				{
					SpawnManager.Instance.SpawnNewGroup( false );
				}
				#endregion		
			}

			// Wait if atomic bomb is working
			while( SceneProperties.Instance.OnFire )
			{
				// Same extension, polled every 0.2 s, for as long as OnFire is set.
				yield return new WaitForSeconds(0.2f);
				
				#region Dont let mouse power to finish in case of there be no cats spawned
				if( SpawnManager.Instance.OnScreen <= 0 )
				{
					SpawnManager.Instance.SpawnNewGroup( false );
				}
				#endregion
			}
			
			
			// At the last wave index Level steps back instead, so with N waves play alternates
			// between N - 1 and N - 2, e.g. for N = 20 the levels go 19, 18, 19, 18; this holds in
			// hard mode too.
			if( Level != ( Constantes.NUMBER_OF_WAVES_NORMAL_MODE - 1 ) )
			{
				// Each tutorial state is cleared three levels after its tutorial level, i.e. when
				// the wave two levels later is finished; e.g. the sword tutorial at level 2 is
				// cleared as Level becomes 5. A run that ends earlier leaves the state at 1, so
				// the tutorial shows again.
				Level++;
				
				if( Level == 3 )
				{
					StorageManager.Instance.SetTutorialCatMouseState( 0 );
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialCatMouse);
				}
				
				if( Level == 7 )
				{
					StorageManager.Instance.SetTutorialMissileState( 0 );
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialMissile);
				}
				
				if( Level == 9 )
				{
					StorageManager.Instance.SetTutorialMissileGuidedState( 0 );
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialMissileGuided);
				}
				
				if( Level == 13 )
				{
					StorageManager.Instance.SetTutorialTrapCatState( 0 );
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialTrapCat);
				}
				
				if( Level == 15 )
				{
					StorageManager.Instance.SetTutorialCatDisguisedState( 0 );
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialCatDisguised);
				}
				
				if( Level == 11 )
				{
					StorageManager.Instance.SetTutorialZigZagState( 0 );
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialZigZag);
				}
				
				if( Level == 5 )
				{
					StorageManager.Instance.SetTutorialSwordState( 0 );
					VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.DisableTutorialSword);
				}
			}
			else
			{
				Level--;
			}
			
			// From here the wave stops counting time and only waits for the field to empty.
			waitingEndWave = true;
			
			#region Unlock the wave
			// The wave ends only when no enemy is left on screen.
			while( SpawnManager.Instance.OnScreen != 0 )
				yield return new WaitForSeconds(0.2f);
			#endregion
			
			#region Check if some of the enemies is burn off
			while( SceneProperties.Instance.OnFire ) // Stop if someone is on Fire
			{
				// While fire is still burning, an empty screen gets a new group, here spawned with
				// true unlike the calls during the wave; the loop after this waits for that group
				// to clear as well.
				yield return new WaitForSeconds(0.2f);
				
				#region Dont let mouse power to finish in case of there be no cats spawned
				if( SpawnManager.Instance.OnScreen <= 0 )
				{
					SpawnManager.Instance.SpawnNewGroup( true );
				}
				#endregion
			}
			while( SpawnManager.Instance.OnScreen != 0 )
				yield return new WaitForSeconds(0.2f);
			#endregion
					
			// A second chance that is starting holds the wave open until it is done.
			while(SceneProperties.Instance.startingSecondChance)
				yield return new WaitForSeconds(0.2f);
			
			// IncrementalLevel is raised before the brokers for the next wave are prepared.
			IncrementalLevel++;
			SpawnManager.Instance.PrepareBrokers();
		}
	}
	
	private IEnumerator DestroyToonCircle()
	{
		// The field is read after the delay, not when the coroutine starts, so it destroys
		// whatever circle the field holds 1.1 seconds later.
		yield return new WaitForSeconds(1.1f);
		Destroy(instanceToonCircle);
	}
	
	private IEnumerator DestroyObject( float delay, GameObject go )
	{
		yield return new WaitForSeconds( delay );
		// go.gameObject is go itself, so the passed object is destroyed after the delay.
		Destroy (go.gameObject);
	}
	
	private IEnumerator WaitToDestroyTextWaveNum( GameObject go )
	{
		yield return new WaitForSeconds( 2.0f );
		// After 2 seconds the object is moved to z = -100 with x and y kept; it is moved, not
		// destroyed.
		go.transform.position = new Vector3 (go.transform.position.x, go.transform.position.y, -100.0f);
	}
	
	#endregion
}
