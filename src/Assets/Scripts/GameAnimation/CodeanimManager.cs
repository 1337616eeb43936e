using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Debug = UnityEngine.Debug;


#if UNITY_DEBUG
using UnityDebug = UnityEngine.Debug;
#endif


public class CodeanimManager : MonoBehaviour
{
    public abstract class NewCodeAnimation
    {
        #region private fields
        private System.ValueType INITIAL_VALUE;
        private float[] mKeyTimes;
        protected System.ValueType[] mBaseKeyValues;
        protected System.ValueType[] mKeyValues;
		private float mElapsedTime;
        private int mCurrentIndex;
		private float mCurrentTargetTime;
		private System.ValueType mCurrentFromValue;
		private System.ValueType mCurrentToValue;
        private object[] mCurrentlyAnimatingObjs;
        private bool mLoop;
        #endregion

        public class AnimationEndedEventArgs : EventArgs
        {
            #region public fields
            public object[] Objs;
            public NewCodeAnimation Anim;
            #endregion 
            public AnimationEndedEventArgs(object[] objs, NewCodeAnimation anim)
            {
                Objs = objs;
                Anim = anim;
            }
        }

        #region protected interface
        protected abstract void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime);
        protected abstract void OnActivateAnimation(object[] objs);
        #endregion

        #region public methods
        public event EventHandler<AnimationEndedEventArgs> AnimationEnded;

        public NewCodeAnimation(float[] keyTimes, System.ValueType[] keyValues, System.ValueType initialValue)
        {
            Util.AssertTrue(keyTimes.Length >= 2 && keyTimes.Length == keyValues.Length, "KeyTimes and Values must have, at least, 2 elements and have the same length each other");

			mKeyTimes = keyTimes;
			mKeyValues = keyValues;
			mBaseKeyValues = keyValues;
			INITIAL_VALUE = initialValue;
        }
		
		public System.ValueType GetLastKeyValue()
		{
			return mKeyValues[mKeyValues.Length - 1];
		}
		
        public void ActivateAnimation(object[] objs, bool loop)
        {
            mElapsedTime = 0.0f;
			mCurrentIndex = 0;
			mCurrentTargetTime = mKeyTimes[0];
			mCurrentFromValue = INITIAL_VALUE;
			mCurrentToValue = mKeyValues[0];
            mCurrentlyAnimatingObjs = objs;
            OnActivateAnimation(objs);
            Lerp(mCurrentFromValue, mCurrentToValue, 0.0f);
            mLoop = loop;
        }
		

