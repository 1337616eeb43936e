/*
 * Keeps one persistent instance that adds and removes screen layers. Each public method loads a
 * camera prefab from Resources/Cameras and passes it to LayerManager.InsertLayer at index
 * LayerManager.Count, so the new layer goes after every existing one. AddLayer maps each
 * Enums.Layer value to its prefab, and for some screens it first calls RemoveTopLayer so that the
 * new screen replaces the current top instead of stacking on it. The specialised Add methods use
 * the Layer that InsertLayer returns to reach named children of its camera and then hide or fill
 * them. The modal popup methods configure the ModalPopupWithButton component after the layer is
 * inserted.
 */
using UnityEngine;
using System;

public class MainManager : MonoBehaviour {

	#region Singleton
	/// <summary>
	/// Set in Awake to the most recent instance, and other scripts reach the manager through it, so
	/// a call made before Awake finds it null.
	/// </summary>
	public static MainManager Instance {
		get;
		private set;
	}
	#endregion

	void Awake () {
		Instance = this;
		
		//random seed
		UnityEngine.Random.seed = (int) System.DateTime.Now.Ticks;
		
		// Reads the Instance property of each of these two types and throws the string away, so
		// these calls exist only for whatever their getters do at this point in start-up.
		ChartboostCachingLoop.Instance.ToString();
		IddictionReadyLoop.Instance.ToString();
		
		// DontDestroyOnLoad keeps this object alive across scene loads, and with it the object
		// that Instance points to.
		DontDestroyOnLoad(this);
	}
	
	/// <summary>
	/// Screens that replace the current view call RemoveTopLayer before they insert: MainMenu,
	/// GameOver, Store, Settings, Score, BuyHardcoreMode, NewHighScore and Credits. The other
	/// screens stack on top and leave the layer beneath them in place, for example Pause,
	/// StoreOnlyCoins, MessageBox and the Anim layers. Some cases first pass an Enums.FlurryStrings
	/// value to VelderixFlurryManager.
	/// </summary>
	public void AddLayer(Enums.Layer layer) {
		switch (layer) {
			case Enums.Layer.MainMenu:
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerMainMenu);
				// Because the removal happens first, LayerManager.Count is read after it, so the
				// new screen takes the index the old top layer had.
				RemoveTopLayer();
				LayerManager.InsertLayer(LayerManager.Count, "CameraMainMenu", (GameObject)Resources.Load("Cameras/Camera-MainMenu"), true);
				break;

			case Enums.Layer.GameOver:
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerGameOver);
				RemoveTopLayer();
				LayerManager.InsertLayer(LayerManager.Count, "CameraGameOver", (GameObject)Resources.Load("Cameras/Camera-GameOver"), true);
				break;
				
