/*
 * Scrolls a GUI container vertically with pointer drags and passes presses on to the GUI-layer
 * item under the pointer. Each ray handler rebuilds a ray through Initialize, casts it past the
 * container and sends the item it hits MouseDown, MouseUp or MouseLeave. RayStay sets local Y to
 * anchorPosY minus the drag distance, and a drag beyond MAX_Y_CANCEL turns the press into
 * MouseLeave. On release or cancel, DragInertia coasts on lastDelta, then VerifyAnchor eases the
 * container back inside posMaxUp and posMaxDown if it is outside, and stores the result as the new
 * anchor.
 */
using System.Collections;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class ContainerItems : AbstractComponent
{
	private const float MAX_RAYCAST_DISTANCE = 50f;
	private const float RAY_OFFSET = 0.01f;
	/// <summary>
	/// Tolerance both for deciding that a drag cancels an item press and for the approximate
	/// comparisons in the coroutines.
	/// </summary>
	private const float MAX_Y_CANCEL = 0.1f;
	
	private float DRAG_SPEED = 10f;
	
	
	/// <summary>
	/// Item currently pressed; cleared after each MouseUp or MouseLeave so an item gets one release
	/// message per press.
	/// </summary>
	private GameObject hitObject;
	
	/// <summary>
	/// Rest position that drag positions are computed from; only Start and VerifyAnchor change it.
	/// </summary>
	private float anchorPosY;
	
	private float initialMouseY;
	
	private float actualMouseY;

	private float deltaY;
	
	/// <summary>
	/// DragInertia runs only while local Y is strictly between posMaxUp and posMaxDown, so posMaxUp
	/// is expected to be the smaller bound.
	/// </summary>
	public float posMaxUp;
	
	public float posMaxDown;
	
	private float previousMouseY;

	private float previousDeltaY;

	private float lastDelta;

	private bool isPressed;
	
	
	public ContainerItems()
	{
		this.RayUp += this.ContainerItems_RayUp;
		this.RayDown += this.ContainerItems_RayDown;
		this.RayStay += this.ContainerItems_RayStay;
		this.RayCancel += this.ContainerItems_RayCancel;
		this.RayLeave += this.ContainerItems_RayLeave; 
		this.RayEnter += this.ContainerItems_RayEnter; 
	}
	
	void Start()
	{
		anchorPosY = this.gameObject.transform.localPosition.y;
	}
	
	private void ContainerItems_RayDown(AbstractComponent sender, RayEventArgs e)
	{
		// e.Hit must have a value here; both values start equal so deltaY begins at 0.
		initialMouseY = actualMouseY = e.Hit.Value.point.y;
		deltaY = 0;
		
		lastDelta = 0;
		
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		if(Physics.Raycast(newRay, out hitInfo, MAX_RAYCAST_DISTANCE,layerMask))
		{
			hitObject = hitInfo.collider.gameObject;
			hitObject.SendMessage("MouseDown", new RayEventArgs(e.SenderLayer, newRay, hitInfo),SendMessageOptions.DontRequireReceiver);
		}

		isPressed = true;
	}
	
	private void ContainerItems_RayUp(AbstractComponent sender, RayEventArgs e)
	{
		if(hitObject != null)
		{
			int layerMask;
			Ray newRay;
			RaycastHit hitInfo;
			Initialize(e, out layerMask, out newRay, out hitInfo);
			
			// Example: anchor 2.0 and local Y 2.05 differ by 0.05, below 0.1, so the item gets
			// MouseUp; at 2.3 it gets MouseLeave instead.
			if(Mathf.Abs(anchorPosY - this.gameObject.transform.localPosition.y) < MAX_Y_CANCEL)
			{
				hitObject.SendMessage("MouseUp", new RayEventArgs(e.SenderLayer, newRay, hitInfo),SendMessageOptions.DontRequireReceiver);
			}
			else
			{
				hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo),SendMessageOptions.DontRequireReceiver);

			}
			
			hitObject = null;
		}

		isPressed = false;
		StartCoroutine(DragInertia());
	}
	
	private void ContainerItems_RayStay(AbstractComponent sender, RayEventArgs e)
	{
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		if(Mathf.Abs(anchorPosY - this.gameObject.transform.localPosition.y) > MAX_Y_CANCEL)
		{
			if(hitObject != null)
			{
				hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo),SendMessageOptions.DontRequireReceiver);
				hitObject = null;
			}
		}
		else
		{
			if(!Physics.Raycast(newRay, out hitInfo, MAX_RAYCAST_DISTANCE,layerMask))
			{
				if(hitObject != null)
				{
					hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo),SendMessageOptions.DontRequireReceiver);
					hitObject = null;
				}
			}
		}

		isPressed = true;

		actualMouseY = e.Hit.Value.point.y;
		// Example: press at Y 1.0 and pointer now at 0.8 give deltaY 0.2, so the container sits at
		// anchorPosY - 0.2 and follows the pointer down.
		deltaY = initialMouseY - actualMouseY;

		lastDelta = deltaY;
	
		this.gameObject.transform.localPosition = new Vector3(this.gameObject.transform.localPosition.x,anchorPosY - deltaY,this.gameObject.transform.localPosition.z);

	}
	
	/// <summary>
	/// Like RayDown but keeps initialMouseY and lastDelta, so a pointer returning to the container
	/// continues the same drag and re-presses the item beneath it.
	/// </summary>
	private void ContainerItems_RayEnter(AbstractComponent sender, RayEventArgs e)
	{
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		if(Physics.Raycast(newRay, out hitInfo, MAX_RAYCAST_DISTANCE,layerMask))
		{
			hitObject = hitInfo.collider.gameObject;
			hitObject.SendMessage("MouseDown", new RayEventArgs(e.SenderLayer, newRay, hitInfo),SendMessageOptions.DontRequireReceiver);
		}

		isPressed = true;
	}
	
	private void ContainerItems_RayLeave(AbstractComponent sender, RayEventArgs e)
	{
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		if(hitObject != null)
		{
			hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo),SendMessageOptions.DontRequireReceiver);
				hitObject = null;
		}

		isPressed = false;

	}
	
	private void ContainerItems_RayCancel(AbstractComponent sender, RayEventArgs e)
	{
		int layerMask;
		Ray newRay;
		RaycastHit hitInfo;
		Initialize(e, out layerMask, out newRay, out hitInfo);
		
		if(hitObject != null)
		{
			hitObject.SendMessage("MouseLeave", new RayEventArgs(e.SenderLayer, newRay, hitInfo),SendMessageOptions.DontRequireReceiver);
			hitObject = null;
		}

		isPressed = false;
		StartCoroutine(DragInertia());
	}

	private IEnumerator VerifyAnchor()
	{
		float initialMouse = initialMouseY;
		if(this.gameObject.transform.localPosition.y < posMaxUp)
		{
			while(!isApproximately(this.gameObject.transform.localPosition.y, posMaxUp, MAX_Y_CANCEL)
			      && initialMouse == initialMouseY)
			{
				yield return null;
				// (y - posMaxUp) is negative here, so moving down by it moves up by a share of the
				// remaining gap each frame: a gap of 1.0 with deltaTime 0.02 and DRAG_SPEED 10
				// closes 0.2 of it.
				this.gameObject.transform.Translate(Vector3.down * (this.gameObject.transform.localPosition.y - posMaxUp) * Time.deltaTime * DRAG_SPEED);
			}
		}
		
		if(this.gameObject.transform.localPosition.y > posMaxDown)
		{
			while(!isApproximately(this.gameObject.transform.localPosition.y, posMaxDown, MAX_Y_CANCEL)
			      && initialMouse == initialMouseY)
			{
				yield return null;
				this.gameObject.transform.Translate(Vector3.down * (this.gameObject.transform.localPosition.y - posMaxDown) * Time.deltaTime * DRAG_SPEED);
			}
		}

		// Stored even when a new press stopped the easing, so the next drag starts from where the
		// container is.
		anchorPosY = this.gameObject.transform.localPosition.y;
	}
	
	private bool isApproximately(float num1, float num2, float precision)
	{
		if(Mathf.Abs(num1 - num2) < precision)
		{
			return true;
		}
		
		return false;
	}
	
	private static void Initialize(RayEventArgs e, out int layerMask, out Ray newRay, out RaycastHit hitInfo)
	{
		layerMask = 1 << LayerMask.NameToLayer("GUI");
		newRay = e.InputRay == null ? new Ray() : e.InputRay.Value;
		hitInfo = e.Hit == null ? new RaycastHit() : e.Hit.Value;
		// The origin moves to the hit point and then RAY_OFFSET along the ray, so the cast starts
		// just past where the pointer met the container.
		newRay.origin = hitInfo.point;
		newRay.origin = newRay.GetPoint(RAY_OFFSET);
	}


	private IEnumerator DragInertia()
	{
		// Example: lastDelta 0.5 loses 0.02 per frame and drops below 0.1 after about 21 frames,
		// or stops sooner if local Y reaches a bound.
		while(!isApproximately(lastDelta, 0f, MAX_Y_CANCEL) && (this.gameObject.transform.localPosition.y > posMaxUp && this.gameObject.transform.localPosition.y < posMaxDown))
		{
			if(lastDelta > 0)
			     lastDelta -= 0.02f;
			else
			     lastDelta += 0.02f;

			this.gameObject.transform.Translate(Vector3.down * lastDelta * Time.deltaTime * DRAG_SPEED/3f);

			yield return null;
		}
		StartCoroutine(VerifyAnchor());
	}

	public void FixedUpdate()
	{
		if(isPressed)
		{
			// Halving stops once lastDelta is within 0.1 of zero; RayStay overwrites it on each
			// call.
			if(!isApproximately(lastDelta, 0f, MAX_Y_CANCEL))
			{
				lastDelta /= 2;
			}
		}
	}
}
