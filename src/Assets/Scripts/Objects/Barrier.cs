/*
 * Slides the object between two fixed positions with a CodeanimManager position animation that
 * starts from the current position.
 */
using UnityEngine;

public class Barrier : MonoBehaviour
{
    public static readonly Vector3 POSITION_IN = new Vector3(0f, 1.8f, 4.6f);
    public static readonly Vector3 POSITION_OUT = new Vector3(-3f, 1.8f, 4.6f);
    public const float TIME_TO_MOVE = 0.5f;

    public void MoveIn()
    {
        Move(POSITION_IN);
    }

    public void MoveOut()
    {
        Move(POSITION_OUT);
    }

    void Move(Vector3 position)
    {
        // Two keys both hold the target position, the first at TIME_TO_MOVE and the second 0.1 s
        // later.
        CodeanimManager.Instance.ActivateAnimation(
            new CodeanimManager.NewGameobjectPositionAnimation(new float[] { TIME_TO_MOVE, TIME_TO_MOVE + 0.1f }, new System.ValueType[] { position, position }, transform.position),
            new object[] { gameObject }, false);
    }
}
