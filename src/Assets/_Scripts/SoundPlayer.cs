/*
 * Plays one-shot sound effects from AudioSources assigned in the Unity inspector. It is reached
 * through a static Instance that the latest Awake sets and that survives scene loads. Callers pass
 * an Enums.SoundEffects value to PlaySound, which does nothing unless StorageManager reports the
 * sound setting as 1. Otherwise it maps the value to a source; a few values add a random choice or
 * a weapon check, and an unmapped value throws.
 */
using UnityEngine;

public class SoundPlayer : MonoBehaviour
{
    /// <summary>
    /// Each source is only touched when its case in PlaySound runs, so an unassigned field shows up
    /// only when that effect is requested.
    /// </summary>
    public AudioSource ExplosionNormal;
    public AudioSource ExplosionOnFire;
    public AudioSource Life;
    public AudioSource Coin;
    public AudioSource LifeMiss;
    public AudioSource Cat1;
    public AudioSource Cat2;
    /// <summary>
    /// Also played for ZigZag, which has no source of its own.
    /// </summary>
    public AudioSource Mouse;
    public AudioSource Firework;
    public AudioSource GoldenCat;
    public AudioSource MissileExplosion;
    public AudioSource TrapCat;
    public AudioSource GameOver;
    public AudioSource TapToPlay;
    public AudioSource Click;
    /// <summary>
    /// Combo1 to Combo8 and ComboHC1 to ComboHC8 are each mapped one-to-one from the enum values of
    /// the same name.
    /// </summary>
    public AudioSource Combo1;
    public AudioSource Combo2;
    public AudioSource Combo3;
    public AudioSource Combo4;
    public AudioSource Combo5;
    public AudioSource Combo6;
    public AudioSource Combo7;
    public AudioSource Combo8;
    public AudioSource Miss;
    public AudioSource ComboHC1;
    public AudioSource ComboHC2;
    public AudioSource ComboHC3;
    public AudioSource ComboHC4;
    public AudioSource ComboHC5;
    public AudioSource ComboHC6;
    public AudioSource ComboHC7;
    public AudioSource ComboHC8;
    /// <summary>
    /// Sword1 to Sword3 are the normal sword variants; SwordJedi to SwordJedi3 replace them when
    /// the sword state is 3.
    /// </summary>
    public AudioSource Sword1;
    public AudioSource Sword2;
    public AudioSource Sword3;
    public AudioSource SwordMissile;
    public AudioSource SwordJedi;
    public AudioSource SwordJedi2;
    public AudioSource SwordJedi3;

    /// <summary>
    /// Set in Awake, so it points at the most recently awakened SoundPlayer; read before any Awake,
    /// it is null.
    /// </summary>
    public static SoundPlayer Instance { get; private set; }

