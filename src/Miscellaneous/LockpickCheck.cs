/*
 * When the stored state for the chosen mode (hardcore or kid) equals 1, moves this object to local
 * x 1.5 and keeps its y and z. Any other value, or any other type, leaves it where it is.
 */
using UnityEngine;

public class LockpickCheck : MonoBehaviour
{
	public Enums.LockpickType type;
	
	void Start()
	{
		StorageManager storage = StorageManager.Instance;
		
		switch(type)
		{
			case Enums.LockpickType.HardcoreMode:
				if(storage.GetHardcoreModeState() == 1)
					transform.localPosition = new Vector3(1.5f, transform.localPosition.y, transform.localPosition.z);
			break;
			
			case Enums.LockpickType.KidMode:
				if(StorageManager.Instance.GetKidModeState() == 1)
					transform.localPosition = new Vector3(1.5f, transform.localPosition.y, transform.localPosition.z);
			break;
		}
	}
}
