/*
 * Drives a character that switches between an armored and an unarmored look and now and then says
 * a random line in a chat balloon. Start hides the balloon and plays the animation that matches
 * the stored armor state. Update runs one timer that keeps the balloon visible for 3 seconds and
 * then hidden for 5. ChangeClothes flips the stored state, shows a line from the unclothing set
 * when armor comes off, and refreshes the animation and hint texts. Lines come from per-set pools
 * that refill from the full list once used up, so no line repeats within a cycle.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArmoredGuyBehaviour : MonoBehaviour
{
	private const string ANIM_NAME_ARMORED = "Armored";
	private const string ANIM_NAME_NAKED = "Naked";
	private const float BALLOON_ACTIVE_DURATION = 3.0f;
	private const float BALLOON_INACTIVE_DURATION = 5.0f;

	public GameObject ChatBalloon;
	public GameObject GrabArmorText;
	public GameObject ActivateArmorText;
	public GameObject DeactivateArmorText;

	/// <summary>
	/// Starts at 5 - min(5, 3) = 2, so the first balloon appears 3 seconds after load instead of 5.
	/// </summary>
	private float mElapsed = BALLOON_INACTIVE_DURATION - Mathf.Min(BALLOON_INACTIVE_DURATION, BALLOON_ACTIVE_DURATION);
	private tk2dTextMesh mTextMesh;
	private tk2dAnimatedSprite mAnimation;
	/// <summary>
	/// Pools of lines not yet shown in the current cycle; ActivateBalloon refills a pool from its
	/// full list when it is empty.
	/// </summary>
	private List<string> mSpeeches = new List<string>();
	private List<string> mUnclothingSpeeches = new List<string>();

	void Start ()
	{
		Util.AssertTrue(ChatBalloon != null && GrabArmorText != null && ActivateArmorText != null, string.Empty);
		Util.AssertTrue(ChatBalloon.GetComponentsInChildren<tk2dTextMesh>().Length == 1, string.Empty);
		Util.AssertTrue(GetComponent<tk2dAnimatedSprite>() != null, string.Empty);

		mTextMesh = ChatBalloon.GetComponentInChildren<tk2dTextMesh>();
		ChatBalloon.SetActiveRecursively(false);

		mAnimation = GetComponent<tk2dAnimatedSprite>();
		PlayCurrentArmorStateAnimation();
	}

	/// <summary>
	/// Exactly one of the three hint texts ends up visible: grab while locked, deactivate while
	/// unlocked and armored, activate while unlocked and unarmored.
	/// </summary>
	void ConfigRightTexts()
	{
		if (StorageManager.Instance.CachedArmoredGuyUnlocked)
		{
			GrabArmorText.SetActiveRecursively(false);

			if (StorageManager.Instance.CachedArmoredGuyActive)
			{
				ActivateArmorText.SetActiveRecursively(false);
				DeactivateArmorText.SetActiveRecursively(true);
			}
			else
			{
				ActivateArmorText.SetActiveRecursively(true);
				DeactivateArmorText.SetActiveRecursively(false);
			}
		}
		else
		{
			GrabArmorText.SetActiveRecursively(true);
			ActivateArmorText.SetActiveRecursively(false);
			DeactivateArmorText.SetActiveRecursively(false);
		}
	}

	void PlayCurrentArmorStateAnimation()
	{
		// While locked the character always looks armored; only after unlocking does the active
		// flag choose between the armored and naked clips.
		mAnimation.Play(StorageManager.Instance.CachedArmoredGuyUnlocked ? (StorageManager.Instance.CachedArmoredGuyActive ? ANIM_NAME_ARMORED : ANIM_NAME_NAKED) : ANIM_NAME_ARMORED);
		ConfigRightTexts();
	}

	void Update()
	{
		mElapsed += Time.deltaTime;
		
		// The timer is reset when the balloon hides, so the hidden phase counts a fresh 5 seconds.
		if (ChatBalloon.active && mElapsed >= BALLOON_ACTIVE_DURATION)
		{
			mElapsed = 0.0f;
			ChatBalloon.SetActiveRecursively(false);
		}
		else if (!ChatBalloon.active && mElapsed >= BALLOON_INACTIVE_DURATION)
		{
			ActivateBalloon(mSpeeches, Strings.ARMORED_GUY_SPEECHES);
		}
	}

	public void ChangeClothes()
	{
		// Just make the toggle
		StorageManager.Instance.SetArmoredGuyActive(!StorageManager.Instance.CachedArmoredGuyActive);

		// If its deactivating, show the respective text
		if (!StorageManager.Instance.CachedArmoredGuyActive)
		{
			// ActivateBalloon resets the shared timer, so this line also stays up for the full 3
			// seconds before Update hides it.
			ActivateBalloon(mUnclothingSpeeches, Strings.ARMORED_GUY_UNCLOTHING_SPEECHES);
		}

		// Play animation
		PlayCurrentArmorStateAnimation();
	}

	private void ActivateBalloon(List<string> orderedSpeeches, string[] speechesCompleteList)
	{
		mElapsed = 0.0f;
		ChatBalloon.SetActiveRecursively(true);

		if (orderedSpeeches.IsEmpty())
		{
			orderedSpeeches.AddRange(speechesCompleteList);
		}

		// The int overload excludes the upper bound, so the index is valid for the non-empty pool;
		// removing the entry afterwards shows each line once per cycle.
		int randomIdx = Random.Range(0, orderedSpeeches.Count);
		mTextMesh.text = orderedSpeeches[randomIdx];
		mTextMesh.Commit();
		orderedSpeeches.RemoveAt(randomIdx);
	}
}
