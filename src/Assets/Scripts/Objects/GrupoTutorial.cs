/*
 * Counts its child vehicles at Start. Each DecTrigger from a destroyed child lowers the count, and
 * reaching zero starts all children, pools the triggers, removes the button, clears the tutorial
 * wait and moves the barrier out.
 */
using UnityEngine;

public class GrupoTutorial : Grupo
{
    public GameObject button;
    private int triggers;

    void Start()
    {
        triggers = GetComponentsInChildren<Veiculo>().Length;
    }

    public void DecTrigger()
    {
        triggers--;
        // Example: with three vehicles the third DecTrigger starts the group. The test is for
        // equality, so later calls below zero do not start it again.
        if (triggers == 0)
        {
            StartChildren();
        }
    }

    public void StartChildren()
    {
        foreach (Veiculo veiculo in GetComponentsInChildren<Veiculo>())
        {
            veiculo.StartVehicle();
        }
        foreach (VehicleTrigger trigger in GetComponentsInChildren<VehicleTrigger>())
        {
            Util.SendToPool(trigger.gameObject);
        }
        if (button != null)
        {
            Destroy(button);
        }
        WaveManager.Instance.waitingTutorialEvent = false;
        WaveManager.Instance.barrier.GetComponent<Barrier>().MoveOut();
    }
}
