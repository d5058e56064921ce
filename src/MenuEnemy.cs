using System;
using System.Collections.Generic;
using UnityEngine;

public class MenuEnemy : MonoBehaviour
{
	public float speed = 10;
	public List<GameObject> targets;
	int current;

	public void Initialize()
	{
		targets = FightScene.Instance.GetTargets(5);
	}

	void Update()
	{
		Vector3 target = targets[current].transform.position;
		// Step is the fraction of the remaining distance covered this frame. For example, 10 ×
		// 0.25 over 10 units gives 0.25, and it is capped at 1 so the enemy lands on the target.
		float step = Math.Min(1, speed * Time.deltaTime / Vector3.Distance(transform.position, target));
		transform.position += (target - transform.position) * step;
		// The enemy moves to the next target only on arrival and wraps after the last one.
		if(step == 1) current = (current + 1) % targets.Count;
	}
}
