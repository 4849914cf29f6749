/*
 * Reverses backface culling while this camera renders and points its target at the shared
 * reflection texture.
 */
using UnityEngine;

public class ReflectionCameraControl : MonoBehaviour {
	void OnPreRender () {
		GL.SetRevertBackfacing (true);
		}
	void OnPostRender () {
		GetComponent<Camera>().targetTexture = MirrorReflection.m_ReflectionTexture;
		GL.SetRevertBackfacing (false);	
		}
	void OnDestroy () {
		GL.SetRevertBackfacing (false);	
		}
}
