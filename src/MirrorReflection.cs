using UnityEngine;

/// <summary>
/// Zrcadlo a voda: při startu vytvoří texturu odrazu, do které kreslí kamera s ReflectionCameraControl.
/// </summary>
public class MirrorReflection : MonoBehaviour {

	public static RenderTexture m_ReflectionTexture;

	void Start () {
		m_ReflectionTexture = new RenderTexture(256, 256, 16);
	}
}
