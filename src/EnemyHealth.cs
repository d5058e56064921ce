using UnityEngine;
using PathologicalGames;

public class EnemyHealth : MonoBehaviour
{
	public int startingHealth = 100;
	public int currentHealth;

	void OnEnable()
	{
		// Pooled enemies come back through OnEnable, so a reused one starts at full health.
		currentHealth = startingHealth;
	}

	public void TakeDamage(int amount)
	{
		currentHealth -= amount;
		// Reaching zero or below returns the enemy to the pool and lowers the live count.
		if(currentHealth <= 0)
		{
			PoolManager.Pools["MainPool"].Despawn(transform);
			FightScene.Instance.currentEnemies--;
		}
	}
}
