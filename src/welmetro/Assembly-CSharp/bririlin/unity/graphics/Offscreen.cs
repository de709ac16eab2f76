using System;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace bririlin.unity.graphics {
	public class Layout {
		public Graphics g;
		public Size size;
		public Margin margin;
		public Point offset;
	}

	public class Offscreen {

		public Image Image { get; private set; }

		public bool IsEmpty { get; private set; } = true;

		// an image of the layout's size: its Graphics, moved by the layout's offset, runs draw into it
		public static Offscreen CreateOffscreen(Action<Graphics> draw, Action<Graphics> background, Func<Graphics, Layout> layout, int flags) {
			Offscreen offscreen = new Offscreen();
			Layout l = layout(new Graphics());
			offscreen.Image = new Image("offscreen", l.size.width, l.size.height);
			l.g.target = offscreen.Image;
			l.g.SetOrigin(l.offset.x, l.offset.y);
			draw(l.g);
			offscreen.IsEmpty = false;
			return offscreen;
		}
	}
}
