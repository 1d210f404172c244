using UnityEngine;

/// <summary>
/// The camera's warm-up cut-scene, turned off when the fight starts.
/// </summary>
public class CutSceneCamera : MonoBehaviour {
}
