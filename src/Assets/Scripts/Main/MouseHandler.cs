/*
 * Reads mouse button 0 each frame and raises plain MouseDown, MouseDrag and MouseUp events along
 * with GUI ray events. A press raycasts through layer cameras from the top down, against the GUI
 * physics layer. The first hit carrying an AbstractComponent becomes the pressed component, and
 * the search stops at a layer that blocks input. Drags and release re-raycast only on the pressed
 * layer: drags raise enter, stay and leave, and release raises up or cancel before clearing the
 * pressed component.
 */
using System;
using System.Linq;
using UnityEngine;

public delegate void MouseEventHandler(object sender, MouseEventArgs e);

public class MouseEventArgs : EventArgs
{
	public Vector3 Position { get; private set; }

	public MouseEventArgs(Vector3 position)
	{
		Position = position;
	}
}

public class MouseHandler : MonoBehaviour 
{
	private static MouseHandler sInstance = null;
	private Vector3 mLastPosition;
	private AbstractComponent mPressed;
	private Layer mPressedLayer;
	/// <summary>
	/// Whether the pointer was over the pressed component at the last check, used to tell enter
	/// from stay and leave.
	/// </summary>
	private bool mInside;

	public event MouseEventHandler MouseDown;
	public event MouseEventHandler MouseDrag;
	public event MouseEventHandler MouseUp;

	public static MouseHandler GetInstance()
	{
		if (sInstance == null)
		{
			sInstance = new GameObject("MouseHandler").AddComponent<MouseHandler>();
		}
		return sInstance;
	}

	void Awake()
	{
		// Adding the component in GetInstance also runs Awake, so both paths leave sInstance
		// pointing at the live handler.
		sInstance = this;
	}

	void Update()
	{
		Vector3 position = Input.mousePosition;

		if (Input.GetMouseButtonDown(0))
		{
			mLastPosition = position;
			if (MouseDown != null)
				MouseDown(this, new MouseEventArgs(position));
			RayDown(position);
		}
		else if (Input.GetMouseButton(0) && position != mLastPosition)
		{
			mLastPosition = position;
			if (MouseDrag != null)
				MouseDrag(this, new MouseEventArgs(position));
			RayDrag(position);
		}

		// This is a separate if, so a press and release in the same frame raise down and then up.
		if (Input.GetMouseButtonUp(0))
		{
			if (MouseUp != null)
				MouseUp(this, new MouseEventArgs(position));
			RayUp(position);
		}
	}

	#region GUI ray events
	private static bool Raycast(Layer layer, Vector3 position, out RayEventArgs e)
	{
		Ray ray = layer.Camera.ScreenPointToRay(position);
		RaycastHit hit;
		bool found = Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << LayerMask.NameToLayer("GUI"));
		// Hit is null when nothing on the GUI layer was struck. Callers read Hit.Value only after
		// a true return.
		e = new RayEventArgs(layer, ray, found ? hit : (RaycastHit?)null);
		return found;
	}

	private void RayDown(Vector3 position)
	{
		foreach (Layer layer in LayerManager.Layers.Where(l => l.Camera != null).Reverse().ToArray())
		{
			RayEventArgs e;
			// A hit without an AbstractComponent does not stop the search. The next lower layer is
			// tried unless this layer blocks input.
			if (Raycast(layer, position, out e) && e.Hit.Value.collider.GetComponent<AbstractComponent>() != null)
			{
				mPressed = e.Hit.Value.collider.GetComponent<AbstractComponent>();
				mPressedLayer = layer;
				mInside = true;
				mPressed.OnRayDown(e);
				return;
			}
			if (layer.BlocksInput)
				return;
		}
	}

	private bool RayOnPressed(Vector3 position, out RayEventArgs e)
	{
		// The ray uses the camera of the layer where the press began, and the hit must be the
		// pressed object itself.
		return Raycast(mPressedLayer, position, out e) && e.Hit.Value.collider.gameObject == mPressed.gameObject;
	}

	private void RayDrag(Vector3 position)
	{
		if (mPressed == null)
			return;
		RayEventArgs e;
		bool inside = RayOnPressed(position, out e);
		// Example: leave then re-enter gives inside false with mInside true, so Leave fires; the
		// next inside move gives Enter, and the one after gives Stay.
		if (inside && mInside)
			mPressed.OnRayStay(e);
		else if (inside)
			mPressed.OnRayEnter(e);
		else if (mInside)
			mPressed.OnRayLeave(e);
		mInside = inside;
	}

	private void RayUp(Vector3 position)
	{
		if (mPressed == null)
			return;
		RayEventArgs e;
		if (RayOnPressed(position, out e))
			mPressed.OnRayUp(e);
		else
			mPressed.OnRayCancel(e);
		mPressed = null;
	}
	#endregion
}
