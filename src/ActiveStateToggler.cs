/*
 * Flips this object's own active flag, so calls alternately hide and show it.
 */
using UnityEngine;

public class ActiveStateToggler : MonoBehaviour 
{
	public void ToggleActive()
	{
		gameObject.SetActive(!gameObject.activeSelf);
	}
}
