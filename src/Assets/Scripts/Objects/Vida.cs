/*
 * Heart pickup that starts at y = -1.7 and rises at SpeedActual. On touch it sends Destruir to
 * everything within 0.7 units, adds one life, plays a sound and returns to the item pool. While
 * the heart tutorial flag is still Sim, the first frame past y = -1.12 pauses the scene and spawns
 * a tutorial pointer. The touch that follows clears the flag, removes the pointer and unpauses,
 * then grants the same reward. A heart that leaves the top, or is removed by survival mode, is
 * pooled with no reward.
 */
using UnityEngine;

public class Vida : Item
{
    /// <summary>
    /// World y the heart must pass before the tutorial appears.
    /// </summary>
    const float POS_Y_TUTORIAL = -1.12f;

    float posY = -1.7f;
    Transform myTransform;
    GameObject tutorialLife;

    void Start()
    {
        myTransform = transform;
        // Forces the start height to posY and keeps the spawner's x and z.
        myTransform.position = new Vector3(myTransform.position.x, posY, myTransform.position.z);
        transform.GetComponent<BoxCollider>().size = Constantes.BOX_SIZE_LIFE;
    }

    public override void Update()
    {
        if (state == Enums.VeiculoStateType.Subindo)
        {
            float distance = Time.deltaTime * SpeedActual;
            myTransform.Translate(Vector3.up * distance);

            //Tutorial - Aguarda a vida terminar de subir para mostrar tutorial;
            if (SceneProperties.Instance.IsPaused == false
                && StorageManager.Instance.GetTutorialHeartState() == (int)Enums.SimNao.Sim)
            {
                // IsPaused is set right here, so the enclosing check fails on later frames and
                // only one pointer is spawned.
                if (myTransform.position.y > POS_Y_TUTORIAL)
                {
                    SceneProperties.Instance.IsPaused = true;
                    // A heart at x <= -0.31 gets the TutorialHeartRight prefab 0.117 to its left;
                    // others get TutorialHeartLeft 0.52 to the left. Both are placed 0.15 above
                    // the heart.
                    if (myTransform.position.x <= -0.31f)
                    {
                        tutorialLife = (GameObject) Instantiate(Resources.Load("TutorialHeartRight"));
                        tutorialLife.transform.position = new Vector3(myTransform.position.x - 0.117f,
                                                                      myTransform.position.y + 0.15f,
                                                                      myTransform.position.z);
                    }
                    else
                    {
                        tutorialLife = (GameObject)Instantiate(Resources.Load("TutorialHeartLeft"));
                        tutorialLife.transform.position = new Vector3(myTransform.position.x - 0.52f,
                                                                      myTransform.position.y + 0.15f,
                                                                      myTransform.position.z);
                    }
                }
            }

            // Leaving the top gives no life change; the heart is only pooled.
            if (myTransform.position.y > Constantes.LIMIT_Y_UP && state == Enums.VeiculoStateType.Subindo)
            {   
                DestroiFim();
            }
        }
    }

    protected override void Toque()
    {
        if (SceneProperties.Instance.IsPaused == false)
        {
            // Every collider within 0.7 units gets Destruir with the Life action; objects without
            // that method ignore it because of DontRequireReceiver.
            Collider[] hitColliders = Physics.OverlapSphere(transform.position, 0.7f);
            foreach (Collider obj in hitColliders)
            {
                obj.gameObject.SendMessage("Destruir", Enums.MouseDownAction.Life, SendMessageOptions.DontRequireReceiver);
            }

            SceneProperties.Instance.ChangeLife(1);
            SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Life);
            Util.SendItemToPool(myTransform.gameObject);
        }
        //Tutorial Vida
        else if (tutorialLife != null)
        {
            // The flag is cleared first, so Update stops pausing for later hearts.
            StorageManager.Instance.SetTutorialHeartState((int)Enums.SimNao.Nao);
            Destroy(tutorialLife);
            SceneProperties.Instance.IsPaused = false;

            Collider[] hitColliders = Physics.OverlapSphere(transform.position, 0.7f);
            foreach (Collider obj in hitColliders)
            {
                obj.gameObject.SendMessage("Destruir", Enums.MouseDownAction.Life, SendMessageOptions.DontRequireReceiver);
            }
            
            
            SceneProperties.Instance.ChangeLife(1);
            SoundPlayer.Instance.PlaySound(Enums.SoundEffects.Life);
            Util.SendItemToPool(myTransform.gameObject);
        }
    }

    void DestroiFim()
    {
        Util.SendItemToPool(myTransform.gameObject);
    }

    /// <summary>
    /// Pools the heart with no life, sound or area kill.
    /// </summary>
    public void DestroyBySurvivalMode()
    {
        Util.SendItemToPool(myTransform.gameObject);
    }
}
