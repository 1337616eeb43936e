using UnityEngine;

public class GrupoTutorial : Grupo
{
    public void DecTrigger()
    {
    }

    public void StartChildren()
    {
    }
}
