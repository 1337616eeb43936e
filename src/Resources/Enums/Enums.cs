/*
 * Declares the game's named constants as nested enums of a single class. Every enum except the
 * bit-flag TutorialAlreadySeen is numbered implicitly from zero in declaration order. Several
 * enums end with a TOTAL member whose value equals the count of members before it, which makes it
 * usable as an array size or loop bound. Because none of these values are written out, inserting a
 * member anywhere but the end shifts the number of every member after it. Any stored or indexed
 * use of those numbers would then see different values.
 */
using System;

public class Enums {
	/// <summary>
	/// TOTAL is 5, one past the last animation.
	/// </summary>
	public enum AnimationNames {
		CatMouseAnim,
		MissileAnim,
		MissileGuidedAnim,
		TrapCatAnim,
		CatDisguisedAnim,
		TOTAL
	};

	/// <summary>
	/// Numbered from 0 in order, with no TOTAL member.
	/// </summary>
	public enum ButtonType {
		InGame_Atomic,
		Score_Back,
		StoreCoin_Back,
		MessageBox_Ok,
		Tutorial_Continue,
		Facebook,
		GoToScene,
		MainMenu_HardcoreCheckbox,
		MainMenu_HardcoreMode,
		Store_ItemBetterLuck,
		Store_ItemSlowCoins,
		Store_ItemHardcoreMode,
		Store_ItemExtraHeart,
		Store_ItemPackCoin1,
		Store_ItemPackCoin2,
		Store_ItemPackCoin3,
		Store_ItemFreeCoins,
		Store_ItemPackCoin,
		Store_ItemCoinValue,
		Store_ItemSurvivalMode,
		Store_ItemPowerGoldenCat,
		Store_ItemPowerSuperMouse,
		Store_ItemPowerCatFrenzy,
		Menu,
		ModalPopup_Cancel,
		Next,
		NextWave,
		NoAds,
		FacebookLogin_NotNow,
		InGame_Pause,
		MainMenu_Play,
		Pause_Quit,
		Ranking,
		ResetTutorial,
		GameOver_PlayAgain,
		GameOver_Score,
		SecondChance_Buy,
		GameOver_Settings,
		Skip,
		Settings_Music,
		StatusShopOk,
		GameOver_Store,
		StoreItem,
		Test,
		Twitter,
		ModalPopup_No,
		ModalPopup_Ok,
		ModalPopup_Yes,
		SecondChance_Quit,
		MainMenu_Score,
		MainMenu_Settings,
		MainMenu_Store,
		Pause_Resume,
		Settings_Back,
		Store_Back,
		Score_ThisWeek,
		Score_AllTime,
		NewHighScore_Skip,
		FriendPassed_Skip,
		HardcoreMode_Skip,
		HardcoreMode_Buy,
		ChallengeCompleted_Skip,
		Challenge_Skip,
		Settings_ResetTutorial,
		Store_ItemDoubleCoins,
		Pause_Settings,
		Pause_Restart,
		GameOver_MainMenu,
		MainMenu_KidMode,
		KidMode_Skip,
		KidMode_Buy,
		Store_ItemSecondChance,
		Settings_Sound,
		Store_ItemAtomic,
		FacebookLogin_Login,
		Score_InviteFriends,
		Settings_LoginLogout,
		MainMenu_GameCenter,
		GameOver_GameCenter,
		Store_ItemPackCoin4,
		NewHighScore_Share,
		Intro_Skip,
		InGame_AtomicTutorial,
		HardcoreMode_BuyCoin,
		HardcoreMode_BuySkill,
		MainMenu_MoreApps,
		Pause_SoundEffects,
		Pause_Music,
		Settings_GameCenter,
		Settings_Scores,
		Settings_Credits,
		Credits_Back,
		InGame_Cannon,
		Store_ItemSword,
		Store_ItemBomb,
		Store_ItemCannon,
		MainMenu_Missions,
		Mission_Close,
		Mission_Skip1,
		Mission_Skip2,
		Mission_Skip3,
		GameOver_Missions,
		Pause_Missions,
		InGame_CannonTutorial,
		Store_RestorePurchases,
		GameOver_ArmoredGuy,
		GameOver_ActivateArmor,
		Store_ArmoredGuy
	};

	/// <summary>
	/// Normal is 0, then A is 1 and B is 2.
	/// </summary>
	public enum CoinBehaviour {
		Normal,
		A,
		B,
	};

	/// <summary>
	/// Six members numbered 0 to 5.
	/// </summary>
	public enum CoinType {
		Normal,
		OrangeCoinDuplicate,
		RedCoinTriplicate,
		PurpleCoinQuadruplicate,
		RedCoin20,
		RedCoin30
	};

