/*
 * Plain value structs for a size, four margins and a point. Each constructor only stores its
 * arguments, and the default value of every field is zero.
 */
namespace bririlin.unity.util {
	public struct Size {
		public int width, height;

		public Size(int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public struct Margin {
		public int left, right, top, bottom;

		public Margin(int left, int right, int top, int bottom) {
			this.left = left;
			this.right = right;
			this.top = top;
			this.bottom = bottom;
		}
	}

	public struct Point {
		public int x, y;

		public Point(int x, int y) {
			this.x = x;
			this.y = y;
		}
	}
}
