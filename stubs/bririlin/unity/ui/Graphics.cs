// Stand-in for the game's renderer (bririlin.unity.ui), which draws through Unity and is not here.
// It keeps the current colour, font and origin and records every call in order, in Graphics.record;
// images are blank placeholders with a name and a size; a fill that falls wholly outside the image it draws into is lost.
using System.Collections.Generic;
using System.Globalization;

namespace bririlin.unity.ui {
	public class Font {
		// size 0 keeps the size of the font in use; dx and dy move the text
		internal int size, dx, dy;

		internal Font(int size, int dx, int dy) {
			this.size = size;
			this.dx = dx;
			this.dy = dy;
		}
	}

	public class Image {
		internal string name;
		internal int width, height;

		public Image(string name, int width, int height) {
			this.name = name;
			this.width = width;
			this.height = height;
		}

		public Graphics GetGraphics() {
			return new Graphics { target = this };
		}
	}

	public class Graphics {
		static internal List<string> record = new List<string>();

		internal Image target;
		Font font_ = new Font(12, 0, 0);
		string colour_ = "0,0,0";
		int originX_, originY_;

		void Record(string call) {
			record.Add(target == null ? call : "[" + target.name + "] " + call);
		}

		static string N(float v) {
			return v.ToString("0.##", CultureInfo.InvariantCulture);
		}

		public void SetColor(int r, int g, int b) {
			colour_ = r + "," + g + "," + b;
		}

		public void SetColor(int rgb) {
			SetColor(rgb >> 16 & 255, rgb >> 8 & 255, rgb & 255);
		}

		public int GetOriginX() {
			return originX_;
		}

		public int GetOriginY() {
			return originY_;
		}

		public void SetOrigin(int x, int y) {
			originX_ = x;
			originY_ = y;
			Record("origin " + x + "," + y);
		}

		public void ClearClip() {
			Record("clip cleared");
		}

		public void DrawString(string text, float x, float y, int align = 0) {
			DrawString(font_, text, x, y, align);
		}

		// align 2 centres the text on x, 4 puts its right edge at x, else it starts at x
		public void DrawString(Font font, string text, float x, float y, int align = 0) {
			Record("text " + N(x + originX_ + font.dx) + "," + N(y + originY_ + font.dy) + " " + (align == 2 ? "centre" : align == 4 ? "right" : "left")
				+ " size " + (font.size > 0 ? font.size : font_.size) + " colour " + colour_ + " \"" + text + "\"");
		}

		public void DrawImage(Image image, float x, float y, int sx, int sy, int w, int h) {
			Record("image " + image.name + " at " + N(x + originX_) + "," + N(y + originY_) + " cut " + sx + "," + sy + " " + w + "x" + h);
		}

		public void FillRect(float x, float y, float w, float h) {
			if (target != null && (x + originX_ >= target.width || y + originY_ >= target.height || x + originX_ + w <= 0 || y + originY_ + h <= 0)) {
				return;
			}
			Record("fill " + N(x + originX_) + "," + N(y + originY_) + " " + N(w) + "x" + N(h) + " colour " + colour_);
		}

		public void DrawRect(float x, float y, float w, float h) {
			Record("frame " + N(x + originX_) + "," + N(y + originY_) + " " + N(w) + "x" + N(h) + " colour " + colour_);
		}
	}
}
