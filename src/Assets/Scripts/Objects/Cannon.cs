/*
 * Counts down shots in a coroutine: it shows the shots left, waits a second, then destroys the
 * first vehicle in SpawnManager's aim list unless the tutorial disabled it or the scene is paused.
 * When shots run out it destroys its root object.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Canhão: atira nos veículos prontos pra mira até acabarem seus tiros
/// </summary>
public class Cannon : MonoBehaviour
{
    public const int AMOUNT_OF_SHOTS = 10;
    public const float TIME_BETWEEN_SHOTS = 1.0f;

    public tk2dTextMesh textCounter;
    private bool disabledByTutorial = false;

    IEnumerator Start()
    {
        for (int shots = AMOUNT_OF_SHOTS; shots > 0; )
        {
            textCounter.text = shots.ToString();
            textCounter.Commit();
            yield return new WaitForSeconds(TIME_BETWEEN_SHOTS);

            if (!disabledByTutorial && !SceneProperties.Instance.IsPaused && SpawnManager.Instance.VehiclesToAim.Count > 0)
            {
                SpawnManager.Instance.VehiclesToAim[0].GetComponent<Veiculo>().Destruir(Enums.MouseDownAction.Cannon);
                // Shots drop only when one is fired, so idle seconds without targets cost nothing.
                // Ten shots take at least ten seconds.
                shots--;
            }
        }
        Destroy(transform.root.gameObject);
    }

    public void DisableTutorial()
    {
        disabledByTutorial = true;
    }

    public void EnableTutorial()
    {
        disabledByTutorial = false;
    }
}
