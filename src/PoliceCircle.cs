/*
 * Animates a pulsing ring: the curve value scales the object up to four times and fades its
 * material alpha as it grows.
 */
using UnityEngine;

public class PoliceCircle : MonoBehaviour {
	private Vector3 scale = new Vector3(0,0,0);
	private float timer, animationValue;
	public AnimationCurve animCurve;
	public float animSpeed = 1f;
	// Use this for initialization
	void Start () {
		// A random start offset keeps separate rings from pulsing in step.
		timer = Random.Range(0f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
		animationValue = animCurve.Evaluate(timer * animSpeed);
		scale = new Vector3(animationValue*4, animationValue*4, animationValue*4);
		transform.GetComponent<Renderer>().material.color = new Color(1, 1, 1, 1 - animationValue);
		transform.localScale = scale;
		timer += Time.deltaTime;
	}
}
