/*
 * Collects child transforms that carry a PoliceCar component once at Awake, and reactivates every
 * direct child each time the object is enabled.
 */
using UnityEngine;
using System.Collections.Generic;

public class PoliceCarContainer : MonoBehaviour {
	internal List<Transform> policeCars = new List<Transform>();
	
	// Use this for initialization
	void Awake () {
		foreach (Transform child in transform) {
			if (child.GetComponent<PoliceCar>() != null) {
				policeCars.Add(child);
			}
		}
	}

    void OnEnable()
    {
        foreach (Transform child in transform)
        {
            child.gameObject.SetActive(true);
        }
    }
}
