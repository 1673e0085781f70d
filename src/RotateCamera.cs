/*
 * Orbits a camera around this object: horizontal drag turns the pivot, vertical drag moves the
 * camera height within camYLimit, then the camera re-aims at the pivot.
 */
using UnityEngine;

public class RotateCamera : MonoBehaviour {
	public Transform cam;
    public Vector2 camYLimit;

	void Start () {
		cam.LookAt(transform.position);
	}
	
	public void move(float dX, float dY) {
		Utils.shiftEulerY(transform, dX);
        Utils.shiftPositionY(cam.transform, -dY);
        cam.transform.localPosition = new Vector3(cam.transform.localPosition.x, Mathf.Clamp(cam.transform.localPosition.y, camYLimit.x, camYLimit.y), cam.transform.localPosition.z);
        cam.LookAt(transform.position);
	}

}
