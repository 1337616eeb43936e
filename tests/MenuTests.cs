using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static string[] Stack()
	{
		// Only layers with a camera are listed.
		return LayerManager.Layers.Where(layer => layer.Camera != null).Select(layer => layer.Name).ToArray();
	}

	static Transform Top() { return LayerManager.GetLastLayer().Camera.transform; }

	static string TopText() { return Top().FindChild("TextMessage").GetComponent<tk2dTextMesh>().shownText; }

	static void Press(params Enums.ButtonType[] buttons)
	{
		foreach (Enums.ButtonType button in buttons) GameRunner.Press(button);
	}

	[Fact]
	public void BackButtonsSwapTheTopLayerByTheLoadedScene()
	{
		GameRunner.Start();
		Press(Enums.ButtonType.MainMenu_Settings);
		Assert.Equal(new[] { "CameraSettings" }, Stack());
		Press(Enums.ButtonType.Settings_Credits);
		// Credits replaces settings on top instead of stacking above it.
		Assert.Equal(new[] { "CameraCameraCredits" }, Stack());
		Press(Enums.ButtonType.Credits_Back, Enums.ButtonType.Settings_Back);
		Assert.Equal(new[] { "CameraMainMenu" }, Stack());
		// With the intro scene loaded, the same back button leads to the intro layer.
		Application.LoadLevel(Enums.Scene.Intro.ToString());
		Engine.Frame(Engine.FRAME_TIME);
		MainManager.Instance.AddLayer(Enums.Layer.Intro);
		Press(Enums.ButtonType.Score_Back);
		Assert.Equal(new[] { "CameraIntro" }, Stack());
		Press(Enums.ButtonType.Intro_Skip);
		Engine.Run(1f);
		Assert.Equal(Enums.Scene.Intro, SceneManager.Instance.PreviousScene);
		Assert.Equal(new[] { "MainMenu" }, Stack());
	}

	[Fact]
	public void AddLayerReplacesTheTopOrStacksAsEachCaseSays()
	{
		GameRunner.Start();
		MainManager main = MainManager.Instance;
		// These layers stack on top of each other. The keyboard layer cannot be added from here
		// and throws.
		main.AddLayer(Enums.Layer.BuyHardcoreMode);
		Assert.Equal(new[] { "CameraHardcoreMode" }, Stack());
		main.AddLayer(Enums.Layer.Intro);
		main.AddLayer(Enums.Layer.IntroAnimation);
		main.AddLayer(Enums.Layer.LogoBest);
		main.AddFacebookLogin();
		main.AddMainMenu();
		main.AddLayer(Enums.Layer.Settings);
		Assert.Equal(new[] { "CameraHardcoreMode", "CameraIntro", "CameraIntroAnimation", "CameraLogoBestAddictive", "FacebookLogin", "CameraSettings" }, Stack());
		Assert.Throws<Exception>(() => main.AddLayer(Enums.Layer.Keyboard));

		SceneProperties properties = new GameObject("SceneProperties").AddComponent<SceneProperties>();
		properties.IsPaused = true;
		// Closing the message box unpauses the scene and leaves the stack as it was before.
		main.AddLayer(Enums.Layer.MessageBox);
		Press(Enums.ButtonType.MessageBox_Ok);
		Assert.False(properties.IsPaused);
		Assert.Equal(6, LayerManager.Count);
		Assert.True(GameObject.Find("IntroAnimation").GetComponent<tk2dAnimatedSprite>().IsPlaying(Strings.Portugues ? "PT" : "EN"));
		main.RemoveTopLayer();
		Press(Enums.ButtonType.Skip);
		Assert.Equal("CameraLogoBestAddictive", LayerManager.GetLastLayer().Name);
	}

	[Fact]
	public void PopupButtonsRunTheActionHandedIn()
	{
		GameRunner.Start();
		string ran = "";
		// The no action comes first and the yes action second, as the "no yes" order in the log
		// shows.
		MainManager.Instance.AddModalPopupWithYesAndNo(() => ran += "no ", () => ran += "yes ", "SURE?");
		Assert.Equal("SURE?", TopText());
		Assert.True(Top().FindChild("ModalPopup_Yes").gameObject.activeSelf && Top().FindChild("ModalPopup_No").gameObject.activeSelf);
		Assert.False(Top().FindChild("ModalPopup_Ok").gameObject.activeSelf);
		Press(Enums.ButtonType.ModalPopup_No, Enums.ButtonType.ModalPopup_Yes);
		MainManager.Instance.AddModalPopupWithYes(() => ran += "ok ", "DONE");
		Press(Enums.ButtonType.ModalPopup_Ok);
		MainManager.Instance.AddModalPopupWithCancel(() => ran += "cancel", "WAIT", true);
		GameObject cancel = Top().FindChild("ModalPopup_Cancel").gameObject;
		// The cancel button shows up only after about two seconds.
		Engine.Run(1.9f);
		Assert.False(cancel.activeSelf);
		Engine.Run(0.2f);
		Assert.True(cancel.activeSelf);
		Press(Enums.ButtonType.ModalPopup_Cancel);
		Assert.Equal("no yes ok cancel", ran);
	}

	[Fact]
	public void MusicAndSoundTogglesAreSavedAndHoldAfterARestart()
	{
		GameRunner.Start();
		Press(Enums.ButtonType.MainMenu_Settings, Enums.ButtonType.Settings_Music, Enums.ButtonType.Settings_Sound);
		// Switching music and sound off dims their icons to 0.3 alpha and brings the X marks
		// forward.
		Assert.Equal(0.3f, GameObject.Find("IconMusic").GetComponent<tk2dSprite>().color.a, 3);
		Assert.Equal(0.3f, GameObject.Find("ButtonSoundEffects").GetComponent<tk2dSlicedSprite>().color.a, 3);
		Assert.Equal(-1f, GameObject.Find("XMusic").transform.localPosition.z);
		Assert.False(MusicPlayer.Instance.MainMenu.isPlaying);
		MusicPlayer.Instance.FadeOutFadeIn(1f, Enums.Musics.InGame, 1f, true);
		Engine.Run(3f);
		Assert.False(MusicPlayer.Instance.InGame.isPlaying);
		// With sound off, a button press plays no click.
		SoundPlayer.Instance.Click.isPlaying = false;
		Press(Enums.ButtonType.Settings_Credits);
		Assert.False(SoundPlayer.Instance.Click.isPlaying);

		// The toggles are saved, so both stay off after a restart.
		GameRunner.Restart();
		Assert.False(MusicPlayer.Instance.MainMenu.isPlaying);
		Press(Enums.ButtonType.MainMenu_Settings, Enums.ButtonType.Settings_Music, Enums.ButtonType.Settings_Sound);
		Assert.True(MusicPlayer.Instance.MainMenu.isPlaying);
		Assert.True(SoundPlayer.Instance.Click.isPlaying);
		MusicPlayer music = MusicPlayer.Instance;
		music.FadeOutFadeIn(1f, Enums.Musics.InGame, 1f, true);
		Engine.Run(0.5f);
		// Stopping in the middle of a fade restores the full main menu volume.
		music.StopSound();
		Assert.Equal(1f, music.MainMenu.volume);
		music.FadeOutFadeIn(1f, Enums.Musics.Power, 1f, true);
		Engine.Run(2f);
		Assert.True(music.Power.isPlaying);
		Assert.False(music.InGame.isPlaying);
		Assert.Equal(1f, music.Power.volume, 3);
		Assert.Equal(-100f, GameObject.Find("XSound").transform.localPosition.z);
		Assert.Equal(1, StorageManager.Instance.GetMusicState());
	}

	[Fact]
	public void ResetTutorialAsksFirstAndResetsOnlyOnYes()
	{
		GameRunner.Start();
		StorageManager storage = StorageManager.Instance;
		storage.SetTutorialMissileState(0);
		Press(Enums.ButtonType.MainMenu_Settings, Enums.ButtonType.Settings_ResetTutorial, Enums.ButtonType.ModalPopup_No);
		Assert.Equal(0, storage.GetTutorialMissileState());
		Press(Enums.ButtonType.Settings_ResetTutorial, Enums.ButtonType.ModalPopup_Yes);
		Assert.Equal(1, storage.GetTutorialMissileState());
		Assert.Equal(Strings.MESSAGE_RESET_TUTORIAL, TopText());
		Press(Enums.ButtonType.ModalPopup_Ok);
		Assert.Equal(new[] { "CameraSettings" }, Stack());
	}

	[Fact]
	public void MoreAppsTellsThePlayerTheAdNetworkHasNone()
	{
		GameRunner.Start();
		// Debug output is captured and always restored in finally, so a failure does not leave it
		// redirected.
		TextWriter log = Debug.Out;
		StringWriter written = new StringWriter();
		Debug.Out = written;
		try
		{
			Press(Enums.ButtonType.MainMenu_MoreApps);
			Engine.Run(2f);
		}
		finally
		{
			Debug.Out = log;
		}
		Assert.Equal(new[] { "MainMenu", "ModalPopupWithButton" }, Stack());
		Assert.Equal(Strings.ChartboostStrings.MESSAGE_FAIL_TO_LOAD_MORE_APPS, TopText());
		Assert.Contains("Flurry: CBFailToLoadMoreApps", written.ToString());
		Press(Enums.ButtonType.ModalPopup_Cancel);
		Assert.Equal(new[] { "MainMenu" }, Stack());
	}

	[Fact]
	public void ReviewPopupComesAfterEnoughPlaysUntilRated()
	{
		GameRunner.Start();
		// At exactly the threshold no popup appears. One play more brings it up.
		PlayerPrefs.SetInt(Enums.StorageKey.AmountOfPlays.ToString(), Constantes.ReviewPopup.PLAYS_TO_ASK_REVIEW);
		ButtonManager.Instance.TryAddReviewPopup();
		Assert.Equal(1, LayerManager.Count);
		PlayerPrefs.SetInt(Enums.StorageKey.AmountOfPlays.ToString(), Constantes.ReviewPopup.PLAYS_TO_ASK_REVIEW + 1);
		ButtonManager.Instance.TryAddReviewPopup();
		Assert.Equal(Constantes.ReviewPopup.REVIEW_TEXT, TopText());
		// No keeps the popup coming back. Yes records the rating and stops it.
		Press(Enums.ButtonType.ModalPopup_No);
		Assert.Equal(0, StorageManager.Instance.GetRateState());
		ButtonManager.Instance.TryAddReviewPopup();
		Press(Enums.ButtonType.ModalPopup_Yes);
		Assert.Equal(1, StorageManager.Instance.GetRateState());
		ButtonManager.Instance.TryAddReviewPopup();
		Assert.Equal(new[] { "MainMenu" }, Stack());
	}

	[Fact]
	public void TypedNameEntersTheRankingAtTheScoresPlace()
	{
		GameRunner.Start();
		StorageManager storage = StorageManager.Instance;
		for (int i = 0; i < storage.MaxPositionRanking; i++)
		{
			// The ranking holds 1000 down to 100 in steps of 100.
			storage.SetRankingPoints(i, 1000 - i * 100);
			storage.SetRankingName(i, "P" + i);
		}
		SceneProperties properties = new GameObject("SceneProperties").AddComponent<SceneProperties>();
		properties.amountOfPoints = 750;
		LayerManager.InsertLayer(LayerManager.Count - 1, "CameraKeyboard", (GameObject)Resources.Load("Cameras/Camera-Keyboard"), true);
		Engine.Frame(Engine.FRAME_TIME);
		Assert.Equal(new[] { "CameraKeyboard" }, Stack());
		Program.Command("type", "ana");
		Assert.Equal(0, LayerManager.Count);
		// 750 takes slot 3 and pushes the rest down, so 100 drops out. Slots 2, 3, 4 and 9 then
		// hold P2, ANA, P3 and P8.
		Assert.Equal(new[] { 1000, 900, 800, 750, 700, 600, 500, 400, 300, 200 }, Enumerable.Range(0, 10).Select(storage.GetRankingPoints));
		Assert.Equal("P2 ANA P3 P8", string.Join(" ", new[] { 2, 3, 4, 9 }.Select(storage.GetRankingName)));

		// 200 only ties the last entry, so it does not enter, and the keyboard stays open.
		properties.amountOfPoints = 200;
		MainManager.Instance.AddMainMenu();
		LayerManager.InsertLayer(0, "CameraKeyboard", (GameObject)Resources.Load("Cameras/Camera-Keyboard"), true);
		Engine.Frame(Engine.FRAME_TIME);
		Program.Command("type", "bob");
		Assert.Equal("P8", storage.GetRankingName(9));
		Assert.Equal(new[] { "CameraKeyboard" }, Stack());
	}
}
