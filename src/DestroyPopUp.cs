/*
 * On click, broadcasts DestroyPopup to this object and its children, such as
 * TextPopUp.DestroyPopup.
 */
using UnityEngine;

public class DestroyPopUp : MonoBehaviour
{

	void Start ()
	{
	}

	void Update ()
	{
	}

	void OnMouseDown ()
	{
		gameObject.BroadcastMessage ("DestroyPopup", SendMessageOptions.DontRequireReceiver);
	}
}
