/*
 * Plays one-shot drip clips via a singleton, picking one of four at random but never the previous
 * one.
 */
using UnityEngine;

public class SoundEffectsHelper : MonoBehaviour
{
	public static SoundEffectsHelper Instance;

	private float volumnDrip;

	private int dripInt, dripIntPrev;

	public AudioClip dripSound, drip1Sound, drip2Sound, drip3Sound;

	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		if(Instance != null)
		{
			Debug.LogError("Multiple instances of SoundEffectsHelper!");
		}
		
		Instance = this;
		volumnDrip = -3.0f;
	}
		
	public void MakeDripSound()
	{
		// Redraw until the pick differs from the previous one; the integer range yields 0 to 3.
		while(dripInt==dripIntPrev)
			dripInt = Random.Range(0,4);
		dripIntPrev = dripInt;

		if(dripInt==0)
			MakeSound(dripSound,volumnDrip);
		else if(dripInt==1)
			MakeSound(drip1Sound,volumnDrip);
		else if(dripInt==2)
			MakeSound(drip2Sound,volumnDrip);
		else if(dripInt==3)
			MakeSound(drip3Sound,volumnDrip);
	}

	public void MakeRibSound()
	{

	}
	
	private void MakeSound(AudioClip originalClip, float vol)
	{
		// The vol argument becomes the z coordinate of the play point, at the camera's x and y.
		Vector3 vol3D = new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y, vol);
		AudioSource.PlayClipAtPoint(originalClip, vol3D);
	}
}
