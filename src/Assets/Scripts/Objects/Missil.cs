using UnityEngine;

public class Missil : Veiculo
{
    public override void DestroyByTouch(bool Missil)
    {
    }

    protected override void DestroyWhenReachTop()
    {
    }

    public override void DestroyByPowerFrenzyCat()
    {
    }
}
