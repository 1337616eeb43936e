/*
 * A Veiculo with speed 0.7 that, while Subindo, scans every frame for the nearest Gato or ZigZag
 * that is also Subindo and steers sideways toward it. Within HIT_DISTANCE it sends
 * DestroyedByMissileGuided to the target and explodes itself without scoring. Reaching the top
 * costs a life like the other vehicles. Every other destroy path scores points and updates the
 * missile missions.
 */
using UnityEngine;

/// <summary>
/// Míssil guiado: persegue o zumbi mais próximo e explode com ele
/// </summary>
public class MissileGuided : Veiculo
{
    public const float SPEED_X = 1.5f;
    public const float HIT_DISTANCE = 0.25f;

    public override void Start()
    {
        base.Start();
        Speed = 0.7f;
    }

    public override void Update()
    {
        base.Update();
        // The chase stops as soon as base.Update leaves the Subindo state.
        if (state != Enums.VeiculoStateType.Subindo)
        {
            return;
        }

        Veiculo target = null;
        foreach (Veiculo veiculo in FindSceneObjectsOfType(typeof(Veiculo)))
        {
            // Only Subindo Gato and ZigZag objects qualify, and the closest by full 3D distance
            // wins. With no such vehicle the missile just keeps the base movement.
            if ((veiculo is Gato || veiculo is ZigZag) && veiculo.state == Enums.VeiculoStateType.Subindo && (target == null || Vector3.Distance(veiculo.transform.position, myTransform.position) < Vector3.Distance(target.transform.position, myTransform.position)))
            {
                target = veiculo;
            }
        }

        if (target != null)
        {
            Vector3 distance = target.transform.position - myTransform.position;
            // The hit test uses the full vector, so x, y and z must all be close: 0.25 units in
            // total.
            if (distance.magnitude < HIT_DISTANCE)
            {
                target.SendMessage("DestroyedByMissileGuided");
                DestroyByTouch(true);
            }
            else
            {
                // Only x is steered: the x gap is clamped to -1..1 and scaled by SPEED_X. Example:
                // a gap of 0.4 moves 0.6 units per second, and a gap of 3 is capped at 1.5.
                myTransform.Translate(Vector3.right * Mathf.Clamp(distance.x, -1f, 1f) * SPEED_X * Time.deltaTime);
            }
        }
    }

    protected override void DestroyWhenReachTop()
    {
        SceneProperties sceneProps = SceneProperties.Instance;

        // With one life left, the tutorial branch is skipped and only the life is lost.
        if (StorageManager.Instance.GetTutorialMissileGuidedState() == (int)Enums.SimNao.Sim && sceneProps.amountOfLives > 1)
        {
            Instantiate(Resources.Load(Strings.ObjectNames.LIFE, typeof(GameObject)),
                new Vector3(myTransform.position.x, myTransform.position.y + 1f, myTransform.position.z - 4), Quaternion.identity);
            TutorialManager.Instance.ShowMessageBox(Strings.TutorialMessages.MESSAGE_MISSILE_GUIDED);
            StorageManager.Instance.SetTutorialAlreadySeen(true, Enums.TutorialAlreadySeen.TutoMissileGuided);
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
        if (myTransform.parent.GetComponent<GrupoTutorial>())
        {
            myTransform.parent.GetComponent<GrupoTutorial>().DecTrigger();
        }

        // True comes only from the hit in Update, so the missile's own explosion on a target gives
        // no points or missions. The target's own destroy path handles its scoring.
        if (!Missil)
        {
            SceneProperties.Instance.AddAmountOfPoints(myTransform.position);
            MissionManager.Instance.UpdateMission(Enums.Missions.Kill5Missiles);
            MissionManager.Instance.UpdateMission(Enums.Missions.Kill20Missiles);
        }
        SoundPlayer.Instance.PlaySound(Enums.SoundEffects.MissileExplosion);

        GameObject objDestroy = SpawnManager.Instance.InstantiateObjectFromPool(Strings.AnimationNames.EXPLOSION_NORMAL);
        objDestroy.GetComponent<ExplosionNormal>().PlayAnim(true);
        objDestroy.transform.position = new Vector3(myTransform.position.x,
                                                    myTransform.position.y + 0.2f,
                                                    myTransform.position.z - 0.2f);

        Util.SendToPool(gameObject);
    }

    /// <summary>
    /// Every outside destroy path passes false, so shooting the missile down scores and counts
    /// toward the missile missions.
    /// </summary>
    protected override void DestroyByAtomic()
    {
        DestroyByTouch(false);
    }

    protected override void DestroyByLife()
    {
        DestroyByTouch(false);
    }

    protected override void DestroyBySword()
    {
        DestroyByTouch(false);
    }

    protected override void DestroyByCannon()
    {
        DestroyByTouch(false);
    }

    /// <summary>
    /// Empty, so the power leaves this vehicle untouched.
    /// </summary>
    public override void DestroyByPowerFrenzyCat()
    {
    }

    #endregion
}
