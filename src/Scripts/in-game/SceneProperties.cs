/*
 * Runs one play session: it builds the difficulty object Game, tracks points, coins, lives and a
 * kill streak, and drives the waves from its Start coroutine. A kill comes in through
 * AddAmountOfPoints. That call first advances the streak through OnStreakChanger, so the combo
 * multiplier is up to date before points are added. A miss resets the streak through
 * OnStreakChanger(false, ...). Losing the last life calls GoToGameOver, which tries survival mode,
 * then a stored second chance, then offers to buy one, and otherwise loads the game-over scene.
 * IsPaused freezes rising vehicles and items, and on resume releases only the ones it froze.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class SceneProperties : MonoBehaviour {
	
	#region Singleton
	/// <summary>
	/// Set in Awake, so if several instances awake, the last one wins.
	/// </summary>
	public static SceneProperties Instance {
		get;
		private set;
	}
	#endregion
	
	#region Constantes
	private const int POINTS_PER_KILL = 10;
	/// <summary>
	/// Combo is streak / KILLS_PER_COMBO, capped at MAX_COMBO. For example, a streak of 12 gives
	/// combo 2 and a points multiplier of 3.
	/// </summary>
	private const int KILLS_PER_COMBO = 5;
	private const int MAX_COMBO = 8;
	private const float TIME_COIN_TEXT = 1.0f;
	private const float TIME_ON_FIRE = 10.0f;
	private const float TIME_SECOND_CHANCE = 2.0f;
	/// <summary>
	/// Points threshold indexed by coinType - 1, capped at the last entry. For example, coinType 5
	/// uses index min(5, 3) - 1 = 2, so the threshold is 125000.
	/// </summary>
	private static readonly int[] POINTS_COIN_VALUE = new int[] { 30000, 60000, 125000 };
	/// <summary>
	/// Indexed by coinType itself, not coinType - 1. With coinType 1 and 40000 points, the
	/// threshold 30000 is met and each coin is worth COIN_VALUE[1] = 2.
	/// </summary>
	private static readonly int[] COIN_VALUE = new int[] { 1, 2, 3, 4, 20, 30 };
	/// <summary>
	/// Indexed by Combo - 1, so its eight entries cover combos 1 to MAX_COMBO.
	/// </summary>
	private static readonly Enums.SoundEffects[] COMBO_SOUNDS = new Enums.SoundEffects[] {
		Enums.SoundEffects.Combo1, Enums.SoundEffects.Combo2, Enums.SoundEffects.Combo3, Enums.SoundEffects.Combo4,
		Enums.SoundEffects.Combo5, Enums.SoundEffects.Combo6, Enums.SoundEffects.Combo7, Enums.SoundEffects.Combo8 };
	private static readonly Enums.SoundEffects[] COMBO_SOUNDS_HC = new Enums.SoundEffects[] {
		Enums.SoundEffects.ComboHC1, Enums.SoundEffects.ComboHC2, Enums.SoundEffects.ComboHC3, Enums.SoundEffects.ComboHC4,
		Enums.SoundEffects.ComboHC5, Enums.SoundEffects.ComboHC6, Enums.SoundEffects.ComboHC7, Enums.SoundEffects.ComboHC8 };
	#endregion
	
	#region Atributos
	public int amountOfPoints;
	public int amountOfLives;
	/// <summary>
	/// Limits the session to one second chance, however it is obtained.
	/// </summary>
	public bool spentSecondChance;
	/// <summary>
	/// True for TIME_SECOND_CHANCE seconds after a second chance; while it is set, Start's loop
	/// starts no wave.
	/// </summary>
	public bool startingSecondChance;
	public tk2dTextMesh coinText;
	/// <summary>
	/// The floating coin label. AddAmountOfPoints places it at the kill, CoinTextDisappear drops it
	/// and then parks it at the pool position.
	/// </summary>
	public GameObject coinGameObject;
	
	private bool isPaused;
	/// <summary>
	/// Counts consecutive kills; a miss sets it back to 0.
	/// </summary>
	private int streak;
	/// <summary>
	/// Filled when pausing, so that resuming releases exactly those objects. Objects spawned while
	/// paused are not in these lists.
	/// </summary>
	private List<Veiculo> stoppedVehicles = new List<Veiculo>();
	private List<Item> stoppedItems = new List<Item>();
	private tk2dTextMesh textPoints;
	private tk2dTextMesh textCoins;
	private tk2dTextMesh textCombo;
	private tk2dSprite[] lifeIcons;
	/// <summary>
	/// Switched to Duplicate at most once, by GoToGameOver. While it is Duplicate, each kill scores
	/// double.
	/// </summary>
	private Enums.SurvivalType survival;
	#endregion
	
	#region Propriedades
	public Game Game { get; private set; }
	/// <summary>
	/// Coins gained this session. CoinChanger also adds the same amount to CurrencyManager's total.
	/// </summary>
	public int AmountOfCoins { get; set; }
	public bool IsPaused {
		get { return isPaused; }
		// Only a real change acts, so setting the same value twice does nothing more. Vehicles are
		// stopped through StopVehicle, while items just get state Parado.
		set {
			if (value && !isPaused) {
				stoppedVehicles = FindSceneObjectsOfType(typeof(Veiculo)).Cast<Veiculo>().Where(veiculo => veiculo.state == Enums.VeiculoStateType.Subindo).ToList();
				stoppedItems = FindSceneObjectsOfType(typeof(Item)).Cast<Item>().Where(item => item.state == Enums.VeiculoStateType.Subindo).ToList();
				stoppedVehicles.ForEach(veiculo => veiculo.StopVehicle());
				stoppedItems.ForEach(item => item.state = Enums.VeiculoStateType.Parado);
			} else if (!value && isPaused) {
				stoppedVehicles.ForEach(veiculo => veiculo.state = Enums.VeiculoStateType.Subindo);
				stoppedItems.ForEach(item => item.state = Enums.VeiculoStateType.Subindo);
			}
			isPaused = value;
		}
	}
	public bool IsGameOvering { get; set; }
	public bool OnFire { get; set; }
	public bool IsPowerCatFrenzyActive { get; set; }
	public bool IsPowerGoldenCatActive { get; set; }
	public bool IsPowerSuperMouseActive { get; set; }
	public bool ShowAmountMoreLucky { get; set; }
	public bool ShowAmountSlowCoins { get; set; }
	public bool ShowAmountDoubleCoins { get; set; }
	
	private int Combo {
		get { return Mathf.Min(streak / KILLS_PER_COMBO, MAX_COMBO); }
	}
	
	private Enums.Musics InGameMusic {
		get { return Util.gameType == Enums.GameType.Hardcore ? Enums.Musics.HardcoreMode : Enums.Musics.InGame2; }
	}
	#endregion
	
	#region Metodos
	void Awake () {
		Instance = this;
	}
	
	/// <summary>
	/// Game must exist before ChangeLife(0), which reads MaxLifes. Each owned item count drops by
	/// one per session. Double coins does not wrap Game; AddAmountOfPoints applies it through
	/// ShowAmountDoubleCoins.
	/// </summary>
	IEnumerator Start () {
		StorageManager storage = StorageManager.Instance;
		MissionManager missions = MissionManager.Instance;
		
		// The wrappers stack in order. With luck and the extra heart owned, Game becomes
		// ItemExtraHeart(ItemMoreLucky(DifficultNormal)).
		Game = Util.gameType == Enums.GameType.Hardcore ? (Game)new DifficultHardcore() : new DifficultNormal();
		if (storage.GetAmountBetterLuck() > 0) {
			Game = new ItemMoreLucky(Game);
			storage.SetAmountBetterLuck(storage.GetAmountBetterLuck() - 1);
			missions.UpdateMission(Enums.Missions.Use3Lucky);
			ShowAmountMoreLucky = true;
		}
		if (storage.GetAmountSlowCoins() > 0) {
			Game = new ItemSlowCoins(Game);
			storage.SetAmountSlowCoins(storage.GetAmountSlowCoins() - 1);
			ShowAmountSlowCoins = true;
		}
		if (storage.GetAmountDoubleCoins() > 0) {
			storage.SetAmountDoubleCoins(storage.GetAmountDoubleCoins() - 1);
			missions.UpdateMission(Enums.Missions.Use3Double);
			ShowAmountDoubleCoins = true;
		}
		if (storage.GetExtraHeartState() == 1) {
			Game = new ItemExtraHeart(Game);
		}
		
		textPoints = GameObject.Find(Strings.ObjectNames.POINTS_TEXT).GetComponent<tk2dTextMesh>();
		textCoins = GameObject.Find(Strings.ObjectNames.COINS_TEXT).GetComponent<tk2dTextMesh>();
		textCombo = GameObject.Find(Strings.ObjectNames.COMBO_TEXT).GetComponent<tk2dTextMesh>();
		// Four icons, so at most four lives can be shown.
		lifeIcons = new string[] { Strings.ObjectNames.LIFE1, Strings.ObjectNames.LIFE2, Strings.ObjectNames.LIFE3, Strings.ObjectNames.LIFE4 }
			.Select(lifeName => GameObject.Find(lifeName).GetComponent<tk2dSprite>()).ToArray();
		amountOfLives = Game.MaxLifes();
		// An amount of 0 only redraws the icons and plays no sound.
		ChangeLife(0);
		MusicPlayer.Instance.PlayMusic(InGameMusic, true);
		
		// Each pass either yields null for one frame while game over or a second chance is in
		// progress, or waits for a whole WaveManager.StartWave run before starting the next.
		yield return null;
		while (true)
			yield return IsGameOvering || startingSecondChance ? null : WaveManager.Instance.StartCoroutine(WaveManager.Instance.StartWave());
	}
	
	public void ChangeLife(int amount) {
		// The clamp keeps lives within 0..MaxLifes. For example, +1 at a max of 3 stays 3, and -1
		// from 1 gives 0. IsGameOvering keeps the game-over path from starting twice.
		amountOfLives = Mathf.Clamp(amountOfLives + amount, 0, Game.MaxLifes());
		for (int i = 0; i < lifeIcons.Length; i++) {
			lifeIcons[i].spriteId = lifeIcons[i].GetSpriteIdByName(i < amountOfLives ? Strings.ObjectNames.LIFE : Strings.ObjectNames.LIFE_EMPTY);
		}
		if (amount < 0) {
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.LifeMiss);
		}
		if (amountOfLives == 0 && !IsGameOvering) {
			GoToGameOver();
		}
	}
	
	/// <summary>
	/// Util.Points and Util.Coins are stored before any branch, so the game-over scene reads the
	/// final totals.
	/// </summary>
	public void GoToGameOver() {
		IsGameOvering = true;
		Util.Points = amountOfPoints;
		Util.Coins = AmountOfCoins;
		StorageManager storage = StorageManager.Instance;
		// Survival mode removes the Vida objects and restores one life. Afterwards survival is
		// Duplicate, so this branch runs only once.
		if (survival == Enums.SurvivalType.Disabled && storage.GetSurvivalState() == 1) {
			survival = Enums.SurvivalType.Duplicate;
			IsGameOvering = false;
			FindSceneObjectsOfType(typeof(Vida)).Cast<Vida>().ToList().ForEach(vida => vida.DestroyBySurvivalMode());
			ChangeLife(1);
		} else if (!spentSecondChance && storage.GetAmountSecondChance() > 0) {
			storage.SetAmountSecondChance(storage.GetAmountSecondChance() - 1);
			IsGameOvering = false;
			SecondChanceStart();
		} else if (CurrencyManager.Instance.GetAmountCoins() >= Constantes.StorePrices.PRICE_SECOND_CHANCE) {
			IsPaused = true;
			MainManager.Instance.AddLayer(Enums.Layer.SecondChance);
		} else {
			StartCoroutine(GoToGameOverScene());
		}
	}
	
	public IEnumerator GoToGameOverScene() {
		StorageManager storage = StorageManager.Instance;
		IsPaused = true;
		storage.SetAmountOfPlays(storage.GetAmountOfPlays() + 1);
		// Points that beat the last ranking slot open the keyboard camera layer. The scene change
		// then waits until that layer's Camera becomes null.
		if (amountOfPoints > storage.GetRankingPoints(storage.MaxPositionRanking - 1)) {
			Layer keyboard = LayerManager.InsertLayer(LayerManager.Count - 1, "CameraKeyboard", (GameObject)Resources.Load("Cameras/Camera-Keyboard"), true);
			while (keyboard.Camera != null)
				yield return null;
		}
		SceneManager.Instance.GoToScene(Enums.Scene.GameOver);
	}
	
	public void AddAmountOfPoints(Vector3 position) {
		// Runs before scoring, so the kill that reaches a new combo already scores with it. For
		// example, streak 4 becomes 5, giving combo 1 and 10 * 2 = 20 points, or 40 in Duplicate
		// mode.
		OnStreakChanger(true, position);
		amountOfPoints += POINTS_PER_KILL * (Combo + 1) * (survival == Enums.SurvivalType.Duplicate ? 2 : 1);
		textPoints.text = amountOfPoints.ToString();
		textPoints.Commit();
		
		// Compares a 0..100 roll with the drop percentage.
		if (Random.Range(0f, 100f) < Game.CoinDropPercentage()) {
			int coinType = StorageManager.Instance.GetCoinTypeState();
			int value = coinType > 0 && amountOfPoints >= POINTS_COIN_VALUE[Mathf.Min(coinType, POINTS_COIN_VALUE.Length) - 1] ? COIN_VALUE[coinType] : 1;
			if (ShowAmountDoubleCoins) {
				// Applied after the coin type, so a 30 coin becomes 60.
				value *= 2;
			}
			CoinChanger(value);
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Coin);
			coinText.text = value + "$";
			coinText.Commit();
			// Puts the label 0.5 above the kill, shifted 4.2 toward negative z.
			coinGameObject.transform.position = new Vector3(position.x, position.y + 0.5f, position.z - 4.2f);
			WaitCoinTextDisappear();
		}
	}
	
	public void CoinChanger(int amount) {
		AmountOfCoins += amount;
		CurrencyManager.Instance.AddCoins(amount);
		textCoins.text = AmountOfCoins.ToString();
		textCoins.Commit();
	}
	
	/// <summary>
	/// The parameter streak hides the field. The combo before the change is kept so a new combo
	/// level can be detected.
	/// </summary>
	public void OnStreakChanger(bool streak, Vector3 position) {
		int combo = Combo;
		this.streak = streak ? this.streak + 1 : 0;
		
		if (Combo > combo) {
			SoundPlayer.Instance.PlaySound((Util.gameType == Enums.GameType.Hardcore ? COMBO_SOUNDS_HC : COMBO_SOUNDS)[Combo - 1]);
			// Combo cannot exceed 8, so Fire starts only on reaching 8. It starts again only after
			// a miss and a fresh climb.
			if (Combo == MAX_COMBO) {
				StartCoroutine(Fire());
			}
		} else if (!streak && combo > 0) {
			SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Miss);
		}
		// Shows the multiplier, for example "x3" at a streak of 10, and nothing below 5 kills.
		textCombo.text = Combo > 0 ? "x" + (Combo + 1) : "";
		textCombo.Commit();
	}
	
	private IEnumerator Fire() {
		OnFire = true;
		MusicPlayer.Instance.PlayMusic(Enums.Musics.OnFire, true);
		yield return new WaitForSeconds(TIME_ON_FIRE);
		OnFire = false;
		MusicPlayer.Instance.PlayMusic(InGameMusic, true);
	}
	
	public void WaitCoinTextDisappear() {
		// Stopped and restarted by name, so only one drop runs and a new coin restarts its timer.
		StopCoroutine("CoinTextDisappear");
		StartCoroutine("CoinTextDisappear");
	}
	
	private IEnumerator CoinTextDisappear() {
		// Moves the label down at VelCoinDropStep units per second for TIME_COIN_TEXT seconds,
		// then parks it in the pool.
		for (float time = 0f; time < TIME_COIN_TEXT; time += Time.deltaTime) {
			yield return null;
			coinGameObject.transform.Translate(Vector3.down * Game.VelCoinDropStep() * Time.deltaTime);
		}
		coinGameObject.transform.position = Constantes.POSITION_IN_POOL;
	}
	
	public void SecondChanceStart() {
		spentSecondChance = true;
		startingSecondChance = true;
		// Unpausing releases what was frozen when the SecondChance layer paused the game.
		IsPaused = false;
		FindSceneObjectsOfType(typeof(Veiculo)).Cast<Veiculo>().ToList().ForEach(veiculo => veiculo.SendMessage("DestroyBySecondChance"));
		// MaxLifes as the amount refills completely, because ChangeLife clamps the result.
		ChangeLife(Game.MaxLifes());
		StartCoroutine(SecondChanceWait());
	}
	
	private IEnumerator SecondChanceWait() {
		yield return new WaitForSeconds(TIME_SECOND_CHANCE);
		startingSecondChance = false;
		// After the delay a group is spawned directly, unless the current wave is already ending.
		if (!WaveManager.Instance.waitingEndWave)
			SpawnManager.Instance.SpawnNewGroup(OnFire);
	}
	#endregion
}
