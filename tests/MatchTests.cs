/*
 * Plays matches through simulated input and time to check scoring, lives, items, pausing, the pool
 * and the in-game tutorials. Each test starts from a fresh save. A match is entered through a
 * main-menu button, usually with the cat-and-mouse tutorial skipped. Vehicles are either taken
 * from the running waves or placed by Spawn at exact positions, so the line and radius checks have
 * known distances. A vehicle at z below -99 has gone back to the pool, meaning it was destroyed.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MatchTests
{
	static SceneProperties Match { get { return SceneProperties.Instance; } }

	/// <summary>
	/// Keeps only components above z = -99, which excludes pooled objects parked at z = -100.
	/// </summary>
	static T[] OnScreen<T>() where T : Component
	{
		return Object.FindObjectsOfType(typeof(T)).Cast<T>().Where(c => c.transform.position.z > -99f).ToArray();
	}

	static void Play(Enums.ButtonType button = Enums.ButtonType.MainMenu_Play, bool tutorial = false)
	{
		// Unless the tutorial is wanted, state 0 skips the cat-and-mouse tutorial.
		if (!tutorial) StorageManager.Instance.SetTutorialCatMouseState(0);
		GameRunner.Press(button);
		Engine.Run(1f);
	}

	static GameObject Spawn(string name, float x, float y)
	{
		// Each vehicle goes under its own Grupo, the parent that the vehicle code expects to find.
		GameObject grupo = new GameObject("Grupo");
		grupo.AddComponent<Grupo>();
		GameObject vehicle = (GameObject)Object.Instantiate(Resources.Load(name));
		vehicle.transform.parent = grupo.transform;
		vehicle.transform.position = new Vector3(x, y, 4.6f);
		// The counter is raised by hand so the spawn manager's count matches the extra vehicle.
		SpawnManager.Instance.OnScreen++;
		// One frame lets the new vehicle run its start-up before the test uses it.
		Engine.Frame(Engine.FRAME_TIME);
		return vehicle;
	}

	[Fact]
	public void ATouchOnAZombieKillsItForPointsAndAMissionStep()
	{
		GameRunner.Start();
		StorageManager.Instance.SetMissionsLevel(1);
		Play();
		Engine.Run(2f);
		Gato gato = OnScreen<Gato>().First();
		Vector3 screen = Camera.main.WorldToScreenPoint(gato.transform.position);
		// The zombie's world position is turned into screen pixels so the tap goes through the
		// normal touch path.
		Program.Command("touch", (int)screen.x + " " + (int)screen.y);
		Engine.Run(0.3f);
		Assert.False(gato.gameObject.activeSelf);
		Assert.Equal(10, Match.amountOfPoints);
		Assert.Equal("10", GameObject.Find("TextPoints").GetComponent<tk2dTextMesh>().shownText);
		Assert.Equal(1, MissionManager.Instance.missionsStatus[(int)Enums.Missions.Kill50Zombies]);
		// One kill also adds one to the per-object tracking counter stored in PlayerPrefs.
		Assert.Equal(1, PlayerPrefs.GetInt("TrackingSystem::Kill-" + Strings.ObjectNames.CAT_CLONE));
	}

	[Fact]
	public void AZombieAtTheTopCostsALifeTheFirstTimeWithAMessageAndTheLastEndsTheMatch()
	{
		GameRunner.Start();
		Play(Enums.ButtonType.MainMenu_Play, true);
		GameRunner.Press(Enums.ButtonType.Tutorial_Continue);
		Engine.Run(0.5f);
		// A cat placed at y = 2.29, just under LIMIT_Y_UP (2.3), crosses the top within 0.2 s.
		Spawn(Strings.ObjectNames.CAT, 0.6f, 2.29f);
		Engine.Run(0.2f);
		// This costs one of the 3 lives, and the first time a message box appears and pauses the
		// match.
		Assert.Equal(2, Match.amountOfLives);
		Assert.Equal("CameraMessageBox", LayerManager.GetLastLayer().Name);
		Assert.True(Match.IsPaused);
		GameRunner.Press(Enums.ButtonType.MessageBox_Ok);
		Assert.False(Match.IsPaused);

		StorageManager.Instance.SetTutorialCatMouseState(0);
		Match.amountOfPoints = 70;
		// Leaves one life, so the next cat at the top ends the match with its 70 points.
		Match.ChangeLife(-1);
		Spawn(Strings.ObjectNames.CAT, 0.6f, 2.29f);
		Engine.Run(0.2f);
		Assert.True(Match.IsGameOvering);
		Assert.Equal(70, Util.Points);
		Assert.Equal(1, StorageManager.Instance.GetAmountOfPlays());
		// On a fresh ranking 70 qualifies, so a name is typed before the GameOver scene loads.
		Program.Command("type", "ZED");
		Engine.Run(1f);
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void TheGameTakesCoinDropFallSpeedAndLivesFromTheItemsOwnedAndSpendsThem()
	{
		GameRunner.Start();
		StorageManager.Instance.SetAmountBetterLuck(1);
		StorageManager.Instance.SetAmountSlowCoins(1);
		StorageManager.Instance.SetExtraHeartState(1);
		Play();
		// The values match the owned items: 20% drop chance (10 + 10), fall step 0.5 (1.0 - 0.5)
		// and 4 lives (3 + 1). Better-luck and slow-coin items are used up when the match starts.
		Assert.Equal(20f, Match.Game.CoinDropPercentage());
		Assert.Equal(0.5f, Match.Game.VelCoinDropStep());
		Assert.Equal(4, Match.amountOfLives);
		Assert.Equal(0, StorageManager.Instance.GetAmountBetterLuck());
		Assert.Equal(0, StorageManager.Instance.GetAmountSlowCoins());

		StorageManager.Instance.SetHardcoreModeState(1);
		StorageManager.Instance.SetExtraHeartState(0);
		GameRunner.Press(Enums.ButtonType.InGame_Pause);
		GameRunner.Press(Enums.ButtonType.Pause_Quit);
		Engine.Run(1f);
		Play(Enums.ButtonType.MainMenu_HardcoreMode);
		// Hardcore ignores those items: 5% drops, full fall step, the default 3 lives, start at
		// INITIAL_WAVE_HARD_MODE, and no tutorial layer on top.
		Assert.Equal(5f, Match.Game.CoinDropPercentage());
		Assert.Equal(1f, Match.Game.VelCoinDropStep());
		Assert.Equal(3, Match.amountOfLives);
		Assert.Equal(Constantes.INITIAL_WAVE_HARD_MODE, WaveManager.Instance.Level);
		Assert.Equal("CameraGameGUI", LayerManager.GetLastLayer().Name);
	}

	[Fact]
	public void DynamiteClearsWhatIsAboveItsLineAndSpendsOne()
	{
		GameRunner.Start();
		StorageManager.Instance.SetAmountAtomic(2);
		Play();
		// y = 0 lies above LIMIT_Y_DOWN_ATOMIC (-2.0) and y = -2.2 lies below it, so only the
		// first is cleared.
		GameObject above = Spawn(Strings.ObjectNames.CAT, 0.6f, 0f), below = Spawn(Strings.ObjectNames.CAT, -0.6f, -2.2f);
		GameRunner.Press(Enums.ButtonType.InGame_Atomic);
		Assert.True(above.transform.position.z < -99f);
		Assert.True(below.transform.position.z > -99f);
		Assert.Equal(1, StorageManager.Instance.GetAmountAtomic());
		Assert.Equal("1", GameObject.Find("InGame_Atomic").GetComponentInChildren<tk2dTextMesh>().shownText);
	}

	[Fact]
	public void AMissileTakesASecondHitAndBlowsUpWhatIsNear()
	{
		GameRunner.Start();
		Play();
		GameObject near = Spawn(Strings.ObjectNames.CAT, 0.5f, 0f), far = Spawn(Strings.ObjectNames.CAT, -0.6f, 1.5f);
		Missil missile = Spawn(Strings.ObjectNames.MISSILE, 0f, 0f).GetComponent<Missil>();
		// The first hit leaves the missile in play; the second one blows it up.
		missile.Destruir(Enums.MouseDownAction.Touch);
		Assert.True(missile.transform.position.z > -99f);
		missile.Destruir(Enums.MouseDownAction.Touch);
		Assert.True(missile.transform.position.z < -99f);
		Assert.True(near.transform.position.z < -99f);
		// The blast reaches the cat 0.5 away but not the one about 1.6 away.
		Assert.True(far.transform.position.z > -99f);
	}

	[Fact]
	public void ThePoolHandsBackAReturnedObjectInsteadOfANewOne()
	{
		GameRunner.Start();
		Play();
		GameObject first = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL);
		GameObject second = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL);
		Assert.NotSame(first, second);
		Util.SendObjectToPool(first);
		Assert.Same(first, SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL));
		// A returned object comes back active and is reused in place of a new instance.
		Assert.True(first.activeSelf);
	}

	[Fact]
	public void PauseStopsTheRiseAndTheCountdownResumesIt()
	{
		GameRunner.Start();
		Play();
		Gato gato = OnScreen<Gato>().First();
		GameRunner.Press(Enums.ButtonType.InGame_Pause);
		float y = gato.transform.position.y;
		Engine.Run(2f);
		// While paused the cat does not rise.
		Assert.Equal(y, gato.transform.position.y);
		GameRunner.Press(Enums.ButtonType.Pause_Resume);
		Engine.Run(1f);
		Assert.Equal(y, gato.transform.position.y);
		// Resume starts a countdown, which reads 2 after one second; the cat stays still until the
		// countdown ends.
		Assert.Equal("2", GameObject.Find("TextCountdown").GetComponent<tk2dTextMesh>().shownText);
		Engine.Run(2.5f);
		Assert.True(gato.transform.position.y > y);
		Assert.False(Match.IsPaused);
	}

	[Fact]
	public void AWavesTutorialWaitsForContinueAndItsGroupToBeCleared()
	{
		GameRunner.Start();
		Play(Enums.ButtonType.MainMenu_Play, true);
		Engine.Run(5f);
		Assert.Equal("CameraAnimCatMouse", LayerManager.GetLastLayer().Name);
		// The tutorial layer holds every vehicle back until Continue is pressed.
		Assert.Empty(OnScreen<Veiculo>());
		GameRunner.Press(Enums.ButtonType.Tutorial_Continue);
		Engine.Run(8f);
		Gato gato = OnScreen<Gato>().Single();
		// The tutorial cat stops (Parado) under a GrupoTutorial parent, and the game GUI stays
		// hidden until it is killed.
		Assert.Equal(Enums.VeiculoStateType.Parado, gato.state);
		Assert.NotNull(gato.transform.parent.GetComponent<GrupoTutorial>());
		Assert.False(GameObject.Find("CameraGameGUI"));
		gato.Destruir(Enums.MouseDownAction.Touch);
		Engine.Run(0.5f);
		Assert.False(WaveManager.Instance.waitingTutorialEvent);
		Assert.True(GameObject.Find("CameraGameGUI"));
		Assert.NotEmpty(OnScreen<Veiculo>());

		StorageManager.Instance.SetTutorialCatDisguisedState(0);
		// With the disguised-cat tutorial reset and wave 7 set, emptying the screen and running
		// out the wave brings up the zigzag tutorial layer.
		WaveManager.Instance.Level = 7;
		OnScreen<Veiculo>().ToList().ForEach(veiculo => veiculo.SendMessage("DestroyBySecondChance"));
		Engine.Run(Constantes.WAVE_DURATION_TIME + 2f);
		Assert.Equal("CameraZigzag", LayerManager.GetLastLayer().Name);
	}

	[Fact]
	public void TheDynamiteAndCannonTutorialsWaitForATapOnTheirButton()
	{
		GameRunner.Start();
		// Two earlier plays are set so that the dynamite and cannon tutorials can appear, at waves
		// 2 and 4.
		StorageManager.Instance.SetAmountOfPlays(2);
		Play();
		foreach (Enums.ButtonType button in new[] { Enums.ButtonType.InGame_AtomicTutorial, Enums.ButtonType.InGame_CannonTutorial })
		{
			WaveManager.Instance.Level = button == Enums.ButtonType.InGame_AtomicTutorial ? 2 : 4;
			Object.FindObjectsOfType(typeof(Veiculo)).Cast<Veiculo>().ToList().ForEach(veiculo => veiculo.SendMessage("DestroyBySecondChance"));
			Engine.Run(Constantes.WAVE_DURATION_TIME + 2f);
			GameRunner.Press(Enums.ButtonType.Tutorial_Continue);
			Engine.Run(8f);
			Gato gato = OnScreen<Gato>().Single();
			Assert.Equal(Enums.VeiculoStateType.Parado, gato.state);
			// The stopped cat shares a parent with the tutorial button, so it waits beside that
			// button.
			Assert.Equal(gato.transform.parent, GameObject.Find(button.ToString()).transform.parent);
			GameRunner.Press(button);
			Engine.Run(1.5f);
			Assert.True(gato.transform.position.z < -99f);
			// Tapping the button kills the cat, removes the tutorial button and lets the waves go
			// on.
			Assert.False(GameObject.Find(button.ToString()));
			Assert.False(WaveManager.Instance.waitingTutorialEvent);
			Assert.NotEmpty(OnScreen<Veiculo>());
		}
	}

	[Fact]
	public void TheCannonShootsWhatIsReadyToAimAndSpendsOne()
	{
		GameRunner.Start();
		StorageManager.Instance.SetAmountCannon(1);
		Play();
		GameObject gato = Spawn(Strings.ObjectNames.CAT, 0.6f, 1.6f);
		GameRunner.Press(Enums.ButtonType.InGame_Cannon);
		// A cat at y = 1.6 is among the targets the cannon can aim at when it fires.
		Assert.Contains(gato, SpawnManager.Instance.VehiclesToAim);
		Engine.Run(1.1f);
		Assert.True(gato.transform.position.z < -99f);
		Assert.Equal(0, StorageManager.Instance.GetAmountCannon());
		Assert.Equal("9", GameObject.Find("TextCounter").GetComponent<tk2dTextMesh>().shownText);
	}
}
