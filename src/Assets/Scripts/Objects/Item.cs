using UnityEngine;

public abstract class Item : MonoBehaviour
{
    public Enums.VeiculoStateType state = Enums.VeiculoStateType.Subindo;
    protected float SpeedActual;

    public virtual void Update()
    {
    }

    protected virtual void Toque()
    {
    }
}
