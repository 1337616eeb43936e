/*
 * Base for components that take GUI ray events: MouseHandler calls the OnRay methods, and each
 * raises its event only when a handler is attached. Awake makes sure a MouseHandler exists as soon
 * as any such component wakes.
 */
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

	void Awake()
	{
		// Called only for its side effect of creating the shared MouseHandler if none exists yet.
		MouseHandler.GetInstance();
	}

	#region Ray events raised by MouseHandler
	public void OnRayDown(RayEventArgs e) { if (RayDown != null) RayDown(this, e); }
	public void OnRayUp(RayEventArgs e) { if (RayUp != null) RayUp(this, e); }
	public void OnRayStay(RayEventArgs e) { if (RayStay != null) RayStay(this, e); }
	public void OnRayEnter(RayEventArgs e) { if (RayEnter != null) RayEnter(this, e); }
	public void OnRayLeave(RayEventArgs e) { if (RayLeave != null) RayLeave(this, e); }
	public void OnRayCancel(RayEventArgs e) { if (RayCancel != null) RayCancel(this, e); }
	#endregion
}
