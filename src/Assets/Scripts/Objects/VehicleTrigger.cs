using UnityEngine;

/// <summary>
/// Para os veículos do seu grupo que chegam à sua altura (a barreira do tutorial).
/// </summary>
public class VehicleTrigger : MonoBehaviour
{
    void Update()
    {
        foreach (Veiculo veiculo in transform.parent.GetComponentsInChildren<Veiculo>())
        {
            if (veiculo.state == Enums.VeiculoStateType.Subindo && veiculo.transform.position.y > transform.position.y)
            {
                veiculo.StopVehicle();
            }
        }
    }

    public void Disable()
    {
        gameObject.active = false;
        transform.parent = null;
    }
}
