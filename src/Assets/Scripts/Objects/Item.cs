/*
 * Base for touchable items: the CustomMouseDown message from MouseHandlerGame calls Toque, which
 * does nothing unless overridden.
 */
using UnityEngine;

public abstract class Item : MonoBehaviour
{
    public Enums.VeiculoStateType state = Enums.VeiculoStateType.Subindo;
    protected float SpeedActual = 0.5f;

    public virtual void Update()
    {
    }

    void CustomMouseDown()
    {
        Toque();
    }

    protected virtual void Toque()
    {
    }
}
