using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
	public int currentHealth = 100;

	public void TakeDamage(int amount)
	{
		// Health is not clamped, so it can go below zero.
		currentHealth -= amount;
	}
}
