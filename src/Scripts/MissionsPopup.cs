using UnityEngine;

public class MissionsPopup : MonoBehaviour
{
    public void ChangeTextDescription(string description)
    {
    }
}
