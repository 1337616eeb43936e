using UnityEngine;

public delegate void RayEventHandler(AbstractComponent sender, RayEventArgs e);

public abstract class AbstractComponent : MonoBehaviour
{
	public event RayEventHandler RayDown;
	public event RayEventHandler RayUp;
	public event RayEventHandler RayStay;
	public event RayEventHandler RayEnter;
	public event RayEventHandler RayLeave;
	public event RayEventHandler RayCancel;
}
