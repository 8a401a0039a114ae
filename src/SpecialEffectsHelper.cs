/*
 * Singleton that spawns a splash particle effect at a 2D position on the z = 0 plane.
 */
using UnityEngine;

public class SpecialEffectsHelper : MonoBehaviour
{
	public static SpecialEffectsHelper Instance;
	
	public ParticleSystem splashEffect;

	void Awake()
	{
		if(Instance != null)
		{
			Debug.LogError("Multiple instances of SpecialEffectsHelper!");
		}
		Instance = this;
	}

	public void Splash(Vector2 position)
	{
		Vector3 position3 = new Vector3(position.x, position.y, 0);
		instantiate(splashEffect, position3);
	}

	ParticleSystem instantiate(ParticleSystem prefab, Vector3 position)
	{
		ParticleSystem newParticleSystem = Instantiate(
			prefab,
			position,
			Quaternion.identity
			) as ParticleSystem;
		// Each clone is destroyed after its start lifetime in seconds, so spawned effects clean
		// themselves up.
		Destroy(
			newParticleSystem.gameObject,
			newParticleSystem.startLifetime
			);
		
		return newParticleSystem;
	}
}
