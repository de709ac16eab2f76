// Stand-in for the Unity engine's Debug, which is not here: it prints each message on the console.
using System;

namespace UnityEngine {
	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message is object[] list ? string.Join(" ", list) : message);
		}
	}
}
