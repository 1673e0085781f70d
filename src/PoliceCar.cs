using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks police cars for PoliceCarContainer.
/// </summary>
public class PoliceCar : MonoBehaviour {

}
