// Stand-in for the device's Dialog, which is not here: it asks on the console. It prints the title, the text
// and the numbered buttons, then reads the choice from standard input: 1 answers 4 (yes, the first button),
// 2 answers 8 (no, the second); any line answers 1 (OK) to an inform dialog (type 0); the end of input
// answers 2 (cancel).
using System;

namespace EEUIForm {
	public class Dialog {
		readonly int type;
		readonly string title;
		string text;
		string[] buttons = { "OK" };

		public Dialog(int type, string title) {
			this.type = type;
			this.title = title;
		}

		public void SetText(string text) {
			this.text = text;
		}

		public void SetButtons(string[] buttons) {
			this.buttons = buttons;
		}

		public int Show() {
			Console.WriteLine("== " + title + " ==");
			Console.WriteLine(text);
			for (int i = 0; i < buttons.Length; i++) {
				Console.WriteLine((i + 1) + ". " + buttons[i]);
			}
			for (string line; (line = Console.ReadLine()) != null; ) {
				if (type == 0) {
					return 1;
				}
				if (line.Trim() == "1") {
					return 4;
				}
				if (line.Trim() == "2") {
					return 8;
				}
			}
			return 2;
		}
	}
}
