/*
 * Sets up a fight scene. On start it scatters twenty target objects around a point, parents them
 * to the player, and spawns a first batch of pooled enemies near random spawn points. It then
 * keeps spawning batches until a cap is reached. Other code can draw random targets through
 * GetTargets. Awake assigns the static Instance before any Start runs.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PathologicalGames;

public class FightScene : MonoBehaviour
{
    private static FightScene instance;
    public static FightScene Instance
    {
        get
        {
            return FightScene.instance;
        }
    }

    public bool debug = true;
    public List<GameObject> targets;
    public List<Transform> enemies;

    public GameObject enemyPrefab;
    public Vector3 capitalVector;
    public float fieldWidth = 150;

    public Transform[] spawnPoints;
    public int startSpawn;
    public int respawnSpawn;
    public int currentEnemies = 0;
    public int maxEnemies;

    [Header("Rifter")]
    public float spawnTime = 3;

    private void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        this.InitializeAndCreateFirstWave();
        this.CreateEnemies(this.startSpawn);
        InvokeRepeating("Spawn", spawnTime, spawnTime);
    }
	
    public void InitializeAndCreateFirstWave()
    {
        this.CreateField();
    }

    public void Spawn()
    {
        // Within this class currentEnemies is only incremented, so once it reaches maxEnemies
        // every later call returns here.
        if (currentEnemies >= maxEnemies) { return; }
        CreateEnemies(respawnSpawn);
    }

    private void CreateEnemies(int count)
    {
        // The list is replaced on each call, so it holds only the latest batch while
        // currentEnemies counts all of them; names also restart at Enemy_0.
        this.enemies = new List<Transform>();

        Transform enemy;

        for (int i = 0; i < count; i++)
        {
            int spawn = UnityEngine.Random.Range(0, this.spawnPoints.Length);

            // Each axis is offset by up to 20 units, so a spawn point at x = 100 gives x between
            // 80 and 120.
            enemy = PoolManager.Pools["MainPool"].Spawn(this.enemyPrefab.transform, new Vector3(
                x: this.spawnPoints[spawn].position.x + UnityEngine.Random.Range(-20f, 20f),
                y: this.spawnPoints[spawn].position.y + UnityEngine.Random.Range(-20f, 20f),
                z: this.spawnPoints[spawn].position.z + UnityEngine.Random.Range(-20f, 20f)), Quaternion.identity);

            enemy.name = "Enemy_" + i.ToString();

            this.enemies.Add(enemy);
			
            MenuEnemy newEnemy = enemy.GetComponent<MenuEnemy>();
            newEnemy.Initialize();
            currentEnemies++;
        }
    }

    public List<GameObject> GetTargets(int count)
    {
        int index;
        int previousIndex = -1;
        List<GameObject> returnList = new List<GameObject>();

        for (int i = 0; i < count; i++)
        {
            index = UnityEngine.Random.Range(0, this.targets.Count);

            // This reroll only stops two picks in a row from matching, so an index can still
            // repeat later, as in 3, 5, 3.
            while (index == previousIndex)
            { index = UnityEngine.Random.Range(0, this.targets.Count); }

            previousIndex = index;
            returnList.Add(this.targets[index]);
        }

        return returnList;
    }

    public void CreateField()
    {
        this.targets = new List<GameObject>();

        GameObject field;

        for (int i = 0; i < 20; i++)
        {
            // Debug targets are visible spheres scaled up four times; otherwise they are empty
            // objects.
            if (this.debug)
            {
                field = GameObject.CreatePrimitive(PrimitiveType.Sphere);
                field.transform.localScale *= 4;
            }
            else
            {
                field = new GameObject();
            }

            field.name = "EnemyTarget_" + i.ToString();
            // The point lies inside a sphere of radius fieldWidth, 150 by default, around
            // capitalVector.
            field.transform.position = this.capitalVector + UnityEngine.Random.insideUnitSphere * this.fieldWidth;
            this.targets.Add(field);
            // Setting the parent keeps the world position chosen above, and from then on the
            // targets move with the player.
            field.transform.parent = Player.Instance.transform;
        }
    }
}
