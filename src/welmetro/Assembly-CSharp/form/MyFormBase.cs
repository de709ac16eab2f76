using bririlin.unity.ui;
using UnityEngine;

namespace form {
	public class MyFormBase {

		static internal void Print(string text) {
			Debug.Log(text);
		}

		// the game's language is Japanese: no translation table ships
		static internal bool Jp() {
			return true;
		}

		static internal string LT(string text) {
			return text;
		}

		static internal string LT(string text, long argument) {
			return LT(text, argument.ToString());
		}

		// "<0>", "<1>" ... are replaced by the arguments, separated by '\t'
		static internal string LT(string text, string arguments) {
			string[] a = arguments.Split('\t');
			for (int i = 0; i < a.Length; i++) {
				text = text.Replace("<" + i + ">", a[i]);
			}
			return text;
		}

		// "size,dx,dy": "11,,+1" is size 11 one lower, ",+8" the size in use 8 to the right
		static internal Font LF(string spec) {
			string[] p = (spec + ",,").Split(',');
			return new Font(p[0] == "" ? 0 : int.Parse(p[0]), p[1] == "" ? 0 : int.Parse(p[1]), p[2] == "" ? 0 : int.Parse(p[2]));
		}

		static internal string YEN(long value) {
			return YEN("", value);
		}

		static internal string YEN(string unit, long value) {
			return value.ToString("#,0") + unit + "円";
		}
	}
}
