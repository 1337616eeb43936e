/*
 * A Veiculo with speed 0.6. While Subindo it adds itself once to SpawnManager's aim list after
 * climbing past local y 1.5. Reaching the top costs a life, breaks the streak and shows an Aargh.
 * Every destroy path ends in DestroyByTouch and then DestroyByAtomic, which award points, play an
 * explosion, update the kill missions and pool the object.
 */
using UnityEngine;

/// <summary>
/// Comportamento de cada zumbi (gato)
/// </summary>
public class Gato : Veiculo
{
    // Inimigos que estão prontos pra mira
    private bool alreadyAddToAimList = false;

    public override void Start()
    {
        base.Start();
        // Set after base.Start, so this value overrides whatever the base assigns.
        Speed = 0.6f;
    }

    public override void Update()
    {
        base.Update();

        // The flag keeps the object from being added twice, since this test keeps passing on every
        // later frame.
        if (!alreadyAddToAimList && state == Enums.VeiculoStateType.Subindo && myTransform.localPosition.y > 1.5f)
        {
            alreadyAddToAimList = true;
            SpawnManager.Instance.VehiclesToAim.Add(this.gameObject);
        }
    }

    protected override void DestroyWhenReachTop()
    {
        SceneProperties sceneProps = SceneProperties.Instance;

        // The tutorial branch needs more than one life, so with one life left only the loss
        // happens. It spawns a life 1 unit above and 4 lower in z, shows the message, and marks
        // the tutorial seen.
        if (StorageManager.Instance.GetTutorialCatMouseState() == (int)Enums.SimNao.Sim && sceneProps.amountOfLives > 1)
        {
            Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)),
                new Vector3(myTransform.position.x, myTransform.position.y + 1f, myTransform.position.z - 4), Quaternion.identity);
            TutorialManager.Instance.ShowMessageBox(Strings.TutorialMessages.MESSAGE_CAT);
            StorageManager.Instance.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoCatMouse);
        }

        sceneProps.ChangeLife(-1);
        sceneProps.OnStreakChanger(false, myTransform.position);

        GameObject gobj = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.AARGH);
        gobj.GetComponent<AarghOnomatopoeia>().PlayAnim();
        // The Aargh appears 1 unit below and 0.2 lower in z.
        gobj.transform.position = new Vector3(myTransform.position.x,
                                              myTransform.position.y - 1f,
                                              myTransform.position.z - 0.2f);

        Util.SendToPool(gameObject);
    }

    #region Destroy

    public override void DestroyByTouch(bool Missil)
    {
        // Expects a parent; a GrupoTutorial parent counts this destruction toward starting its
        // group.
        if (myTransform.parent.GetComponent<GrupoTutorial>())
        {
            myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
        }

        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Cat);

        // Missions --->
        MissionManager mm = MissionManager.Instance;
        // Missile missions count only when the caller passes true, and DestroyByLife,
        // DestroyedByMissileGuided, DestroyBySword and DestroyByCannon all pass false.
        if (Missil)
        {
            mm.UpdateMission(Enums.Missions.Kill10UsingMissile);
            mm.UpdateMission(Enums.Missions.Kill30UsingMissile);
        }
        // <--- Missions

        DestroyByAtomic();
    }

    protected override void DestroyByAtomic()
    {
        SceneProperties.Instance.AddAmountOfPoints(myTransform.position);

        GameObject objDestroy = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
        objDestroy.GetComponent<ExplosionNormal>().PlayAnim(false);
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

    /// <summary>
    /// Reached by MissileGuided's SendMessage when it hits this object.
    /// </summary>
    public void DestroyedByMissileGuided()
    {
        DestroyByTouch(false);
    }

    public override void DestroyByPowerFrenzyCat()
    {
        // Only swaps the sprite to CatFrenzy. The object is not destroyed here.
        this.transform.GetComponent<tk2dSprite>().spriteId = this.transform.GetComponent<tk2dSprite>().GetSpriteIdByName("CatFrenzy");
    }

    protected override void DestroyBySword()
    {
        // Missions --->
        MissionManager mm = MissionManager.Instance;
        // Sword and cannon kills update their own missions, then follow the touch path, so they
        // also count toward the kill missions in DestroyByAtomic.
        mm.UpdateMission(Enums.Missions.Kill100UsingSword);
        mm.UpdateMission(Enums.Missions.Kill200UsingSword);
        // <--- Missions

        DestroyByTouch(false);
    }

    protected override void DestroyByCannon()
    {
        // Missions --->
        MissionManager mm = MissionManager.Instance;
        mm.UpdateMission(Enums.Missions.Kill100UsingCannon);
        mm.UpdateMission(Enums.Missions.Kill40UsingCannon);
        // <--- Missions

        DestroyByTouch(false);
    }

    #endregion
}