	public enum ColorOnStreak { // combo
		White,		// 0
		Yellow1,	// 1
		Yellow2,	// 2
		Orange1,	// 3
		Orange2,	// 4
		Red,		// 5
	};

	/// <summary>
	/// Numbered from 0 in order with no explicit values, so appending at the end is the only change
	/// that keeps every earlier member's number the same.
	/// </summary>
	public enum FlurryStrings {
		ShowFacebookLogin,
		LogOnFacebook,
		LogOnFacebookNotNow,
		LogOnFacebookSettings,
		LogOnFacebookGameOver,
		LogOutFacebookSettings,
		LogOnFacebookGameOverNotNow,
		InviteFriends,
		ShowRatePopup,
		RateYes,
		RateNo,
		DisableTutorialCatMouse,
		DisableTutorialMissile,
		DisableTutorialMissileGuided,
		DisableTutorialTrapCat,
		DisableTutorialCatDisguised,
		SawTutorialCatMouse,
		SawTutorialMissile,
		SawTutorialMissileGuided,
		SawTutorialTrapCat,
		SawTutorialCatDisguised,
		LostAtWave,
		KillerWaveLast,
		KillerWavePenultimate,
		ShowHardcoreLayer,
		BuyHardcoreMode,
		ReallyBuyHardcoreMode,
		SkipHardcoreMode,
		ShowKidMode,
		BuyKidMode,
		ReallyBuyKidMode,
		SkipKidMode,
		FacebookShare,
		BuyAtomic,			// Pode ser comprado da store e da store da hardcore mode
		BuyBetterLuck,
		BuyCoinValue,
		BuyDoubleCoins,
		BuyExtraHeart,
		BuyCoinPack1,
		BuyCoinPack2,
		BuyCoinPack3,
		BuyCoinPack4,
		BuyCatFrenzy,
		BuyGoldenCat,
		BuySuperMouse,
		BuySecondChance,
		BuySurvivalMode,
		ClickStoreAtomic,
		ClickStoreBetterLuck,
		ClickStoreCoinValue,
		ClickStoreDoubleCoins,
		ClickStoreExtraHeart,
		ClickStoreCoinPack1,
		ClickStoreCoinPack2,
		ClickStoreCoinPack3,
		ClickStoreCoinPack4,
		ClickStoreCatFrenzy,
		ClickStoreGoldenCat,
		ClickStoreSuperMouse,
		ClickStoreSecondChance,
		ClickStoreSurvival,
		UsedDinamite,
		LayerMainMenu,
		LayerGameOver,
		LayerPause,
		LayerStore,
		LayerStoreOnlyCoins,
		LayerSettings,
		LayerScore,
		LayerSettingsInGame,
		LayerGame,
		CoinsPerMatch,
		ClickHardcoreCoin,
		BuyHardcoreCoin,
		UnlockedHardcoreModeBySkill,
		CBFailInterstitial,
		CBClickInterstitial,
		CBCloseInterstitial,
		CBFailToLoadMoreApps,
		CBFinishMoreApps,
		PointsPerMatch,
		ClickStoreSword,
		ClickStoreBomb,
		ClickStoreCannon,
		BuySword,
		BuyBomb,
		BuyCannon,
		DisableTutorialFatZombie,
		DisableTutorialZigZag,
		DisableTutorialArmored,
		SawTutorialZigzag,
		ClickStoreSkipMission1,
		ClickStoreSkipMission2,
		ClickStoreSkipMission3,
		DisableTutorialSword,
		SawTutorialDynamite,
		SawTutorialCannon,
		SawTutorialSword,
		BuySkipMission1,
		BuySkipMission2,
		BuySkipMission3,
		TouchedGameOverArmoredGuy,
		TouchedShopArmoredGuy,
		TouchedGameOverArmoredGuyAndBoughtPack,
		TouchedShopArmoredGuyAndBoughtPack,
		Chartboost_DidShowAd,
		Chartboost_DidFailToShowAd
	};

	/// <summary>
	/// NULL is an ordinary member with value 3, not a null reference, so a GameType variable is
	/// never null and must be compared against NULL explicitly.
	/// </summary>
	public enum GameType {
		Normal,
		Hardcore,
		Kid,
		NULL
	};
	
	/// <summary>
	/// TOTAL is 4. The first four names and values match VeiculoStateType, where value 4 is InPool
	/// instead.
	/// </summary>
	public enum ItemStateType {
		Subindo,
		Mudando,
		Descendo,
		Parado,
		TOTAL
	};

