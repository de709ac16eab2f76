using UnityEngine;

namespace form {
	public class MyFormBase {

		static internal void Print(string text) {
			Debug.Log(text);
		}
	}
}
