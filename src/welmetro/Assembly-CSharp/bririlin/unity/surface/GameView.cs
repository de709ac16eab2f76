/*
 * Runs one frame of a form's drawing and records the touch areas the frame registers as text
 * lines. Frame empties the static touch list and then calls paint, which has to be set before the
 * call. AddTouch adds one line per area, shifted by the Graphics origin so that offsets set
 * through SetOrigin are included. TouchOption builds the optional suffix that describes the
 * touch's kind and extra settings.
 */
using System;
using System.Collections.Generic;
using bririlin.unity.ui;

namespace bririlin.unity.surface {
	public class GameView {

		// the touch areas registered in this frame
		static internal List<string> touches = new List<string>();

		// the form's per-frame draw
		internal Action<Graphics> paint;

		// the type of the touch held down: the device's touch input sets it
		internal int firstTouch_;

		int gameWidth_, gameHeight_, sideSoftWidth_;

		public GameView(int gameWidth, int gameHeight, int sideSoftWidth) {
			gameWidth_ = gameWidth;
			gameHeight_ = gameHeight;
			sideSoftWidth_ = sideSoftWidth;
		}

		public int GetGameWidth() {
			return gameWidth_;
		}

		public int GetGameHeight() {
			return gameHeight_;
		}

		public int GetSideSoftWidth() {
			return sideSoftWidth_;
		}

		/// <summary>
		/// This is true only when the held touch's type equals type.
		/// </summary>
		public bool CheckFirstTouch(int type) {
			return firstTouch_ == type;
		}

		public void Frame() {
			touches.Clear();
			paint(new Graphics());
		}

		public static void AddTouch(int type) {
			touches.Add("touch " + type + " whole view");
		}

		public static void AddTouch(Graphics g, int type, int x, int y, int w, int h, int value, TouchOption option = null) {
			// For example, with the origin at (10, 20), AddTouch(g, 1, 5, 5, 30, 12, 3) records
			// "touch 1 at 15,25 30x12 value 3".
			touches.Add("touch " + type + " at " + (x + g.GetOriginX()) + "," + (y + g.GetOriginY()) + " " + w + "x" + h + " value " + value + (option == null ? "" : " " + option));
		}
	}

	public class TouchOption {
		string kind_;
		int[] values_;
		string more_ = "";

		public static TouchOption Create(params int[] values) {
			return new TouchOption { kind_ = "create", values_ = values };
		}

		public static TouchOption Drag(params int[] values) {
			return new TouchOption { kind_ = "drag", values_ = values };
		}

		/// <summary>
		/// Flag, ExtendValues and Margin each add to the suffix and return the same option, so the
		/// calls can be chained.
		/// </summary>
		public TouchOption Flag(int flag) {
			more_ += " flag " + flag;
			return this;
		}

		public TouchOption ExtendValues(int value) {
			more_ += " extend " + value;
			return this;
		}

		public TouchOption Margin(int left, int right, int top, int bottom) {
			more_ += " margin " + left + "," + right + "," + top + "," + bottom;
			return this;
		}

		public override string ToString() {
			return kind_ + "(" + string.Join(",", values_) + ")" + more_;
		}
	}
}
