using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays one track at a time. currentEnumClip names it, and Unknown means nothing is current.
/// </summary>
public class MusicPlayer : MonoBehaviour 
{
    public AudioSource MainMenu;
    public AudioSource InGame;
    public AudioSource InGame2;
    public AudioSource Power;
    public AudioSource HardcoreMode;
    public AudioSource OnFire;
    public AudioSource Intro;
    
    /// <summary>
    /// isFading is true while InternalFadeOutFadeIn runs. fadingVolume is the level StopSound
    /// restores if it cuts a fade short.
    /// </summary>
    bool isFading;
    float fadingVolume;
    /// <summary>
    /// Holds at most one pending track, because each new request replaces the earlier one.
    /// </summary>
    List<Enums.Musics> clipQueue = new List<Enums.Musics>();
    Enums.Musics currentEnumClip = Enums.Musics.Unknown;

    public AudioSource currentlyPlayingClip;  //The music being currently played.

    public static MusicPlayer Instance { get; private set; }
    void Awake()    
    {
        //Every time we load a scene we'll need to reset reference to the music controller.
        Instance = this;

        //We want this to persist across scenes so we don't destroy it.
        DontDestroyOnLoad(this);
    }

    //Called at the beginning of play music or fade in, sets the reference to the next music to play and reference to the next wich will be fade
    //into the current music.
    void SetNewMusic(Enums.Musics newClip)   
    {
        currentEnumClip = newClip;
        // Unknown and unmapped values fall to default and leave no source selected.
        switch(newClip)
        {
            case Enums.Musics.MainMenu:
                currentlyPlayingClip = MainMenu;
                break;
            case Enums.Musics.InGame:
                currentlyPlayingClip = InGame;
                break;
            case Enums.Musics.Power:
                currentlyPlayingClip = Power;
                break;
            case Enums.Musics.HardcoreMode:
                currentlyPlayingClip = HardcoreMode;
                break;
            case Enums.Musics.OnFire:
                currentlyPlayingClip = OnFire;
                break;
            case Enums.Musics.InGame2:
                currentlyPlayingClip = InGame2;
                break;
            case Enums.Musics.Intro:
                currentlyPlayingClip = Intro;
                break;
            default:
                currentlyPlayingClip = null;
                Debug.Log("Audio nao encontrado");
                break;
        }
    }

    //Play audio clip called newClip with the loop value set to loop. 
    public void PlayMusic(Enums.Musics newClip, bool loop)
    {
        // Music plays only when the stored music state is 1. Otherwise the request is dropped, not
        // queued.
        if( StorageManager.Instance.GetMusicState() == 1)
        {
            // Asking for the track already current only updates its loop flag. It is not
            // restarted.
            if (newClip != currentEnumClip)
            {
                // Stop last track
                if(currentlyPlayingClip != null)
                    StopSound();
                
                // Start playing new track
                SetNewMusic(newClip);
                currentlyPlayingClip.loop = loop;
                currentlyPlayingClip.Play();
            }
            else
            {
                currentlyPlayingClip.loop = loop;
            }
        }
    }

    //Fades currentlyPlayingClip down to zero in outTimer amount of time.
    //Fades nextClip up to the origional value of currentlyPlayingClip
    //Sets the currentlyPlayingClip to be nextClip with the loop bool set to loopNewClip;
    public void FadeOutFadeIn (float outTimer, Enums.Musics newClip, float inTimer, bool loopNewClip)
    {
        if( StorageManager.Instance.GetMusicState() != 1)
            return;

        // While a fade runs or a request waits, the new request replaces the queued one instead of
        // starting a second coroutine.
        if(!isFading && clipQueue.Count == 0)
        {
            if (newClip != currentEnumClip)
            {
                isFading = true;
                StartCoroutine(InternalFadeOutFadeIn(outTimer, newClip, inTimer, loopNewClip));
            }
            else
            {
                currentlyPlayingClip.loop = loopNewClip;
            }
        }
        else
        {
            // Adds this play in queue
            clipQueue.Clear();
            clipQueue.Add(newClip);
        }
    }

