using UnityEngine;

public class Player : MonoBehaviour
{
	public static Player Instance { get; private set; }

	void Awake()
	{
		// The most recent Awake wins, and the field is never cleared.
		Instance = this;
	}
}
