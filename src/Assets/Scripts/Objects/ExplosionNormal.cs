using UnityEngine;

public class ExplosionNormal : MonoBehaviour
{
    public void PlayAnim(bool big)
    {
    }
}
