/*
 * Makes a shopkeeper replay a greeting animation every 3 seconds and, on every third greeting,
 * show a random line in a balloon for 2 seconds. Lines are drawn without repetition until the list
 * is used up, then refilled.
 */
using System.Collections.Generic;
using UnityEngine;

public class ShopGuyBehaviour : MonoBehaviour
{
	private const string ANIMATION_NAME = "Hey";
	private const float BALLOON_DURATION = 2.0f;
	private const float ANIMATION_INTERVAL = 3.0f;
	private const int BALLOON_ANIMATION_QTT = 3;

	public GameObject ChatBalloon;

	private tk2dAnimatedSprite mAnimatedSprite;
	private tk2dTextMesh mTextMesh;
	private float mBalloonElapsed;
	/// <summary>
	/// 3 - min(3, 1) = 2, so the first greeting plays 1 second after load.
	/// </summary>
	private float mElapsed = ANIMATION_INTERVAL - Mathf.Min(ANIMATION_INTERVAL, 1.0f);
	/// <summary>
	/// Starts one short of 3, so the very first greeting also opens the balloon.
	/// </summary>
	private int mBallonAnimationCounter = BALLOON_ANIMATION_QTT - 1;
	private List<string> mSpeeches = new List<string>();

	void Start ()
	{
		Util.AssertTrue(ChatBalloon != null, string.Empty);
		Util.AssertTrue(GetComponents<tk2dAnimatedSprite>().Length == 1, string.Empty);
		Util.AssertTrue(GetComponentsInChildren<tk2dTextMesh>().Length == 1, string.Empty);

		mAnimatedSprite = GetComponent<tk2dAnimatedSprite>();
		mTextMesh = GetComponentInChildren<tk2dTextMesh>();
		ChatBalloon.SetActiveRecursively(false);
	}
	
	void Update ()
	{
		mElapsed += Time.deltaTime;

		if (mElapsed >= ANIMATION_INTERVAL)
		{
			//Ficar de oi de novo
			mAnimatedSprite.Play(ANIMATION_NAME);

			//Aumentar o balloon
			mBallonAnimationCounter++;

			//Cheguei no BALLOON_ANIMATION_QTT: habilitar o balloon e escrever uma mensagem
			//Este reset aqui tambem
			mElapsed = 0.0f;
			if (mBallonAnimationCounter >= BALLOON_ANIMATION_QTT)
			{
				ChatBalloon.SetActiveRecursively(true);
				mBalloonElapsed = 0.0f;

				if (mSpeeches.IsEmpty())
				{
					mSpeeches.AddRange(Strings.SHOP_GUY_SPEECHES);
				}
				
				// The int overload excludes the upper bound, so the index always fits the pool,
				// which is never empty here.
				int randomIdx = Random.Range(0, mSpeeches.Count);
				mTextMesh.text = mSpeeches[randomIdx];
				mTextMesh.Commit();
				mSpeeches.RemoveAt(randomIdx);

				// Subtracting keeps the counter cycling 0, 1, 2, so the balloon returns on every
				// third greeting, that is every 9 seconds.
				mBallonAnimationCounter -= BALLOON_ANIMATION_QTT;
			}
		}

		if (ChatBalloon.active)
		{
			// Only advances while the balloon is visible and is reset each time it opens.
			mBalloonElapsed += Time.deltaTime;
			if (mBalloonElapsed >= BALLOON_DURATION)
			{
				ChatBalloon.SetActiveRecursively(false);
			}
		}
	}
}
