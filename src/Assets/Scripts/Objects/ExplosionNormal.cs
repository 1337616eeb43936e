/*
 * Plays the big or normal explosion animation and, TIME_ANIM seconds later, returns the object to
 * the pool.
 */
using UnityEngine;
using System.Collections;

public class ExplosionNormal : MonoBehaviour
{
    public const float TIME_ANIM = 0.5f;

    public void PlayAnim(bool big)
    {
        GetComponent<tk2dAnimatedSprite>().Play(big ? Strings.AnimationNames.EXPLOSION_BIG : Strings.AnimationNames.EXPLOSION_ANIM);
        StartCoroutine(SendToPoolAtTheEnd());
    }

    IEnumerator SendToPoolAtTheEnd()
    {
        yield return new WaitForSeconds(TIME_ANIM);
        Util.SendObjectToPool(gameObject);
    }
}
