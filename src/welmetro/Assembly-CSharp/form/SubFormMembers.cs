/*
 * Draws the game's sub forms: the constructor makes Draw the view's paint callback, and the
 * helpers below lay lists out in 16-pixel rows on the shared Graphics.
 */
using bririlin.common.main;
using bririlin.unity.graphics;
using bririlin.unity.ui;
using surface = bririlin.unity.surface;

namespace form {
	public partial class SubForm : MyFormBase {

		static internal bool buyisok;

		// where the sub-menus open
		static internal int TSubMenuX = 132, TSubMenuY = 120;

		surface.GameView view_;
		AppData apdat_;
		Offscreen miniMap;
		bool touchBuildDrag_;
		int select_, scrollValue_, errorFunc_;

		internal SubForm(surface.GameView view_, AppData apdat_) {
			this.view_ = view_;
			this.apdat_ = apdat_;
			view_.paint = Draw;
		}

		// the frame that the view draws
		internal void Draw(Graphics g) {
			_draw1_3(g);
		}

		/// <summary>
		/// A box 88 wide holds one 16-pixel row per item. With the sub-menu at 132,120 and item 1
		/// selected, the highlight fills 84x14 at 134,138, and a touch of value 131072 + i covers
		/// the same rectangle.
		/// </summary>
		void DrawMenu(Graphics g, string[] items, int x, int y, int selected) {
			GameForm.DrawBox(g, x, y, x + 88, y + 4 + 16 * items.Length);
			for (int i = 0; i < items.Length; i++) {
				if (i == selected) {
					g.SetColor(159, 189, 255);
					g.FillRect(x + 2, y + 2 + 16 * i, 84f, 14f);
				}
				g.SetColor(30, 30, 30);
				g.DrawString(items[i], x + 8, y + 3 + 16 * i);
				surface.GameView.AddTouch(g, 3, x + 2, y + 2 + 16 * i, 84, 14, 131072 + i);
			}
		}

		// the popular spots from the top-th on: each facility that stands, with how many of it
		void DrawNinki(Graphics g, int top) {
			g.SetColor(60, 100, 200);
			g.DrawString("人気ｽﾎﾟｯﾄ", 28f, 70f);
			// Starting at -top skips the first top facilities that stand. Only rows 0 to 5 are
			// drawn, at y 98 + 16 per row.
			int row = -top;
			for (int k = 0; k < GameForm.KentikuName.Length; k++) {
				int n = GameForm.KaishaPListMax[GameForm.KentikuPoint[k]];
				if (n > 0) {
					if (row >= 0 && row < 6) {
						g.SetColor(30, 30, 30);
						g.DrawString(LT(GameForm.KentikuName[k]), 28f, 98 + 16 * row);
						g.DrawString(LT("<0>個", n), 208f, 98 + 16 * row, 4);
					}
					row++;
				}
			}
		}
	}
}
