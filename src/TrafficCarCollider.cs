using UnityEngine;

/// <summary>
/// Has no behaviour yet; it only marks traffic cars.
/// </summary>
public class TrafficCarCollider : MonoBehaviour {
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
