/*
 * A Veiculo with speed 0.5. A plain touch first arms it by changing its sprite, and the next touch
 * explodes it. The explosion awards points, plays the sound and big explosion, updates the missile
 * missions and pools the object, then sends Destruir with the Missile action to every collider
 * within EXPLOSION_RADIUS. Reaching the top follows the same life and tutorial path as the other
 * vehicles.
 */
using UnityEngine;

/// <summary>
/// Míssil: o primeiro toque o arma, o segundo o explode junto com o que estiver perto
/// </summary>
public class Missil : Veiculo
{
    public const float EXPLOSION_RADIUS = 0.7f;
    private bool armed = false;

    public override void Start()
    {
        base.Start();
        Speed = 0.5f;
    }

    protected override void DestroyWhenReachTop()
    {
        SceneProperties sceneProps = SceneProperties.Instance;

        if (StorageManager.Instance.GetTutorialMissileState() == (int)Enums.SimNao.Sim && sceneProps.amountOfLives > 1)
        {
            Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)),
                new Vector3(myTransform.position.x, myTransform.position.y + 1f, myTransform.position.z - 4), Quaternion.identity);
            TutorialManager.Instance.ShowMessageBox(Strings.TutorialMessages.MESSAGE_MISSILE);
            StorageManager.Instance.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoMissile);
        }

        sceneProps.ChangeLife(-1);
        sceneProps.OnStreakChanger(false, myTransform.position);

        GameObject gobj = SpawnManager.Instance.InstantiateObjectFromPool(Strings.ObjectNames.AARGH);
        gobj.GetComponent<AarghOnomatopoeia>().PlayAnim();
        gobj.transform.position = new Vector3(myTransform.position.x, myTransform.position.y - 1f, myTransform.position.z - 0.2f);

        Util.SendToPool(gameObject);
    }

    #region Destroy

    public override void DestroyByTouch(bool Missil)
    {
        // Passing true skips arming. Atomic, Life and Cannon pass true and explode at once, while
        // Sword passes false and needs arming like a touch.
        if (!armed && !Missil)
        {
            armed = true;
            transform.GetComponent<tk2dSprite>().spriteId = transform.GetComponent<tk2dSprite>().GetSpriteIdByName("MissileArmed");
            return;
        }

        if (myTransform.parent.GetComponent<GrupoTutorial>())
        {
            myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
        }

        SceneProperties.Instance.AddAmountOfPoints(myTransform.position);
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.MissileExplosion);

        // Captured before pooling so the overlap sphere is centred where the missile was.
        Vector3 position = myTransform.position;
        GameObject objDestroy = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
        objDestroy.GetComponent<ExplosionNormal>().PlayAnim(true);
        objDestroy.transform.position = new Vector3(position.x, position.y + 0.2f, position.z - 0.2f);

        // Missions --->
        MissionManager mm = MissionManager.Instance;
        mm.UpdateMission(Enums.Missions.Kill5Missiles);
        mm.UpdateMission(Enums.Missions.Kill20Missiles);
        // <--- Missions

        Util.SendToPool(gameObject);

        // Example: any collider within 0.7 units of that point, including other vehicles, gets
        // Destruir. Objects without that method ignore it.
        foreach (Collider obj in Physics.OverlapSphere(position, EXPLOSION_RADIUS))
        {
            obj.gameObject.SendMessage("Destruir", Enums.MouseDownAction.Missile, SendMessageOptions.DontRequireReceiver);
        }
    }

    protected override void DestroyByAtomic()
    {
        DestroyByTouch(true);
    }

    protected override void DestroyByLife()
    {
        DestroyByTouch(true);
    }

    protected override void DestroyBySword()
    {
        DestroyByTouch(false);
    }

    protected override void DestroyByCannon()
    {
        DestroyByTouch(true);
    }

    /// <summary>
    /// Empty, so the power has no effect on this vehicle.
    /// </summary>
    public override void DestroyByPowerFrenzyCat()
    {
    }

    #endregion
}
