using UnityEngine;

public static class Utils {

	public static void shiftEulerY(Transform target, float delta) {
		Vector3 angles = target.eulerAngles;
		angles.y += delta;
		target.eulerAngles = angles;
	}

	public static void shiftPositionY(Transform target, float delta) {
		Vector3 position = target.localPosition;
		position.y += delta;
		target.localPosition = position;
	}
}
