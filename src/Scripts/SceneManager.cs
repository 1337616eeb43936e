/*
 * Persistent scene router. GoToScene records the current scene, stores the target and loads the
 * Loading scene; after each load it adds the layers and music for the scene.
 */
using System;
using UnityEngine;

public class SceneManager : MonoBehaviour {

	#region Singleton
	public static SceneManager Instance {
		get;
		private set;
	}
	#endregion
	
	public Enums.Scene SceneToLoad = Enums.Scene.MainMenu;
	public Enums.Scene PreviousScene;

	void Awake() {
		Instance = this;
		DontDestroyOnLoad(this);
	}
	
	public void GoToScene(Enums.Scene scene) {
		// Enum.Parse throws if the loaded scene name is not an Enums.Scene member.
		PreviousScene = (Enums.Scene)Enum.Parse(typeof(Enums.Scene), Application.loadedLevelName);
		SceneToLoad = scene;
		Application.LoadLevel(Enums.Scene.Loading.ToString());
	}
	
	/// <summary>
	/// MainMenu adds the menu layer and plays its music with the flag set to true; Game adds the
	/// game GUI layer; other scenes add nothing.
	/// </summary>
	void OnLevelWasLoaded(int level) {
		if (Application.loadedLevelName == Enums.Scene.MainMenu.ToString()) {
			MainManager.Instance.AddMainMenu();
			MusicPlayer.Instance.PlayMusic(Enums.Musics.MainMenu, true);
		} else if (Application.loadedLevelName == Enums.Scene.Game.ToString()) {
			MainManager.Instance.AddLayer(Enums.Layer.GameGUI);
		}
	}
}