	/// <summary>
	/// TOTAL is 33, counting every member from FacebookLogin (0) to AnimCannon (32).
	/// </summary>
	public enum Layer {
		FacebookLogin,
		MainMenu,
		PrePlay,
		GameOver,
		Pause,
		GameGUI,
		PopupTwitter,
		PopupFacebook,
		LogoBest,
		Keyboard,
		Store,
		StoreOnlyCoins,
		AnimCatMouse,		// Coloquei estas animações aqui para não terem que ser recarregadas toda hora, pq estão no mesmo spritesheet
		AnimMissile,
		AnimMissileGuided,
		AnimTrapCat,
		AnimCatDisguised,
		MessageBox,
		Settings,
		Score,
		SecondChance,
		BuyHardcoreMode,
		BuyKidMode,
		NewHighScore,
		SettingsInGame,
		Intro,
		AnimDynamite,
		Credits,
		IntroAnimation,
		Mission,
		AnimZigzag,
		AnimSword,
		AnimCannon,
		TOTAL
	};
	
	public enum LockpickType {
		HardcoreMode,
		KidMode
	};

	/// <summary>
	/// Fifty-one members numbered 0 to 50, with no TOTAL member, so code counting missions cannot
	/// read the count from here.
	/// </summary>
	public enum Missions {
		Score1000Points,
		Get20Coins,
		Get1Box,
		Kill50Zombies,
		LoginFacebook,
		Buy1Dynamite,
		Let50Humans,
		Kill5Missiles,
		Buy1Double,
		Use3Dynamite,
		Score50000Points,
		Buy1Weapon,
		Kill3Dolls,
		Kill5Bitten,
		Buy1Lucky,
		Get150Coins,
		Get3Boxes,
		Buy1Second,
		Kill100Zombies,
		Kill10UsingMissile,
		Buy5Dynamites,
		Use3Lucky,
		Score100000Points,
		Buy3Double,
		Use10Dynamites,
		Kill100UsingSword,
		Buy3Lucky,
		Get2000Coins,
		Get5Boxes,
		Buy3Second,
		Kill50Zigzag,
		Let100Humans,
		Buy10Dynamites,
		Kill20Missiles,
		Kill40UsingCannon,
		Score200000points,
		Kill10Dolls,
		Kill20Bitten,
		Get500Coins,
		Get7Boxes,
		Kill100Zigzag,
		Kill30UsingMissile,
		Use3Double,
		Score500000Points,
		Get3000Coins,
		Kill200UsingSword,
		Kill20Dolls,
		Kill200Zigzag,
		Kill500Zombies,
		Kill100UsingCannon,
		Score1000000Points
	};
		
	public enum MouseDownAction {
		Missile,
		Touch,
		Atomic,
		Life,
		Sword,
		Cannon,
		Bomb
	};

	public enum MusicSound {
		Music,
		Sound
	};
	
	/// <summary>
	/// TOTAL is 9. Unknown (8) sits before TOTAL, so it is included in that count.
	/// </summary>
	public enum Musics {
		MainMenu, // 0
		InGame, // 1
		Power,
		HardcoreMode,
		KidMode,
		OnFire,
		InGame2,
		Intro,
		Unknown,
		TOTAL
	};

	/// <summary>
	/// TOTAL is 6, one past GameOver (5).
	/// </summary>
	public enum Scene {
		Logo,
		Intro,
		MainMenu,
		Loading,
		Game,
		GameOver,
		TOTAL
	};

	/// <summary>
	/// TOTAL is 2.
	/// </summary>
	public enum SceneTimeEvent {
		MainMenu,
		InGame,
		TOTAL
	};

	/// <summary>
	/// TOTAL is 3, after Before, During and After (0 to 2).
	/// </summary>
	public enum SecondChanceType {
		Before,
		During,
		After,
		TOTAL
	};

	/// <summary>
	/// Nao is 0 and Sim is 1, so a cast to int gives 0 and 1 respectively.
	/// </summary>
	public enum SimNao {
		Nao,
		Sim
	};
	
