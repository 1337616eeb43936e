/*
 * Persistent wrapper around PlayerPrefs with typed get and set pairs for saved amounts, upgrade
 * states, settings, tutorial flags, the missions string and the local ranking. Getters read
 * PlayerPrefs on each call and return a default when the key is absent. The exception is the two
 * armored-guy flags: Awake caches them and their setters keep the cache in step. Keys are
 * Enums.StorageKey member names, and ranking keys add the position index.
 */
using UnityEngine;

public class StorageManager : MonoBehaviour {

	#region Singleton
	/// <summary>
	/// Set in Awake; a later Awake on another instance replaces it.
	/// </summary>
	public static StorageManager Instance {
		get;
		private set;
	}
	#endregion

	/// <summary>
	/// An instance field rather than a const, so reading it needs the singleton.
	/// </summary>
	public readonly int MaxPositionRanking = 10;
	/// <summary>
	/// Only SetArmoredGuyUnlocked and SetArmoredGuyActive update these two caches. Writing their
	/// keys through PlayerPrefs directly leaves the cache stale until the next Awake.
	/// </summary>
	public bool CachedArmoredGuyUnlocked { get; private set; }
	public bool CachedArmoredGuyActive { get; private set; }

	void Awake () {
		Instance = this;
		// Stored as an int, and only 1 reads as true; an absent key or any other value reads as
		// false.
		CachedArmoredGuyUnlocked = PlayerPrefs.GetInt(Enums.StorageKey.ArmoredGuyUnlocked.ToString(), 0) == 1;
		CachedArmoredGuyActive = PlayerPrefs.GetInt(Enums.StorageKey.ArmoredGuyActive.ToString(), 0) == 1;
		// Keeps this object across scene loads so the cache and Instance stay valid.
		DontDestroyOnLoad(this);
	}

