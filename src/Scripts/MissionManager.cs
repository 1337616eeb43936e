/*
 * Tracks progress on a fixed list of 51 missions grouped three per level, keeps the counts in
 * memory and saves them through StorageManager as one comma-separated string. Awake checks that
 * MISSIONS, Enums.Missions and Strings.MISSIONS_DESCRIPTIONS line up. Start then loads the saved
 * counts, or creates them if none exist. After that, gameplay code calls UpdateMission,
 * UpdateFacebookMission or CheckScore. Progress counts only for the three missions of the level
 * that StorageManager stores. When a mission reaches its Total, CompleteMission shows a popup on
 * the top layer, and once all three missions of the level are done it raises the level. The focus,
 * pause and quit callbacks write the counts back to storage.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System;

/// <summary>
/// Holds one mission's fixed data. Total is the count that UpdateMission must reach, so score
/// missions use 1 and counting missions use their target, such as 20 for Get20Coins.
/// </summary>
public struct Mission {

    public Enums.Missions MissionID;
    public int Reward;
    public string Description;
    public int Price;
    public int Total;

    public Mission(Enums.Missions missionID, int reward, int price, int total) {
        this.MissionID = missionID;
        this.Reward = reward;
        // The description is looked up when the mission is built, so Strings.MISSIONS_DESCRIPTIONS
        // needs an entry for every ID in MISSIONS before that list is initialised.
        this.Description = Strings.MISSIONS_DESCRIPTIONS[MissionID];
        this.Price = price;
        this.Total = total;
    }
}

//!!!!!!! ATENCAO !!!!!!!!!!!!!!
//LEMBRAR QUE DEVE ATUALIZAR A MISSION ANTES DE FAZER ALGO, PQ SE FAZER A COISA E DEPOIS ATUALIZAR, PODE SER QUE ATUALIZE MISSOES DE LEVEL DIFERENTE DO QUE A PESSOA ESTAVA

public class MissionManager : MonoBehaviour {

    /// <summary>
    /// Progress counts that run parallel to MISSIONS: missionsStatus[i] belongs to MISSIONS[i].
    /// SyncMissionsStatus fills the array in Start.
    /// </summary>
    public int[] missionsStatus;
    /// <summary>
    /// CallPopupCompleteMission instantiates both popup prefabs, so both must be assigned before
    /// any mission completes.
    /// </summary>
    public GameObject PrefabMissionPopup;
    public GameObject PrefabMissionSetPopup;

    /// <summary>
    /// Entries 3L, 3L+1 and 3L+2 form level L, so index / 3 gives a mission's level, and the 51
    /// entries give levels 0 to 16. Price rises by 20 per level, from 100 to 420. Saved counts are
    /// stored by position, so reordering entries moves missions between levels and pairs old counts
    /// with the wrong missions.
    /// </summary>
    public static readonly List<Mission> MISSIONS = new List<Mission> {
        //v= Level 1 missions
        new Mission(Enums.Missions.Score1000Points,   100, 100, 1),
        new Mission(Enums.Missions.Get20Coins,        100, 100, 20),
        new Mission(Enums.Missions.Get1Box,           100, 100, 1),
        new Mission(Enums.Missions.Kill50Zombies,     100, 120, 50),
        new Mission(Enums.Missions.LoginFacebook,     100, 120, 1),
        new Mission(Enums.Missions.Buy1Dynamite,      100, 120, 1),
        new Mission(Enums.Missions.Let50Humans,       100, 140, 50),
        new Mission(Enums.Missions.Kill5Missiles,     100, 140, 5),
        new Mission(Enums.Missions.Buy1Double,        100, 140, 1),
        new Mission(Enums.Missions.Use3Dynamite,      100, 160, 3),
        new Mission(Enums.Missions.Score50000Points,  100, 160, 1),
        new Mission(Enums.Missions.Buy1Weapon,        100, 160, 1),
        new Mission(Enums.Missions.Kill3Dolls,        100, 180, 3),
        new Mission(Enums.Missions.Kill5Bitten,       100, 180, 5),
        new Mission(Enums.Missions.Buy1Lucky,         100, 180, 1),
        new Mission(Enums.Missions.Get150Coins,       100, 200, 150),
        new Mission(Enums.Missions.Get3Boxes,         100, 200, 3),
        new Mission(Enums.Missions.Buy1Second,        100, 200, 1),
        new Mission(Enums.Missions.Kill100Zombies,    100, 220, 100),
        new Mission(Enums.Missions.Kill10UsingMissile,100, 220, 10),
        new Mission(Enums.Missions.Buy5Dynamites,     100, 220, 5),
        new Mission(Enums.Missions.Use3Lucky,         100, 240, 3),
        new Mission(Enums.Missions.Score100000Points, 100, 240, 1),
        new Mission(Enums.Missions.Buy3Double,        100, 240, 3),
        new Mission(Enums.Missions.Use10Dynamites,    100, 260, 10),
        new Mission(Enums.Missions.Kill100UsingSword, 100, 260, 100),
        new Mission(Enums.Missions.Buy3Lucky,         100, 260, 3),
        new Mission(Enums.Missions.Get2000Coins,      100, 280, 2000),
        new Mission(Enums.Missions.Get5Boxes,         100, 280, 5),
        new Mission(Enums.Missions.Buy3Second,        100, 280, 3),
        new Mission(Enums.Missions.Kill50Zigzag,      100, 300, 50),
        new Mission(Enums.Missions.Let100Humans,      100, 300, 100),
        new Mission(Enums.Missions.Buy10Dynamites,    100, 300, 10),
        new Mission(Enums.Missions.Kill20Missiles,    100, 320, 20),
        new Mission(Enums.Missions.Kill40UsingCannon, 100, 320, 40),
        new Mission(Enums.Missions.Score200000points, 100, 320, 1),
        new Mission(Enums.Missions.Kill10Dolls,       100, 340, 10),
        new Mission(Enums.Missions.Kill20Bitten,      100, 340, 20),
        new Mission(Enums.Missions.Get500Coins,       100, 340, 500),
        new Mission(Enums.Missions.Get7Boxes,         100, 360, 7),
        new Mission(Enums.Missions.Kill100Zigzag,     100, 360, 100),
        new Mission(Enums.Missions.Kill30UsingMissile,100, 360, 30),
        new Mission(Enums.Missions.Use3Double,        100, 380, 3),
        new Mission(Enums.Missions.Score500000Points, 100, 380, 1),
        new Mission(Enums.Missions.Get3000Coins,      100, 380, 3000),
        new Mission(Enums.Missions.Kill200UsingSword, 100, 400, 200),
        new Mission(Enums.Missions.Kill20Dolls,       100, 400, 20),
        new Mission(Enums.Missions.Kill200Zigzag,     100, 400, 200),
        new Mission(Enums.Missions.Kill500Zombies,    100, 420, 500),
        new Mission(Enums.Missions.Kill100UsingCannon,100, 420, 100),
        new Mission(Enums.Missions.Score1000000Points,100, 420, 1),
        //^= Level 17
    };

    #region Singleton
    /// <summary>
    /// Set in Awake and null until then.
    /// </summary>
    public static MissionManager Instance {
        get;
        private set;
    }
    #endregion
    
    void Awake() {
        Instance = this;
        
        DontDestroyOnLoad(this);

        // These asserts catch an Enums.Missions value added without a MISSIONS entry or
        // description. The per-value check in the loop also catches a duplicated ID that still
        // leaves the two counts equal.
        Util.AssertTrue(Enum.GetValues(typeof(Enums.Missions)).Length == MISSIONS.Count, "Missing a mission enum in the MISSIONS dictionary");
        Util.AssertTrue(Enum.GetValues(typeof(Enums.Missions)).Length == Strings.MISSIONS_DESCRIPTIONS.Count, "Missing a mission enum in the MISSIONS_DESCRIPTIONS dictionary");
        foreach (Enums.Missions enumMission in Enum.GetValues(typeof(Enums.Missions))) {
            Util.AssertTrue(Strings.MISSIONS_DESCRIPTIONS.ContainsKey(enumMission), "Missing a mission enum in the MISSIONS_DESCRIPTIONS dictionary");
            Util.AssertTrue(MISSIONS.OneAndOnlyOne(mission => (mission.MissionID == enumMission)), "Each must mission must have a unique EnumMissionID, and every enum must be used");
        }
    }

    void Start() {
        // Create must run before Sync. On first launch it saves one "0" per mission, which is 51
        // zeros joined by commas, and Sync then parses that string.
        CreateMissionsStatus();
        SyncMissionsStatus();
    }

    private void CreateMissionsStatus() {
        StorageManager st = StorageManager.Instance;
        string[] statusTexts = new string[MISSIONS.Count];

        // Runs only when nothing has been saved yet, so existing progress is not replaced here.
        if (st.GetMissionsState() == string.Empty) {
            for (int x = 0; x < MISSIONS.Count; x++) {
                statusTexts[x] = "0";
            }
            st.SetMissionsState(String.Join(",", statusTexts));
        }
    }

    private void SyncMissionsStatus() {

        StorageManager st = StorageManager.Instance;

        string[] statusTexts = st.GetMissionsState().Split(new char[] { ',' });
        // The positions must match, so this throws when the saved list has a different length than
        // MISSIONS, for example 51 saved counts after the list grows to 54.
        if (statusTexts.Length != MISSIONS.Count) {
            throw new Exception("!!! ERRO !!! Tamanho diferente de vetores!");
        }

        missionsStatus = new int[MISSIONS.Count];

        for (int x = 0; x < MISSIONS.Count; x++) {
            // int.Parse throws on any entry that is not an integer.
            missionsStatus[x] = int.Parse(statusTexts[x]);
        }
    }

    public void UpdateMission(Enums.Missions missionID) {
        StorageManager st = StorageManager.Instance;

        // Look-ups that find no match give -1, which falls below every level window and is
        // ignored.
        int index = MISSIONS.FindIndex(id => id.MissionID == missionID);

        // The window covers the current level's three indices. At level 2 these are 6 to 8
        // (Let50Humans, Kill5Missiles, Buy1Double), and events for missions outside the window are
        // dropped.
        if ((index >= st.GetMissionsLevel() * 3) && (index <= (st.GetMissionsLevel() * 3) + 2)) {
            //if the mission still not complete
            if (missionsStatus[index] < MISSIONS[index].Total) {
                //adds
                missionsStatus[index]++;

                //if just complete
                if (missionsStatus[index] >= MISSIONS[index].Total) {
                    // Runs once per mission, on the increment that reaches Total; for example,
                    // Get20Coins completes on its 20th call. Later calls are skipped because the
                    // count is no longer below Total, which also keeps the count equal to Total
                    // for CompleteMission's checks.
                    CompleteMission(index);
                }
            }
        }
    }
    public void CallPopupCompleteMission(bool isSetMission, string description = "") {
        // Both popups are parented to the camera of the last layer, so they appear on whichever
        // screen is on top.
        Layer currentLayer = LayerManager.GetLastLayer();

        if (!isSetMission) {
            GameObject popup = (GameObject)Instantiate(PrefabMissionPopup);

            popup.transform.parent = currentLayer.Camera.transform;

            // The single-mission popup sits at local y 1.6, and the level-complete popup below
            // sits higher at 1.95 and shows no description.
            popup.transform.localPosition = new Vector3(-0.7563725f, 1.6f, 1f);
            popup.transform.localEulerAngles = new Vector3(0f, 0f, 0f);

            // Sets the GUI layer on the popup and on its direct children only. Deeper descendants
            // keep the layer they have in the prefab.
            popup.layer = Constantes.LayerNumbers.GUI;
            for (int x = 0; x < popup.transform.childCount; x++) {
                popup.transform.GetChild(x).gameObject.layer = Constantes.LayerNumbers.GUI;
            }

            // PrefabMissionPopup needs a MissionsPopup component somewhere under it to receive the
            // description.
            popup.GetComponentInChildren<MissionsPopup>().ChangeTextDescription(description);
        }
        else {
            GameObject popup = (GameObject)Instantiate(PrefabMissionSetPopup);

            popup.transform.parent = currentLayer.Camera.transform;

            popup.transform.localPosition = new Vector3(-0.7563725f, 1.95f, 1f);
            popup.transform.localEulerAngles = new Vector3(0f, 0f, 0f);

            popup.layer = Constantes.LayerNumbers.GUI;
            for (int x = 0; x < popup.transform.childCount; x++) {
                popup.transform.GetChild(x).gameObject.layer = Constantes.LayerNumbers.GUI;
            }
        }
    }
    /// <summary>
    /// Shows the mission popup, then checks the current level's three slots. Example: at level 0,
    /// completing Get1Box while Score1000Points is 1/1 and Get20Coins is 20/20 shows the level
    /// popup and moves the stored level to 1.
    /// </summary>
    public void CompleteMission(int index) {
        StorageManager st = StorageManager.Instance;

        //pop-up mission cmpleted
        CallPopupCompleteMission(false, MISSIONS[index].Description);
        // These checks use equality, which works because UpdateMission stops each count at Total.
        if (missionsStatus[st.GetMissionsLevel() * 3 + 0] == MISSIONS[st.GetMissionsLevel() * 3 + 0].Total) {
            if (missionsStatus[st.GetMissionsLevel() * 3 + 1] == MISSIONS[st.GetMissionsLevel() * 3 + 1].Total) {
                if (missionsStatus[st.GetMissionsLevel() * 3 + 2] == MISSIONS[st.GetMissionsLevel() * 3 + 2].Total) {
                    //call pop-up level completed
                    CallPopupCompleteMission(true);

                    //increases missions level
                    if (st.GetMissionsLevel() < (MISSIONS.Count / 3) - 1) {
                        // The level stops at MISSIONS.Count / 3 - 1, which is 16. Finishing level
                        // 16 still shows the level popup but leaves the stored level at 16.
                        st.SetMissionsLevel(st.GetMissionsLevel() + 1);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Saves the counts in the same comma format that SyncMissionsStatus parses. The focus, pause
    /// and quit callbacks do the same work, so progress is saved whichever of these events occurs.
    /// </summary>
    public void OnApplicationFocus(bool focus) {
        // Skips saving when missionsStatus holds no entries.
        if (missionsStatus.Length > 0) {
            string[] statusTexts = new string[missionsStatus.Length];
            for (int x = 0; x < missionsStatus.Length; x++) {
                statusTexts[x] = missionsStatus[x].ToString();
            }

            StorageManager.Instance.SetMissionsState(String.Join(",", statusTexts));
        }
    }
    public void OnApplicationPause(bool pause) {
        if (missionsStatus.Length > 0) {
            string[] statusTexts = new string[missionsStatus.Length];
            for (int x = 0; x < missionsStatus.Length; x++) {
                statusTexts[x] = missionsStatus[x].ToString();
            }

            StorageManager.Instance.SetMissionsState(String.Join(",", statusTexts));
        }
    }
    public void OnApplicationQuit() {
        if (missionsStatus.Length > 0) {
            string[] statusTexts = new string[missionsStatus.Length];
            for (int x = 0; x < missionsStatus.Length; x++) {
                statusTexts[x] = missionsStatus[x].ToString();
            }

            StorageManager.Instance.SetMissionsState(String.Join(",", statusTexts));
        }
    }

    /// <summary>
    /// Marks the login mission as done by setting its count directly rather than incrementing it.
    /// </summary>
    public void UpdateFacebookMission() {
        int index = MISSIONS.FindIndex(id => id.MissionID == Enums.Missions.LoginFacebook);

        // LoginFacebook is index 4, and 4 / 3 = 1, so it counts only while the stored level is 1.
        // A later login is ignored once the count has reached Total.
        if ((index / 3 != StorageManager.Instance.GetMissionsLevel()) || (missionsStatus[index] >= MISSIONS[index].Total)) {
            return;
        }
        missionsStatus[index] = 1;

        //if just complete
        if (missionsStatus[index] >= MISSIONS[index].Total) {
            // Total is 1 in MISSIONS, so setting the count to 1 completes the mission here.
            CompleteMission(index);
        }
    }

    /// <summary>
    /// A score also meets every lower threshold, so every lower score mission is updated too.
    /// UpdateMission ignores missions outside the current level. The six score missions sit at
    /// indices 0, 10, 22, 35, 43 and 50, which are levels 0, 3, 7, 11, 14 and 16, so at most one of
    /// them counts per call. Example: a score of 250000 at level 7 advances Score100000Points.
    /// Scores under 1000 update nothing.
    /// </summary>
    public void CheckScore(int score) {
        if (score >= 1000000) {
            UpdateMission(Enums.Missions.Score1000000Points);
            UpdateMission(Enums.Missions.Score500000Points);
            UpdateMission(Enums.Missions.Score200000points);
            UpdateMission(Enums.Missions.Score100000Points);
            UpdateMission(Enums.Missions.Score50000Points);
            UpdateMission(Enums.Missions.Score1000Points);
        }
        else if (score >= 500000) {
            UpdateMission(Enums.Missions.Score500000Points);
            UpdateMission(Enums.Missions.Score200000points);
            UpdateMission(Enums.Missions.Score100000Points);
            UpdateMission(Enums.Missions.Score50000Points);
            UpdateMission(Enums.Missions.Score1000Points);
        }
        else if (score >= 200000) {
            UpdateMission(Enums.Missions.Score200000points);
            UpdateMission(Enums.Missions.Score100000Points);
            UpdateMission(Enums.Missions.Score50000Points);
            UpdateMission(Enums.Missions.Score1000Points);
        }
        else if (score >= 100000) {
            UpdateMission(Enums.Missions.Score100000Points);
            UpdateMission(Enums.Missions.Score50000Points);
            UpdateMission(Enums.Missions.Score1000Points);
        }
        else if (score >= 50000) {
            UpdateMission(Enums.Missions.Score50000Points);
            UpdateMission(Enums.Missions.Score1000Points);
        }
        else if (score >= 1000) {
            UpdateMission(Enums.Missions.Score1000Points);
        }
    }
}
