/*
 * Activates the assigned object whenever this component becomes enabled.
 */
using UnityEngine;

public class EnableObjectOnEnable : MonoBehaviour 
{
	public GameObject enabledObject;

	void OnEnable()
	{
		enabledObject.SetActive (true);
	}
}
