/*
 * Vehicle that rises like its base class but also wanders sideways. The GetNextPosX coroutine
 * waits 0.6 s, picks a random target x in [-0.7, 0.7] and records a direction. Update steers
 * toward that target until it overshoots, then starts the coroutine again; the calculatingNextPos
 * flag keeps a second pick from starting while one is pending. While rising, the vehicle joins
 * SpawnManager's aim list once it is above local y 1.5 and shows a pooled warning sign that
 * follows it. At the top it costs a life when it is above the line and the game is not in
 * golden-cat or Kid mode. Touch, sword, cannon, bomb, life and guided-missile kills all end in
 * DestroyByTouch, which scores, pays golden-cat coins, plays an explosion, updates kill missions
 * and pools the object.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Comportamento de cada veículo ZigZag
/// </summary>
public class ZigZag : Veiculo
{
    /// <summary>
    /// O quanto ele anda para os lados no eixo X
    /// </summary>
    public const float SPEED_X = 5f;
    /// <summary>
    /// Delay before each new sideways target is chosen; the vehicle only rises during it.
    /// </summary>
    public const float TIME_TO_CHANGE_POS_X = 0.6f;
    /// <summary>
    /// Bounds of the target x range; Unity's float Random.Range can return either end.
    /// </summary>
    public const float POS_X_LEFT = -0.7f;
    public const float POS_X_RIGHT = 0.7f;
    /// <summary>
    /// True while a target pick is pending, which skips sideways steps and stops a second coroutine
    /// from starting. It starts true because InitializaVars launches the first pick.
    /// </summary>
    private bool calculatingNextPos = true;
    
    /// <summary>
    /// World y above which the warning sign appears; Start sets it to 0.
    /// </summary>
    private float PosYWarningMessage;

    // WARNING sinal
    private GameObject warningSignal = null;
    /// <summary>
    /// Sprite of the pooled warning sign, cached so the animation is started once per sign.
    /// </summary>
    private tk2dAnimatedSprite warningAnimSprite = null;

    // Jetpack
    GameObject JetpackNormal;
    /// <summary>
    /// Found among the direct children by name in Start; ChangeSprite switches these on and off, so
    /// both must exist on the object.
    /// </summary>
    GameObject JetpackGold;

    // Inimigos que estão prontos pra mira
    private bool alreadyAddToAimList = false;

    // Vai pra esquerda ou pra direita
    private int direction = 1;
    
    /// <summary>
    /// Target x, compared against the world x each frame.
    /// </summary>
    private float posXToGo;

    public override void Start()
    {
        //Pega as animações ativas
        foreach (Transform t in transform)
        {
            // Only direct children are scanned. This runs before base.Start because InitializaVars
            // calls ChangeSprite, which uses both jetpacks.
            if (t.name == Strings.ObjectNames.JETPACK_COCA ||
                t.name == Strings.ObjectNames.JETPACK_LEMON)
            {
                JetpackNormal = t.gameObject;
            }
            else if (t.name == Strings.ObjectNames.JETPACK_GOLD)
            {
                JetpackGold = t.gameObject;
            }
        }
        base.Start();
        // Speed is set after base.Start; InitializaVars does not read it, and Update uses it from
        // the first frame.
        Speed = 0.5f;        
        PosYWarningMessage = 0f;
    }

    public override void InitializaVars()
    {
        base.InitializaVars();
        warningSignal = null;
        warningAnimSprite = null;
        // Cleared so a vehicle that is set up again rejoins the aim list and gets a new warning
        // sign.
        alreadyAddToAimList = false;

        ChangeSprite();
        // Launches the first target pick; until it finishes, the vehicle rises straight up.
        StartCoroutine(GetNextPosX());

        // The collider is resized to the ZigZag constants on every setup.
        BoxCollider box = transform.GetComponent<BoxCollider>();
        box.size = Constantes.BOX_SIZE_ZIGZAG;
        box.center = Constantes.BOX_CENTER_ZIGZAG;
    }

	public override void Update()
	{
        if (state == Enums.VeiculoStateType.Subindo)
        {
            // Same vertical step as Veiculo.Update, which this override replaces without calling
            // base.
            float addY = Speed * Dificuldade * Time.deltaTime;
            float addX = 0f;

            if (!calculatingNextPos)
            {
                // Once the target is reached or passed, a new pick starts and this frame has no
                // sideways step.
                if (IsCloseToNextPos())
                {
                    calculatingNextPos = true;
                    StartCoroutine(GetNextPosX());
                }
                else
                {
                    // Example: target 0.5 and x 0.2 give CalculateMoveX 0.3; with SPEED_X 5 and a
                    // 0.02 s frame the step is 0.03.
                    addX = CalculateMoveX() * Time.deltaTime * SPEED_X;
                }
            }

            // Translate works in local space by default, so the combined step follows the object's
            // rotation.
            myTransform.Translate (Vector3.up * addY + Vector3.right * addX);
            
            #region Add to aim list

            if (!alreadyAddToAimList)
            {
                // Uses local y, unlike the other world-y checks, so this threshold depends on
                // where the parent is placed.
                if (myTransform.localPosition.y > 1.5f)
                {
                    alreadyAddToAimList = true;
                    SpawnManager.Instance.VehiclesToAim.Add(this.gameObject);
                }
            }

            #endregion

            // Same one-time line notice to the parent Grupo as in the base class.
            if (myTransform.position.y > -0.65f && alreadyCrossLine == false)
            {
                alreadyCrossLine = true;
                myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
            }

            #region WARNING
            
            // No warning sign during golden cat, in Kid mode or while a tutorial event is awaited.
            if (!SceneProperties.Instance.IsPowerGoldenCatActive 
                && Util.gameType != Enums.GameType.Kid
                && !WaveManager.Instance.waitingTutorialEvent)
            {
                // With PosYWarningMessage at 0, the sign is taken from the pool on the first frame
                // above y 0. On each later frame it is moved 0.5 above the vehicle and 0.05
                // forward in z.
                if (myTransform.position.y > PosYWarningMessage && warningSignal == null)
                {
                    warningSignal = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.WARNING_SIGNAL);
                    warningAnimSprite = warningSignal.GetComponent<tk2dAnimatedSprite>();
                    warningAnimSprite.Play(Strings.AnimationNames.WARNING_NEAR);
                } else if (warningSignal != null) {
                    warningSignal.transform.position = new Vector3(myTransform.position.x,
                                                                   myTransform.position.y + 0.5f,
                                                                   myTransform.position.z - 0.05f);
                }
            }

            #endregion

            if (myTransform.position.y > Constantes.LIMIT_Y_UP)
            {
                DestroyWhenReachTop();       
            }
                      
        } else if (state == Enums.VeiculoStateType.Parado
                   && WaveManager.Instance.waitingTutorialEvent)
        {
            // Stopped for a tutorial event: no rising, but the sideways wander keeps steering the
            // same way.
            float addX = 0f;

            if (!calculatingNextPos)
            {
                if (IsCloseToNextPos())
                {
                    calculatingNextPos = true;
                    StartCoroutine(GetNextPosX());
                }
                else
                {
                    addX = CalculateMoveX() * Time.deltaTime * SPEED_X;
                }
            }

            myTransform.Translate(Vector3.right * addX);
        }

	}

    protected override void DestroyWhenReachTop()
    {
        StorageManager storage = StorageManager.Instance;
        TutorialManager tutorial = TutorialManager.Instance;
        SceneProperties sceneProps = SceneProperties.Instance;

        // Penalties and the tutorial apply only outside golden cat and Kid mode; the warning sign
        // and the vehicle are pooled in every case.
        if (!sceneProps.IsPowerGoldenCatActive
            && Util.gameType != Enums.GameType.Kid)
        {
            // If the ZigZag tutorial flag is still Sim, the tutorial counter resets. When more
            // than one life remains, it shows the message, drops a heart 1 unit above at z - 4,
            // and marks the tutorial as seen.
            if (transform.name == Strings.ObjectNames.ZIGZAG_CLONE
                && storage.GetTutorialZigZagState() == (int)Enums.SimNao.Sim)
            {
                tutorial.AmountCondZigZag = 0;
                if (sceneProps.amountOfLives > 1)
                {
                    tutorial.ShowMessageBox(Strings.TutorialMessages.MESSAGE_ZIGZAG);
                    Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)),
                        new Vector3(myTransform.position.x, myTransform.position.y + 1f, myTransform.position.z - 4),
                        Quaternion.identity);
                    storage.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoZigZag);
                }
            }

            // Only a vehicle above the -0.65 line costs a life and breaks the streak.
            if (myTransform.position.y > -0.65f)
            {
                sceneProps.ChangeLife(-1);
                sceneProps.OnStreakChanger(false, myTransform.position);
            }

            // A pooled AARGH animation is played one unit below the vehicle.
            GameObject gobj = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.AARGH);
            gobj.GetComponent<AarghOnomatopoeia>().PlayAnim();
            gobj.transform.position = new Vector3(myTransform.position.x,
                                                  myTransform.position.y - 1f,
                                                  myTransform.position.z - 0.2f);
        }

        if (warningSignal != null)
        {
            Util.SendObjectToPool(warningSignal);
        }

        Util.SendToPool(gameObject);
    }

    #region Destroy

    public override void DestroyByTouch(bool Missil)
    {
        SceneProperties sceneProps = SceneProperties.Instance;
        SoundPlayer soundPlayer = SoundPlayer.Instance;
		
        // Tutorial groups count down a trigger for each kill.
        if (myTransform.parent.GetComponent<GrupoTutorial>())
        {
            myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
        }

        // Each kill feeds the tutorial's ZigZag counter, which DestroyWhenReachTop resets to 0.
        if (transform.name == Strings.ObjectNames.ZIGZAG_CLONE)
        {
            TutorialManager.Instance.AmountCondZigZag++;
        }

        if (warningSignal != null)
        {
            Util.SendObjectToPool(warningSignal);
        }

		sceneProps.AddAmountOfPoints (this.myTransform.position);

        #region Golden Cat

        if (sceneProps.IsPowerGoldenCatActive)
        {
            // Golden cat pays AMOUNT_OF_COINS_GOLDEN_CAT coins and shows the "3$" text 0.5 above
            // the vehicle.
            sceneProps.CoinChanger(Constantes.AMOUNT_OF_COINS_GOLDEN_CAT);
            soundPlayer.PlaySound(Enums.SoundEffects.GoldenCat);
            sceneProps.coinText.text = "3$";
            sceneProps.coinText.Commit();
            sceneProps.coinGameObject.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.5f, myTransform.position.z - 4.2f);
            sceneProps.WaitCoinTextDisappear();
        }

        #endregion


        // Callers in this class always pass false; only Veiculo's Missile path passes true, which
        // silences the ZigZag sound.
        if (!Missil)
        {
            soundPlayer.PlaySound(Enums.SoundEffects.ZigZag);
        }
        
        GameObject objDestroy = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
        objDestroy.GetComponent<ExplosionNormal>().PlayAnim(true);
        objDestroy.transform.position = new Vector3(myTransform.position.x,
                                                    myTransform.position.y + 0.2f,
                                                    myTransform.position.z - 0.2f);

        // Missions --->
        MissionManager mm = MissionManager.Instance;
        // Each general and ZigZag kill-mission counter is updated once per kill.
        mm.UpdateMission(Enums.Missions.Kill100Zombies);
        mm.UpdateMission(Enums.Missions.Kill500Zombies);
        mm.UpdateMission(Enums.Missions.Kill50Zombies);
        mm.UpdateMission(Enums.Missions.Kill50Zigzag);
        mm.UpdateMission(Enums.Missions.Kill100Zigzag);
        mm.UpdateMission(Enums.Missions.Kill200Zigzag);
        // <--- Missions

        Util.SendToPool(gameObject);
    }

    protected override void DestroyByAtomic()
    {
        SceneProperties sceneProps = SceneProperties.Instance;

        if (warningSignal != null)
        {
            Util.SendObjectToPool(warningSignal);
        }

        // Mirrors DestroyByTouch but skips the tutorial counters, the ZigZag sound and the
        // ZigZag-specific missions.
        sceneProps.AddAmountOfPoints(this.myTransform.position);

        if (sceneProps.IsPowerGoldenCatActive)
        {
            sceneProps.CoinChanger(Constantes.AMOUNT_OF_COINS_GOLDEN_CAT);
            SoundPlayer.Instance.PlaySound(Enums.SoundEffects.GoldenCat);
            sceneProps.coinText.text = "3$";
            sceneProps.coinText.Commit();
            sceneProps.coinGameObject.transform.position = new Vector3(myTransform.position.x, myTransform.position.y + 0.5f, myTransform.position.z - 4.2f);
            sceneProps.WaitCoinTextDisappear();
        }

        GameObject objDestroy = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
        objDestroy.GetComponent<ExplosionNormal>().PlayAnim(true);
        objDestroy.transform.position = new Vector3(myTransform.position.x,
                                                    myTransform.position.y + 0.2f,
                                                    myTransform.position.z - 0.2f);

        // Missions --->
        MissionManager mm = MissionManager.Instance;
        mm.UpdateMission(Enums.Missions.Kill100Zombies);
        mm.UpdateMission(Enums.Missions.Kill500Zombies);
        mm.UpdateMission(Enums.Missions.Kill50Zombies);
        // <--- Missions

        Util.SendToPool(gameObject);
    }

    protected override void DestroyByLife()
    {
        DestroyByTouch(false);
    }

    public void DestroyedByMissileGuided()
    {
        DestroyByTouch(false);
    }

    /// <summary>
    /// Only swaps the sprite to CatFrenzy; the vehicle stays alive and keeps moving.
    /// </summary>
    public override void DestroyByPowerFrenzyCat()
    {
        this.transform.GetComponent<tk2dSprite>().spriteId = this.transform.GetComponent<tk2dSprite>().GetSpriteIdByName("CatFrenzy");
    }

    #endregion


    #region Aparence
    public void ChangeSprite()
    {
        // Golden cat takes priority over cat frenzy when both are active. Each branch picks a
        // sprite and shows either the normal or the gold jetpack.
        if (SceneProperties.Instance.IsPowerGoldenCatActive)
        {
            transform.GetComponent<tk2dSprite>().spriteId = transform.GetComponent<tk2dSprite>().GetSpriteIdByName("GoldenZigZag");
            //Desativa animação do Zig
            JetpackNormal.active = false;
            JetpackGold.SetActiveRecursively(true);
        }
        else if (SceneProperties.Instance.IsPowerCatFrenzyActive)
        {
            transform.GetComponent<tk2dSprite>().spriteId = transform.GetComponent<tk2dSprite>().GetSpriteIdByName("CatFrenzy");
            //Ativa animação do Zig
            JetpackNormal.active = true;
            JetpackGold.SetActiveRecursively(false);
        }
        else
        {
            transform.GetComponent<tk2dSprite>().spriteId = transform.GetComponent<tk2dSprite>().GetSpriteIdByName("ZigZag");
            //Ativa animação do Zig
            JetpackNormal.active = true;
            JetpackGold.SetActiveRecursively(false);
        }
    }
    #endregion


    #region Sword

    protected override void DestroyBySword()
    {
        // Missions --->
        MissionManager mm = MissionManager.Instance;
        // The sword missions are counted here, then the kill goes through DestroyByTouch, which
        // counts the common kill missions.
        mm.UpdateMission(Enums.Missions.Kill100UsingSword);
        mm.UpdateMission(Enums.Missions.Kill200UsingSword);
        // <--- Missions

        DestroyByTouch(false);
    }

    #endregion

    #region Cannon

    protected override void DestroyByCannon()
    {
        // Missions --->
        MissionManager mm = MissionManager.Instance;
        // The cannon missions are counted, then the kill continues as a touch kill.
        mm.UpdateMission(Enums.Missions.Kill100UsingCannon);
        mm.UpdateMission(Enums.Missions.Kill40UsingCannon);
        // <--- Missions

        DestroyByTouch(false);
    }

    #endregion

    #region Bomb

    protected override void DestroyByBomb()
    {
        DestroyByTouch(false);
    }

    #endregion


    #region Move X

    IEnumerator GetNextPosX()
    {
        yield return new WaitForSeconds(TIME_TO_CHANGE_POS_X);
        posXToGo = Random.Range(POS_X_LEFT, POS_X_RIGHT);

        // Records which side the target lay on when it was picked; a target exactly at x counts as
        // rightward. Example: x 0.3 and target -0.2 give -0.5, so direction is -1.
        if (posXToGo - transform.position.x >= 0f)
        {
            direction = 1;
        }
        else
        {
            direction = -1;
        }

        // Clearing the flag lets Update steer toward the new target.
        calculatingNextPos = false;
    }

    bool IsCloseToNextPos()
    {
        // Reached means passed: for direction 1 the target is now left of x, for -1 it is right of
        // x. Sitting exactly on the target does not count yet.
        if (direction == 1)
        {
            if (posXToGo - transform.position.x < 0f)
            {
                return true;
            }
            return false;
        }
        else if (direction == -1)
        {
            if (posXToGo - transform.position.x > 0f) 
            {
                return true;
            }
            return false;
        }
        else
        {
            // direction is only ever set to 1 or -1 in this class; any other value logs an error
            // and forces a new pick.
            Debug.LogError("!!! ERRO !!! ZigZag - Não pode ir aqui");
            return true;
        }
    }

    float CalculateMoveX()
    {
        // Signed gap with a magnitude of at least 0.1, so near the target the vehicle still moves
        // at 0.5 units/s or more. Examples: a gap of 0.04 returns 0.1, and a gap of -0.3 returns
        // -0.3.
        float posXDiff = posXToGo - transform.position.x;
        if (posXDiff >= 0f) {
            return Mathf.Max(posXDiff, 0.1f);
        } else {
            return Mathf.Min(posXDiff, -0.1f);
        }
    }

    #endregion
}
