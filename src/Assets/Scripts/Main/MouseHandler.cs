using System;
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
		}
		else if (Input.GetMouseButton(0) && position != mLastPosition)
		{
			mLastPosition = position;
			if (MouseDrag != null)
				MouseDrag(this, new MouseEventArgs(position));
		}

		if (Input.GetMouseButtonUp(0) && MouseUp != null)
		{
			MouseUp(this, new MouseEventArgs(position));
		}
	}
}