	/// <summary>
	/// Combo1 to Combo6 are 12 to 17, Miss is 18, and Combo7 and Combo8 are 19 and 20, so computing
	/// Combo1 + n for n of 6 or more lands past Miss. ComboHC1 to ComboHC8 form one unbroken run
	/// from 23 to 30. TOTAL is 36.
	/// </summary>
	public enum SoundEffects {
		ExplosionOnFire,
		ExplosionNormal,
		GameOver,
		Cat,
		Mouse,
		Firework,
		Life,
		Coin,
		GoldenCat,
		MissileExplosion,
		TrapCat,
		TapToPlay,
		Combo1,
		Combo2,
		Combo3,
		Combo4,
		Combo5,
		Combo6,
		Miss,
		Combo7,
		Combo8,
		Click,
		LifeMiss,
		ComboHC1,
		ComboHC2,
		ComboHC3,
		ComboHC4,
		ComboHC5,
		ComboHC6,
		ComboHC7,
		ComboHC8,
		FatZombie,
		ZigZag,
		Armored,
		Sword,
		SwordMissile,
		TOTAL
	};
	

	/// <summary>
	/// TOTAL is 58, one past AndroidLocalHighscore (57).
	/// </summary>
	public enum StorageKey {
		NewGame,
		Music,
		Points,
		Names,
		Year,
		Month,
		Day,
		DateFirstTime,
		Advertising,
		Coins,
		CoinType,
		DoubleCoins,
		SlowCoins,
		HardcoreMode,
		ExtraHeart,
		SecondChance,
		TutorialCatMouse,
		TutorialMissile,
		TutorialMissileGuided,
		TutorialTrap,
		TutorialCatDisguised,
		TutorialCoin,
		TutorialAlreadySeen,
		Survival,
		PowerGoldenCat,
		PowerSuperMouse,
		PowerCatFrenzy,
		HardcoreActive,
		BetterLuck,
		KidMode,
		SoundEffect,
		Atomic,
		Rated,
		TutorialDynamite,
		Got10dynamites,
		CannonActive,
		SwordActive,
		BombActive,
		TutorialFatZombie,
		TutorialZigZag,
		TutorialArmored,
		WeaponSword,
		WeaponBomb,
		WeaponCannon,
		Missions,
		MissionsLevel,
		FirstTimePlayed,
		ReceivedIncentivize,
		PushNotifications,
		TutorialSword,
		TutorialHeart,
		TutorialPandora,
		TutorialCannon,
		Got10cannons,
		AmountOfPlays,
		ArmoredGuyUnlocked,
		ArmoredGuyActive,
		AndroidLocalHighscore,
		TOTAL
	};
	
	public enum StoreItemType {
		Consumable,
		NonConsumable,
		Upgradable,
	};
	
	/// <summary>
	/// TOTAL is 25, one past SkipMission3 (24).
	/// </summary>
	public enum StoreItems {
		BetterLuck,
		SlowCoins,
		HardcoreMode,
		ExtraHeart,
		PackCoin1,
		PackCoin2,
		PackCoin3,
		FreeCoins,
		PackCoin,
		CoinValue,
		SurvivalMode,
		PowerGoldenCat,
		PowerSuperMouse,
		PowerCatFrenzy,
		DoubleCoins,
		SecondChance,
		Atomic,
		HardcoreModeCoin,
		HardcoreModeSkill,
		Sword,
		Bomb,
		Cannon,
		SkipMission1,
		SkipMission2,
		SkipMission3,
		TOTAL
	};
	
	public enum SurvivalType {
		Disabled,
		Duplicate
	};
	
	/// <summary>
	/// Each tutorial owns one bit, so members combine with | and are tested with &amp;. For
	/// example, TutoCatMouse | TutoTrap is 1 | 8 = 9, and all eight set gives 255, which fits in
	/// one byte.
	/// </summary>
	[Flags]
	public enum TutorialAlreadySeen
	{
		None = 0,
		TutoCatMouse = 1<<0,
		TutoMissile = 1<<1,
		TutoMissileGuided = 1<<2,
		TutoTrap = 1<<3,
		TutoCatDisguised = 1<<4,
		TutoZigZag = 1<<5,
		TutoFatZombie = 1<<6,
		TutoArmored = 1<<7,
	};
	
	/// <summary>
	/// Same layout as ItemStateType for values 0 to 3, with InPool added as 4.
	/// </summary>
	public enum VeiculoStateType {
		Subindo,
		Mudando,
		Descendo,
		Parado,
		InPool
	};

	/// <summary>
	/// Gato is 0, Missil is 1 and Rato is 2.
	/// </summary>
	public enum VeiculoType {
		Gato,
		Missil,
		Rato
	};
	
	/// <summary>
	/// Nothing is 0, so a default-initialized WeaponType field starts as Nothing.
	/// </summary>
	public enum WeaponType {
		Nothing,
		Sword,
		Bomb
	};

	/// <summary>
	/// Top is 0, Bottom 1, Left 2 and Right 3.
	/// </summary>
	public enum eAnchorTypes
		{
		Top, Bottom, Left, Right
	};
}