			case Enums.Layer.Pause:
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerPause);
				// Pause removes nothing, so the screen underneath stays in the stack while the
				// pause layer sits above it.
				LayerManager.InsertLayer(LayerManager.Count, "CameraPause", (GameObject)Resources.Load("Cameras/Camera-Pause"), true);
				break;
				
			case Enums.Layer.GameGUI:
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerGame);
				// GameGUI is the only case that passes false as the last InsertLayer argument.
				LayerManager.InsertLayer(LayerManager.Count, "CameraGameGUI", (GameObject)Resources.Load("Cameras/Camera-InGame"), false);
				break;
			
			case Enums.Layer.LogoBest:
				LayerManager.InsertLayer(LayerManager.Count, "CameraLogoBestAddictive", (GameObject)Resources.Load("Cameras/Camera-LogoBest"), true);
				break;
			
			case Enums.Layer.Store:
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerStore);
				RemoveTopLayer();
				LayerManager.InsertLayer(LayerManager.Count, "CameraStore", (GameObject)Resources.Load("Cameras/Camera-Store"), true);
				break;
				
			case Enums.Layer.StoreOnlyCoins:
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerStoreOnlyCoins);
				LayerManager.InsertLayer(LayerManager.Count, "CameraStoreOnlyCoins", (GameObject)Resources.Load("Cameras/Camera-StoreOnlyCoins"), true);
				break;
			
			case Enums.Layer.AnimCatMouse:
				LayerManager.InsertLayer(LayerManager.Count, "CameraAnimCatMouse", (GameObject)Resources.Load("Cameras/Camera-AnimCatMouse"), true);
				break;
			
			case Enums.Layer.AnimMissile:
				LayerManager.InsertLayer(LayerManager.Count, "CameraAnimMissile", (GameObject)Resources.Load("Cameras/Camera-AnimMissile"), true);
				break;
				
			case Enums.Layer.AnimMissileGuided:
				LayerManager.InsertLayer(LayerManager.Count, "CameraAnimMissileGuided", (GameObject)Resources.Load("Cameras/Camera-AnimMissileGuided"), true);
				break;
			
			case Enums.Layer.AnimTrapCat:
				LayerManager.InsertLayer(LayerManager.Count, "CameraAnimTrapCat", (GameObject)Resources.Load("Cameras/Camera-AnimTrapCat"), true);
				break;
			
			case Enums.Layer.AnimCatDisguised:
				LayerManager.InsertLayer(LayerManager.Count, "CameraAnimCatDisguised", (GameObject)Resources.Load("Cameras/Camera-AnimCatDisguised"), true);
				break;
				
			case Enums.Layer.MessageBox:
				LayerManager.InsertLayer(LayerManager.Count, "CameraMessageBox", (GameObject)Resources.Load("Cameras/Camera-MessageBox"), true);
				break;
				
			case Enums.Layer.Settings:
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerSettings);
				RemoveTopLayer();
				LayerManager.InsertLayer(LayerManager.Count, "CameraSettings", (GameObject)Resources.Load("Cameras/Camera-Settings"), true);
				break;

			case Enums.Layer.Score:
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerScore);
				RemoveTopLayer();
				LayerManager.InsertLayer(LayerManager.Count, "CameraScore", (GameObject)Resources.Load("Cameras/Camera-Score"), true);
				break;
				
			case Enums.Layer.BuyHardcoreMode:
				RemoveTopLayer();
				LayerManager.InsertLayer(LayerManager.Count, "CameraHardcoreMode", (GameObject)Resources.Load("Cameras/Camera-HardcoreMode"), true);
				break;
				
			case Enums.Layer.SecondChance:
				LayerManager.InsertLayer(LayerManager.Count, "CameraSecondChance", (GameObject)Resources.Load("Cameras/Camera-SecondChance"), true);
				break;
				
			case Enums.Layer.NewHighScore:
				RemoveTopLayer();
				LayerManager.InsertLayer(LayerManager.Count, "CameraNewHighScore", (GameObject)Resources.Load("Cameras/Camera-NewHighscore"), true);
				break;

			case Enums.Layer.Intro:
				LayerManager.InsertLayer(LayerManager.Count, "CameraIntro", (GameObject)Resources.Load("Cameras/Camera-Intro"), true);
				break;
			
			case Enums.Layer.AnimDynamite:
				LayerManager.InsertLayer(LayerManager.Count, "CameraAnimDynamite", (GameObject)Resources.Load("Cameras/Camera-AnimDynamite"), true);
				break;
				
			case Enums.Layer.Credits:
				RemoveTopLayer();
				LayerManager.InsertLayer(LayerManager.Count, "CameraCameraCredits", (GameObject)Resources.Load("Cameras/Camera-Credits"), true);
				break;
			
			case Enums.Layer.IntroAnimation:
				LayerManager.InsertLayer(LayerManager.Count, "CameraIntroAnimation", (GameObject)Resources.Load("Cameras/Camera-IntroAnimation"), true);
				break;
				
			case Enums.Layer.Mission:
				LayerManager.InsertLayer(LayerManager.Count, "CameraMission", (GameObject)Resources.Load("Cameras/Camera-Mission"), true);
				break;
			
			case Enums.Layer.AnimZigzag:
				LayerManager.InsertLayer(LayerManager.Count, "CameraZigzag", (GameObject)Resources.Load("Cameras/Camera-AnimZigzag"), true);
				break;
			
			case Enums.Layer.AnimSword:
				LayerManager.InsertLayer(LayerManager.Count, "CameraAnimSword", (GameObject)Resources.Load("Cameras/Camera-AnimSword"), true);
				break;
			
			case Enums.Layer.AnimCannon:
				LayerManager.InsertLayer(LayerManager.Count, "CameraAnimSword", (GameObject)Resources.Load("Cameras/Camera-AnimCannon"), true);
				break;
			
			default:
				// Any Enums.Layer value without a case ends up here, including enum members added
				// later, so each new layer value needs its own case above.
				throw new Exception("!!! ERRO !!! MainManager - Layer nao implementada");
		}
	}
	
	//para chamar o main menu na cena do facebook login
	public void AddMainMenu() {
		// Unlike AddLayer(MainMenu), this removes nothing first and names the layer "MainMenu", so
		// whatever layer is on top stays beneath it.
		VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerMainMenu);
		LayerManager.InsertLayer(LayerManager.Count, "MainMenu", (GameObject)Resources.Load("Cameras/Camera-MainMenu"), true);
	}
	
	//para chamar login do facebook
	public void AddFacebookLogin() {
		// Stacks the login camera on top without removing a layer or reporting an event.
		LayerManager.InsertLayer(LayerManager.Count, "FacebookLogin", (GameObject)Resources.Load("Cameras/Camera-FacebookLogin"), true);
	}
	
	/// <summary>
	/// Unlike AddLayer(GameOver), this keeps the current top layer and names the new one
	/// "GameOver". FindChild returns null when no child has the given name, so renaming any of
	/// these children in the Camera-GameOver prefab makes these lines throw.
	/// </summary>
	public void AddGameOverLayer(bool removeTutorial) {
		VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerGameOver);
		Layer newLayer = LayerManager.InsertLayer(LayerManager.Count, "GameOver", (GameObject)Resources.Load("Cameras/Camera-GameOver"), true);
		//disable tutorial arrow
		if (removeTutorial) {
			newLayer.Camera.transform.FindChild("TutorialStoreAlphaBackground").gameObject.active = false;
			newLayer.Camera.transform.FindChild("TutorialStoreArrow").gameObject.active = false;
			newLayer.Camera.transform.FindChild("TutorialStoreText").gameObject.active = false;
			newLayer.Camera.transform.FindChild("TutorialTextBG").gameObject.active = false;
		}
		
		// The loaded scene needs an object named AddGameOverLayerAndSubmitScore that has an
		// AddGameOverLayer component. The count it returns decides whether the badge under Circle
		// is shown.
		int amount = GameObject.Find("AddGameOverLayerAndSubmitScore").GetComponent<AddGameOverLayer>().AmountOfItemPlayerCanBuy();
		
		// Example: amount 3 writes "3" into TextAmountItem, while an amount of 0 or less hides
		// Circle and everything under it.
		if (amount > 0) {
			tk2dTextMesh textAmountItem = newLayer.Camera.transform.FindChild("Circle").FindChild("TextAmountItem").GetComponent<tk2dTextMesh>();
			textAmountItem.text = amount.ToString();
			// Commit applies the new text to the tk2d mesh; without it the old text stays on
			// screen.
			textAmountItem.Commit();
		} else {
			newLayer.Camera.transform.FindChild("Circle").gameObject.SetActiveRecursively(false);
		}
	}
	
	/// <summary>
	/// Replaces the top layer with the store in the same way AddLayer(Store) does, then adjusts the
	/// new layer according to removeTutorial.
	/// </summary>
	public void AddStore(bool removeTutorial) {
		VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LayerStore);
		RemoveTopLayer();
		Layer newLayer = LayerManager.InsertLayer(LayerManager.Count, "CameraStore", (GameObject)Resources.Load("Cameras/Camera-Store"), true);
		// With removeTutorial false the tutorial objects stay visible, BottomAnchorRoot keeps its
		// x and y but gets local z 12, and coins are credited.
		if (removeTutorial) {
			newLayer.Camera.transform.FindChild("StoreTutorialAlphaBackground").gameObject.active = false;	
			newLayer.Camera.transform.FindChild("StoreTutorialText").gameObject.active = false;
			newLayer.Camera.transform.FindChild("BackgroundTutorial").gameObject.active = false;
		} else {
			//adding new pos
			newLayer.Camera.transform.FindChild("BottomAnchorRoot").localPosition = new Vector3(newLayer.Camera.transform.FindChild("BottomAnchorRoot").localPosition.x, newLayer.Camera.transform.FindChild("BottomAnchorRoot").localPosition.y, 12);
			// Credits the first entry of TextPrice from the DoubleCoins item in
			// ItemList.Instance.storeItems. This happens on every call that keeps the tutorial
			// shown.
			CurrencyManager.Instance.AddCoins(ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.DoubleCoins).TextPrice[0]);
		}
	}
	public void RemoveTopLayer() {
		// Removes index Count - 1, the layer that was inserted last. With an empty stack the index
		// passed is -1.
		LayerManager.RemoveLayer(LayerManager.Count - 1);
	}
	
	public void AddModalPopUp(string statusText) {
		// All four popup methods insert the same Camera-ModalPopup prefab under the same layer
		// name. They differ only in the buttons they create on ModalPopupWithButton, and this one
		// sets the text and creates no button.
		Layer newLayer = LayerManager.InsertLayer(LayerManager.Count, "ModalPopupWithButton", (GameObject)Resources.Load("Cameras/Camera-ModalPopup"), true);
		newLayer.Camera.GetComponent<ModalPopupWithButton>().SetText(statusText);
	}
	public void AddModalPopupWithYes(Funcao action, string statusText) {
		Layer newLayer = LayerManager.InsertLayer(LayerManager.Count, "ModalPopupWithButton", (GameObject)Resources.Load("Cameras/Camera-ModalPopup"), true);
		newLayer.Camera.GetComponent<ModalPopupWithButton>().SetText(statusText);
		// The text is set before the button is created, and the OK button receives action.
		newLayer.Camera.GetComponent<ModalPopupWithButton>().CreateButtonOk(action);
	}
	public void AddModalPopupWithCancel(Funcao action, string statusText, bool waitToShowButton = false) {
		Layer newLayer = LayerManager.InsertLayer(LayerManager.Count, "ModalPopupWithButton", (GameObject)Resources.Load("Cameras/Camera-ModalPopup"), true);
		newLayer.Camera.GetComponent<ModalPopupWithButton>().SetText(statusText);
		// waitToShowButton defaults to false and is passed unchanged to CreateButtonCancel.
		newLayer.Camera.GetComponent<ModalPopupWithButton>().CreateButtonCancel(action, waitToShowButton);
	}
	public void AddModalPopupWithYesAndNo(Funcao actionCancel, Funcao actionOk, string statusText, bool waitToShowButton = false) {
		Layer newLayer = LayerManager.InsertLayer(LayerManager.Count, "ModalPopupWithButton", (GameObject)Resources.Load("Cameras/Camera-ModalPopup"), true);
		newLayer.Camera.GetComponent<ModalPopupWithButton>().SetText(statusText);
		// actionCancel goes to the No button and actionOk goes to the Yes button, and the No
		// button is created first.
		newLayer.Camera.GetComponent<ModalPopupWithButton>().CreateButtonNo(actionCancel);
		newLayer.Camera.GetComponent<ModalPopupWithButton>().CreateButtonYes(actionOk);
	}
	
}
