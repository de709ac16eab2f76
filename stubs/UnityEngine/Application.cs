// Stand-in for Unity's Application, which is not here: the game runs on Android, the platform that the
// purchase pays on. The editor's answer skips the payment, so only a test's own call may set another.
namespace UnityEngine {
	public static class Application {
		public static RuntimePlatform platform { get; internal set; } = RuntimePlatform.Android;
	}
}
