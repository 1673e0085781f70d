using UnityEngine;

public class PoliceLights : MonoBehaviour {
	public AnimationCurve LightCurve;
	public LensFlare redFlare;
	public LensFlare blueFlare;
	private float timer;
	public float flashSpeed = 1f;
	// Use this for initialization
	void Start () {
		timer = Random.Range(0f,1f);
	}
	
	// Update is called once per frame
	void Update () {
		redFlare.brightness = LightCurve.Evaluate(timer * flashSpeed);
		// Blue is always the complement of red, so when red is at 0.8, blue is at 0.2.
		blueFlare.brightness = 1.0f - LightCurve.Evaluate(timer * flashSpeed);
		timer += Time.deltaTime;
	}
}
