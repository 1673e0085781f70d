using UnityEngine;

/// <summary>
/// Has no behaviour; it only marks the siren button.
/// </summary>
public class IsPressedButton : MonoBehaviour {

}
