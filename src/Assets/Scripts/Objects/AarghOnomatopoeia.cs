using UnityEngine;

public class AarghOnomatopoeia : MonoBehaviour
{
    public void PlayAnim()
    {
    }
}
