using System.Linq;
using UnityEngine;
using Xunit;

public class SceneTests
{
	Scene scene = new Scene();
	FightScene fight => scene.fight;

	[Fact]
	public void FieldFollowsThePlayer()
	{
		var target = fight.targets[19].transform;
		target.parent.position = new Vector3(0, 500, 0);
		// The field must move with its parent and keep each target within 150 units of it.
		Assert.Equal(("EnemyTarget_19", 4, true), (target.name, target.localScale.x, Vector3.Distance(target.position, target.parent.position) <= 150));
	}

	[Fact]
	public void WavesComeEverySpawnTimeUntilTheLimit()
	{
		// 3 start, then 2 more every 3 s, capped at 7.
		Assert.Equal(3, fight.currentEnemies);
		scene.Run(3);
		Assert.Equal(5, fight.currentEnemies);
		scene.Run(9);
		Assert.Equal(7, fight.currentEnemies);
	}

	[Fact]
	public void EnemiesFlyToTargetsThatNeverRepeat()
	{
		var targets = fight.GetTargets(99);
		Assert.All(targets.Skip(1).Zip(targets), pair => Assert.NotSame(pair.First, pair.Second));
		var enemy = fight.enemies[0];
		var target = enemy.GetComponent<MenuEnemy>().targets[0].transform;
		var distance = Vector3.Distance(enemy.position, target.position);
		scene.Run(1);
		// Four frames of 10 × 0.25 close 10 units, provided the target was farther than that.
		Assert.Equal(distance - 10, Vector3.Distance(enemy.position, target.position), 2);
	}

	[Fact]
	public void PlayerTakesContactDamage()
	{
		scene.hazard.SendMessage("OnTriggerEnter", scene.player.GetComponent<Collider>());
		// The player starts at 100, and one contact costs 10.
		Assert.Equal(90, scene.player.GetComponent<PlayerHealth>().currentHealth);
		Assert.Single(scene.player.GetComponent<AudioSource>().played, scene.hazard.GetComponent<DamageByContact>().clip);
	}

	[Fact]
	public void EnemyLeavingTheBoundaryDies()
	{
		var enemy = fight.enemies[0];
		var wing = new GameObject(null, typeof(Collider)) { tag = "Enemy" };
		// The collider sits on a child, yet the parent enemy must be despawned, leaving 2.
		wing.transform.parent = enemy;
		scene.boundary.SendMessage("OnTriggerExit", wing.GetComponent<Collider>());
		Assert.Equal((false, 2), (enemy.gameObject.activeSelf, fight.currentEnemies));
	}

	[Fact]
	public void AutoScaleOnlyWhileVisible()
	{
		var enemy = fight.enemies[0];
		enemy.gameObject.SendMessage("OnBecameInvisible");
		scene.Run(1);
		Assert.Equal(1, enemy.localScale.x);
		enemy.gameObject.SendMessage("OnBecameVisible");
		scene.Run(1);
		// While visible, the scale follows the distance from the origin × 0.03.
		Assert.Equal(Vector3.Distance(enemy.position, default) * 0.03f, enemy.localScale.x, 4);
	}

	[Fact]
	public void SwitcherTurnsTheLampOnForGood()
	{
		scene.switcher.SetActive(true);
		scene.switcher.SetActive(false);
		// The lamp stays on after the switcher is disabled again.
		Assert.True(scene.lamp.activeSelf);
	}
}
