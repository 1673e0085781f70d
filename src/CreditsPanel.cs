using UnityEngine;

/// <summary>
/// Empty lifecycle methods; the panel does nothing yet.
/// </summary>
public class CreditsPanel : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
