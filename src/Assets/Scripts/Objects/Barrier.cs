using UnityEngine;

public class Barrier : MonoBehaviour
{
    public void MoveIn()
    {
    }
}
