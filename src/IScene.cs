/*
 * Abstract base for components whose subclasses define how a scene starts and stops.
 */
using UnityEngine;

public abstract class IScene : MonoBehaviour
{
	public abstract void StartScene();

	public abstract void StopScene();
}
