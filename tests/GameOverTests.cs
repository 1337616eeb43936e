/*
 * Drives whole matches and the GameOver scene through button presses and simulated time, then
 * checks layers, texts and saved values. Each test starts with GameRunner.Start on a fresh save
 * file. Some tests reach game over by playing and losing every life; others set Util's points,
 * coins and game type and load the GameOver scene directly. Between steps, Engine.Run advances
 * time so that scene loads and layer changes can finish before the next assertion.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameOverTests
{
	static SceneProperties Match { get { return SceneProperties.Instance; } }
	static StorageManager Storage { get { return StorageManager.Instance; } }

	/// <summary>
	/// Name of the topmost layer, which tells which screen or popup currently has the focus.
	/// </summary>
	static string Top() { return LayerManager.GetLastLayer().Name; }

	static string Text(string name) { return GameObject.Find(name).GetComponent<tk2dTextMesh>().shownText; }

	/// <summary>
	/// A vehicle counts as on screen only when its z is above -99, because pooled vehicles wait at
	/// z = -100.
	/// </summary>
	static bool VehiclesOnScreen() { return Object.FindObjectsOfType(typeof(Veiculo)).Cast<Veiculo>().Any(v => v.transform.position.z > -99f); }

	/// <summary>
	/// Tutorial state 0 skips the cat-and-mouse tutorial, so the match begins with ordinary waves.
	/// </summary>
	static void Play()
	{
		Storage.SetTutorialCatMouseState(0);
		GameRunner.Press(Enums.ButtonType.MainMenu_Play);
		Engine.Run(1f);
	}

	static void LoseAllLives()
	{
		// Subtracts exactly the current number of lives, whatever it is, so one call always
		// empties them.
		Match.ChangeLife(-Match.amountOfLives);
		Engine.Run(1f);
	}

	/// <summary>
	/// Sets the values the GameOver scene reads and jumps straight to that scene without playing a
	/// match.
	/// </summary>
	static void GameOver(int points, int coins = 0, Enums.GameType type = Enums.GameType.Normal)
	{
		Util.gameType = type;
		Util.Points = points;
		Util.Coins = coins;
		SceneManager.Instance.GoToScene(Enums.Scene.GameOver);
		Engine.Run(1f);
	}

	[Fact]
	public void TheLastLifeEndsTheMatchInTheGameOverSceneAndPlayAgainStartsAnother()
	{
		GameRunner.Start();
		Play();
		Match.AmountOfCoins = 7;
		LoseAllLives();
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.Equal("GameOver", Top());
		Assert.Equal("0", Text("TextPoints"));
		Assert.Equal("7", Text("TextMatchCoins"));
		// A finished match adds exactly one to the stored play count.
		Assert.Equal(1, Storage.GetAmountOfPlays());
		GameRunner.Press(Enums.ButtonType.GameOver_PlayAgain);
		Engine.Run(1f);
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal(Match.Game.MaxLifes(), Match.amountOfLives);
	}

	[Fact]
	public void AScoreThatEntersTheRankingAsksANameBeforeTheGameOverScene()
	{
		GameRunner.Start();
		// Filling every ranking slot with 30 lets 50 enter the ranking; later a score of 30 only
		// ties the lowest slot and goes straight to GameOver.
		for (int i = 0; i < Storage.MaxPositionRanking; i++) Storage.SetRankingPoints(i, 30);
		Play();
		Match.amountOfPoints = 50;
		LoseAllLives();
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.Equal("CameraKeyboard", Top());
		Assert.Contains("keyboard open", Program.Screenshot());
		Program.Command("type", "zed");
		Engine.Run(1f);
		// The typed name is stored in upper case.
		Assert.Equal("ZED", Storage.GetRankingName(0));
		Assert.Equal(50, Storage.GetRankingPoints(0));
		Assert.Equal("GameOver", Application.loadedLevelName);

		Play();
		Match.amountOfPoints = 30;
		LoseAllLives();
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void SurvivalComesBeforeTheSecondChanceWhichComesBeforeTheGameOverScene()
	{
		GameRunner.Start();
		// With survival unlocked and one second chance stored, the first loss starts survival with
		// a single life, and the second loss spends the second chance.
		Storage.SetSurvivalState(1);
		Storage.SetAmountSecondChance(1);
		Play();
		LoseAllLives();
		Assert.Equal(1, Match.amountOfLives);
		Assert.False(Match.IsGameOvering);
		Match.AddAmountOfPoints(Vector3.zero);
		// Starting from zero points, one award in survival yields 20.
		Assert.Equal(20, Match.amountOfPoints);

		LoseAllLives();
		Assert.Equal(Match.Game.MaxLifes(), Match.amountOfLives);
		Assert.Equal(0, Storage.GetAmountSecondChance());
		Assert.True(Match.spentSecondChance);
		// After two seconds the second-chance start-up has finished.
		Engine.Run(2f);
		Assert.False(Match.startingSecondChance);

		Match.amountOfPoints = 0;
		LoseAllLives();
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.Equal(1, Storage.GetAmountOfPlays());
	}

	[Fact]
	public void TheSecondChanceOfferChargesItsPriceClearsTheScreenAndResumesWithLives()
	{
		GameRunner.Start();
		// With 1500 coins, buying the offer at PRICE_SECOND_CHANCE (1000) leaves 500.
		CurrencyManager.Instance.SetCoins(1500);
		Play();
		Engine.Run(2f);
		Assert.True(VehiclesOnScreen());
		LoseAllLives();
		Assert.Equal("CameraSecondChance", Top());
		Assert.True(Match.IsPaused);
		GameRunner.Press(Enums.ButtonType.SecondChance_Buy);
		GameRunner.Press(Enums.ButtonType.ModalPopup_Yes);
		Assert.Equal(500, CurrencyManager.Instance.GetAmountCoins());
		Assert.Equal(Strings.AfterPurchased.AFTER_SECOND_CHANCE_100, Text("TextMessage"));
		GameRunner.Press(Enums.ButtonType.ModalPopup_Ok);
		Assert.Equal("CameraGameGUI", Top());
		Assert.False(Match.IsGameOvering);
		Assert.False(Match.IsPaused);
		Assert.Equal(Match.Game.MaxLifes(), Match.amountOfLives);
		// The purchase clears every vehicle; new ones come back within 2.5 seconds.
		Assert.False(VehiclesOnScreen());
		Engine.Run(2.5f);
		Assert.True(VehiclesOnScreen());

		// A second chance is allowed once per match, so the second offer only shows a message, and
		// quitting charges nothing.
		CurrencyManager.Instance.SetCoins(1500);
		LoseAllLives();
		GameRunner.Press(Enums.ButtonType.SecondChance_Buy);
		Assert.Equal(Strings.DescriptionStoreItens.DESCRIPTION_ALREADY_USED_SECOND, Text("TextMessage"));
		GameRunner.Press(Enums.ButtonType.ModalPopup_Ok);
		GameRunner.Press(Enums.ButtonType.SecondChance_Quit);
		Engine.Run(1f);
		Assert.Equal("GameOver", Application.loadedLevelName);
		Assert.Equal(1500, CurrencyManager.Instance.GetAmountCoins());
	}

	[Fact]
	public void AfterASecondChanceBoughtWithCoinsWhenTheWaveHadEndedTheWavesGoOn()
	{
		GameRunner.Start();
		CurrencyManager.Instance.SetCoins(1000);
		Play();
		Engine.Run(2f);
		LoseAllLives();
		// Clearing the vehicles and running a whole wave duration makes the wave end while the
		// offer is open; the test checks that waves still resume after the purchase.
		Object.FindObjectsOfType(typeof(Veiculo)).Cast<Veiculo>().ToList().ForEach(veiculo => veiculo.SendMessage("DestroyBySecondChance"));
		Engine.Run(Constantes.WAVE_DURATION_TIME);
		GameRunner.Press(Enums.ButtonType.SecondChance_Buy);
		GameRunner.Press(Enums.ButtonType.ModalPopup_Yes);
		GameRunner.Press(Enums.ButtonType.ModalPopup_Ok);
		Engine.Run(5f);
		Assert.True(VehiclesOnScreen());
	}

	[Fact]
	public void ANewBestScoreShowsTheNewHighScoreLayerAndElseTheGameOverLayerWithItsTutorialTheFirstTime()
	{
		GameRunner.Start();
		// On a fresh save any score is a new best, and the first GameOver layer carries the store
		// tutorial arrow.
		GameOver(120);
		Assert.Equal("CameraNewHighScore", Top());
		Assert.Equal("120", Text("TextPoints"));
		Assert.Equal(120, FBHelper.GetLocalScore());
		GameRunner.Press(Enums.ButtonType.NewHighScore_Skip);
		Assert.Equal("GameOver", Top());
		Assert.True(GameObject.Find("TutorialStoreArrow"));

		// In hardcore the score is doubled, 100 to 200, and that becomes the new best.
		GameOver(100, 0, Enums.GameType.Hardcore);
		Assert.Equal("CameraNewHighScore", Top());
		Assert.Equal("200", Text("TextPoints"));
		Assert.Equal(200, FBHelper.GetLocalScore());

		// Once the first-time flag is cleared the arrow is gone, and 150 falls below the best of
		// 200, so no high-score layer appears.
		Storage.SetFirstTimePlayed(0);
		GameOver(150);
		Assert.Equal("GameOver", Top());
		Assert.False(GameObject.Find("TutorialStoreArrow"));
		Assert.Equal(200, FBHelper.GetLocalScore());
	}

	[Fact]
	public void TheGameOverCountsTheItemsTheCoinsBuyAndAdvancesScoreAndCoinMissions()
	{
		GameRunner.Start();
		CurrencyManager.Instance.SetCoins(150);
		GameOver(1000, 3);
		GameRunner.Press(Enums.ButtonType.NewHighScore_Skip);
		Assert.Equal(5, GameObject.Find("AddGameOverLayerAndSubmitScore").GetComponent<AddGameOverLayer>().AmountOfItemPlayerCanBuy());
		Assert.Equal("5", Text("TextAmountItem"));
		Assert.Equal(1, MissionManager.Instance.missionsStatus[(int)Enums.Missions.Score1000Points]);
		Assert.Equal(3, MissionManager.Instance.missionsStatus[(int)Enums.Missions.Get20Coins]);

		CurrencyManager.Instance.SetCoins(2500);
		Storage.SetExtraHeartState(1);
		GameOver(0);
		Assert.Equal("11", Text("TextAmountItem"));

		CurrencyManager.Instance.SetCoins(99);
		GameOver(0);
		// With 99 coins the Circle badge is not shown at all.
		Assert.False(GameObject.Find("Circle"));
	}

	[Fact]
	public void HardcoreIsUnlockedFromTheScoreThreshold()
	{
		GameRunner.Start();
		// The threshold is inclusive: one point below it leaves hardcore locked, while the exact
		// value unlocks it.
		GameOver(Constantes.StorePrices.POINTS_TO_HARDCORE - 1);
		Assert.Equal(0, Storage.GetHardcoreModeState());
		GameOver(Constantes.StorePrices.POINTS_TO_HARDCORE);
		Assert.Equal(1, Storage.GetHardcoreModeState());
		Assert.Equal(Strings.MESSAGE_UNLOCKED_HARDCORE, Text("TextMessage"));
	}

	[Fact]
	public void TheArmoredGuySpeaksAndTogglesItsSavedArmorOnceUnlockedElseOpensTheCoinStoreAndTheShopGuySpeaks()
	{
		GameRunner.Start();
		GameOver(0);
		// While locked, the armored guy opens the coin-only store.
		GameRunner.Press(Enums.ButtonType.GameOver_ArmoredGuy);
		Assert.Equal("CameraStoreOnlyCoins", Top());

		Storage.SetArmoredGuyUnlocked(true);
		Storage.SetArmoredGuyActive(true);
		GameOver(0);
		Engine.Run(3f);
		Assert.NotEqual("", Text("TextSpeech"));
		GameRunner.Press(Enums.ButtonType.GameOver_ArmoredGuy);
		// Pressing toggles the saved armor off; after Restart on the same save file it is still
		// off, so the setting is persisted.
		Assert.False(Storage.CachedArmoredGuyActive);
		Assert.Contains(Text("TextSpeech"), Strings.ARMORED_GUY_UNCLOTHING_SPEECHES);
		Assert.True(GameObject.Find("ActivateArmorText"));
		GameRunner.Restart();
		Assert.False(Storage.CachedArmoredGuyActive);

		GameRunner.Press(Enums.ButtonType.MainMenu_Store);
		Engine.Run(1.5f);
		Assert.Contains(Text("TextSpeech"), Strings.SHOP_GUY_SPEECHES);
	}
}
