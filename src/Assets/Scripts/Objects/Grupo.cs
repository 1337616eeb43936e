using UnityEngine;

public class Grupo : MonoBehaviour
{
    public void veiculo_PassouDaLinha()
    {
    }
}
