/*
 * Turns UI button presses into game actions. A button passes an Enums.ButtonType value to
 * PressedButton on the shared Instance, and a switch sends it to one private handler. The handlers
 * hold no state of their own except the four modal-popup callbacks. They work through other
 * singletons: MainManager for the stack of UI layers and modal popups, StorageManager for saved
 * flags and counts, CurrencyManager for coins, MissionManager for missions, and the Flurry
 * analytics manager for events. They also call the AppStore purchase API, the Facebook and Game
 * Center helpers, and SceneManager to change scenes. Many handlers open a popup and pass it a
 * callback such as CancelPurchase or CoinPackOk, so a button press often finishes inside a later
 * popup answer or an asynchronous purchase or login callback.
 */
using System;
using UnityEngine;

public partial class ButtonManager : MonoBehaviour
{
    /// <summary>
    /// Called by ModalPopup_Cancel when the popup's Cancel button is pressed. This class never
    /// assigns it, so it must be set before that button can be pressed; invoking a null delegate
    /// throws NullReferenceException.
    /// </summary>
    public Funcao actionCancel;
    /// <summary>
    /// Callback run by ModalPopup_No. The same rule applies: it must be assigned before the No
    /// button is pressed.
    /// </summary>
    public Funcao actionNo;
    /// <summary>
    /// Callback run by ModalPopup_Ok. It must be non-null when the Ok button is pressed.
    /// </summary>
    public Funcao actionOk;
    /// <summary>
    /// Callback run by ModalPopup_Yes. It must be non-null when the Yes button is pressed.
    /// </summary>
    public Funcao actionYes;

    /// <summary>
    /// Set only in Awake, so code that reads it before the first Awake gets null. If a second
    /// ButtonManager wakes, its Awake overwrites this reference.
    /// </summary>
    public static ButtonManager Instance { get; private set; }

    /// <summary>
    /// Registers this component as the singleton and keeps its GameObject alive across scene loads,
    /// so one dispatcher serves the menu, game and game-over scenes.
    /// </summary>
    private void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Single entry point for every button. Some values share a handler: every Settings, Store and
    /// Score back button goes to Score_Back; every Game Center button goes to MainMenu_GameCenter;
    /// every Missions button goes to MainMenu_Missions. Any value without a case reaches the
    /// default branch and throws.
    /// </summary>
    public void PressedButton(Enums.ButtonType type)
    {
        switch (type)
        {
            case Enums.ButtonType.InGame_Atomic:
                InGame_Atomic();
                break;

            case Enums.ButtonType.Score_Back:
                Score_Back();
                break;

            case Enums.ButtonType.StoreCoin_Back:
                StoreCoin_Back();
                break;

            case Enums.ButtonType.MessageBox_Ok:
                MessageBox_Ok();
                break;

            case Enums.ButtonType.Tutorial_Continue:
                Tutorial_Continue();
                break;

            case Enums.ButtonType.GoToScene:
                GoToScene();
                break;

            case Enums.ButtonType.MainMenu_HardcoreMode:
                MainMenu_HardcoreMode();
                break;

            case Enums.ButtonType.Store_ItemBetterLuck:
                Store_ItemBetterLuck();
                break;

            case Enums.ButtonType.Store_ItemExtraHeart:
                Store_ItemExtraHeart();
                break;

            case Enums.ButtonType.Store_ItemPackCoin1:
                Store_ItemPackCoin1();
                break;

            case Enums.ButtonType.Store_ItemPackCoin2:
                Store_ItemPackCoin2();
                break;

            case Enums.ButtonType.Store_ItemPackCoin3:
                Store_ItemPackCoin3();
                break;

            case Enums.ButtonType.Store_ItemFreeCoins:
                Store_ItemFreeCoins();
                break;

            case Enums.ButtonType.Store_ItemPackCoin:
                Store_ItemPackCoin();
                break;

            case Enums.ButtonType.Store_ItemCoinValue:
                Store_ItemCoinValue();
                break;

            case Enums.ButtonType.Store_ItemSurvivalMode:
                Store_ItemSurvivalMode();
                break;

            case Enums.ButtonType.Store_ItemPowerGoldenCat:
                Store_ItemPowerGoldenCat();
                break;

            case Enums.ButtonType.Store_ItemPowerSuperMouse:
                Store_ItemPowerSuperMouse();
                break;

            case Enums.ButtonType.Store_ItemPowerCatFrenzy:
                Store_ItemPowerCatFrenzy();
                break;

            case Enums.ButtonType.Menu:
                Menu();
                break;

            case Enums.ButtonType.ModalPopup_Cancel:
                ModalPopup_Cancel();
                break;

            case Enums.ButtonType.ModalPopup_No:
                ModalPopup_No();
                break;

            case Enums.ButtonType.ModalPopup_Ok:
                ModalPopup_Ok();
                break;

            case Enums.ButtonType.ModalPopup_Yes:
                ModalPopup_Yes();
                break;

            case Enums.ButtonType.InGame_Pause:
                InGame_Pause();
                break;

            case Enums.ButtonType.MainMenu_Play:
                MainMenu_Play();
                break;

            case Enums.ButtonType.Pause_Quit:
                Pause_Quit();
                break;

            case Enums.ButtonType.Ranking:
                Ranking();
                break;

            case Enums.ButtonType.ResetTutorial:
                ResetTutorial();
                break;

            case Enums.ButtonType.GameOver_PlayAgain:
                GameOver_PlayAgain();
                break;

            case Enums.ButtonType.GameOver_Score:
                GameOver_Score();
                break;

            case Enums.ButtonType.SecondChance_Buy:
                SecondChance_Buy();
                break;

            case Enums.ButtonType.GameOver_Settings:
                GameOver_Settings();
                break;

            case Enums.ButtonType.Skip:
                Skip();
                break;

            case Enums.ButtonType.Settings_Music:
                Settings_Music();
                break;

            case Enums.ButtonType.GameOver_Store:
                GameOver_Store();
                break;

            case Enums.ButtonType.StoreItem:
                StoreItem();
                break;

            case Enums.ButtonType.Test:
                Test();
                break;

            case Enums.ButtonType.Twitter:
                Twitter();
                break;

            case Enums.ButtonType.MainMenu_Score:
                MainMenu_Score();
                break;

            // The main-menu Settings button reuses the game-over handler, because both simply push
            // the Settings layer.
            case Enums.ButtonType.MainMenu_Settings:
                GameOver_Settings();
                break;

            case Enums.ButtonType.MainMenu_Store:
                MainMenu_Store();
                break;

            case Enums.ButtonType.Pause_Resume:
                Pause_Resume();
                break;

            case Enums.ButtonType.SecondChance_Quit:
                SecondChance_Quit();
                break;

            // Settings and Store back buttons use Score_Back, which picks its target layer from
            // the current scene.
            case Enums.ButtonType.Settings_Back:
                Score_Back();
                break;

            case Enums.ButtonType.Store_Back:
                Score_Back();
                break;

            case Enums.ButtonType.Score_ThisWeek:
                Score_ThisWeek();
                break;

            case Enums.ButtonType.Score_AllTime:
                Score_AllTime();
                break;

            case Enums.ButtonType.NewHighScore_Skip:
                NewHighScore_Skip();
                break;

            case Enums.ButtonType.FriendPassed_Skip:
                FriendPassed_Skip();
                break;

            case Enums.ButtonType.HardcoreMode_Skip:
                HardcoreMode_Skip();
                break;

            case Enums.ButtonType.HardcoreMode_Buy:
                HardcoreMode_Buy();
                break;

            case Enums.ButtonType.ChallengeCompleted_Skip:
                ChallengeCompleted_Skip();
                break;

            case Enums.ButtonType.Challenge_Skip:
                Challenge_Skip();
                break;

            case Enums.ButtonType.Settings_ResetTutorial:
                Settings_ResetTutorial();
                break;

            case Enums.ButtonType.Store_ItemDoubleCoins:
                Store_ItemDoubleCoins();
                break;

            // Pause_Settings has a case but no call, so pressing it does nothing and does not
            // reach the default throw.
            case Enums.ButtonType.Pause_Settings:
                break;

            case Enums.ButtonType.Pause_Restart:
                Pause_Restart();
                break;

            case Enums.ButtonType.GameOver_MainMenu:
                GameOver_MainMenu();
                break;

            case Enums.ButtonType.MainMenu_KidMode:
                MainMenu_KidMode();
                break;

            case Enums.ButtonType.Store_ItemSecondChance:
                Store_ItemSecondChance();
                break;

            case Enums.ButtonType.Settings_Sound:
                Settings_Sound();
                break;

            case Enums.ButtonType.Store_ItemAtomic:
                Store_ItemAtomic();
                break;

            case Enums.ButtonType.Score_InviteFriends:
                Score_InviteFriends();
                break;

            case Enums.ButtonType.Settings_LoginLogout:
                Settings_LoginLogout();
                break;

            case Enums.ButtonType.MainMenu_GameCenter:
                MainMenu_GameCenter();
                break;

            // The game-over Game Center button shares the main-menu handler.
            case Enums.ButtonType.GameOver_GameCenter:
                MainMenu_GameCenter();
                break;

            case Enums.ButtonType.Store_ItemPackCoin4:
                Store_ItemPackCoin4();
                break;

            case Enums.ButtonType.NewHighScore_Share:
                NewHighScore_Share();
                break;

            case Enums.ButtonType.Intro_Skip:
                Intro_Skip();
                break;

            case Enums.ButtonType.InGame_AtomicTutorial:
                InGame_AtomicTutorial();
                break;

            case Enums.ButtonType.HardcoreMode_BuyCoin:
                HardcoreMode_BuyCoin();
                break;

            case Enums.ButtonType.HardcoreMode_BuySkill:
                HardcoreMode_BuySkill();
                break;

            case Enums.ButtonType.MainMenu_MoreApps:
                MainMenu_MoreApps();
                break;

            // The pause-menu sound and music toggles reuse the settings handlers, which find their
            // sprites by object name in the current scene.
            case Enums.ButtonType.Pause_SoundEffects:
                Settings_Sound();
                break;

            case Enums.ButtonType.Pause_Music:
                Settings_Music();
                break;

            case Enums.ButtonType.Settings_GameCenter:
                MainMenu_GameCenter();
                break;

            case Enums.ButtonType.Settings_Scores:
                MainMenu_Score();
                break;

            case Enums.ButtonType.Settings_Credits:
                Settings_Credits();
                break;

            case Enums.ButtonType.Credits_Back:
                Credits_Back();
                break;

            case Enums.ButtonType.InGame_Cannon:
                InGame_Cannon();
                break;

            case Enums.ButtonType.Store_ItemSword:
                Store_ItemSword();
                break;

            // Store_ItemBomb is accepted and does nothing.
            case Enums.ButtonType.Store_ItemBomb:
                break;

            case Enums.ButtonType.Store_ItemCannon:
                Store_ItemCannon();
                break;

            case Enums.ButtonType.MainMenu_Missions:
                MainMenu_Missions();
                break;

            case Enums.ButtonType.Mission_Close:
                Mission_Close();
                break;

            case Enums.ButtonType.Mission_Skip1:
                Mission_Skip1();
                break;

            case Enums.ButtonType.Mission_Skip2:
                Mission_Skip2();
                break;

            case Enums.ButtonType.Mission_Skip3:
                Mission_Skip3();
                break;

            // The game-over and pause Missions buttons open the same Mission layer as the main
            // menu.
            case Enums.ButtonType.GameOver_Missions:
                MainMenu_Missions();
                break;

            case Enums.ButtonType.Pause_Missions:
                MainMenu_Missions();
                break;

            case Enums.ButtonType.InGame_CannonTutorial:
                InGame_CannonTutorial();
                break;

            case Enums.ButtonType.Store_RestorePurchases:
                Store_RestorePurchases();
                break;

            case Enums.ButtonType.GameOver_ArmoredGuy:
                GameOver_ArmoredGuy();
                break;

            // GameOver_ActivateArmor is accepted and does nothing.
            case Enums.ButtonType.GameOver_ActivateArmor:
                break;

            case Enums.ButtonType.Store_ArmoredGuy:
                Store_ArmoredGuy();
                break;
           
            // Any ButtonType without a case ends here. An unhandled button fails loudly with an
            // exception instead of being ignored.
            default:
                throw new Exception("!!! ERRO !!! ButtonManager - Botão não implementado");
            
        }
    }

