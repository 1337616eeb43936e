using UnityEngine;

public class VehicleTrigger : MonoBehaviour
{
    public void Disable()
    {
    }
}
