/*
 * Game-world input: subscribes to MouseHandler's plain down and drag events, raycasts from the
 * main camera against all physics layers, and sends CustomMouseDown or CustomMouseDrag to the
 * object hit. Objects without such a method ignore the message. Start also selects Sword when its
 * stored state is above zero.
 */
using UnityEngine;

public class MouseHandlerGame : MonoBehaviour 
{
	public static MouseHandlerGame Instance { get; private set; }
	
	public Enums.WeaponType weaponType;
	
	public MouseHandlerGame(){}
	
	void Awake ()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		MouseHandler mouseHandler = MouseHandler.GetInstance();
		mouseHandler.MouseDown += new MouseEventHandler(handler_MouseDown);
		mouseHandler.MouseDrag += new MouseEventHandler(handler_MouseDrag);
		
		// Otherwise weaponType keeps whatever value it already had.
		if (StorageManager.Instance.GetWeaponSwordState() > 0)
			weaponType = Enums.WeaponType.Sword;
	}
	
	private void handler_MouseDown(object sender, MouseEventArgs e)
	{
		Ray mouseRay = Camera.main.ScreenPointToRay(e.Position);
		
		RaycastHit hit;
		if(Physics.Raycast(mouseRay,out hit))
		{
			hit.collider.transform.SendMessage("CustomMouseDown", SendMessageOptions.DontRequireReceiver);
		}		
	}
	
	private void handler_MouseDrag(object sender, MouseEventArgs e)
	{
		Ray mouseRay = Camera.main.ScreenPointToRay(e.Position);
		
		RaycastHit hit;
		if(Physics.Raycast(mouseRay,out hit))
		{
			hit.collider.transform.SendMessage("CustomMouseDrag", SendMessageOptions.DontRequireReceiver);
		}
	}
}