        public bool Update(float deltaTime)
        {
			mElapsedTime += deltaTime;
            Lerp(mCurrentFromValue, mCurrentToValue, mElapsedTime / mCurrentTargetTime);

			if(mElapsedTime >= mCurrentTargetTime)
			{
                mCurrentIndex++;
                if (mCurrentIndex >= mKeyTimes.Length)
                {
                    Lerp(mCurrentFromValue, mCurrentToValue, 1.0f);
                    if (mLoop)
                    {
                        ActivateAnimation(mCurrentlyAnimatingObjs, mLoop);
                        return false;
                    }
                    else
                    {
                        var objs = mCurrentlyAnimatingObjs;
                        mCurrentlyAnimatingObjs = null;
                        if (AnimationEnded != null)
                        {
                            AnimationEnded(this, new AnimationEndedEventArgs(objs, this));
                        }
                        return mCurrentlyAnimatingObjs == null;
                    }
                }

                mElapsedTime = 0.0f;
                mCurrentTargetTime = mKeyTimes[mCurrentIndex] - mKeyTimes[mCurrentIndex - 1]; 
				mCurrentFromValue = mKeyValues[mCurrentIndex - 1];
				mCurrentToValue = mKeyValues[mCurrentIndex];
			}
			
			return false;
        }
        #endregion
    }
    #region General animators

    public class NewLightIntensityAnimation : NewCodeAnimation
    {
        private Light[] mLights;

        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            mLights.ForEach(light =>
                light.intensity = Mathf.Lerp((float)fromValue, (float)toValue, normalizedTime));
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mLights = objs.Select(obj => obj as Light).ToArray();
        }
        #endregion

        #region public methods
        public NewLightIntensityAnimation(
            float[] keyTimes,
            System.ValueType[] keyValues,
            System.ValueType initialValue)
            : base(keyTimes, keyValues, initialValue)
        { }
        #endregion
    }

    public class NewLightColorAnimation : NewCodeAnimation
    {

        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            mLights.ForEach(light =>
                light.color = Color.Lerp((Color)fromValue, (Color)toValue, normalizedTime));
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mLights = objs.Select(obj => obj as Light).ToArray();
        }
        #endregion

        #region public methods
        private Light[] mLights;

        public NewLightColorAnimation(
            float[] keyTimes, 
            System.ValueType[] keyValues, 
            System.ValueType initialValue)
            : base(keyTimes, keyValues, initialValue)
        { }
        #endregion
    }
    #endregion

    #region tk2d animators

    public class NewTk2dSpriteScaleAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            mSprites.ForEach(sprite =>
                sprite.scale = Vector3.Lerp((Vector3)fromValue, (Vector3)toValue, normalizedTime));
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mSprites = objs.Select(obj => obj as tk2dBaseSprite).ToArray();
        }
        #endregion

		#region private fields
		private tk2dBaseSprite[] mSprites;
		#endregion

		#region public methods
		public NewTk2dSpriteScaleAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }

    public class NewTk2dSpriteColorAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            mSprites.ForEach(sprite =>
                sprite.color = Color.Lerp((Color)fromValue, (Color)toValue, normalizedTime));
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mSprites = objs.Select(obj => obj as tk2dBaseSprite).ToArray();
        }

        #endregion
		#region private fields
		private tk2dBaseSprite[] mSprites;
        #endregion

        #region public methods
        public NewTk2dSpriteColorAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }

    public class Tk2dSpriteAlphaAnim : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            mSprites.ForEach(sprite =>
                sprite.color = new Color(
                    sprite.color.r, 
                    sprite.color.g, 
                    sprite.color.b, 
                    Mathf.Lerp((float)fromValue, (float)toValue, normalizedTime)));
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mSprites = objs.Select(obj => obj as tk2dBaseSprite).ToArray();
        }
        #endregion
		#region private fields
		private tk2dBaseSprite[] mSprites;
        #endregion

        #region public methods
        public Tk2dSpriteAlphaAnim(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }
    #endregion

    #region tk2d text animators
    public class NewTk2dTextScaleAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            var fromVector = (Vector3)fromValue;
            var toVector = (Vector3)toValue;
            for (var i = 0; i < mTexts.Length; i++)
            {
                var text = mTexts[i];
                var baseScale = mBaseScales[i];
                text.scale = new Vector3(
                    Mathf.Lerp(fromVector.x * baseScale.x, toVector.x * baseScale.x, normalizedTime),
                    Mathf.Lerp(fromVector.y * baseScale.y, toVector.y * baseScale.y, normalizedTime),
                    Mathf.Lerp(fromVector.z * baseScale.z, toVector.z * baseScale.z, normalizedTime));
                text.Commit();
            }
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            if (mTexts != null && objs.SequenceEqual(mTexts))
                return;
            mTexts = objs.Select(obj => obj as tk2dTextMesh).ToArray();
            mBaseScales = mTexts.Select(text => text.scale).ToArray();
        }
        #endregion
		
		#region private fields
		private tk2dTextMesh[] mTexts;
		private Vector3[] mBaseScales;
        #endregion

        #region public methods
        public NewTk2dTextScaleAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }

    public class NewTk2dTextColorAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            mTexts.ForEach(text =>
            {
                text.color = Color.Lerp((Color)fromValue, (Color)toValue, normalizedTime);
                text.Commit();
            });
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mTexts = objs.Select(obj => obj as tk2dTextMesh).ToArray();
        }
        #endregion

        #region public methods
        private tk2dTextMesh[] mTexts;

        public NewTk2dTextColorAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }

    public class NewTk2dTextAlphaAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            mTexts.ForEach(text =>
            {
                text.color = new Color(
                    text.color.r,
                    text.color.g,
                    text.color.b,
                    Mathf.Lerp((float)fromValue, (float)toValue, normalizedTime));
                text.color2 = new Color(
                    text.color2.r,
                    text.color2.g,
                    text.color2.b,
                    Mathf.Lerp((float)fromValue, (float)toValue, normalizedTime));

                text.Commit();
            });
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mTexts = objs.Select(obj => obj as tk2dTextMesh).ToArray();
        }
        #endregion

        #region public methods
        private tk2dTextMesh[] mTexts;
        public NewTk2dTextAlphaAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }
    #endregion

    #region gameobject animators
    public class NewGameobjectScaleAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            var fromScale = (Vector3)fromValue;
            var toScale = (Vector3)toValue;
            for (var i = 0; i < mGameobjects.Length; i++)
            {
                var gameObj = mGameobjects[i];
                var baseScale = mBaseScales[i];
                gameObj.transform.localScale = new Vector3(
                    Mathf.Lerp(fromScale.x * baseScale.x, toScale.x * baseScale.x, normalizedTime),
                    Mathf.Lerp(fromScale.y * baseScale.y, toScale.y * baseScale.y, normalizedTime),
                    Mathf.Lerp(fromScale.z * baseScale.z, toScale.z * baseScale.z, normalizedTime));
            }
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            if (mGameobjects != null && objs.SequenceEqual(mGameobjects))
                return;
            mGameobjects = objs.Select(obj => obj as GameObject).ToArray();
            mBaseScales = mGameobjects.Select(text => text.transform.localScale).ToArray();
        }

        #endregion
		#region private fields
		private GameObject[] mGameobjects;
		private Vector3[] mBaseScales;
        #endregion

        #region public methods
        public NewGameobjectScaleAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }

    public class NewGameobjectAlphaAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            mGameobjects.ForEach(obj =>
                obj.renderer.material.color = new Color(obj.renderer.material.color.r, obj.renderer.material.color.g,
                    obj.renderer.material.color.b,
                    Mathf.Lerp((float)fromValue, (float)toValue, normalizedTime)));

        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mGameobjects = objs.Select(obj => obj as GameObject).ToArray();
        }
        #endregion
		#region private fields
		private GameObject[] mGameobjects;
        #endregion

        #region public methods
        public NewGameobjectAlphaAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }

    public class NewGameobjectPositionAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            var fromPosition = (Vector3)fromValue;
            var toPosition = (Vector3)toValue;

            var position = Vector3.Lerp(fromPosition, toPosition, normalizedTime);

            if (float.IsNaN(position.x) || float.IsNaN(position.y) || float.IsNaN(position.z))
            {
                return;
            }
            for (var i = 0; i < mGameobjects.Length; i++)
            {
                var gameObj = mGameobjects[i];
                gameObj.transform.position = position;
            }
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mGameobjects = objs.Select(obj => obj as GameObject).ToArray();
        }
        #endregion
		#region private fields
		private GameObject[] mGameobjects;
        #endregion

        #region public methods
        public NewGameobjectPositionAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }

    public class NewGameobjectLocalPositionAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            var fromPosition = (Vector3)fromValue;
            var toPosition = (Vector3)toValue;

            var position = Vector3.Lerp(fromPosition, toPosition, normalizedTime);

            if (float.IsNaN(position.x) || float.IsNaN(position.y) || float.IsNaN(position.z))
            {
                return;
            }

            for (var i = 0; i < mGameobjects.Length; i++)
            {
                var gameObj = mGameobjects[i];
                gameObj.transform.localPosition = position;
            }
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mGameobjects = objs.Select(obj => obj as GameObject).ToArray();
        }
        #endregion
		#region private fields
		private GameObject[] mGameobjects;
        #endregion

        #region public methods
        public NewGameobjectLocalPositionAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }


	public class NewGameobjectPositionIncrementAnimation : NewCodeAnimation
    {
        #region ICodeAnimation implementation
        protected override void Lerp(System.ValueType fromValue, System.ValueType toValue, float normalizedTime)
        {
            var fromPosition = (Vector3)fromValue;
            var toPosition = (Vector3)toValue;
            var offset = Vector3.Lerp(fromPosition, toPosition, normalizedTime);

            if (float.IsNaN(offset.x) || float.IsNaN(offset.y) || float.IsNaN(offset.z))
            {
                return;
            }

            for (var i = 0; i < mGameobjects.Length; i++)
            {
                var gameObj = mGameobjects[i];
                gameObj.transform.position = mOriginalPositions[i] + offset;
            }
        }

        protected override void OnActivateAnimation(object[] objs)
        {
            mGameobjects = objs.Select(obj => obj as GameObject).ToArray();
			mOriginalPositions = mGameobjects.Select(gameObj => gameObj.transform.position).ToArray();
        }
        #endregion
		#region private fields
		private GameObject[] mGameobjects;
		private Vector3[] mOriginalPositions;
        #endregion

        #region public methods
        public NewGameobjectPositionIncrementAnimation(
			float[] keyTimes,
			System.ValueType[] keyValues,
			System.ValueType initialValue) : base(keyTimes, keyValues, initialValue)
			{ }
        #endregion
    }
    #endregion
    public static CodeanimManager Instance { get; private set; }
    
    #region public methods
    void Awake()
    {
        DontDestroyOnLoad(this);
    }

    static CodeanimManager()
    {
        Instance = (new GameObject("CodeanimManager")).AddComponent<CodeanimManager>();
    }

    public void PauseAnimation(NewCodeAnimation anim)
    {
        if (mActiveAnimationsList.Contains(anim))
        {
            mPausedAnimationsList.Add(anim);
            mActiveAnimationsList.Remove(anim);
        }
    }

    public void ResumeAnimation(NewCodeAnimation anim)
    {
        if (mPausedAnimationsList.Contains(anim))
        {
            mPausedAnimationsList.Remove(anim);
            mActiveAnimationsList.Add(anim);
        }
    }

	public void StopAndRemoveAnimation(NewCodeAnimation anim)
	{
		if(mActiveAnimationsList.Contains(anim))
		{
			mActiveAnimationsList.Remove(anim);
		}
		else if (mPausedAnimationsList.Contains(anim))
		{
			mPausedAnimationsList.Remove(anim);
		}
	}

    public void ActivateAnimation(NewCodeAnimation anim, object[] objs, bool loop, bool ignoreIfBeingUsed = false)
    {
        Util.AssertTrue(!mActiveAnimationsList.Contains(anim) || ignoreIfBeingUsed, "This animation is already being used!");
        if (!mActiveAnimationsList.Contains(anim))
        {
            anim.ActivateAnimation(objs, loop);
            mActiveAnimationsList.Add(anim);
        }
    }
    #endregion
    #region private methods
    void Update()
    {
        foreach (var anim in mActiveAnimationsList.ToArray())
        {
            if (mActiveAnimationsList.Contains(anim) && anim.Update(Time.deltaTime))
            {
                mActiveAnimationsList.Remove(anim);
            }
        }
    }
    #endregion

    private List<NewCodeAnimation> mActiveAnimationsList = new List<NewCodeAnimation>();
    private List<NewCodeAnimation> mPausedAnimationsList = new List<NewCodeAnimation>();
}
