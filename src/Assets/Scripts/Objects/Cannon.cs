using UnityEngine;

public class Cannon : MonoBehaviour
{
    public void DisableTutorial()
    {
    }

    public void EnableTutorial()
    {
    }
}
