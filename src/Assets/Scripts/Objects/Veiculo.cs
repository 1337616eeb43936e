/*
 * Base behaviour for vehicles that rise up the screen. Start, or a subclass's Start, calls
 * InitializaVars, which sets the state to Subindo, clears the line flag and reads a speed
 * multiplier indexed by the current wave level. In Subindo, each Update moves the object up by
 * Speed times that multiplier. The parent Grupo is told once when the vehicle first passes y =
 * -0.65, and the subclass's DestroyWhenReachTop runs once the vehicle is past
 * Constantes.LIMIT_Y_UP. Destruir is the single kill entry: it makes sure the parent Grupo has
 * been told once, then sends the action to an abstract or empty virtual hook that subclasses fill
 * in.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Define o comportamento do veículo, e têm diferentes subclasses.
/// </summary>
public abstract class Veiculo : MonoBehaviour
{
    /// <summary>
    /// Cached transform, set in both Awake and Start so it is ready before InitializaVars and
    /// Update use it.
    /// </summary>
    protected Transform myTransform;
    /// <summary>
    /// Update moves the object only in Subindo; StopVehicle and DisableObject switch it to Parado.
    /// </summary>
    public Enums.VeiculoStateType state = Enums.VeiculoStateType.Subindo;
    /// <summary>
    /// Velocidade atual do veículo. Essa variável é inicializada pelas subclasses.
    /// </summary>
    protected float Speed;    
    /// <summary>
    /// Makes the parent Grupo's veiculo_PassouDaLinha call run at most once per life, whether the
    /// vehicle crosses the line or is destroyed first.
    /// </summary>
    protected bool alreadyCrossLine = false;
    /// <summary>
    /// Speed multiplier for the wave level; it is read again every time InitializaVars runs.
    /// </summary>
    protected float Dificuldade { get; private set; }

    void Awake()
    {
        myTransform = transform;
    }

    /// <summary>
    /// Classes filhas devem executar esse método ao final do Start
    /// </summary>
    public virtual void Start()
    {
        myTransform = transform;
        // Subclasses set Speed after base.Start returns, as ZigZag does, so InitializaVars must
        // not depend on Speed.
        InitializaVars();
    }

    public virtual void InitializaVars()
    {
        state = Enums.VeiculoStateType.Subindo;
        // Indexed by the current wave level, so MultVelPorLevel needs an entry for every level
        // WaveManager can report.
        Dificuldade = SpawnManager.Instance.MultVelPorLevel[WaveManager.Instance.ActualLevel];
        alreadyCrossLine = false;
    }

    public virtual void Update()
    {
        if (state == Enums.VeiculoStateType.Subindo)
        {
            // Example: Speed 0.5, Dificuldade 2 and a 0.02 s frame give a step of 0.02 units up
            // this frame.
            float distance = Speed * Dificuldade * Time.deltaTime;
            myTransform.Translate (Vector3.up * distance);

            // -0.65 is the line in world y; crossing it tells the parent group once, and only when
            // a parent exists.
            if (myTransform.position.y > -0.65f && alreadyCrossLine == false) 
			{
                alreadyCrossLine = true;
                if (myTransform.parent != null)
                {
                    myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
                }
			}
            // Past the upper limit the subclass decides the penalty and the recycling.
            if (myTransform.position.y > Constantes.LIMIT_Y_UP)
            {
                DestroyWhenReachTop();
            }
        }
    }

    /// <summary>
    /// A tap counts as a Touch kill, but only while the scene is not paused.
    /// </summary>
    void CustomMouseDown()
    {
        if (!SceneProperties.Instance.IsPaused)
            Destruir(Enums.MouseDownAction.Touch);
    }

    /// <summary>
    /// Dragging over the vehicle kills it only when the sword is the selected weapon and the game
    /// is not paused.
    /// </summary>
    void CustomMouseDrag()
    {
        if (!SceneProperties.Instance.IsPaused
            && MouseHandlerGame.Instance.weaponType == Enums.WeaponType.Sword)
        {
            Destruir(Enums.MouseDownAction.Sword);
        }
    }

    #region Destruir

    /// <summary>
    /// Example: a Touch on a vehicle still below the line first notifies its Grupo, then fires the
    /// two Kill tracking events and calls DestroyByTouch(false).
    /// </summary>
    public void Destruir(Enums.MouseDownAction action)
    {
        // A kill below the line still counts as passing it, so the parent Grupo hears about each
        // vehicle once, whichever happens first; a vehicle with no parent throws here.
        if (!alreadyCrossLine) {
            alreadyCrossLine = true;
            if (myTransform.parent != null) {
                myTransform.parent.GetComponent<Grupo>().veiculo_PassouDaLinha();
            } else {
                throw new System.Exception("!!! ERRO !!! Veiculo - Parent está nulo");
            }
        }

        switch (action)
        {
            case Enums.MouseDownAction.Missile:
                    // A missile kills only when the collider's bounds intersect the main camera's
                    // frustum, so off-screen vehicles are left untouched.
                    if (GeometryUtility.TestPlanesAABB(GeometryUtility.CalculateFrustumPlanes(Camera.main), this.collider.bounds)) {
                        TrackingSystem.Instance.TriggerEvent("Firework-" + this.myTransform.name, null);
                        DestroyByTouch(true);
                    }
                break;
            case Enums.MouseDownAction.Touch:
                TrackingSystem.Instance.TriggerEvent("Kill-" + this.myTransform.name, null);
                TrackingSystem.Instance.TriggerEvent("Kill-10k-" + this.myTransform.name, null);
                DestroyByTouch(false);
                break;
            case Enums.MouseDownAction.Atomic:
                DestroyByAtomic();
                break;
            case Enums.MouseDownAction.Life:
                DestroyByLife();
                break;
            case Enums.MouseDownAction.Sword:
                DestroyBySword();
                break;
            case Enums.MouseDownAction.Cannon:
                DestroyByCannon();
                break;
            case Enums.MouseDownAction.Bomb:
                DestroyByBomb();
                break;
            // Unknown actions throw rather than being ignored.
            default:
                throw new System.Exception("!!! ERRO !!! Veiculo - Tipo de ação indisponível");
        }
    }

    public void Disable()
    {
        // Runs as a coroutine so the vehicle stays visible for 0.2 s before it is deactivated.
        StartCoroutine(DisableObject());
    }

    IEnumerator DisableObject()
    {
        yield return new WaitForSeconds(0.2f);
        state = Enums.VeiculoStateType.Parado;
        // After Parado stops the movement, deactivating the object and clearing its parent
        // detaches it from its group.
        myTransform.gameObject.active = false;
        myTransform.parent = null;
    }

    public abstract void DestroyByTouch(bool Missil);
    protected abstract void DestroyWhenReachTop();
    public abstract void DestroyByPowerFrenzyCat();

    #endregion

    # region Veiculo Active e Desative

    public void StopVehicle()
    {
        state = Enums.VeiculoStateType.Parado;
    }

    public void StopFire()
    {
        // Only pauses child animations and particles; movement is stopped separately by
        // StopVehicle.
        tk2dAnimatedSprite[] animSprites = GetComponentsInChildren<tk2dAnimatedSprite>();
        foreach (tk2dAnimatedSprite anim in animSprites)
        {
            anim.Pause();
        }

        ParticleSystem[] particlesSystem = GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem part in particlesSystem)
        {
            part.Pause();
        }
    }

    public void StartVehicle()
    {
        // A vehicle named CAT_CLONE stays Parado and is never restarted here.
        if (myTransform.name != Strings.ObjectNames.CAT_CLONE)
            state = Enums.VeiculoStateType.Subindo;
    }

    #endregion

    private void DestroyBySecondChance()
    {
        Util.SendToPool(gameObject);
    }

    /// <summary>
    /// An action routed to one of these empty hooks does nothing unless the subclass overrides it.
    /// </summary>
    protected virtual void DestroyByAtomic()
    {
        //Deve ser implementado pelas subclasses
    }

    protected virtual void DestroyByLife()
    {
        //Deve ser implementado pelas subclasses
    }

    protected virtual void DestroyBySword()
    {
        //Deve ser implementado pelas subclasses
    }

    protected virtual void DestroyByCannon()
    {
        //Deve ser implementado pelas subclasses
    }

    protected virtual void DestroyByBomb()
    {
        //Deve ser implementado pelas subclasses
    }
}
