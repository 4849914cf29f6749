// Stand-in for Easy Touch Controls' input (ETCInput): an on-screen button reads as pressed in the frame after the
// host presses it by name (Engine.Press).
using UnityEngine;

public static class ETCInput {
	public static bool GetButtonDown (string buttonName) { return Engine.Pressed (buttonName); }
}
