// Stand-in for the Unity Ads service (UnityEngine.Advertisements), which is not rebuilt: an ad is ready once the
// service is initialized, and showing one only logs it.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isSupported { get { return true; } }
		public static bool isInitialized { get; internal set; }
		public static void Initialize (string gameId) { isInitialized = true; }
		public static bool IsReady () { return isInitialized; }
		public static void Show () { Debug.Log ("Advertisement shown"); }
	}
}
