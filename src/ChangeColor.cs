/*
 * UI sliders set one red, green or blue channel of this object's renderer material colour or light
 * colour, and a pointer click sets a random opaque colour. When both a Renderer and a Light exist,
 * only the Renderer is changed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ChangeColor : MonoBehaviour, IPointerClickHandler
{

	void OnEnable ()
	{

	}


	public void SetRed(float value)
	{
		OnValueChanged(value, 0);
	}
	public void SetGreen(float value)
	{
		OnValueChanged(value, 1);
	}
	public void SetBlue(float value)
	{
		OnValueChanged(value, 2);
	}

	/// <summary>
	/// Reads the current colour, replaces one channel by index (0 red, 1 green, 2 blue) and writes
	/// the colour back. With neither component, a white copy is changed and then dropped.
	/// </summary>
	public void OnValueChanged(float value, int channel)
	{
		Color colour = Color.white;
		if (GetComponent<Renderer>() != null)
		{
			colour = GetComponent<Renderer>().material.color;
		}
		else if (GetComponent<Light>() != null)
		{
			colour = GetComponent<Light>().color;
		}
		colour[channel] = value;
		if (GetComponent<Renderer>() != null)
		{
			GetComponent<Renderer>().material.color = colour;
		}
		else if (GetComponent<Light>() != null)
		{
			GetComponent<Light>().color = colour;
		}
	}

	/// <summary>
	/// Each channel gets a random value from 0 to 1, and alpha is fixed at 1 so the result is
	/// always opaque.
	/// </summary>
	public void OnPointerClick(PointerEventData data)
	{
		if (GetComponent<Renderer>() != null)
		{
			GetComponent<Renderer>().material.color = new Color(Random.value, Random.value, Random.value, 1f);
		}
		else if (GetComponent<Light>() != null)
		{
			GetComponent<Light>().color = new Color(Random.value, Random.value, Random.value, 1f);
		}
	}
}