    /// <summary>
    /// Plays two roles for the armored character's store card. Once the character is unlocked, it
    /// toggles whether the character is active. Before that, it sends the player to the coins-only
    /// store and records where they came from, so that a later coin-pack purchase can be credited
    /// to this button.
    /// </summary>
    public void Store_ArmoredGuy()
    {
        if (StorageManager.Instance.CachedArmoredGuyUnlocked)
        {
            // Flips the saved active flag using the cached value. For example, if it is active
            // now, it is stored as inactive.
            StorageManager.Instance.SetArmoredGuyActive(!StorageManager.Instance.CachedArmoredGuyActive);

            // GameObject.Find returns null when no active object has this name, and the
            // GetComponent call would then throw. The store layer must therefore be open when this
            // runs.
            GameObject offer = GameObject.Find("ArmoredJetpackOffer");
            StoreSpecialOfferBehaviour storeSpecialOffer = offer.GetComponent<StoreSpecialOfferBehaviour>();

            // Redraws the offer card so it shows the new active state.
            storeSpecialOffer.Config();
        }
        else
        {
            // Opens the coins-only store; the unlock itself happens in BuyCoinPack after a paid
            // pack.
            Store_ItemPackCoin();

            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedShopArmoredGuy);
            // BuyCoinPack reads this state after a successful purchase to send the matching
            // "touched and bought" event.
            VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState = VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedShopArmoredGuy;
        }

        
    }

    /// <summary>
    /// The game-over version of the armored character button. When the character is unlocked, it
    /// cycles the character's outfit on the game-over screen. Otherwise it replaces the top layer
    /// with the coins-only store and records the game-over origin for purchase attribution.
    /// </summary>
    public void GameOver_ArmoredGuy()
    {
         if (StorageManager.Instance.CachedArmoredGuyUnlocked)
         {
             SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);

             // Expects an active object named "ArmoredGuy" with an ArmoredGuyBehaviour in the
             // game-over scene; if it is missing, this throws.
             GameObject gameOverArmoredGuy = GameObject.Find("ArmoredGuy");
             ArmoredGuyBehaviour playerBehaviour = gameOverArmoredGuy.GetComponent<ArmoredGuyBehaviour>();

             playerBehaviour.ChangeClothes();
         }
         else
         {
             SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
             
             // The top layer is removed before the store is added, so the store replaces the
             // game-over layer instead of stacking on it.
             MainManager.Instance.RemoveTopLayer();
             MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);

             VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedGameOverArmoredGuy);
             // A successful coin-pack purchase checks this value to send
             // TouchedGameOverArmoredGuyAndBoughtPack.
             VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState = VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedGameOverArmoredGuy;
         }
    }

    /// <summary>
    /// Restores earlier purchases. A message popup is shown while the restore runs, and the
    /// callback removes it before showing the result. Only the hardcore-mode product is checked: if
    /// its id is in the returned list, hardcore mode is unlocked again. Any other result, including
    /// an empty list, shows the failure text.
    /// </summary>
    private void Store_RestorePurchases()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddModalPopUp(Strings.MESSAGE_RESTORE_PURCHASES);

        AppStore.RestorePurchases(delegate(string[] products)
        {
            // Closes the "restoring" popup first, so the result popup takes its place in the layer
            // stack.
            MainManager.Instance.RemoveTopLayer();
            // Array.IndexOf returns -1 when the id is absent, so any index of 0 or more means the
            // product was restored.
            if (Array.IndexOf(products, Strings.ItensName.HARDCORE_MODE) >= 0)
            {
                StorageManager.Instance.SetHardcoreModeState(1);
                MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.PurchaseEvents.TEXT_SUCCESS);
            }
            else
            {
                MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.PurchaseEvents.TEXT_FAILED);
            }
        });
    }

    /// <summary>
    /// Spawns the cannon prefab during the cannon tutorial and marks that tutorial as done (state
    /// 0). Unlike InGame_Cannon, it leaves the prefab at its default position and does not take a
    /// cannon from the stored count.
    /// </summary>
    private void InGame_CannonTutorial()
    {
        Instantiate(Resources.Load(Strings.ObjectNames.CANNON_AND_COUNTER));
        StorageManager.Instance.SetTutorialCannonState(0);
    }

    /// <summary>
    /// Closes the missions panel by popping the top layer.
    /// </summary>
    private void Mission_Close()
    {
        MainManager.Instance.RemoveTopLayer();
    }

    /// <summary>
    /// Buys instant completion of the first mission in the current mission level. Each level has
    /// three missions stored at consecutive indexes, so slot 0 of level 2 is index 6. The skip is
    /// sold only if the mission is incomplete both in the live status array and in saved state.
    /// Coins are deducted first; the mission is forced to its total only if that succeeds.
    /// </summary>
    private void Mission_Skip1()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MissionManager missionManager = MissionManager.Instance;
        StorageManager storageManager = StorageManager.Instance;

        // Index = level × 3 + slot. For example, level 4 gives index 12. MISSIONS and
        // missionsStatus must have at least that many entries.
        int missionIndex = storageManager.GetMissionsLevel()*3 + 0;
        int missionTotal = MissionManager.MISSIONS[missionIndex].Total;

        // The saved state is a string and must parse as an integer, otherwise int.Parse throws.
        // Both checks are needed because either source may already show the mission as finished.
        if ((missionManager.missionsStatus[missionIndex] < missionTotal) && (int.Parse(storageManager.GetMissionsState(missionIndex)) < missionTotal))
        {
            // DecCoins returns false when the player cannot afford the price; in that case the
            // mission is left unchanged.
            if (CurrencyManager.Instance.DecCoins(MissionManager.MISSIONS[missionIndex].Price))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySkipMission1);
                // Sets the progress to its total before calling CompleteMission, so the status
                // array and the completion logic agree.
                missionManager.missionsStatus[missionIndex] = missionTotal;
                missionManager.CompleteMission(missionIndex);
                // Refreshes coin counters and store cards after the coin balance changes.
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                // Closing this popup only pops it, through CancelPurchase.
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            // The mission is already complete in at least one source, so no coins are taken.
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.MISSION_ALREADY_DONE);
        }
    }

    /// <summary>
    /// Same flow as Mission_Skip1 for slot 1 of the current level. For example, level 4 gives index
    /// 13. It sends its own analytics event.
    /// </summary>
    private void Mission_Skip2()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MissionManager missionManager = MissionManager.Instance;
        StorageManager storageManager = StorageManager.Instance;

        // Slot 1 of the three missions for this level.
        int missionIndex = storageManager.GetMissionsLevel() * 3 + 1;
        int missionTotal = MissionManager.MISSIONS[missionIndex].Total;

        if ((missionManager.missionsStatus[missionIndex] < missionTotal) && (int.Parse(storageManager.GetMissionsState(missionIndex)) < missionTotal))
        {
            if (CurrencyManager.Instance.DecCoins(MissionManager.MISSIONS[missionIndex].Price))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySkipMission2);
                missionManager.missionsStatus[missionIndex] = missionTotal;
                missionManager.CompleteMission(missionIndex);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }

        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.MISSION_ALREADY_DONE);
        }
    }

    /// <summary>
    /// Same flow as Mission_Skip1 for slot 2, the last mission of the level. For example, level 4
    /// gives index 14.
    /// </summary>
    private void Mission_Skip3()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MissionManager missionManager = MissionManager.Instance;
        StorageManager storageManager = StorageManager.Instance;

        // Slot 2 of the three missions for this level.
        int missionIndex = storageManager.GetMissionsLevel() * 3 + 2;
        int missionTotal = MissionManager.MISSIONS[missionIndex].Total;

        if ((missionManager.missionsStatus[missionIndex] < missionTotal) && (int.Parse(storageManager.GetMissionsState(missionIndex)) < missionTotal))
        {
            if (CurrencyManager.Instance.DecCoins(MissionManager.MISSIONS[missionIndex].Price))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySkipMission3);
                missionManager.missionsStatus[missionIndex] = missionTotal;
                missionManager.CompleteMission(missionIndex);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }

        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.MISSION_ALREADY_DONE);
        }
    }

    /// <summary>
    /// Pushes the Mission layer without popping anything first, so closing it with Mission_Close
    /// returns to whatever was underneath.
    /// </summary>
    private void MainMenu_Missions()
    {
        MainManager.Instance.AddLayer(Enums.Layer.Mission);
    }

    /// <summary>
    /// Upgrades the sword one level, up to 3. The price comes from the sword's TextPrice array,
    /// indexed by the current level, so levels 0, 1 and 2 each have their own price. At mission
    /// level 11 that price is halved.
    /// </summary>
    private void Store_ItemSword()
    {
        // At level 3 there is no further price entry, so the max-upgrade popup is shown instead.
        if (StorageManager.Instance.GetWeaponSwordState() < 3)
        {
            // List.Find returns null when no store item matches, so ItemList must contain a Sword
            // entry. TextPrice needs at least three entries.
            int userPrice = ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.Sword).TextPrice[StorageManager.Instance.GetWeaponSwordState()];

            if (StorageManager.Instance.GetMissionsLevel() == 11)
            {
                // Integer division rounds down: a price of 125 becomes 62.
                userPrice = userPrice / 2;
            }

            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySword);
                // A weapon purchase counts toward the buy-a-weapon mission only after the coins
                // are taken.
                MissionManager.Instance.UpdateMission(Enums.Missions.Buy1Weapon);

                StorageManager.Instance.SetWeaponSwordState(
                    StorageManager.Instance.GetWeaponSwordState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// Buys a pack of cannons for coins. It is allowed while the stored count is below 10, and the
    /// price is halved at mission level 12.
    /// </summary>
    private void Store_ItemCannon()
    {
        // The cap is checked on the count before the pack is added. For example, 9 cannons plus a
        // pack of 3 gives 12.
        if (StorageManager.Instance.GetAmountCannon() < 10)
        {
            StoreItem item = (ItemList.Instance.storeItems.Find(item2 => item2.Item == Enums.StoreItems.Cannon));

            int userPrice = item.TextPrice[0];

            if (StorageManager.Instance.GetMissionsLevel() == 12)
            {
                userPrice = userPrice / 2;
            }

            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCannon);
                StorageManager.Instance.SetAmountCannon(
                        StorageManager.Instance.GetAmountCannon() + item.TextPack);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            // Shown when 10 or more cannons are already stored.
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_10_CANNON);
        }
    }

    /// <summary>
    /// Fires one cannon. It spawns the cannon prefab at a fixed point in the scene, marks the
    /// cannon tutorial as done, and uses up one cannon.
    /// </summary>
    private void InGame_Cannon()
    {
        // Resources.Load returns an Object; the cast only holds because the resource is a prefab
        // GameObject.
        GameObject cannon = (GameObject)Instantiate(Resources.Load(Strings.ObjectNames.CANNON_AND_COUNTER));
        cannon.transform.position = new Vector3(0.0f, 1.22f, 4.0f);

        StorageManager.Instance.SetTutorialCannonState(0);
        // Decrements without a lower-bound check, so the button must not call this when the count
        // is 0.
        StorageManager.Instance.SetAmountCannon(StorageManager.Instance.GetAmountCannon() - 1);
        // Lets every cannon button in the scene refresh, for example to reflect the new count.
        foreach (ButtonCannon buttonCannon in FindSceneObjectsOfType(typeof(ButtonCannon)))
        {
            buttonCannon.ActivateButton();
        }
    }
      
    /// <summary>
    /// Uses a dynamite charge. It clears enemies of four types — Gato, Missil, MissileGuided and
    /// ZigZag — but only those above Constantes.LIMIT_Y_DOWN_ATOMIC on the y axis and with local z
    /// below 99. It then updates tutorial state, the stored count, missions and the atomic buttons.
    /// </summary>
    private void InGame_Atomic()
    {
        // Analytics and tracking are sent before anything is destroyed, so they still fire if no
        // enemy qualifies.
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.UsedDinamite);
        TrackingSystem.Instance.TriggerEvent("UseAtomic", null);

        
        foreach (Gato gato in FindSceneObjectsOfType(typeof(Gato)))
        {
            //Antes do atomico deixando alguns gatos passar pela parte de baixo quando clicado
            if (gato.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC) { if (gato.transform.localPosition.z < 99)
                {
                    gato.Destruir(Enums.MouseDownAction.Atomic);
                }
            }
        }

        // Missiles use the same position filter as cats.
        foreach (Missil missile in FindSceneObjectsOfType(typeof(Missil)))
        {
            if (missile.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC) { if (missile.transform.localPosition.z < 99)
                {
                    missile.Destruir(Enums.MouseDownAction.Atomic);
                }
            }
        }

        // Guided missiles use the same position filter.
        foreach (MissileGuided missileGuided in FindSceneObjectsOfType(typeof(MissileGuided)))
        {
            if (missileGuided.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC) { if (missileGuided.transform.localPosition.z < 99)
                {
                    missileGuided.Destruir(Enums.MouseDownAction.Atomic);
                }
            }
        }

        // Zig-zag enemies use the same position filter.
        foreach (ZigZag zigZag in FindSceneObjectsOfType(typeof(ZigZag)))
        {
            if (zigZag.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC) { if (zigZag.transform.localPosition.z < 99)
                {
                    zigZag.Destruir(Enums.MouseDownAction.Atomic);
                }
            }
        }

        // Marks the dynamite tutorial as done, so a real use also closes the tutorial.
        StorageManager.Instance.SetTutorialDynamiteState(0);
        // Decrements without a lower-bound check; the count must be positive before this button is
        // usable.
        StorageManager.Instance.SetAmountAtomic(StorageManager.Instance.GetAmountAtomic() - 1);
        // One use counts toward both dynamite-use missions at once.
        MissionManager.Instance.UpdateMission(Enums.Missions.Use3Dynamite);
        MissionManager.Instance.UpdateMission(Enums.Missions.Use10Dynamites);
        // Refreshes every atomic button in the scene after the count changes.
        foreach (ButtonAtomic buttonAtomic in FindSceneObjectsOfType(typeof(ButtonAtomic)))
        {
            buttonAtomic.ActivateButton();
        }
    }

    /// <summary>
    /// The shared back button for the Score, Settings and Store panels. It decides where to go from
    /// the loaded scene's name. Main menu: push the MainMenu layer. Game over: rebuild the
    /// game-over layer. Game: return to Pause. In any other scene it does nothing.
    /// </summary>
    private void Score_Back()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);

        // Compares the scene name against the enum name as a string, so scene files must be named
        // exactly like the Enums.Scene values.
        if (Application.loadedLevelName == Enums.Scene.MainMenu.ToString())
        {
            MainManager.Instance.AddLayer(Enums.Layer.MainMenu);
        }
        else if (Application.loadedLevelName == Enums.Scene.GameOver.ToString())
        {
            MainManager.Instance.RemoveTopLayer();
            // The game-over layer's flag is the inverse of the first-time-played flag: 1 gives
            // false, anything else gives true. NewHighScore_Skip follows the same rule.
            if (StorageManager.Instance.GetFirstTimePlayed() == 1)
            {
                MainManager.Instance.AddGameOverLayer(false);
            }
            else
            {
                MainManager.Instance.AddGameOverLayer(true);
            }
        }
        else if (Application.loadedLevelName == Enums.Scene.Game.ToString())
        {
            // In the game scene, the panel was opened from Pause, so the panel is swapped back for
            // the Pause layer.
            MainManager.Instance.RemoveTopLayer();
            MainManager.Instance.AddLayer(Enums.Layer.Pause);
        }

    }

    /// <summary>
    /// Leaves the coins-only store for the full store. It also clears the armored-character origin
    /// state, so later coin-pack purchases are no longer credited to that button.
    /// </summary>
    private void StoreCoin_Back()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddStore(true);

        VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState = VelderixFlurryManager.ArmoredGuyCoinShopState.None;

       
        
    }

    /// <summary>
    /// Closes a message box and unpauses the game.
    /// </summary>
    private void MessageBox_Ok()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();
        // Without this, a message box that paused play would leave the game frozen after it
        // closes.
        SceneProperties.Instance.IsPaused = false;
    }

    /// <summary>
    /// Closes a tutorial layer and clears the wave manager's waiting flag.
    /// </summary>
    private void Tutorial_Continue()
    {
        MainManager.Instance.RemoveTopLayer();
        WaveManager.Instance.waitingTutorialAnim = false;
    }

    /// <summary>
    /// Empty; GoToScene presses do nothing.
    /// </summary>
    private void GoToScene()
    {
    }

    /// <summary>
    /// The hardcore mode button. If hardcore mode has not been bought (state 0), it shows the
    /// purchase layer. Otherwise it sets the game type and loads the game scene.
    /// </summary>
    private void MainMenu_HardcoreMode()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        // The Facebook mission is updated on every press, before the ownership check.
        MissionManager.Instance.UpdateFacebookMission();
        if (StorageManager.Instance.GetHardcoreModeState() == 0)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ShowHardcoreLayer);
            MainManager.Instance.AddLayer(Enums.Layer.BuyHardcoreMode);
        }
        else
        {
            // Util.gameType is static, so the chosen mode persists into the loaded Game scene and
            // later restarts.
            Util.gameType = Enums.GameType.Hardcore;
            SceneManager.Instance.GoToScene(Enums.Scene.Game);
        }
    }

    /// <summary>
    /// Buys a better-luck pack. There is no cap. The price is halved at mission level 1 or 14; for
    /// example, 300 becomes 150. On success it updates both better-luck missions and adds TextPack
    /// to the stored amount.
    /// </summary>
    private void Store_ItemBetterLuck()
    {
         StoreItem item = (ItemList.Instance.storeItems.Find(item2 => item2.Item == Enums.StoreItems.BetterLuck));

         int userPrice = item.TextPrice[0];

         // GetMissionsLevel is read up to twice here; only the two listed levels get the discount.
         if (StorageManager.Instance.GetMissionsLevel() == 1 || StorageManager.Instance.GetMissionsLevel() == 14)
         {
             userPrice = userPrice / 2;
         }

        if (CurrencyManager.Instance.DecCoins(userPrice))
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyBetterLuck);
            MissionManager.Instance.UpdateMission(Enums.Missions.Buy1Lucky);
            MissionManager.Instance.UpdateMission(Enums.Missions.Buy3Lucky);

            StorageManager.Instance.SetAmountBetterLuck(
                    StorageManager.Instance.GetAmountBetterLuck() + item.TextPack);
            UpdateCoinsInGUI();
            UpdateItem();
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    /// <summary>
    /// One-time purchase of an extra heart, halved at mission level 5. A stored state of 1 means it
    /// is owned, and later presses show the already-bought popup.
    /// </summary>
    private void Store_ItemExtraHeart()
    {
        if (StorageManager.Instance.GetExtraHeartState() < 1)
        {
            int userPrice = ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.ExtraHeart).TextPrice[0];

            if (StorageManager.Instance.GetMissionsLevel() == 5)
            {
                userPrice = userPrice / 2;
            }

            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyExtraHeart);
                // Sets the state to 1 directly instead of incrementing, so it can never go above
                // owned.
                StorageManager.Instance.SetExtraHeartState(1);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(CancelPurchase, Strings.AfterPurchased.ALREADY_BOUGHT);
        }
    }

    /// <summary>
    /// Each coin-pack button passes its product id, coin reward and two analytics events to
    /// BuyCoinPack.
    /// </summary>
    private void Store_ItemPackCoin1()
    {
        BuyCoinPack(Strings.ItensName.COINPACK_1, Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK1, Enums.FlurryStrings.ClickStoreCoinPack1, Enums.FlurryStrings.BuyCoinPack1);
    }

    private void Store_ItemPackCoin2()
    {
        BuyCoinPack(Strings.ItensName.COINPACK_2, Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK2, Enums.FlurryStrings.ClickStoreCoinPack2, Enums.FlurryStrings.BuyCoinPack2);
    }

    private void Store_ItemPackCoin3()
    {
        BuyCoinPack(Strings.ItensName.COINPACK_3, Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK3, Enums.FlurryStrings.ClickStoreCoinPack3, Enums.FlurryStrings.BuyCoinPack3);
    }

    private void Store_ItemPackCoin4()
    {
        BuyCoinPack(Strings.ItensName.COINPACK_4, Constantes.CoinGivenInCoinPack.COINS_IN_COINPACK4, Enums.FlurryStrings.ClickStoreCoinPack4, Enums.FlurryStrings.BuyCoinPack4);
    }

    /// <summary>
    /// Real-money coin purchase through AppStore.RequestProduct. The current top layer is replaced
    /// by a "purchasing" popup. The callback removes that popup and shows the result. The first
    /// paid pack also unlocks and activates the armored character. Both the success and the failure
    /// popup lead back to the coins-only store.
    /// </summary>
    private void BuyCoinPack(string productId, int coins, Enums.FlurryStrings clickEvent, Enums.FlurryStrings buyEvent)
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        VelderixFlurryManager.Instance.FlurryEvent(clickEvent);
        // Pops the store before showing the popup. The callbacks CoinPackOk and CoinPackOkMenu
        // then put the coins-only store back.
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddModalPopUp(Strings.PurchaseEvents.TEXT_PURCHASING_ITEM);

        AppStore.RequestProduct(productId, delegate(bool paid, string answer)
        {
            // Removes the "purchasing" popup before any result popup is added, so only one popup
            // is on the stack.
            MainManager.Instance.RemoveTopLayer();
            if (paid)
            {
                VelderixFlurryManager.Instance.FlurryEvent(buyEvent);
                // Sends an attribution event if the buyer arrived from either armored-character
                // button. The origin state is not cleared here; only StoreCoin_Back clears it.
                if (VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState == VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedShopArmoredGuy)
                {
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedShopArmoredGuyAndBoughtPack);
                }
                else if (VelderixFlurryManager.Instance.ArmoredGuyCoinShopCurrenState == VelderixFlurryManager.ArmoredGuyCoinShopState.ClickedGameOverArmoredGuy)
                {
                    VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.TouchedGameOverArmoredGuyAndBoughtPack);
                }
                // Coins are added only on a paid result, and before the unlock check.
                CurrencyManager.Instance.AddCoins(coins);

                // The unlock is tied to the first paid coin pack. Later packs take the plain
                // success branch.
                if (!StorageManager.Instance.CachedArmoredGuyUnlocked)
                {
                    StorageManager.Instance.SetArmoredGuyUnlocked(true);
                    StorageManager.Instance.SetArmoredGuyActive(true);
                    MainManager.Instance.AddModalPopupWithYes(CoinPackOk, Strings.UNLOCKED_ARMORED_GUY_MSG);
                }
                else
                {
                    MainManager.Instance.AddModalPopupWithYes(CoinPackOk, Strings.PurchaseEvents.TEXT_PURCHASE_SUCESSFULL);
                }
            }
            else
            {
                // A failed or cancelled purchase still returns to the coins-only store once the
                // popup is closed.
                MainManager.Instance.AddModalPopupWithCancel(CoinPackOkMenu, Strings.PurchaseEvents.TEXT_PURCHASE_FAILED);
            }
        });
    }

    /// <summary>
    /// Adds 1000 coins for free and refreshes the coin displays. Nothing is spent and there is no
    /// cap.
    /// </summary>
    private void Store_ItemFreeCoins()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        CurrencyManager.Instance.AddCoins(1000);
        UpdateCoinsInGUI();
    }

    /// <summary>
    /// Replaces the current top layer with the coins-only store.
    /// </summary>
    private void Store_ItemPackCoin()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);
    }

    /// <summary>
    /// Upgrades the coin value tier up to 3, with one price per tier taken from TextPrice. The
    /// price is halved at mission level 7.
    /// </summary>
    private void Store_ItemCoinValue()
    {
        MainManager mainManager = MainManager.Instance;
        StorageManager storageManager = StorageManager.Instance;

        if (storageManager.GetCoinTypeState() < 3)
        {
            // Indexed by the current tier, 0 to 2. For example, tier 1 uses TextPrice[1].
            int userPrice = ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.CoinValue).TextPrice[storageManager.GetCoinTypeState()];

            if (StorageManager.Instance.GetMissionsLevel() == 7)
            {
                userPrice = userPrice / 2;
            }


            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCoinValue);
                storageManager.SetCoinTypeState(storageManager.GetCoinTypeState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                mainManager.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            // At tier 3, the max-upgrade popup closes with a plain pop.
            mainManager.AddModalPopupWithYes(mainManager.RemoveTopLayer, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// One-time purchase that unlocks survival mode, halved at mission level 6. A stored state of 1
    /// means it is owned.
    /// </summary>
    private void Store_ItemSurvivalMode()
    {
        if (StorageManager.Instance.GetSurvivalState() < 1)
        {
            int userPrice = ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.SurvivalMode).TextPrice[0];

            if (StorageManager.Instance.GetMissionsLevel() == 6)
            {
                userPrice = userPrice / 2;
            }

            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySurvivalMode);
                StorageManager.Instance.SetSurvivalState(1);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(CancelPurchase, Strings.AfterPurchased.ALREADY_BOUGHT);
        }
    }

    /// <summary>
    /// Upgrades the Golden Cat power up to level 3, with the price indexed by the current level and
    /// halved at mission level 10. A purchase also fires two tracking events, one for this power
    /// and one shared by all three powers.
    /// </summary>
    private void Store_ItemPowerGoldenCat()
    {
        MainManager mainManager = MainManager.Instance;
        StorageManager storageManager = StorageManager.Instance;

        if (storageManager.GetPowerGoldenCatState() < 3)
        {
            int userPrice = ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.PowerGoldenCat).TextPrice[storageManager.GetPowerGoldenCatState()];

            if (StorageManager.Instance.GetMissionsLevel() == 10)
            {
                userPrice = userPrice / 2;
            }

            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyGoldenCat);
                storageManager.SetPowerGoldenCatState(storageManager.GetPowerGoldenCatState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();

                // The shared UpgradeAllPowers event is also sent by the Super Mouse and Cat Frenzy
                // upgrades.
                TrackingSystem.Instance.TriggerEvent("UpgradeGoldenCat", null);
                TrackingSystem.Instance.TriggerEvent("UpgradeAllPowers", null);
            }
            else
            {
                mainManager.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            mainManager.AddModalPopupWithYes(mainManager.RemoveTopLayer, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// Upgrades the Super Mouse power up to level 3, with the price halved at mission level 9.
    /// Otherwise it works like the Golden Cat upgrade.
    /// </summary>
    private void Store_ItemPowerSuperMouse()
    {
        MainManager mainManager = MainManager.Instance;
        StorageManager storageManager = StorageManager.Instance;

        if (storageManager.GetPowerSuperMouseState() < 3)
        {
            int userPrice = ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.PowerSuperMouse).TextPrice[storageManager.GetPowerSuperMouseState()];

            if (StorageManager.Instance.GetMissionsLevel() == 9)
            {
                userPrice = userPrice / 2;
            }

            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySuperMouse);
                storageManager.SetPowerSuperMouseState(storageManager.GetPowerSuperMouseState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();

                TrackingSystem.Instance.TriggerEvent("UpgradeSuperMouse", null);
                TrackingSystem.Instance.TriggerEvent("UpgradeAllPowers", null);
            }
            else
            {
                mainManager.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            mainManager.AddModalPopupWithYes(mainManager.RemoveTopLayer, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// Upgrades the Cat Frenzy power up to level 3, with the price halved at mission level 8.
    /// Otherwise it works like the Golden Cat upgrade.
    /// </summary>
    private void Store_ItemPowerCatFrenzy()
    {
        MainManager mainManager = MainManager.Instance;
        StorageManager storageManager = StorageManager.Instance;

        if (storageManager.GetPowerCatFrenzyState() < 3)
        {
            int userPrice = ItemList.Instance.storeItems.Find(item => item.Item == Enums.StoreItems.PowerCatFrenzy).TextPrice[storageManager.GetPowerCatFrenzyState()];

            if (StorageManager.Instance.GetMissionsLevel() == 8)
            {
                userPrice = userPrice / 2;
            }

            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyCatFrenzy);
                storageManager.SetPowerCatFrenzyState(storageManager.GetPowerCatFrenzyState() + 1);
                UpdateCoinsInGUI();
                UpdateItem();

                TrackingSystem.Instance.TriggerEvent("UpgradeCatFrenzy", null);
                TrackingSystem.Instance.TriggerEvent("UpgradeAllPowers", null);
            }
            else
            {
                mainManager.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            mainManager.AddModalPopupWithYes(mainManager.RemoveTopLayer, Strings.DescriptionStoreItens.DESCRIPTION_MAX_UPGRADE);
        }
    }

    /// <summary>
    /// Empty; Menu presses do nothing.
    /// </summary>
    private void Menu()
    {
    }

    /// <summary>
    /// The four modal handlers play the click and then call whichever callback is stored in the
    /// matching field.
    /// </summary>
    private void ModalPopup_Cancel()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        actionCancel();
    }

    private void ModalPopup_No()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        actionNo();
    }

    private void ModalPopup_Ok()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        actionOk();
    }

    private void ModalPopup_Yes()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        actionYes();
    }

    /// <summary>
    /// Pauses the game unless a game-over sequence has started. It sets the paused flag, pushes the
    /// Pause layer, and stops the on-screen countdown coroutine.
    /// </summary>
    private void InGame_Pause()
    {
        // Ignored during game over, so Pause cannot be stacked over the game-over transition.
        if (!SceneProperties.Instance.IsGameOvering)
        {
            SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
            SceneProperties.Instance.IsPaused = true;
            MainManager.Instance.AddLayer(Enums.Layer.Pause);
            // Expects the countdown text object in the game scene; if it is missing, GetComponent
            // on null throws.
            GameObject textCountdown = GameObject.Find(Strings.ObjectNames.TEXT_COUNTDOWN);
            textCountdown.GetComponent<TextCountdown>().StopCoroutine();
        }
    }

    /// <summary>
    /// Starts a normal game: stops the menu music, plays the tap sound, and loads the game scene
    /// with the game type set to Normal. HardcoreMode_BuySkill also uses this as a popup callback.
    /// </summary>
    private void MainMenu_Play()
    {
        MusicPlayer.Instance.StopSound();
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.TapToPlay);
        // Resets the static game type, so a hardcore choice from an earlier run does not carry
        // over.
        Util.gameType = Enums.GameType.Normal;
        SceneManager.Instance.GoToScene(Enums.Scene.Game);
    }

    /// <summary>
    /// Leaves the run for the main menu.
    /// </summary>
    private void Pause_Quit()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        SceneManager.Instance.GoToScene(Enums.Scene.MainMenu);
    }

    /// <summary>
    /// Reloads the game scene without touching Util.gameType, so the replay uses the mode of the
    /// last run.
    /// </summary>
    private void GameOver_PlayAgain()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        SceneManager.Instance.GoToScene(Enums.Scene.Game);
    }

    /// <summary>
    /// Pushes the Score layer on top of the game-over screen.
    /// </summary>
    private void GameOver_Score()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);

        MainManager mainManager = MainManager.Instance;
        mainManager.AddLayer(Enums.Layer.Score);
    }

    /// <summary>
    /// Pushes the Score layer on top of the main menu. The Settings Scores button uses this too.
    /// </summary>
    private void MainMenu_Score()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.Score);
    }

    /// <summary>
    /// Offers a second chance only once per run. If SceneProperties has not recorded one as spent,
    /// a yes/no popup leads to SecondChance100Ok; otherwise an already-used message is shown.
    /// </summary>
    private void SecondChance_Buy()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        if (!SceneProperties.Instance.spentSecondChance)
        {
            MainManager.Instance.AddModalPopupWithYesAndNo(CancelPurchase, SecondChance100Ok, Strings.DescriptionStoreItens.DESCRIPTION_SECOND_100);
        }
        else
        {
            MainManager.Instance.AddModalPopupWithYes(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_ALREADY_USED_SECOND);
        }
    }

    /// <summary>
    /// Pushes the Settings layer. The main-menu Settings button uses this as well.
    /// </summary>
    private void GameOver_Settings()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.Settings);
    }

    /// <summary>
    /// Toggles music. The saved state alternates between 1 and 0, and the music settings sprites
    /// are updated to match. They are found by name, so this works in any scene whose layer
    /// contains them.
    /// </summary>
    private void Settings_Music()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        // All three lookups assume the objects exist; a missing one throws.
        GameObject x = GameObject.Find(Strings.ObjectNames.X_MUSIC);
        tk2dSlicedSprite button = GameObject.Find(Strings.ObjectNames.BUTTON_MUSIC).GetComponent<tk2dSlicedSprite>();
        tk2dSprite icon = GameObject.Find(Strings.ObjectNames.ICON_MUSIC).GetComponent<tk2dSprite>();

        if (StorageManager.Instance.GetMusicState() == 1)
        {
            StorageManager.Instance.SetMusicState(0);
            MusicPlayer.Instance.StopSound();
            // Off: the cross marker moves to local z -1, and the button and icon are faded to
            // alpha 0.3, keeping their RGB.
            x.transform.localPosition = new Vector3(x.transform.localPosition.x, x.transform.localPosition.y, -1.0f);
            button.color = new Color(button.color.r, button.color.g, button.color.b, 0.3f);
            icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 0.3f);
        }
        else
        {
            StorageManager.Instance.SetMusicState(1);

            // Choosing a track when turning music back on in the game scene, checked in order:
            // on-fire music, then power music if any of the three powers is active, then the track
            // for the game type. Kid mode is the fallback.
            if (Application.loadedLevelName == Enums.Scene.Game.ToString())
            {
                if (SceneProperties.Instance.OnFire)
                    MusicPlayer.Instance.PlayMusic(Enums.Musics.OnFire, true);
                else if (SceneProperties.Instance.IsPowerCatFrenzyActive || SceneProperties.Instance.IsPowerGoldenCatActive || SceneProperties.Instance.IsPowerSuperMouseActive)
                {
                    MusicPlayer.Instance.PlayMusic(Enums.Musics.Power, true);
                }
                else if (Util.gameType == Enums.GameType.Normal)
                {
                    MusicPlayer.Instance.PlayMusic(Enums.Musics.InGame2, true);
                }
                else if (Util.gameType == Enums.GameType.Hardcore)
                {
                    MusicPlayer.Instance.PlayMusic(Enums.Musics.HardcoreMode, true);
                }
                else
                {
                    MusicPlayer.Instance.PlayMusic(Enums.Musics.KidMode, true);
                }
            }
            else
            {
                // Outside the game scene, the main-menu track plays.
                MusicPlayer.Instance.PlayMusic(Enums.Musics.MainMenu, true);
            }

            // On: the cross marker moves to local z -100, and the button and icon go back to full
            // alpha.
            x.transform.localPosition = new Vector3(x.transform.localPosition.x, x.transform.localPosition.y, -100.0f);
            button.color = new Color(button.color.r, button.color.g, button.color.b, 1.0f);
            icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 1f);
        }
    }

    /// <summary>
    /// Toggles sound effects between saved states 1 and 0 and updates the sound sprites the same
    /// way Settings_Music updates its own.
    /// </summary>
    private void Settings_Sound()
    {
        GameObject x = GameObject.Find(Strings.ObjectNames.X_SOUND);
        tk2dSlicedSprite button = GameObject.Find(Strings.ObjectNames.BUTTON_SOUND).GetComponent<tk2dSlicedSprite>();
        tk2dSprite icon = GameObject.Find(Strings.ObjectNames.ICON_SOUND).GetComponent<tk2dSprite>();

        if (StorageManager.Instance.GetSoundEffectState() == 1)
        {
            StorageManager.Instance.SetSoundEffectState(0);
            x.transform.localPosition = new Vector3(x.transform.localPosition.x, x.transform.localPosition.y, -1.0f);
            button.color = new Color(button.color.r, button.color.g, button.color.b, 0.3f);
            icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 0.3f);
        }
        else
        {
            StorageManager.Instance.SetSoundEffectState(1);
            x.transform.localPosition = new Vector3(x.transform.localPosition.x, x.transform.localPosition.y, -100.0f);
            button.color = new Color(button.color.r, button.color.g, button.color.b, 1.0f);
            icon.color = new Color(icon.color.r, icon.color.g, icon.color.b, 1.0f);

            // The click plays only after effects are turned on, so turning them off is silent.
            SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        }

        
    }

    /// <summary>
    /// Opens the store from game over. The flag passed to AddStore is true when the
    /// first-time-played state is 0, and false otherwise.
    /// </summary>
    private void GameOver_Store()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);

        if (StorageManager.Instance.GetFirstTimePlayed() == 0)
        {
            MainManager.Instance.AddStore(true);
        }
        else
        {
            MainManager.Instance.AddStore(false);
        }
    }

    /// <summary>
    /// The main-menu store is always opened with the flag true.
    /// </summary>
    private void MainMenu_Store()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddStore(true);
    }

    /// <summary>
    /// Declines the second chance and runs the game-over transition. The coroutine is started on
    /// this object, so it runs on the persistent ButtonManager.
    /// </summary>
    private void SecondChance_Quit()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        StartCoroutine(SceneProperties.Instance.GoToGameOverScene());
    }

    /// <summary>
    /// Highlights the This Week tab and dims All Time. Commit makes each tk2dTextMesh rebuild with
    /// its new color.
    /// </summary>
    private void Score_ThisWeek()
    {
        GameObject.Find(Strings.ObjectNames.TEXT_THIS_WEEK).GetComponent<tk2dTextMesh>().color = Constantes.COLOR_SCORE_ENABLED;
        GameObject.Find(Strings.ObjectNames.TEXT_THIS_WEEK).GetComponent<tk2dTextMesh>().Commit();

        GameObject.Find(Strings.ObjectNames.TEXT_ALL_TIME).GetComponent<tk2dTextMesh>().color = Constantes.COLOR_SCORE_DISABLED;
        GameObject.Find(Strings.ObjectNames.TEXT_ALL_TIME).GetComponent<tk2dTextMesh>().Commit();
    }

    /// <summary>
    /// The reverse of Score_ThisWeek: All Time is highlighted and This Week dimmed.
    /// </summary>
    private void Score_AllTime()
    {
        GameObject.Find(Strings.ObjectNames.TEXT_ALL_TIME).GetComponent<tk2dTextMesh>().color = Constantes.COLOR_SCORE_ENABLED;
        GameObject.Find(Strings.ObjectNames.TEXT_ALL_TIME).GetComponent<tk2dTextMesh>().Commit();

        GameObject.Find(Strings.ObjectNames.TEXT_THIS_WEEK).GetComponent<tk2dTextMesh>().color = Constantes.COLOR_SCORE_DISABLED;
        GameObject.Find(Strings.ObjectNames.TEXT_THIS_WEEK).GetComponent<tk2dTextMesh>().Commit();
    }

    /// <summary>
    /// Closes the new-high-score layer, rebuilds the game-over layer with the same first-time rule
    /// as Score_Back, then may ask for a review.
    /// </summary>
    private void NewHighScore_Skip()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();
        if (StorageManager.Instance.GetFirstTimePlayed() == 1)
        {
            MainManager.Instance.AddGameOverLayer(false);
        }
        else
        {
            MainManager.Instance.AddGameOverLayer(true);
        }
        // Runs after the game-over layer is added, so the review popup sits on top of it.
        TryAddReviewPopup();
    }

    /// <summary>
    /// Shows the rate-this-app popup while the rate state is 0 and the play count is strictly above
    /// the threshold. For example, a threshold of 5 asks from the sixth play onward. Answering No
    /// leaves the state at 0, so the question comes back after later games; only Yes stops it.
    /// </summary>
    public void TryAddReviewPopup()
    {
        if (StorageManager.Instance.GetRateState() == 0 && StorageManager.Instance.GetAmountOfPlays() >
            Constantes.ReviewPopup.PLAYS_TO_ASK_REVIEW)
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ShowRatePopup);
            MainManager.Instance.AddModalPopupWithYesAndNo(CancelRate, ReviewRate, Constantes.ReviewPopup.REVIEW_TEXT);
        }
    }

    /// <summary>
    /// The Yes answer: closes the popup, saves rate state 1 so TryAddReviewPopup stops asking, and
    /// opens the app's store page.
    /// </summary>
    private void ReviewRate()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.RateYes);
        MainManager.Instance.RemoveTopLayer();
        StorageManager.Instance.SetRateState(1);        

        Application.OpenURL("market://details?id=com.example.zombieslayer");
    }

    /// <summary>
    /// The No answer closes the popup and logs the event without changing the rate state.
    /// </summary>
    private void CancelRate()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.RateNo);
        MainManager.Instance.RemoveTopLayer();
    }
    

    /// <summary>
    /// Empty; FriendPassed_Skip presses do nothing.
    /// </summary>
    private void FriendPassed_Skip()
    {
    }

    /// <summary>
    /// Leaves the hardcore purchase layer for the main menu.
    /// </summary>
    private void HardcoreMode_Skip()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.SkipHardcoreMode);
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.MainMenu);
    }

    /// <summary>
    /// Buys hardcore mode with real money. A "purchasing" popup is shown, the callback removes it,
    /// and on a paid result hardcore mode is unlocked and the main menu shown with a success popup.
    /// On failure, a cancel popup closes back to the purchase layer.
    /// </summary>
    private void HardcoreMode_Buy()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyHardcoreMode);
        MainManager.Instance.AddModalPopUp(Strings.PurchaseEvents.TEXT_PURCHASING_ITEM);

        AppStore.RequestProduct(Strings.ItensName.HARDCORE_MODE, delegate(bool paid, string answer)
        {
            MainManager.Instance.RemoveTopLayer();
            if (paid)
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ReallyBuyHardcoreMode);
                // Hardcore ownership is stored as 1. MainMenu_HardcoreMode checks for 0 to decide
                // whether to sell it.
                StorageManager.Instance.SetHardcoreModeState(1);
                MainManager.Instance.AddLayer(Enums.Layer.MainMenu);
                MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.PurchaseEvents.TEXT_PURCHASE_SUCESSFULL);
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.PurchaseEvents.TEXT_PURCHASE_FAILED);
            }
        });
    }

    /// <summary>
    /// Asks for confirmation before resetting the tutorials. The first delegate (No) only closes
    /// the popup. The second (Yes) closes it, resets the tutorial flags in storage, and shows a
    /// confirmation that closes itself.
    /// </summary>
    private void Settings_ResetTutorial()
    {
        MainManager.Instance.AddModalPopupWithYesAndNo(
            MainManager.Instance.RemoveTopLayer,
            delegate
            {
                MainManager.Instance.RemoveTopLayer();
                SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
                StorageManager.Instance.ResetTutorial();
                MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                          Strings.MESSAGE_RESET_TUTORIAL);
            },
            Strings.MESSAGE_WANT_RESET_TUTORIAL);
    }

    /// <summary>
    /// Buys a double-coins pack, halved at mission level 3 or 13, and updates both double-coins
    /// missions. When this is the first-time purchase made from the game-over screen, it also ends
    /// the first-time flow.
    /// </summary>
    private void Store_ItemDoubleCoins()
    {
         StoreItem item = (ItemList.Instance.storeItems.Find(item2 => item2.Item == Enums.StoreItems.DoubleCoins));

         int userPrice = item.TextPrice[0];

         if (StorageManager.Instance.GetMissionsLevel() == 3 || StorageManager.Instance.GetMissionsLevel() == 13)
         {
             userPrice = userPrice / 2;
         }

        if (CurrencyManager.Instance.DecCoins(userPrice))
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyDoubleCoins);
            MissionManager.Instance.UpdateMission(Enums.Missions.Buy1Double);
            MissionManager.Instance.UpdateMission(Enums.Missions.Buy3Double);

            StorageManager.Instance.SetAmountDoubleCoins(
                    StorageManager.Instance.GetAmountDoubleCoins() + item.TextPack);
            UpdateCoinsInGUI();
            UpdateItem();
            // Both conditions are needed: the first-time flag must still be 1, and the scene must
            // be GameOver.
            if (StorageManager.Instance.GetFirstTimePlayed() == 1 &&
                Application.loadedLevelName == Enums.Scene.GameOver.ToString())
            {
                // Clears the flag, then rebuilds the game-over layer with true, the value
                // Score_Back would now pick for state 0, and adds the post-tutorial message on
                // top.
                StorageManager.Instance.SetFirstTimePlayed(0);
                MainManager.Instance.RemoveTopLayer();
                MainManager.Instance.AddGameOverLayer(true);
                MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                          Strings.
                                                              POS_TUTORIAL_COMPRA_DOUBLE_COINS);
            }
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }
    
    /// <summary>
    /// Restarts by reloading the game scene, keeping the current Util.gameType.
    /// </summary>
    private void Pause_Restart()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        SceneManager.Instance.GoToScene(Enums.Scene.Game);
    }

    /// <summary>
    /// Goes back to the main menu from game over.
    /// </summary>
    private void GameOver_MainMenu()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        SceneManager.Instance.GoToScene(Enums.Scene.MainMenu);
    }

    /// <summary>
    /// Empty; Kid Mode presses do nothing.
    /// </summary>
    private void MainMenu_KidMode()
    {
    }

    /// <summary>
    /// Buys a pack of second chances with no cap, halved at mission level 4 or 15, and updates both
    /// second-chance missions.
    /// </summary>
    private void Store_ItemSecondChance()
    {
        StoreItem item = (ItemList.Instance.storeItems.Find(item2 => item2.Item == Enums.StoreItems.SecondChance));

        int userPrice = item.TextPrice[0];

        if (StorageManager.Instance.GetMissionsLevel() == 4 || StorageManager.Instance.GetMissionsLevel() == 15)
        {
            userPrice = userPrice / 2;
        }

        if (CurrencyManager.Instance.DecCoins(userPrice))
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuySecondChance);
            MissionManager.Instance.UpdateMission(Enums.Missions.Buy1Second);
            MissionManager.Instance.UpdateMission(Enums.Missions.Buy3Second);

            StorageManager.Instance.SetAmountSecondChance(
                    StorageManager.Instance.GetAmountSecondChance() + item.TextPack);
            UpdateCoinsInGUI();
            UpdateItem();
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    /// <summary>
    /// Buys a dynamite pack while fewer than 10 are stored, halved at mission level 2 or 16. A
    /// purchase updates three dynamite-buying missions. As with cannons, the cap is checked before
    /// the pack is added.
    /// </summary>
    private void Store_ItemAtomic()
    {
        if (StorageManager.Instance.GetAmountAtomic() < 10)
        {
            StoreItem item = (ItemList.Instance.storeItems.Find(item2 => item2.Item == Enums.StoreItems.Atomic));

            int userPrice = item.TextPrice[0];

            if (StorageManager.Instance.GetMissionsLevel() == 2 || StorageManager.Instance.GetMissionsLevel() == 16)
            {
                userPrice = userPrice / 2;
            }

            if (CurrencyManager.Instance.DecCoins(userPrice))
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyAtomic);
                MissionManager.Instance.UpdateMission(Enums.Missions.Buy10Dynamites);
                MissionManager.Instance.UpdateMission(Enums.Missions.Buy1Dynamite);
                MissionManager.Instance.UpdateMission(Enums.Missions.Buy5Dynamites);

                StorageManager.Instance.SetAmountAtomic(
                                StorageManager.Instance.GetAmountAtomic() + item.TextPack);
                UpdateCoinsInGUI();
                UpdateItem();
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
            }
        }
        else
        {
            // At the cap, the popup closes with a plain pop.
            MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer,
                                                         Strings.DescriptionStoreItens.DESCRIPTION_10_ATOMIC);
        }
    }

    /// <summary>
    /// A single Facebook button that logs in or out. A non-null UserProfile means logged in, so the
    /// button logs out; otherwise it logs in. Either path needs FacebookLoginChecker.Online, or the
    /// offline message is shown. The label text mesh is captured before the asynchronous call so
    /// the callback can relabel it.
    /// </summary>
    private void Settings_LoginLogout()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);

        tk2dTextMesh textMesh = GameObject.Find(Strings.ObjectNames.TEXT_LOGIN_LOGOUT).GetComponent<tk2dTextMesh>();

        if (FacebookLeaderboardFacade.Instance.UserProfile != null)
        {
            if (FacebookLoginChecker.Online)
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LogOutFacebookSettings);
                FBHelper.Logout(gameObject, delegate(bool success)
                {
                    if (success)
                    {
                        // After a successful logout, the button shows the login label again.
                        textMesh.text = Strings.LOGIN;
                        textMesh.Commit();

                        MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer,
                                                                  Strings.MESSAGE_LOGOUT_SUCCESSFULL);
                    }
                    else
                    {
                        MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer,
                                                                     Strings.MESSAGE_CANT_LOGOUT);
                    }
                });
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer,
                                                                    Strings.MESSAGE_USER_OFFLINE);
            }
        }
        else
        {
            if (FacebookLoginChecker.Online)
            {
                FBHelper.Login(gameObject, delegate(bool success)
                {
                    if (success)
                    {
                        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LogOnFacebook);
                        MissionManager.Instance.UpdateFacebookMission();

                        // The 1000-coin login reward is guarded by a saved flag, so it is paid at
                        // most once whichever login path is taken. LogOnFacebook and
                        // LogOnFacebookToShare use the same guard.
                        if (StorageManager.Instance.GetReceivedIncentivize() == 0)
                        {
                            StorageManager.Instance.SetReceivedIncentivize(1);
                            CurrencyManager.Instance.AddCoins(1000);
                            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.FACEBOOK_LOGIN_PRIZE_MSG);
                        }


                        // After a successful login, the label changes to logout, whether or not
                        // the reward popup was shown.
                        textMesh.text = Strings.LOGOUT;
                        textMesh.Commit();
                    }
                    else
                    {
                        MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer,
                                                                     Strings.MESSAGE_CANT_LOGIN);
                    }
                });
            }
            else
            {
                MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer,
                                                                    Strings.MESSAGE_USER_OFFLINE);
            }
        }
    }

    /// <summary>
    /// Invites Facebook friends. When online and logged in, the invite runs as a coroutine. When
    /// online but logged out, a yes/no popup offers to log in first through LogOnFacebook. When
    /// offline, an error popup is shown.
    /// </summary>
    private void Score_InviteFriends()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.InviteFriends);
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager mainManager = MainManager.Instance;

        if (FacebookLoginChecker.Online)
        {
            if (FacebookLeaderboardFacade.Instance.UserProfile != null)
            {
                AsyncManager.Execute(this, _Score_Invite);
            }
            else
            {
                mainManager.AddModalPopupWithYesAndNo(mainManager.RemoveTopLayer, LogOnFacebook, Strings.MESSAGE_LOG_ON_SUBMIT, false);
            }
        }
        else
        {
            mainManager.AddModalPopupWithCancel(mainManager.RemoveTopLayer,
                                                         Strings.MESSAGE_USER_OFFLINE);
        }
    }

    /// <summary>
    /// Waits for Resources.UnloadUnusedAssets, then forces a garbage collection, to free memory
    /// before the Facebook invite dialog opens. A popup appears only if the invite fails.
    /// </summary>
    private System.Collections.IEnumerator _Score_Invite()
    {
        AsyncOperation op = Resources.UnloadUnusedAssets();
        // Yielding the AsyncOperation pauses the coroutine until the unload finishes.
        yield return op;
        GC.Collect();

        FBHelper.InviteFriends(gameObject, delegate(bool success)
                                               {
                                                   if (!success)
                                                   {
                                                       MainManager mainManager = MainManager.Instance;
                                                       mainManager.AddModalPopupWithCancel(mainManager.RemoveTopLayer, Strings.MESSAGE_INVITE_ERROR);
                                                   }
                                               });
    }

    /// <summary>
    /// The Yes answer to the log-in-to-invite prompt. It closes the prompt, logs in, pays the
    /// one-time login reward, and goes straight on to the invite dialog. A failed login shows the
    /// can't-log-in popup and stops there.
    /// </summary>
    private void LogOnFacebook()
    {
        MainManager.Instance.RemoveTopLayer();
        FBHelper.Login(gameObject, delegate(bool success)
                                {
                                    if (success)
                                    {
                                        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LogOnFacebook);
                                        MissionManager.Instance.UpdateFacebookMission();

                                        if (StorageManager.Instance.GetReceivedIncentivize() == 0)
                                        {
                                            StorageManager.Instance.SetReceivedIncentivize(1);
                                            CurrencyManager.Instance.AddCoins(1000);
                                            MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.FACEBOOK_LOGIN_PRIZE_MSG);
                                        }

                                        // The invite is started only after a successful login. An
                                        // invite failure shows its own error popup, which can
                                        // stack on top of the reward popup.
                                        FBHelper.InviteFriends(gameObject, delegate(bool successInvite)
                                        {
                                            if (!successInvite)
                                            {
                                                MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer, Strings.MESSAGE_INVITE_ERROR);
                                            }
                                        });
                                    }
                                    else
                                    {
                                        MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer, Strings.MESSAGE_CANT_LOGIN);
                                    }
                                });
    }

    /// <summary>
    /// Closes the Pause layer. If a countdown object exists, it restarts the countdown; otherwise
    /// it unpauses at once.
    /// </summary>
    private void Pause_Resume()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();
        GameObject textCountdown = GameObject.Find(Strings.ObjectNames.TEXT_COUNTDOWN);
        // A null check is used here, unlike InGame_Pause, so resuming still unpauses where no
        // countdown object exists.
        if (textCountdown != null)
        {
            textCountdown.GetComponent<TextCountdown>().Initialize();
        }
        else
        {
            SceneProperties.Instance.IsPaused = false;
        }
    }

    /// <summary>
    /// Shows Game Center achievements. If the local user is not authenticated, it logs in first and
    /// shows them only when the login succeeds; a failed login does nothing.
    /// </summary>
    private void MainMenu_GameCenter()
    {
        if (Social.localUser.authenticated)
        {
            GCHelper.ShowAchievements();
        }
        else
        {
            GCHelper.Login(delegate(bool sucess)
            {
                if (sucess)
                    GCHelper.ShowAchievements();
            });
        }
    }

    /// <summary>
    /// Shares the score on Facebook. It needs to be online and logged in; a logged-out player gets
    /// a yes/no prompt leading to LogOnFacebookToShare, and an offline player an error popup. The
    /// confirmation popup is added right after the share call, without waiting for any result.
    /// </summary>
    private void NewHighScore_Share()
    {
        MainManager mainManager = MainManager.Instance;
        if (FacebookLoginChecker.Online)
        {
            if (FacebookLeaderboardFacade.Instance.UserProfile != null)
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.FacebookShare);
                if (Util.gameType == Enums.GameType.Hardcore)
                {
                    // Hardcore scores are shared as twice Util.Points. For example, 150 points
                    // appear as 300 between the two caption parts.
                    FBHelper.ShareOnFacebook(Strings.FacebookStrings.MESSAGE, Strings.FacebookStrings.LINK,
                                         Strings.FacebookStrings.NAME, Strings.FacebookStrings.LINK_IMAGE,
                                         Strings.FacebookStrings.CAPTION + (Util.Points*2) +
                                         Strings.FacebookStrings.CAPTION2);                    
                }
                else
                {
                    FBHelper.ShareOnFacebook(Strings.FacebookStrings.MESSAGE, Strings.FacebookStrings.LINK,
                                         Strings.FacebookStrings.NAME, Strings.FacebookStrings.LINK_IMAGE,
                                         Strings.FacebookStrings.CAPTION + Util.Points +
                                         Strings.FacebookStrings.CAPTION2);                    
                }

                // Shown as soon as the share call returns, since ShareOnFacebook takes no callback
                // here.
                mainManager.AddModalPopupWithYes(mainManager.RemoveTopLayer, Strings.MESSAGE_AFTER_SHARE);
            }
            else
            {
                mainManager.AddModalPopupWithYesAndNo(mainManager.RemoveTopLayer, LogOnFacebookToShare, Strings.MESSAGE_LOG_ON_SHARE, false);
            }
        }
        else
        {
            mainManager.AddModalPopupWithCancel(mainManager.RemoveTopLayer, Strings.MESSAGE_USER_OFFLINE);
        }


    }

    /// <summary>
    /// The Yes answer to the log-in-to-share prompt. It logs in, pays the one-time reward, then
    /// shares. In this path the score is appended to the name text rather than the caption, and is
    /// doubled in hardcore mode.
    /// </summary>
    private void LogOnFacebookToShare()
    {
        MainManager mainManager = MainManager.Instance;
        FBHelper.Login(gameObject, delegate(bool success)
        {
            if (success)
            {
                VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LogOnFacebook);
                MissionManager.Instance.UpdateFacebookMission();

                if (StorageManager.Instance.GetReceivedIncentivize() == 0)
                {
                    StorageManager.Instance.SetReceivedIncentivize(1);
                    CurrencyManager.Instance.AddCoins(1000);
                    MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.FACEBOOK_LOGIN_PRIZE_MSG);
                }


                if (Util.gameType == Enums.GameType.Hardcore)
                {
                    // Hardcore doubling as in NewHighScore_Share. For example, 150 points are
                    // appended as 300.
                    FBHelper.ShareOnFacebook(Strings.FacebookStrings.MESSAGE, Strings.FacebookStrings.LINK,
                                        Strings.FacebookStrings.NAME + Util.Points * 2, Strings.FacebookStrings.LINK_IMAGE,
                                        Strings.FacebookStrings.CAPTION);
                }
                else
                {
                    FBHelper.ShareOnFacebook(Strings.FacebookStrings.MESSAGE, Strings.FacebookStrings.LINK,
                                         Strings.FacebookStrings.NAME + Util.Points, Strings.FacebookStrings.LINK_IMAGE,
                                         Strings.FacebookStrings.CAPTION);
                }
            }
            else
            {
                mainManager.AddModalPopupWithCancel(mainManager.RemoveTopLayer, Strings.MESSAGE_CANT_LOGIN);
            }
        });
        // Runs right after the login request is made, not in its callback, so the prompt closes
        // while the login is still in progress.
        mainManager.RemoveTopLayer();
    }



    /// <summary>
    /// Skips the intro and loads the main menu directly.
    /// </summary>
    private void Intro_Skip()
    {
        SceneManager.Instance.GoToScene(Enums.Scene.MainMenu);
    }

    /// <summary>
    /// Dynamite during the tutorial. It uses the same cat filter as InGame_Atomic but clears only
    /// cats, then starts the tutorial groups' children and marks the dynamite tutorial as done. No
    /// stored dynamite is used and no missions are updated.
    /// </summary>
    private void InGame_AtomicTutorial()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.UsedDinamite);
        TrackingSystem.Instance.TriggerEvent("UseAtomic", null);

        foreach (Gato gato in FindSceneObjectsOfType(typeof(Gato)))
        {
            //Antes do atomico deixando alguns gatos passar pela parte de baixo quando clicado
            if (gato.transform.localPosition.y > Constantes.LIMIT_Y_DOWN_ATOMIC) { if (gato.transform.localPosition.z < 99)
                {
                    gato.Destruir(Enums.MouseDownAction.Atomic);
                }
            }
        }
        // Starts the next part of each tutorial group after the blast.
        foreach (GrupoTutorial grupoTutorial in FindSceneObjectsOfType(typeof(GrupoTutorial)))
        {
            grupoTutorial.StartChildren();
        }

        StorageManager.Instance.SetTutorialDynamiteState(0);
    }

    /// <summary>
    /// Offers hardcore mode for coins. Yes goes to HardcoreModeOkMenu; No only closes the popup.
    /// </summary>
    private void HardcoreMode_BuyCoin()
    {
        VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.ClickHardcoreCoin);
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddModalPopupWithYesAndNo(MainManager.Instance.RemoveTopLayer, HardcoreModeOkMenu, Strings.DescriptionStoreItens.DESCRIPTION_HARDCORE_MODE);
    }

    /// <summary>
    /// The Yes answer to this popup starts a normal game through MainMenu_Play; No closes it.
    /// </summary>
    private void HardcoreMode_BuySkill()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddModalPopupWithYesAndNo(MainManager.Instance.RemoveTopLayer, MainMenu_Play, Strings.DescriptionStoreItens.DESCRIPTION_HARDCORE_SKILL);
    }

    /// <summary>
    /// Shows a loading popup, then asks the Chartboost caching loop to show its More Apps page.
    /// </summary>
    private void MainMenu_MoreApps()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);

        MainManager.Instance.AddModalPopupWithCancel(MainManager.Instance.RemoveTopLayer, Strings.ChartboostStrings.MESSAGE_LOADING_MORE_APPS, false);

        ChartboostCachingLoop.Instance.ShowMoreApps();
    }

    /// <summary>
    /// Pushes the Credits layer.
    /// </summary>
    private void Settings_Credits()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.Credits);
    }

    /// <summary>
    /// Goes back from Credits by pushing the Settings layer.
    /// </summary>
    private void Credits_Back()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.AddLayer(Enums.Layer.Settings);
    }

    /// <summary>
    /// A close callback that only pops the top layer; many purchase popups use it as their dismiss
    /// action.
    /// </summary>
    private void CancelPurchase()
    {
        MainManager.Instance.RemoveTopLayer();
    }

    /// <summary>
    /// Charges Constantes.StorePrices.PRICE_HARDCORE coins for hardcore mode. It first closes the
    /// confirmation popup. On success it stores ownership as 1 and shows the main menu; otherwise
    /// it shows the not-enough-coins popup.
    /// </summary>
    private void HardcoreModeOkMenu()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        if (CurrencyManager.Instance.DecCoins(Constantes.StorePrices.PRICE_HARDCORE))
        {
            VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.BuyHardcoreCoin);
            StorageManager.Instance.SetHardcoreModeState(1);
            UpdateCoinsInGUI();
            MainManager.Instance.AddLayer(Enums.Layer.MainMenu);
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
        
    }

    /// <summary>
    /// Closes a failed-purchase popup and reopens the coins-only store.
    /// </summary>
    private void CoinPackOkMenu()
    {
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);
    }

    /// <summary>
    /// Closes a successful-purchase popup and reopens the coins-only store.
    /// </summary>
    private void CoinPackOk()
    {
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);
    }

    /// <summary>
    /// Asks every GetCoins component in the scene to redraw the coin balance. Call it after any
    /// change to the coin balance.
    /// </summary>
    public void UpdateCoinsInGUI()
    {
        foreach (GetCoins getCoins in FindSceneObjectsOfType(typeof(GetCoins)))
        {
            getCoins.UpdateCoins();
        }
    }

    /// <summary>
    /// Refreshes every store card and coin-value icon, then the remaining-amount labels, after a
    /// purchase changes levels or counts.
    /// </summary>
    private void UpdateItem()
    {
        foreach (StoreItemMonobehaviour storeItemMonobehaviour in FindObjectsOfType(typeof(StoreItemMonobehaviour)))
        {
            storeItemMonobehaviour.UpdateItem();
        }
        foreach (IconCoinValueChanger iconCoinValueChanger in FindObjectsOfType(typeof(IconCoinValueChanger)))
        {
            iconCoinValueChanger.UpdateIcon();
        }
        UpdateAmountItemInGUI();
    }

    /// <summary>
    /// Updates every StoreItemRemaining label in the scene; also public for callers outside this
    /// class.
    /// </summary>
    public void UpdateAmountItemInGUI()
    {
        foreach (StoreItemRemaining storeItemRemaining in FindSceneObjectsOfType(typeof(StoreItemRemaining)))
        {
            storeItemRemaining.UpdateAmount();
        }
    }

    /// <summary>
    /// Charges half the second-chance price. Integer division rounds down, so a price of 101 costs
    /// 50.
    /// </summary>
    private void SecondChance50Ok()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        if (CurrencyManager.Instance.DecCoins(Constantes.StorePrices.PRICE_SECOND_CHANCE / 2))
        {
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    /// <summary>
    /// Charges three quarters of the second-chance price as (price / 4) × 3. With integer division,
    /// a price of 102 gives 25 × 3 = 75.
    /// </summary>
    private void SecondChance75Ok()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        if (CurrencyManager.Instance.DecCoins((Constantes.StorePrices.PRICE_SECOND_CHANCE / 4) * 3))
        {
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    /// <summary>
    /// The Yes answer to the second-chance offer. It closes the offer popup and charges the full
    /// price. On success, its confirmation popup leads to SecondChance100ButtonOk, which resumes
    /// play.
    /// </summary>
    private void SecondChance100Ok()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();

        if (CurrencyManager.Instance.DecCoins(Constantes.StorePrices.PRICE_SECOND_CHANCE))
        {
            MainManager.Instance.AddModalPopupWithYes(SecondChance100ButtonOk, Strings.AfterPurchased.AFTER_SECOND_CHANCE_100);
        }
        else
        {
            MainManager.Instance.AddModalPopupWithCancel(CancelPurchase, Strings.DescriptionStoreItens.DESCRIPTION_NO_MONEY);
        }
    }

    /// <summary>
    /// Closes the top popup and opens the coins-only store, the same as CoinPackOk.
    /// </summary>
    private void CoinPackOkSecond()
    {
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.AddLayer(Enums.Layer.StoreOnlyCoins);
    }

    /// <summary>
    /// Resumes the run after a paid second chance. Two layers are popped: the confirmation popup
    /// and the layer under it. The game-over flag is cleared so InGame_Pause works again, then
    /// SecondChanceStart runs.
    /// </summary>
    private void SecondChance100ButtonOk()
    {
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        MainManager.Instance.RemoveTopLayer();
        MainManager.Instance.RemoveTopLayer();
        SceneProperties.Instance.IsGameOvering = false;
        SceneProperties.Instance.SecondChanceStart();
    }
}
