/*
 * Plays a random clip and spawns a short-lived particle effect when a shell collides, and keeps
 * the clip's pitch in step with the time scale.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]

public class ShellDrop : MonoBehaviour
{
	private AudioSource audiosource;	
	public GameObject ParticleHit;
	public AudioClip[] Sounds;
	
	// Use this for initialization
	void Start ()
	{
		// If there is no AudioSource or no clips, audiosource stays null, which switches off both
		// the pitch update and the collision sound.
		if(audio != null && Sounds != null  && Sounds.Length>0 )
		{
			audiosource =  audio;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if( audiosource != null  && Sounds != null && Sounds.Length>0 )
		{
			
			
			audiosource.pitch = Time.timeScale;
			// Pitch follows slow motion but has a floor: a time scale of 0.2 still plays at 0.5.
			if(audiosource.pitch<0.5f)
			{
				audiosource.pitch= 0.5f;
			}
			
		}
	}
	
	
	void OnCollisionEnter (Collision collision)
	{
		if( audiosource != null && Sounds != null && Sounds.Length>0 )
		{
			
			audiosource.PlayOneShot(Sounds[UnityEngine.Random.Range(0,Sounds.Length)]);
		}
		if(ParticleHit)
		{
			GameObject particleShell = ((GameObject)Instantiate (ParticleHit ,transform.position ,transform.rotation));
			Destroy(particleShell,3.0f);
		}
		
	}
	
}
