/*
 * Plays the AARGH animation and, TIME_ANIM seconds later, hands the object back to the pool
 * through Util.SendObjectToPool.
 */
using UnityEngine;
using System.Collections;

public class AarghOnomatopoeia : MonoBehaviour
{
    public const float TIME_ANIM = 1.0f;

    public void PlayAnim()
    {
        GetComponent<tk2dAnimatedSprite>().Play(Strings.AnimationNames.AARGH);
        StartCoroutine(SendToPoolAtTheEnd());
    }

    IEnumerator SendToPoolAtTheEnd()
    {
        yield return new WaitForSeconds(TIME_ANIM);
        Util.SendObjectToPool(gameObject);
    }
}
