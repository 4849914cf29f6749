/*
 * Declares a top-level water quality level and, inside AIBehavior, enums for distance negotiation,
 * cache timing, negation and animation system.
 */
using UnityEngine;

public enum WaterQuality {
	Low = 0,
	Medium = 1,
	High = 2
}

namespace AIBehavior {
public enum DistanceNegotiation {
	Default = 0,
	Any = 1,
	All = 2
}
public enum CachePoint {
	Awake = 0,
	StateChanged = 1,
	EveryFrame = 2
}
public enum IsAndIsNot {
	Is = 0,
	IsNot = 1
}
public enum AnimationType {
	Auto = 0,
	Mecanim = 1,
	Legacy = 2,
	TwoD = 3
}
}
