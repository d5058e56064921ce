/*
 * Rescales the object each frame by its distance from the main camera.
 */
using UnityEngine;

public class AutoScale : MonoBehaviour
{
	private Vector3 m_OriginalScale;
	private float objectScale = 0.03f;

	void Awake()
	{
		m_OriginalScale = transform.localScale;
	}

	void Update()
	{
		float distance = Vector3.Distance(Camera.main.transform.position, transform.position);
		// Distance 10 with original scale 1 gives 1 × 10 × 0.03 = 0.3.
		transform.localScale = m_OriginalScale * distance * objectScale;
	}

	void OnBecameInvisible()
	{
		enabled = false;
	}

	void OnBecameVisible()
	{
		enabled = true;
	}
}
