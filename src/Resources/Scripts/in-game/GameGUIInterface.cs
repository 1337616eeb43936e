/*
 * An empty MonoBehaviour: attaching it adds a component with no behaviour of its own.
 */
using UnityEngine;

public class GameGUIInterface : MonoBehaviour {
}
