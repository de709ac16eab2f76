// Stand-in for Unity's RuntimePlatform, which is not here: the platforms that the game asks about.
namespace UnityEngine {
	public enum RuntimePlatform {
		WindowsEditor,
		IPhonePlayer,
		Android
	}
}
