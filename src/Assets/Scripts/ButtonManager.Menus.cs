/*
 * Private actions of the partial ButtonManager class. Several forward to other ButtonManager
 * methods, and Skip, Challenge_Skip and ChallengeCompleted_Skip each just remove the top layer
 * through MainManager.
 */
using System;
using UnityEngine;

public partial class ButtonManager
{
    private void Ranking()
    {
        MainMenu_Score();
    }

    private void ResetTutorial()
    {
        Settings_ResetTutorial();
    }

    private void Skip()
    {
        MainManager.Instance.RemoveTopLayer();
    }

    private void StoreItem()
    {
        MainMenu_Store();
    }

    private void Test()
    {
        // Writes the stored coins, missions level, music state and sound state to the log, without
        // changing anything.
        StorageManager storageManager = StorageManager.Instance;
        Debug.Log("Coins: " + storageManager.GetAmountCoins() + " - Missions level: " + storageManager.GetMissionsLevel() +
                  " - Music: " + storageManager.GetMusicState() + " - Sound: " + storageManager.GetSoundEffectState());
    }

    private void Twitter()
    {
        // The caption, the points and the second caption are escaped together, so spaces and
        // symbols survive inside the query string.
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Click);
        Application.OpenURL("https://twitter.com/intent/tweet?text=" +
                            Uri.EscapeDataString(Strings.FacebookStrings.CAPTION + Util.Points + Strings.FacebookStrings.CAPTION2));
    }

    private void Challenge_Skip()
    {
        MainManager.Instance.RemoveTopLayer();
    }

    private void ChallengeCompleted_Skip()
    {
        MainManager.Instance.RemoveTopLayer();
    }
}
