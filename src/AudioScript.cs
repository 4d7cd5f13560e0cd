using UnityEngine;

/// <summary>
/// The HUD camera's audio holder. The joysticks look it up on HudCamera and call no member of it.
/// </summary>
public class AudioScript : MonoBehaviour {
}
