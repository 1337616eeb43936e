/*
 * Holds a group of vehicles and destroys itself once it has no children. The first call of
 * veiculo_PassouDaLinha spawns the next group unless the wave is waiting.
 */
using UnityEngine;

public class Grupo : MonoBehaviour
{
    private bool alreadySpawnedNext = false;

    protected virtual void Update()
    {
        if (transform.childCount == 0)
        {
            Destroy(gameObject);
        }
    }

    public void veiculo_PassouDaLinha()
    {
        WaveManager waveManager = WaveManager.Instance;
        if (!alreadySpawnedNext && !waveManager.waitingEndWave && !waveManager.waitingTutorial)
        {
            // Set before spawning, so each group triggers at most one next group.
            alreadySpawnedNext = true;
            SpawnManager.Instance.SpawnNewGroup(SceneProperties.Instance.OnFire);
        }
    }
}
