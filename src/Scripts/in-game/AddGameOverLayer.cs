/*
 * Runs the game-over sequence when the object starts. It computes the final score, plays the
 * game-over sound, adds the game-over layer and then either the high-score layer or a review
 * popup. It may unlock hardcore mode, feeds the score and coin missions, and submits the score to
 * Facebook and, if the player is signed in, to Game Center. AmountOfItemPlayerCanBuy counts the
 * store items the current coins can afford.
 */
using System.Linq;
using UnityEngine;

public class AddGameOverLayer : MonoBehaviour
{
	private static readonly Enums.Missions[] COIN_MISSIONS = new Enums.Missions[] {
		Enums.Missions.Get20Coins, Enums.Missions.Get150Coins, Enums.Missions.Get500Coins, Enums.Missions.Get2000Coins, Enums.Missions.Get3000Coins };

	void Start()
	{
		StorageManager storage = StorageManager.Instance;
		// Hardcore doubles the score, so 1500 points become 3000.
		int points = Util.gameType == Enums.GameType.Hardcore ? Util.Points * 2 : Util.Points;

		MusicPlayer.Instance.StopSound();
		SoundPlayer.Instance.PlaySound(Enums.SoundEffects.GameOver);
		MainManager.Instance.AddGameOverLayer(storage.GetFirstTimePlayed() != 1);
		// The doubled value is the one compared with the stored Facebook score.
		if (points > FBHelper.GetLocalScore())
		{
			MainManager.Instance.AddLayer(Enums.Layer.NewHighScore);
		}
		else
		{
			ButtonManager.Instance.TryAddReviewPopup();
		}

		// The unlock happens only once, because the state becomes 1 here.
		if (points >= Constantes.StorePrices.POINTS_TO_HARDCORE && storage.GetHardcoreModeState() == 0)
		{
			storage.SetHardcoreModeState(1);
			MainManager.Instance.AddModalPopupWithYes(MainManager.Instance.RemoveTopLayer, Strings.MESSAGE_UNLOCKED_HARDCORE);
		}

		MissionManager.Instance.CheckScore(points);
		foreach (Enums.Missions mission in COIN_MISSIONS)
		{
			// Each coin mission gets one UpdateMission per coin collected, so 7 coins give 7 calls
			// to each of the five missions.
			for (int i = 0; i < Util.Coins; i++)
			{
				MissionManager.Instance.UpdateMission(mission);
			}
		}

		FBHelper.SubmitScore(gameObject, points, delegate(bool success) {
			Debug.Log("Facebook - SubmitScore: " + success);
		});
		if (Social.localUser.authenticated)
			GameCenterLeaderboardFacade.Instance.SubmitScore(points);
	}

	/// <summary>
	/// Counts items whose next-level price is zero or more and no higher than the coins held; maxed
	/// items (level 3) fail the first test before TextPrice is indexed.
	/// </summary>
	public int AmountOfItemPlayerCanBuy()
	{
		int coins = CurrencyManager.Instance.GetAmountCoins();
		return ItemList.Instance.storeItems.Count(item =>
		{
			int level = StoreItemMonobehaviour.GetLevel(item.Item);
			return level < 3 && item.TextPrice[level] >= 0 && item.TextPrice[level] <= coins;
		});
	}
}
