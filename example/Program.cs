// The start: the scene in code, and the engine's part.
using System;
using System.Linq;
using PathologicalGames;
using UnityEngine;

var scene = new Scene();
// Run(3) sits in the increment, so each line shows the state before that 3 s step, and 0 s shows
// the first wave.
for (int second = 0; second <= 12; second += 3, scene.Run(3))
{
	if (second == 9)
	{
		// At 9 s the first enemy leaves the boundary and the player touches the hazard, so only
		// the 12 s line shows both.
		scene.boundary.SendMessage("OnTriggerExit", scene.fight.enemies[0].GetComponent<Collider>());
		scene.hazard.SendMessage("OnTriggerEnter", scene.player.GetComponent<Collider>());
	}
	Console.WriteLine($"{second} s: {scene.fight.currentEnemies} enemies, player health {scene.player.GetComponent<PlayerHealth>().currentHealth}");
}

public class Scene
{
	public GameObject player, hazard, boundary, switcher, lamp;
	public FightScene fight;

	public Scene()
	{
		// Statics outlive a Scene, and every test builds its own, so each one clears them first.
		GameObject.all.Clear();
		MonoBehaviour.invokes.Clear();
		// 0.25 is exact in binary, so Run(3) takes exactly 12 frames.
		Time.deltaTime = 0.25f;
		Camera.main = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
		player = new GameObject("Player", typeof(Player), typeof(PlayerHealth), typeof(AudioSource), typeof(Collider)) { tag = "Player" };
		PoolManager.Pools["MainPool"] = new();
		fight = new GameObject("Fight", typeof(FightScene)).GetComponent<FightScene>();
		// Inactive, so the prefab itself gets no Awake, Start or Update.
		fight.enemyPrefab = new GameObject("Enemy", typeof(MenuEnemy), typeof(EnemyHealth), typeof(AutoScale), typeof(Collider)) { tag = "Enemy", activeSelf = false };
		fight.startSpawn = 3;
		fight.respawnSpawn = 2;
		fight.maxEnemies = 7;
		fight.spawnPoints = new[] { new GameObject("Spawn").transform };
		hazard = new GameObject("Hazard", typeof(DamageByContact));
		hazard.GetComponent<DamageByContact>().clip = new AudioClip();
		boundary = new GameObject("Boundary", typeof(DestroyByBoundary));
		lamp = new GameObject("Lamp") { activeSelf = false };
		switcher = new GameObject("Switcher", typeof(EnableObjectOnEnable)) { activeSelf = false };
		switcher.GetComponent<EnableObjectOnEnable>().enabledObject = lamp;
		var active = GameObject.all.Where(g => g.activeSelf).ToList();
		// Each message reaches every active object before the next one, so every Awake runs before
		// any Start.
		foreach (var message in new[] { "Awake", "OnEnable", "Start" })
			active.ForEach(g => g.SendMessage(message));
	}

	public void Run(float seconds)
	{
		for (float t = 0; t < seconds; t += Time.deltaTime)
		{
			Time.time += Time.deltaTime;
			// Both lists are copied first because invokes and spawns can add to them during the
			// frame.
			MonoBehaviour.invokes.ToList().ForEach(invoke => invoke());
			GameObject.all.Where(g => g.activeSelf).ToList().ForEach(g => g.SendMessage("Update", null, true));
		}
	}
}