    //See the normal FadeOutFadeIn mathod
    IEnumerator InternalFadeOutFadeIn (float outTimer, Enums.Musics newClip, float inTimer, bool loopNewClip)
    {
        // Unity's bool test on the source treats a missing or destroyed AudioSource as absent, so
        // the fade-out starts from 0.
        float start = currentlyPlayingClip ? currentlyPlayingClip.volume : 0;          //Set the start point to be currentlyPlayingClips current volume.
        fadingVolume = start;
        float end = 0;                //Set the end point to be zero.
        float i = 0.0f;                       //Start at 0.
        // i runs from 0 to 1 over outTimer seconds. Example: outTimer 2 at 60 fps gives step 0.5,
        // and i grows about 0.0083 per frame, so the fade takes about 120 frames.
        float step = 1.0f/outTimer;           //set the step to be the percentage of the time the method is called.
        while (currentlyPlayingClip && i <= 1.0f)                     //While i has not reached 1 (the percentage the method is called)
        {
            i += step*Time.deltaTime;        //Increment i by the step every frame.
            currentlyPlayingClip.volume = Mathf.Lerp(start, end, i);     //Lerp the volume of currentlyPlaying clip.
            yield return new WaitForSeconds(step*Time.deltaTime);        //Wait for a frame before continuing.
        }
        if(currentlyPlayingClip)
        {
            currentlyPlayingClip.Stop();             //Stop the currentlyPlayingClip.
            // Restoring the stopped source's volume means a later fade-in of it aims for its
            // original level, not 0.
            currentlyPlayingClip.volume = start;     //Set the volume back to its origional volume.
        }
        SetNewMusic(newClip);    //Set the new source.
        currentlyPlayingClip.loop = loopNewClip; //Set its looping.
        start = 0;                               //From this point on its the same as above.
        // The target is the new source's own volume as set before, so each source fades up to its
        // own level.
        end = currentlyPlayingClip.volume;
        // Now holds the new source's full volume, which StopSound restores if it cuts this fade-in
        // short.
        fadingVolume = end;
        i = 0.0f;
        step = 1.0f/inTimer;
        currentlyPlayingClip.volume = 0;
        currentlyPlayingClip.Play();
        while (i <= 1.0f)
        {
            i += step*Time.deltaTime;
            currentlyPlayingClip.volume = Mathf.Lerp(start, end, i);
            yield return new WaitForSeconds(step*Time.deltaTime);
        }
        currentlyPlayingClip.volume = end;
        isFading = false;

        // Queued requests always replay with 2-second fades and looping, whatever timings and loop
        // flag they were first asked with.
        if(clipQueue.Count > 0)
        {
            Enums.Musics musicToFadeTo = clipQueue[0];
            clipQueue.Clear();

            FadeOutFadeIn( 2.0f, musicToFadeTo, 2.0f, true );
        }
    }

    void Update ()
    {
        // Picks up a queued request once no fade is running, with the same fixed 2-second fades
        // and looping.
        if(!isFading && clipQueue.Count > 0)
        {
            Enums.Musics musicToFadeTo = clipQueue[0];
            clipQueue.Clear();

            FadeOutFadeIn( 2.0f, musicToFadeTo, 2.0f, true );
        }
    }
    
    /// <summary>
    /// Cancels any fade and queued request, and leaves no track current. The next PlayMusic call
    /// then starts its track even if it is the same one.
    /// </summary>
    public void StopSound()
    {
        if(currentlyPlayingClip)
        {
            currentlyPlayingClip.Stop();

            if(isFading)
            {
                // Stops every coroutine on this component. The volume is then restored so a
                // half-faded source is not left quiet.
                StopAllCoroutines();
                currentlyPlayingClip.volume = fadingVolume;
            }
            isFading = false;
            clipQueue = new List<Enums.Musics>();
            currentlyPlayingClip = null;
            currentEnumClip = Enums.Musics.Unknown;
        }
    }
}
