/*
 * Deals a large damage amount to enemies that leave this trigger volume.
 */
using UnityEngine;

public class DestroyByBoundary : MonoBehaviour 
{
	public int attackDamage = 5000;

	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.CompareTag("Enemy"))
		{
			// Searches the collider's object and its parents for the health component.
			EnemyHealth enemyHealth = other.GetComponentInParent<EnemyHealth>();
			if(enemyHealth != null)
			{
				enemyHealth.TakeDamage(attackDamage);
				Debug.Log ("Enemy Destroyed by Boundary");
			}
		}
	}
}
