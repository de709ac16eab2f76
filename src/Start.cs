// The start: Unity is not here, so this Main plays its part. It runs the game's new-school setup,
// sets GameForm's fields from Name=value arguments, then does the job that the command names.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using bririlin.common.main;
using bririlin.unity.surface;
using bririlin.unity.ui;
using form;
using Game;
using UnityEngine;

static class Start {

	/// <summary>
	/// The process exit code is Run's result.
	/// </summary>
	static int Main(string[] args) {
		return Run(args);
	}

	/// <summary>
	/// Arguments that contain '=' are assignments, and the others are words, the first of which
	/// names the command. The exit code is 2 for usage or an unknown command, 1 for a failed
	/// assignment, and 0 otherwise.
	/// </summary>
	static internal int Run(string[] args) {
		string[] words = Array.FindAll(args, a => !a.Contains('='));
		if (words.Length == 0) {
			Console.WriteLine("usage: fence TX TY | wall TX TY | draw MODE | pay GOODSID, then Name=value ...");
			return 2;
		}
		// This runs before the assignments: they write into the arrays that NewSchool creates, and
		// a new school would overwrite them.
		GameForm.NewSchool();
		foreach (string a in Array.FindAll(args, a => a.Contains('='))) {
			if (!Assign(a)) {
				return 1;
			}
		}
		switch (words[0]) {
			case "fence":
				// A missing or non-numeric tile coordinate throws instead of returning a code.
				return Pieces("SimFence", GameForm.SimFence(int.Parse(words[1]), int.Parse(words[2]), 0, 0), 4);
			case "wall":
				return Pieces("SimWall", GameForm.SimWall(int.Parse(words[1]), int.Parse(words[2]), 0, 0), 3);
			case "draw":
				GameForm.ModeForm = int.Parse(words[1]);
				GameView view = new GameView(240, 240, 0);
				new SubForm(view, new AppData());
				// Clearing the record leaves only this frame's drawing to print; Frame clears the
				// touch list itself.
				Graphics.record.Clear();
				view.Frame();
				foreach (string line in Graphics.record.Concat(GameView.touches)) {
					Console.WriteLine(line);
				}
				return 0;
			case "pay":
				return Pay(words[1]);
		}
		Console.WriteLine("unknown command " + words[0]);
		return 2;
	}

	/// <summary>
	/// Prints every enabled object whose kind equals syurui: the callers pass 4 for fences and 3
	/// for walls.
	/// </summary>
	static int Pieces(string name, int result, int syurui) {
		Console.WriteLine(name + " returned " + result);
		for (int k = 0; k < GameForm.ObjecEnabled.Length; k++) {
			if (GameForm.ObjecEnabled[k] > 0 && GameForm.ObjecSyurui[k] == syurui) {
				Console.WriteLine("tile " + GameForm.ObjecTX[k] + "," + GameForm.ObjecTY[k] + " X " + GameForm.ObjecX[k] + " Y " + GameForm.ObjecY[k]
					+ " CX " + GameForm.ObjecCX[k] + " CY " + GameForm.ObjecCY[k] + " WX " + GameForm.ObjecWX[k] + " WY " + GameForm.ObjecWY[k] + " SY " + GameForm.ObjecSY[k]);
			}
		}
		return 0;
	}

	// A purchase: the button, then PayForRemoveAD once a frame until it ends (at most 100 frames); the dialogs read stdin
	static int Pay(string goodsId) {
		OfflinePay.ClickButton(goodsId);
		// The loop stops once ISGONEXT goes back to 0, or after 100 calls.
		for (int frame = 0; frame < 100 && GameDefines.ISGONEXT != 0; frame++) {
			OfflinePay.PayForRemoveAD();
		}
		Console.WriteLine("ads removed (AppData.m_IsPaySuccess_removeAD): " + AppData.m_IsPaySuccess_removeAD);
		Console.WriteLine("GameDefines.ADMOB_ENABLE: " + GameDefines.ADMOB_ENABLE);
		Console.WriteLine("stored AD_OFF: " + PlayerPrefs.GetInt("AD_OFF"));
		Console.WriteLine("SubForm.buyisok: " + SubForm.buyisok);
		return 0;
	}

	// Name=value, Name[i]=value, Name[i][j]=value or Name[i,j]=value: GameForm's static field, or an element of it
	static bool Assign(string arg) {
		// For example, "SchoolKamokuTest[2][1]=70" gives the name in group 1, "[2][1]" in group 2
		// and "70" in group 3.
		Match m = Regex.Match(arg, @"^(\w+)((?:\[[\d,]+\])*)=(.*)$");
		// Any static field, public or not, can be set.
		FieldInfo field = m.Success ? typeof(GameForm).GetField(m.Groups[1].Value, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public) : null;
		if (field == null) {
			Console.WriteLine("GameForm holds no field " + arg.Split('=', '[')[0]);
			return false;
		}
		string value = m.Groups[3].Value;
		MatchCollection indexes = Regex.Matches(m.Groups[2].Value, @"\[([\d,]+)\]");
		if (indexes.Count == 0) {
			field.SetValue(null, Read(value, field.FieldType));
			return true;
		}
		// Every bracket except the last one steps one array deeper, and the last one sets the
		// element. For "SchoolKamokuTest[2][1]=70", GetValue(2) gives the int[] and SetValue puts
		// 70 at index 1. "[1,2]" addresses a rectangular array such as MapTipIndex.
		Array array = (Array)field.GetValue(null);
		for (int n = 0; n < indexes.Count; n++) {
			int[] at = Array.ConvertAll(indexes[n].Groups[1].Value.Split(','), int.Parse);
			if (n < indexes.Count - 1) {
				array = (Array)array.GetValue(at);
			} else {
				array.SetValue(Read(value, array.GetType().GetElementType()), at);
			}
		}
		return true;
	}

	static object Read(string value, Type type) {
		// The invariant culture keeps '.' as the decimal point. A value that does not convert
		// throws.
		return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
	}
}