    void Awake()
    {
        // Every time we load a scene we'll need to reset reference to the sound controller.
        Instance = this;

        // We want this to persist across scenes so we don't destroy it.
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// AudioSource.Play restarts a source that is already playing, so two quick calls for the same
    /// effect cut off the first playback.
    /// </summary>
    public void PlaySound(Enums.SoundEffects clip)
    {
        // Any value other than 1 mutes every effect, including the default throw below, so an
        // unmapped value only fails while sound is on.
        if( StorageManager.Instance.GetSoundEffectState() == 1)
        {
            switch(clip)
            {
                case Enums.SoundEffects.ExplosionOnFire:
                    ExplosionOnFire.Play();
                    break;
                case Enums.SoundEffects.ExplosionNormal:
                    ExplosionNormal.Play();
                    break;
                case Enums.SoundEffects.GameOver:
                    GameOver.Play();
                    break;
                case Enums.SoundEffects.Cat:
                    // Random.Range with ints excludes the max, giving 0 to 9. A 1 plays Cat1, a 2
                    // plays Cat2, and the other eight values play nothing, so a cat sounds on
                    // about one call in five.
                    int randomNumber = Random.Range(0,10);
                    if(randomNumber == 1)
                        Cat1.Play();
                    else if (randomNumber == 2)
                        Cat2.Play();
                    break;
                case Enums.SoundEffects.Mouse:
                    Mouse.Play();
                    break;
                case Enums.SoundEffects.Firework:
                    Firework.Play();
                    break;
                case Enums.SoundEffects.Life:
                    Life.Play();
                    break;
                case Enums.SoundEffects.Coin:
                    Coin.Play();
                    break;
                case Enums.SoundEffects.GoldenCat:
                    GoldenCat.Play();
                    break;
                case Enums.SoundEffects.MissileExplosion:
                    MissileExplosion.Play();
                    break;
                case Enums.SoundEffects.TrapCat:
                    TrapCat.Play();
                    break;
                case Enums.SoundEffects.TapToPlay:
                    TapToPlay.Play();
                    break;
                case Enums.SoundEffects.Combo1:
                    Combo1.Play();
                    break;
                case Enums.SoundEffects.Combo2:
                    Combo2.Play();
                    break;
                case Enums.SoundEffects.Combo3:
                    Combo3.Play();
                    break;
                case Enums.SoundEffects.Combo4:
                    Combo4.Play();
                    break;
                case Enums.SoundEffects.Combo5:
                    Combo5.Play();
                    break;
                case Enums.SoundEffects.Combo6:
                    Combo6.Play();
                    break;
                case Enums.SoundEffects.Combo7:
                    Combo7.Play();
                    break;
                case Enums.SoundEffects.Combo8:
                    Combo8.Play();
                    break;
                case Enums.SoundEffects.Miss:
                    Miss.Play();
                    break;
                case Enums.SoundEffects.Click:
                    Click.Play();
                    break;
                case Enums.SoundEffects.LifeMiss:
                    LifeMiss.Play();
                    break;
                case Enums.SoundEffects.ComboHC1:
                    ComboHC1.Play();
                    break;
                case Enums.SoundEffects.ComboHC2:
                    ComboHC2.Play();
                    break;
                case Enums.SoundEffects.ComboHC3:
                    ComboHC3.Play();
                    break;
                case Enums.SoundEffects.ComboHC4:
                    ComboHC4.Play();
                    break;
                case Enums.SoundEffects.ComboHC5:
                    ComboHC5.Play();
                    break;
                case Enums.SoundEffects.ComboHC6:
                    ComboHC6.Play();
                    break;
                case Enums.SoundEffects.ComboHC7:
                    ComboHC7.Play();
                    break;
                case Enums.SoundEffects.ComboHC8:
                    ComboHC8.Play();
                    break;
                case Enums.SoundEffects.ZigZag:
                    Mouse.Play();
                    break;
                case Enums.SoundEffects.Sword:
                    // State 3 selects the Jedi set and every other state uses the normal swords.
                    // Both branches pick among three sources the same way.
                    if( StorageManager.Instance.GetWeaponSwordState() == 3)
                    {
                        // Yields 0, 1 or 2 with equal odds. The <= tests send 0 to the first
                        // source, 1 to the second and 2 to the third.
                        int nSword = Random.Range(0,3);
                        if( nSword <= 0 )
                            SwordJedi.Play();
                        else if( nSword <= 1 )
                            SwordJedi2.Play();
                        else
                            SwordJedi3.Play();
                    }
                    else
                    {
                        int nSword = Random.Range(0,3);
                        if( nSword <= 0 )
                            Sword1.Play();
                        else if( nSword <= 1 )
                            Sword2.Play();
                        else
                            Sword3.Play();
                    }

                    break;
                case Enums.SoundEffects.SwordMissile:
                    SwordMissile.Play();
                    break;
                default:
                    // Reached by any enum value with no case here, so adding a SoundEffects member
                    // needs a matching case.
                    throw new System.Exception("!!! ERRO !!! SoundPlayer - Efeito sonoro não implementado");
            }
        }
    }
}