	#region Itens e estados
	/// <summary>
	/// Each pair shares one key name; a getter returns 0 for a key never written unless it passes
	/// another default.
	/// </summary>
	public int GetAmountCoins() { return PlayerPrefs.GetInt(Enums.StorageKey.Coins.ToString(), 0); }
	public void SetAmountCoins(int value) { PlayerPrefs.SetInt(Enums.StorageKey.Coins.ToString(), value); }
	public int GetAmountAtomic() { return PlayerPrefs.GetInt(Enums.StorageKey.Atomic.ToString(), 0); }
	public void SetAmountAtomic(int value) { PlayerPrefs.SetInt(Enums.StorageKey.Atomic.ToString(), value); }
	public int GetAmountBetterLuck() { return PlayerPrefs.GetInt(Enums.StorageKey.BetterLuck.ToString(), 0); }
	public void SetAmountBetterLuck(int value) { PlayerPrefs.SetInt(Enums.StorageKey.BetterLuck.ToString(), value); }
	/// <summary>
	/// The cannon amount is stored under the WeaponCannon key.
	/// </summary>
	public int GetAmountCannon() { return PlayerPrefs.GetInt(Enums.StorageKey.WeaponCannon.ToString(), 0); }
	public void SetAmountCannon(int value) { PlayerPrefs.SetInt(Enums.StorageKey.WeaponCannon.ToString(), value); }
	public int GetAmountDoubleCoins() { return PlayerPrefs.GetInt(Enums.StorageKey.DoubleCoins.ToString(), 0); }
	public void SetAmountDoubleCoins(int value) { PlayerPrefs.SetInt(Enums.StorageKey.DoubleCoins.ToString(), value); }
	public int GetAmountSecondChance() { return PlayerPrefs.GetInt(Enums.StorageKey.SecondChance.ToString(), 0); }
	public void SetAmountSecondChance(int value) { PlayerPrefs.SetInt(Enums.StorageKey.SecondChance.ToString(), value); }
	public int GetAmountSlowCoins() { return PlayerPrefs.GetInt(Enums.StorageKey.SlowCoins.ToString(), 0); }
	public void SetAmountSlowCoins(int value) { PlayerPrefs.SetInt(Enums.StorageKey.SlowCoins.ToString(), value); }
	public int GetAmountOfPlays() { return PlayerPrefs.GetInt(Enums.StorageKey.AmountOfPlays.ToString(), 0); }
	public void SetAmountOfPlays(int value) { PlayerPrefs.SetInt(Enums.StorageKey.AmountOfPlays.ToString(), value); }
	/// <summary>
	/// The coin type, power and sword values are upgrade levels that
	/// StoreItemMonobehaviour.GetLevel reads directly, with 3 shown as max.
	/// </summary>
	public int GetCoinTypeState() { return PlayerPrefs.GetInt(Enums.StorageKey.CoinType.ToString(), 0); }
	public void SetCoinTypeState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.CoinType.ToString(), value); }
	/// <summary>
	/// GetLevel tests ExtraHeart and Survival with less-than-1, so any stored value of 1 or more
	/// counts as owned.
	/// </summary>
	public int GetExtraHeartState() { return PlayerPrefs.GetInt(Enums.StorageKey.ExtraHeart.ToString(), 0); }
	public void SetExtraHeartState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.ExtraHeart.ToString(), value); }
	public int GetSurvivalState() { return PlayerPrefs.GetInt(Enums.StorageKey.Survival.ToString(), 0); }
	public void SetSurvivalState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.Survival.ToString(), value); }
	/// <summary>
	/// AddGameOverLayer sets this to 1 the first time a score reaches the hardcore threshold while
	/// it is still 0.
	/// </summary>
	public int GetHardcoreModeState() { return PlayerPrefs.GetInt(Enums.StorageKey.HardcoreMode.ToString(), 0); }
	public void SetHardcoreModeState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.HardcoreMode.ToString(), value); }
	public int GetKidModeState() { return PlayerPrefs.GetInt(Enums.StorageKey.KidMode.ToString(), 0); }
	public int GetPowerGoldenCatState() { return PlayerPrefs.GetInt(Enums.StorageKey.PowerGoldenCat.ToString(), 0); }
	public void SetPowerGoldenCatState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.PowerGoldenCat.ToString(), value); }
	public int GetPowerSuperMouseState() { return PlayerPrefs.GetInt(Enums.StorageKey.PowerSuperMouse.ToString(), 0); }
	public void SetPowerSuperMouseState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.PowerSuperMouse.ToString(), value); }
	public int GetPowerCatFrenzyState() { return PlayerPrefs.GetInt(Enums.StorageKey.PowerCatFrenzy.ToString(), 0); }
	public void SetPowerCatFrenzyState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.PowerCatFrenzy.ToString(), value); }
	public int GetWeaponSwordState() { return PlayerPrefs.GetInt(Enums.StorageKey.WeaponSword.ToString(), 0); }
	public void SetWeaponSwordState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.WeaponSword.ToString(), value); }
	public int Get10DynamitesState() { return PlayerPrefs.GetInt(Enums.StorageKey.Got10dynamites.ToString(), 0); }
	public void Set10DynamitesState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.Got10dynamites.ToString(), value); }
	public int Get10CannonsState() { return PlayerPrefs.GetInt(Enums.StorageKey.Got10cannons.ToString(), 0); }
	public void Set10CannonsState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.Got10cannons.ToString(), value); }
	/// <summary>
	/// The missions level picks a block of three missions: StoreItemMonobehaviour uses level*3 plus
	/// the item offset.
	/// </summary>
	public int GetMissionsLevel() { return PlayerPrefs.GetInt(Enums.StorageKey.MissionsLevel.ToString(), 0); }
	public void SetMissionsLevel(int value) { PlayerPrefs.SetInt(Enums.StorageKey.MissionsLevel.ToString(), value); }
	/// <summary>
	/// Defaults to 1 when never written, unlike most keys; AddGameOverLayer tests it against 1.
	/// </summary>
	public int GetFirstTimePlayed() { return PlayerPrefs.GetInt(Enums.StorageKey.FirstTimePlayed.ToString(), 1); }
	public void SetFirstTimePlayed(int value) { PlayerPrefs.SetInt(Enums.StorageKey.FirstTimePlayed.ToString(), value); }
	public int GetReceivedIncentivize() { return PlayerPrefs.GetInt(Enums.StorageKey.ReceivedIncentivize.ToString(), 0); }
	public void SetReceivedIncentivize(int value) { PlayerPrefs.SetInt(Enums.StorageKey.ReceivedIncentivize.ToString(), value); }
	public int GetRateState() { return PlayerPrefs.GetInt(Enums.StorageKey.Rated.ToString(), 0); }
	public void SetRateState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.Rated.ToString(), value); }
	/// <summary>
	/// Music and sound effects also default to 1 when unset.
	/// </summary>
	public int GetMusicState() { return PlayerPrefs.GetInt(Enums.StorageKey.Music.ToString(), 1); }
	public void SetMusicState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.Music.ToString(), value); }
	public int GetSoundEffectState() { return PlayerPrefs.GetInt(Enums.StorageKey.SoundEffect.ToString(), 1); }
	public void SetSoundEffectState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.SoundEffect.ToString(), value); }
	#endregion

	#region Missoes
	/// <summary>
	/// All missions are saved as one comma-separated string, empty when unset.
	/// </summary>
	public string GetMissionsState() { return PlayerPrefs.GetString(Enums.StorageKey.Missions.ToString(), string.Empty); }
	/// <summary>
	/// Splits on every call. An unset key yields a single empty field at index 0, and an index past
	/// the last field throws IndexOutOfRangeException.
	/// </summary>
	public string GetMissionsState(int index) { return GetMissionsState().Split(',')[index]; }
	/// <summary>
	/// Replaces the whole string, so callers keep the field positions that GetMissionsState(int)
	/// reads.
	/// </summary>
	public void SetMissionsState(string value) { PlayerPrefs.SetString(Enums.StorageKey.Missions.ToString(), value); }
	#endregion

	#region Tutorial
	/// <summary>
	/// Each tutorial getter defaults to SimNao.Sim, the same value ResetTutorial writes back.
	/// </summary>
	public int GetTutorialCatMouseState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialCatMouse.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialCatMouseState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialCatMouse.ToString(), value); }
	public int GetTutorialMissileState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialMissile.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialMissileState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialMissile.ToString(), value); }
	public int GetTutorialMissileGuidedState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialMissileGuided.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialMissileGuidedState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialMissileGuided.ToString(), value); }
	public int GetTutorialTrapCatState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialTrap.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialTrapCatState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialTrap.ToString(), value); }
	public int GetTutorialCatDisguisedState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialCatDisguised.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialCatDisguisedState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialCatDisguised.ToString(), value); }
	public int GetTutorialZigZagState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialZigZag.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialZigZagState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialZigZag.ToString(), value); }
	public int GetTutorialDynamiteState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialDynamite.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialDynamiteState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialDynamite.ToString(), value); }
	public int GetTutorialSwordState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialSword.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialSwordState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialSword.ToString(), value); }
	public int GetTutorialCannonState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialCannon.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialCannonState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialCannon.ToString(), value); }
	public int GetTutorialHeartState() { return PlayerPrefs.GetInt(Enums.StorageKey.TutorialHeart.ToString(), (int)Enums.SimNao.Sim); }
	public void SetTutorialHeartState(int value) { PlayerPrefs.SetInt(Enums.StorageKey.TutorialHeart.ToString(), value); }

	/// <summary>
	/// TutorialAlreadySeen is a bit set stored in one int. Marking a flag worth 2 as seen turns 5
	/// into 7; marking a flag worth 4 as unseen turns 5 into 1.
	/// </summary>
	public void SetTutorialAlreadySeen(bool seen, Enums.TutorialAlreadySeen tutorial) {
		// Read-modify-write, so the other bits survive.
		int flags = PlayerPrefs.GetInt(Enums.StorageKey.TutorialAlreadySeen.ToString(), (int)Enums.TutorialAlreadySeen.None);
		PlayerPrefs.SetInt(Enums.StorageKey.TutorialAlreadySeen.ToString(), seen ? flags | (int)tutorial : flags & ~(int)tutorial);
	}

	/// <summary>
	/// Sets all ten per-tutorial keys back to Sim.
	/// </summary>
	public void ResetTutorial() {
		SetTutorialCatMouseState((int)Enums.SimNao.Sim);
		SetTutorialMissileState((int)Enums.SimNao.Sim);
		SetTutorialMissileGuidedState((int)Enums.SimNao.Sim);
		SetTutorialTrapCatState((int)Enums.SimNao.Sim);
		SetTutorialCatDisguisedState((int)Enums.SimNao.Sim);
		SetTutorialZigZagState((int)Enums.SimNao.Sim);
		SetTutorialDynamiteState((int)Enums.SimNao.Sim);
		SetTutorialSwordState((int)Enums.SimNao.Sim);
		SetTutorialCannonState((int)Enums.SimNao.Sim);
		SetTutorialHeartState((int)Enums.SimNao.Sim);
		// Writes None straight to the key instead of clearing the flags one at a time with
		// SetTutorialAlreadySeen.
		PlayerPrefs.SetInt(Enums.StorageKey.TutorialAlreadySeen.ToString(), (int)Enums.TutorialAlreadySeen.None);
	}
	#endregion

	#region Ranking
	/// <summary>
	/// Ranking keys append the index to the member name, so index 3 reads Points3 and Names3;
	/// points default to 0 and names to empty.
	/// </summary>
	public int GetRankingPoints(int index) { return PlayerPrefs.GetInt(Enums.StorageKey.Points.ToString() + index, 0); }
	public void SetRankingPoints(int index, int value) { PlayerPrefs.SetInt(Enums.StorageKey.Points.ToString() + index, value); }
	public string GetRankingName(int index) { return PlayerPrefs.GetString(Enums.StorageKey.Names.ToString() + index, string.Empty); }
	public void SetRankingName(int index, string value) { PlayerPrefs.SetString(Enums.StorageKey.Names.ToString() + index, value); }
	#endregion

	#region Armored guy
	/// <summary>
	/// Writes PlayerPrefs and then the cache, so the cached flag matches the stored 1 or 0.
	/// </summary>
	public void SetArmoredGuyUnlocked(bool value) {
		PlayerPrefs.SetInt(Enums.StorageKey.ArmoredGuyUnlocked.ToString(), value ? 1 : 0);
		CachedArmoredGuyUnlocked = value;
	}
	/// <summary>
	/// Same pattern for the active flag, which StoreSpecialOfferBehaviour reads from the cache.
	/// </summary>
	public void SetArmoredGuyActive(bool value) {
		PlayerPrefs.SetInt(Enums.StorageKey.ArmoredGuyActive.ToString(), value ? 1 : 0);
		CachedArmoredGuyActive = value;
	}
	#endregion
}
