/*
 * When the player enters this trigger, damages the player and plays the clip through the player's
 * audio source.
 */
using UnityEngine;

public class DamageByContact : MonoBehaviour 
{
	public int attackDamage = 10;

	PlayerHealth playerHealth;
	AudioSource audiosource;
	public AudioClip clip;
	// Use this for initialization
	void Start () 
	{
		// Relies on the player singleton being set before Start runs.
		playerHealth = Player.Instance.GetComponent <PlayerHealth> ();
		audiosource = Player.Instance.GetComponent<AudioSource>();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.CompareTag("Player"))
		{
			playerHealth.TakeDamage(attackDamage);
			audiosource.PlayOneShot(clip);
		}
	}
}
