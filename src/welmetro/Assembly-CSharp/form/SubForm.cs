/*
 * Draws one of several pop-up sub-screens, chosen by GameForm.ModeForm: paged status pages (13), a
 * conversation window whose text types out over time (14), a message or yes/no dialog picked by
 * ModeCaption (15), a full-screen minimap with a legend (16), small menus (17, 19), a two-row data
 * window (18), the setup pages chosen by FormPageNow (33) and a list built from the Dream tables
 * (21). Every value shown is read from static GameForm state. While drawing, the code also
 * registers touch regions through GameView.AddTouch, so what can be tapped in a frame always
 * matches what was drawn in it. Some branches also write state as they draw: they resync
 * scrollValue_ and select_, advance KaiwaTime, rebuild TypeList or List, store the chosen type in
 * ZyuminType, and create and cache the miniMap offscreen on first use.
 */
using bririlin.common.cfg;
using bririlin.common.main;
using bririlin.unity.graphics;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using java.lang;
using surface = bririlin.unity.surface;

namespace form {
	public partial class SubForm : MyFormBase {

		/// <summary>
		/// The mode checks are separate ifs rather than else-ifs, but they compare one value
		/// against distinct constants, so one call runs at most one mode block. The locals declared
		/// here are shared scratch values that several blocks reuse.
		/// </summary>
		private void _draw1_3(bririlin.unity.ui.Graphics g) {
			int i;
			int j;
			string a;
			int sw;
			int gameWidth;
			float b;
			int TWX2;
			int TWY2;

			if (GameForm.ModeForm == 13) {
				GameForm.DrawWindow(g, 220, 170, 11, string.Concat(new object[] {
						LT("学校情報"), 
						" ", 
						(object)(GameForm.StatusX + 1), 
						"/3"
					}));
				GameForm.DrawBox(g, 17, 85, 219, 195);
				// The arrow touch targets bob with KeyAnimeT/4%3, an offset that cycles 0,1,2 and
				// moves every 4 ticks. For example, KeyAnimeT 9 gives 9/4=2 and 2%3=2, putting the
				// left arrow at x 28 and the right arrow at x 208, so the two arrows move apart in
				// step.
				surface.GameView.AddTouch(g, 1, 30 - GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 3, 16);
				surface.GameView.AddTouch(g, 1, 206 + GameForm.KeyAnimeT / 4 % 3, 53, apdat_.resCom_.seb[0], 1, 18);
				// Resyncs the cached scroll state whenever GameForm's scroll (FormY) or row cursor
				// (StatusY) has changed. select_ holds the absolute index row + scroll: with FormY
				// 3 and StatusY 2, scrollValue_ becomes 3 and select_ becomes 5. On the next frame
				// 5-3 equals 2 again, so nothing is rewritten until the input changes.
				if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_) {
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}
				// Page 0 has two sub-views chosen by FormY: 0 shows the summary with two
				// selectable rows, and any other value shows the statistics view.
				if (GameForm.StatusX == 0) {
					surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, TouchOption.Create(2, 1, 131072).Flag(4));
					// The (!Jp ? n : 0) terms that recur through this method move elements left or
					// right by a few pixels when the non-Japanese layout is active. Here the icon
					// moves 4 px left and the name 6 px left.
					g.DrawImage(GameForm.imgMain, (float)(23 - (!MyFormBase.Jp() ? 4 : 0)), 68f, 38, 68, 19, 16);
					g.SetColor(60, 100, 200);
					g.DrawString(LF("11,,+1"), GameForm.SchoolName, (float)(48 - (!MyFormBase.Jp() ? 6 : 0)), 70f);
					g.SetColor(30, 30, 30);
					// The displayed year is TimeDay/48+1 in integer division. For example, TimeDay
					// 100 gives 100/48=2 and shows year 3, and TimeDay 0 to 47 all show year 1.
					g.DrawString(LF(",+8"), LT("創立 <0>年", (long)(GameForm.TimeDay / 48 + 1)), 212f, 70f, 4);
					if (GameForm.FormY == 0) {
						// Up to 4, the code draws four empty slots and then fills SchoolStar of
						// them. For 5 or 6 the row grows to that many slots and moves left 6 or 12
						// px, so its centre stays near the four-slot row. Each slot at 5 or 6 is
						// drawn empty and then filled. With 5, the slot x values are 142, 154,
						// 166, 178 and 190.
						if (GameForm.SchoolStar <= 4) {
							i = 0;
							while (i < 4) {
								g.DrawImage(GameForm.imgFuki, (float)(148 + 12 * i), 99f, 159, 13, 11, 10);
								i++;
							}
							i = 0;
							while (i < GameForm.SchoolStar) {
								g.DrawImage(GameForm.imgFuki, (float)(148 + 12 * i), 99f, 170, 13, 11, 10);
								i++;
							}
						}
						else if (GameForm.SchoolStar == 5) {
							i = 0;
							while (i < 5) {
								g.DrawImage(GameForm.imgFuki, (float)(148 + 12 * i - 6), 99f, 159, 13, 11, 10);
								g.DrawImage(GameForm.imgFuki, (float)(148 + 12 * i - 6), 99f, 170, 13, 11, 10);
								i++;
							}
						}
						else if (GameForm.SchoolStar == 6) {
							i = 0;
							while (i < 6) {
								g.DrawImage(GameForm.imgFuki, (float)(148 + 12 * i - 12), 99f, 159, 13, 11, 10);
								g.DrawImage(GameForm.imgFuki, (float)(148 + 12 * i - 12), 99f, 170, 13, 11, 10);
								i++;
							}
						}
						g.SetColor(60, 100, 200);
						g.DrawString("\u898f\u6a21", 28f, 97f);
						g.SetColor(159, 189, 255);
						// The highlight bar moves 19 px per StatusY, so row 0 sits at y 116 and
						// row 1 at y 135. These match the two outlined rectangles and the two
						// touch regions below. The touch regions carry consecutive values, one per
						// row.
						g.FillRect(128f, 116 + GameForm.StatusY * 19, 82f, 14f);
						g.DrawRect(128f, 116f, 82f, 14f);
						g.DrawRect(128f, 135f, 82f, 14f);
						surface.GameView.AddTouch(g, 3, 128, 116, 82, 14, 131072);
						surface.GameView.AddTouch(g, 3, 128, 135, 82, 14, 131073);
						// The cursor sprite jiggles by KeyAnimeT/6%2, moving between offset 0 and
						// 1 every 6 ticks. The same idiom is used for every cursor in this method.
						g.DrawImage(GameForm.imgMain, (float)(210 + GameForm.KeyAnimeT / 6 % 2), (float)(118 + GameForm.StatusY * 19), 66, 0, 16, 10);
						g.SetColor(30, 30, 30);
						// StarName is indexed with SchoolStar-1, so this line requires SchoolStar
						// to be at least 1 and no greater than the length of StarName.
						g.DrawString(GameForm.StarName[GameForm.SchoolStar - 1], 100f, 97f, 2);
						a = LT("<0>/月", YEN((long)GameForm.SchoolGessya(0)));
						g.DrawString(a, 208f, 117f, 4);
						g.SetColor(60, 100, 200);
						g.DrawString(LT("授業料 <0>人 ×", (long)GameForm.SchoolHumanMax[0]), 28f, 117f);
						g.DrawString("青春ﾎﾟｲﾝﾄ最高", 28f, 136f);
						g.DrawString("\u65bd\u8a2d", 28f, 155f);
						g.DrawString("誕生ｶｯﾌﾟﾙ", 28f, 174f);
						g.DrawString("人気ｽﾎﾟｯﾄ", 124f, 155f);
						g.DrawString("\u90e8\u6d3b\u767a\u898b", 124f, 174f);
						g.SetColor(30, 30, 30);
						GameForm.DrawYen(g, 196, 138, GameForm.SchoolSeisyunMax, 0, 1, 1);
						g.DrawString(LT("<0>種類", (long)GameForm.SchoolSisetuMax), 114f, 155f, 4);
						g.DrawString(LT("<0>組", (long)GameForm.SchoolCouple), 114f, 174f, 4);
						g.DrawString(LT("<0>個", (long)GameForm.SchoolSenmonMax), 208f, 155f, 4);
						g.DrawString(LT("<0>種", (long)GameForm.SchoolBukatuMax), 208f, 174f, 4);
						g.SetColor(60, 100, 200);
						// Only rows 0 and 1 exist on this sub-view, so each gets its own hint line
						// and any other StatusY shows none.
						if (GameForm.StatusY == 0) {
							g.DrawString("\u6c7a\u5b9aｷｰで運営予算が見れます", 120f, 198f, 2);
						}
						else if (GameForm.StatusY == 1) {
							g.DrawString("\u6c7a\u5b9aｷｰでﾄｯﾌﾟ10を表示します", 120f, 198f, 2);
						}
					}
					else {
						g.SetColor(60, 100, 200);
						g.DrawString("\u5408\u8a08\u5b66\u79d1", 28f, 98f);
						g.DrawString("\u9032\u8def\u767a\u898b", 28f, 117f);
						g.DrawString("\u6559\u54e1", 130f, 98f);
						g.DrawString("\u5352\u696d\u751f", 130f, 117f);
						g.SetColor(30, 30, 30);
						g.DrawString(LF(",+4"), LT("Lv.<0>", (long)GameForm.SchoolGoukeiGakka), 114f, 98f, 4);
						g.DrawString(LF(",+4"), LT("<0>個", (long)GameForm.SchoolHakkenDream), 114f, 117f, 4);
						g.DrawString(LF(",+2"), LT("<0>人", (long)GameForm.SchoolHumanMax[1]), 208f, 98f, 4);
						g.DrawString(LF(",+2"), LT("<0>人", (long)GameForm.SchoolSotugyoMax), 208f, 117f, 4);
						// Draws five subject columns 29 px apart. Each icon is a 23-px-wide slice
						// of imgDataIcon taken at 23*i, and the current value comes from
						// SchoolKamokuTest[i][0]. The difference is drawn only when both the
						// previous value [1] and the current value [0] are positive. For example,
						// current 72 and previous 65 give j=7, drawn at y 175.
						i = 0;
						while (i < 5) {
							g.DrawImage(GameForm.imgDataIcon, (float)(72 + 29 * i), 140f, 0 + 23 * i, 33, 23, 12);
							GameForm.DrawYen(g, 92 + 29 * i, 158, GameForm.SchoolKamokuTest[i][0], 0, 1, 1);
							if (GameForm.SchoolKamokuTest[i][1] > 0 && GameForm.SchoolKamokuTest[i][0] > 0) {
								j = GameForm.SchoolKamokuTest[i][0] - GameForm.SchoolKamokuTest[i][1];
								if (j > 0) {
									GameForm.DrawYen(g, 92 + 29 * i, 175, j, 2, 1, 1);
								}
								else if (j < 0) {
									GameForm.DrawYen(g, 92 + 29 * i, 175, j, 2, 1, 1);
								}
								else {
									GameForm.DrawYen(g, 92 + 29 * i, 175, j, 2, 1, 1);
								}
							}
							i++;
						}
						g.SetColor(60, 100, 200);
						g.DrawString(LF("11,,+1"), "\u5e73\u5747\u70b9", 28f, 156f);
						g.DrawString(LF("11,,+1"), "\u524d\u56de\u6bd4", 28f, 173f);
						g.SetColor(30, 30, 30);
						g.DrawString("\u5c31\u8077\u9032\u5b66\u7387", 122f, 198f);
						// Any value of zero or below shows a placeholder instead of "0%".
						if (GameForm.SchoolSingakuPer <= 0) {
							g.DrawString("-- ", 212f, 198f, 4);
						}
						else {
							g.DrawString(GameForm.SchoolSingakuPer + "%", 216f, 198f, 4);
						}
					}
				}
				else if (GameForm.StatusX == 1) {
					// Page 1 lists the introduced uniforms, items and materials, and ends with one
					// selectable row at the bottom.
					surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, TouchOption.Create(1, 1, 131072));
					g.SetColor(60, 100, 200);
					g.DrawString("\u5c0e\u5165\u3055\u308c\u305f\u3082\u306e", 120f, 70f, 2);
					GameForm.DrawHuman(g, 76, 92, 0, GameForm.SeifukuKigae[0][0], 6);
					GameForm.DrawHuman(g, 144, 92, 35, GameForm.SeifukuKigae[1][0], 6);
					g.ClearClip();
					// j is reused as the count for the first gender. The loop runs to the length
					// of SeifukuEnabled[0], so SeifukuEnabled[1] must be at least that long. An
					// entry counts only when it equals exactly 1.
					j = 0;
					int girlUniforms = 0;
					i = 0;
					while (i < GameForm.SeifukuEnabled[0].Length) {
						if (GameForm.SeifukuEnabled[0][i] == 1) {
							j++;
						}
						if (GameForm.SeifukuEnabled[1][i] == 1) {
							girlUniforms++;
						}
						i++;
					}
					g.SetColor(30, 30, 30);
					g.DrawString(LT("<0>種類", (long)j), 118f, 110f, 2);
					g.DrawString(LT("<0>種類", (long)girlUniforms), 186f, 110f, 2);
					g.SetColor(60, 100, 200);
					g.DrawString("\u7537\u5b50", 103f, 95f);
					g.SetColor(255, 100, 100);
					g.DrawString("\u5973\u5b50", 171f, 95f);
					g.SetColor(60, 100, 200);
					g.DrawString(LF("11,-6,+1"), "\u5236\u670d ", 34f, 96f);
					g.SetColor(60, 100, 200);
					g.DrawString(LF(",-12"), "\u79fb\u52d5ｱｲﾃﾑ", 58f, 128f);
					g.DrawString("\u5b9f\u6280\u6559\u6750", 154f, 128f);
					// SchoolCar is read at indices 1 to 5 and laid out in two columns. x is
					// 34+60*((i-1)%2) and y is 108+16*((i-1)/2+3)-12. For example, i=1 lands at
					// (34,144) and i=3 at (34,160). An entry above 0 shows its name and a mark,
					// and 0 or below shows a placeholder.
					i = 1;
					while (i <= 5) {
						if (GameForm.SchoolCar[i] > 0) {
							g.SetColor(30, 30, 30);
							g.DrawString(LF(",-4"), GameForm.CarName[i], (float)(34 + 60 * ((i - 1) % 2)), (float)(108 + 16 * ((i - 1) / 2 + 3) - 12));
							g.DrawString("\u25cb", (float)(70 + 60 * ((i - 1) % 2)), (float)(108 + 16 * ((i - 1) / 2 + 3) - 12));
						}
						else {
							g.SetColor(30, 30, 30);
							g.DrawString("\uff1f\uff1f\uff1f", (float)(34 + 60 * ((i - 1) % 2)), (float)(108 + 16 * ((i - 1) / 2 + 3) - 12));
						}
						i++;
					}
					// The three SchoolAction entries form one column at x 154, with the same 16-px
					// row spacing starting at y 144, level with the first SchoolCar row.
					i = 0;
					while (i < 3) {
						if (GameForm.SchoolAction[i] > 0) {
							g.SetColor(30, 30, 30);
							g.DrawString(GameForm.ActionName[i], 154f, (float)(108 + 16 * (i + 3) - 12));
							g.DrawString(LF(",+10"), "\u25cb", 190f, (float)(108 + 16 * (i + 3) - 12));
						}
						else {
							g.SetColor(30, 30, 30);
							g.DrawString("\uff1f\uff1f\uff1f", 154f, (float)(108 + 16 * (i + 3) - 12));
						}
						i++;
					}
					g.SetColor(159, 189, 255);
					// The highlight is wider for the non-Japanese layout (x 37, width 166) than
					// for Japanese (x 64, width 112). The touch rectangle keeps the 64/112
					// geometry in both.
					g.FillRect(MyFormBase.Jp() ? 64 : 37, 197f, MyFormBase.Jp() ? 112 : 166, 14f);
					surface.GameView.AddTouch(g, 3, 64, 197, 112, 14, 131072);
					g.DrawImage(GameForm.imgMain, (float)(174 + GameForm.KeyAnimeT / 6 % 2 + (!MyFormBase.Jp() ? 27 : 0)), 200f, 66, 0, 16, 10);
					g.SetColor(30, 30, 30);
					g.DrawString("\u6c7a\u5b9a\u3067\u5236\u670d\u306e\u5909\u66f4", 120f, 198f, 2);
				}
				else if (GameForm.StatusX == 2) {
					// Page 2 is drawn entirely by DrawNinki, which is passed 0.
					DrawNinki(g, 0);
				}
				else if (GameForm.StatusX == 20) {
					// Page 20 shows a score row for each of the five subjects, each with a bar and
					// the change from the previous value.
					surface.GameView.AddTouch(g, 12, 219, 86, 3, 106, 1048576, TouchOption.Create(1, 1, 0));
					g.SetColor(60, 100, 200);
					g.DrawString("\u8a66\u9a13\u306e\u7d50\u679c", 38f, 70f);
					g.DrawString("\u524d\u56de\u6bd4", 202f, 70f, 4);
					i = 0;
					while (i < 5) {
						g.SetColor(60, 100, 200);
						g.DrawString(MyFormBase.LT(GameForm.KamokuName[i]), 38f, (float)(111 + 18 * i - 12));
						g.SetColor(30, 30, 30);
						if (GameForm.SchoolKamokuTest[i][0] == 0) {
							g.DrawString("--点", 104f, (float)(111 + 18 * i - 12), 4);
						}
						else {
							g.DrawString(LT("<0>点", (long)GameForm.SchoolKamokuTest[i][0]), 104f, (float)(111 + 18 * i - 12), 4);
						}
						g.DrawImage(GameForm.imgMain, 110f, (float)(111 + 18 * i - 9), 131, 107, 51, 8);
						g.DrawImage(GameForm.imgMain, 161f, (float)(111 + 18 * i - 9), 131, 107, 1, 8);
						// The bar fill is score*52/101 px wide. A score of 100 gives 51 px, which
						// exactly fills the 51-px frame drawn at x 110 with its 1-px cap at x 161;
						// 50 gives 25 px. Scores above 100 would run past the frame.
						g.DrawImage(GameForm.imgMain, 110f, (float)(111 + 18 * i - 9), 131, 115, GameForm.SchoolKamokuTest[i][0] * 52 / 101, 7);
						// An increase is drawn in blue with an explicit "+". A decrease is drawn
						// in red and relies on the negative number's own sign. No change is drawn
						// in dark grey. When either score is 0, a dashed placeholder is shown
						// instead.
						if (GameForm.SchoolKamokuTest[i][1] > 0 && GameForm.SchoolKamokuTest[i][0] > 0) {
							if (GameForm.SchoolKamokuTest[i][0] - GameForm.SchoolKamokuTest[i][1] > 0) {
								g.SetColor(30, 30, 255);
								g.DrawString("+" + LT("<0>点", (long)(GameForm.SchoolKamokuTest[i][0] - GameForm.SchoolKamokuTest[i][1])), 202f, (float)(111 + 18 * i - 12), 4);
							}
							else if (GameForm.SchoolKamokuTest[i][0] - GameForm.SchoolKamokuTest[i][1] < 0) {
								g.SetColor(255, 30, 30);
								g.DrawString(LT("<0>点", (long)(GameForm.SchoolKamokuTest[i][0] - GameForm.SchoolKamokuTest[i][1])), 202f, (float)(111 + 18 * i - 12), 4);
							}
							else {
								g.SetColor(30, 30, 30);
								g.DrawString(LT("<0>点", (long)(GameForm.SchoolKamokuTest[i][0] - GameForm.SchoolKamokuTest[i][1])), 202f, (float)(111 + 18 * i - 12), 4);
							}
						}
						else {
							g.SetColor(30, 30, 30);
							g.DrawString("--点", 202f, (float)(111 + 18 * i - 12), 4);
						}
						i++;
					}
					g.SetColor(159, 189, 255);
					g.FillRect(52f, 197f, 136f, 14f);
					g.DrawImage(GameForm.imgMain, (float)(183 + GameForm.KeyAnimeT / 6 % 3), 201f, 66, 0, 16, 10);
					g.SetColor(30, 30, 30);
					g.DrawString("\u904e\u53bb\u306e\u8a66\u9a13\u7d50\u679c\u3092\u8868\u793a", 120f, 198f, 2);
				}
			}
			if (GameForm.ModeForm == 14) {
				// The current page is the four KaiwaLine entries starting at KaiwaPage*4.
				// KaiwaTime counts the characters revealed so far. It grows by 3 per frame in the
				// Japanese layout and by 5 otherwise, then is clamped to the page's total length.
				// For example, with a total of 50 and KaiwaTime 48 in the non-Japanese layout, it
				// steps to 53 and is clamped back to 50.
				if (GameForm.KaiwaTime < StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3])) {
					GameForm.KaiwaTime += (!MyFormBase.Jp() ? 5 : 3);
				}
				if (GameForm.KaiwaTime > StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3])) {
					GameForm.KaiwaTime = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]);
				}
				GameForm.DrawWindow(g, 204, 132, 0, "\u4f1a\u8a71\u30a6\u30a3\u30f3\u30c9\u30a6");
				GameForm.DrawBox(g, 25, 81, 214, 158);
				// A portrait is drawn when either the face or the body index is 0 or above. When
				// both are negative and the face is exactly -2, a fixed image is drawn instead.
				// Any other negative pair draws nothing.
				if (GameForm.KaiwaFaceG >= 0 || GameForm.KaiwaBodyG >= 0) {
					GameForm.DrawHuman(g, 182, 151, GameForm.KaiwaFaceG, GameForm.KaiwaBodyG, 6);
				}
				else if (GameForm.KaiwaFaceG == -2) {
					g.DrawImage(GameForm.imgMain, 180f, 161f, 78, 191, 31, 21);
				}
				g.DrawImage(GameForm.imgMain, 170f, 155f, 115, 0, 7, 6);
				// Splits KaiwaTime across the four lines so that earlier lines are shown in full
				// before the next one starts. For example, with line lengths 10, 12, 8 and 5 and
				// KaiwaTime 25, the counts are 10, 12, 3 and 0. Lines not yet reached keep the
				// array's default of 0.
				int[] lineShown = new int[4];
				if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4])) {
					lineShown[0] = GameForm.KaiwaTime;
				}
				else if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1])) {
					lineShown[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					lineShown[1] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
				}
				else if (GameForm.KaiwaTime <= StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) + StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2])) {
					lineShown[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					lineShown[1] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					lineShown[2] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
				}
				else {
					lineShown[0] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]);
					lineShown[1] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]);
					lineShown[2] = StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
					lineShown[3] = GameForm.KaiwaTime - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1]) - StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2]);
				}
				g.SetColor(30, 70, 170);
				i = 0;
				while (i <= 3) {
					g.DrawString(LF(",-2"), StringEx.SubstringJ(GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + i], 0, lineShown[i]), 36f, (float)(102 + 16 * i - 12));
					i++;
				}
				// Once the whole page is revealed, an indicator blinks. Its height
				// 3*(KeyAnimeT/8%2) switches between 0 and 3 every 8 ticks.
				if (StringEx.Length(GameForm.KaiwaLine[GameForm.KaiwaPage * 4] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 1] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 2] + GameForm.KaiwaLine[GameForm.KaiwaPage * 4 + 3]) <= GameForm.KaiwaTime) {
					g.DrawImage(GameForm.imgMain, 197f, 149f, 60, 0, 6, 3 * (GameForm.KeyAnimeT / 8 % 2));
				}
				g.SetColor(60, 100, 200);
				g.DrawString(LF("11,,+1"), GameForm.KaiwaName, 104f, 166f, 2);
				surface.GameView.AddTouch(2);
			}
			// The caption ifs are independent, but their constants are distinct, so at most one
			// message is drawn. A caption with no matching branch draws only the window and the
			// buttons.
			if (GameForm.ModeForm == 15) {
				GameForm.DrawWindow(g, 200, 110, 0, "\u30e1\u30c3\u30bb\u30fc\u30b8");
				GameForm.DrawBox(g, 26, 90, 213, 148);
				g.SetColor(30, 30, 30);
				if (GameForm.ModeCaption == 1) {
					g.DrawString("このデータは既に", 120f, 105f, 2);
					g.DrawString("登録されています", 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 2) {
					g.DrawString("ランキングに登録を", 120f, 105f, 2);
					g.DrawString("先に行って下さい", 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 3) {
					g.DrawString("通信を許可し電波状況", 120f, 105f, 2);
					g.DrawString("を確認して下さい", 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 4) {
					g.DrawString("ロードできるデータ", 120f, 105f, 2);
					g.DrawString("がありません", 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 5) {
					g.DrawString("校内新聞の最新号が", 120f, 105f, 2);
					g.DrawString("貼り出されました", 120f, 121f, 2);
				}
				if (GameForm.ModeCaption == 50) {
					g.DrawString("ゲームセーブ中", 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 51) {
					g.DrawString("ゲームセーブ完了", 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 52) {
					g.DrawString("資金が足りません", 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 58) {
					g.DrawString("0Pは登録できません", 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 59) {
					g.DrawString("0円は登録できません", 120f, 113f, 2);
				}
				if (GameForm.ModeCaption == 100) {
					g.DrawString(LT("<0>は<1>個あります", LT(GameForm.KentikuName[GameForm.KentikuIndex]) + "\t" + GameForm.KaishaPListMax[GameForm.KentikuPoint[GameForm.KentikuIndex]]), 120f, 105f, 2);
					g.DrawString("その他詳細は工事中", 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 150) {
					g.DrawString("ゲームを終了します", 120f, 114f, 2);
				}
				if (GameForm.ModeCaption == 151) {
					g.DrawString("ゲームを終了して", 120f, 105f, 2);
					g.DrawString("ゲームポータルへ接続します", 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 154) {
					g.DrawString("行事の開催を見送ります", 120f, 114f, 2);
				}
				if (GameForm.ModeCaption == 155) {
					g.DrawString("教育ﾎﾟｲﾝﾄが余ってますが", 120f, 105f, 2);
					g.DrawString("割り振りを終了します", 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 200) {
					g.DrawString(LT("本当に <0>を", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex])), 120f, 105f, 2);
					g.DrawString("退学させますか", 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 201) {
					// The amount shown is looked up in ZyuminKyuyo using the resident index stored
					// in HumanZyumin at HumanIndex. The same index feeds Seibetu on the next line.
					a = LT("退職金を <0>支払い", YEN((long)GameForm.ZyuminKyuyo[(int)GameForm.HumanZyumin[GameForm.HumanIndex]]));
					g.DrawString(a, 120f, 105f, 2);
					g.DrawString(LT("<0>を解雇します", GameForm.Seibetu(GameForm.HumanZyumin[GameForm.HumanIndex])), 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 202) {
					g.DrawString(GameForm.SisterName[GameForm.SisterIndex] + "に", 120f, 105f, 2);
					g.DrawString("留学させますか", 120f, 123f, 2);
				}
				if (GameForm.ModeCaption == 203) {
					g.DrawString(GameForm.KenkyuName(GameForm.KenkyuMode, GameForm.KenkyuIndex), 120f, 105f, 2);
					g.DrawString("を行います", 120f, 123f, 2);
				}
				// Captions below 150 (including 100) get a single confirm button. Captions of 150
				// and above (150–155 and 200–203) get two choices, with YesNoX selecting the
				// highlighted one.
				if (GameForm.ModeCaption < 150) {
					g.SetColor(175, 175, 255);
					g.FillRect(101f, 155f, 38f, 14f);
					g.SetColor(0, 0, 0);
					g.DrawString("了解", 120f, 156f, 2);
					surface.GameView.AddTouch(2);
				}
				else {
					g.SetColor(175, 175, 255);
					// The highlight x is 59+YesNoX*72, giving 59 for 0 and 131 for 1. Each 50-px
					// highlight covers one of the 38-px touch rectangles at x 65 and x 137, and
					// the two touch rectangles carry consecutive values.
					g.FillRect(59 + GameForm.YesNoX * 72, 154f, 50f, 16f);
					surface.GameView.AddTouch(g, 3, 65, 155, 38, 14, 851968);
					surface.GameView.AddTouch(g, 3, 137, 155, 38, 14, 851969);
					g.SetColor(0, 0, 0);
					// The Japanese layout draws both labels as one padded, centred string. The
					// other layout draws two separate strings, centred at x 84 and x 156.
					if (MyFormBase.Jp()) {
						g.DrawString(" \u306f\u3044 \u3000\u3000\u3000\u3044\u3044\u3048", 120f, 156f, 2);
					}
					else {
						g.DrawString("はい", 84f, 156f, 2);
						g.DrawString("いいえ", 156f, 156f, 2);
					}
				}
			}
			// sw is the side-soft width reserved on each side. gameWidth is clamped to at least
			// 240+2*sw, so b, the scale from the 240-px design width to the usable width, is never
			// below 1. For example, sw 20 and width 400 give b=(400-40)/240=1.5. These values are
			// computed for every mode but used only by mode 16.
			sw = view_.GetSideSoftWidth();
			gameWidth = AppData.ClampMin(view_.GetGameWidth(), 240 + sw * 2);
			b = (gameWidth - sw * 2) / 240f;
			if (GameForm.ModeForm == 16) {
				// Mode 16 draws in absolute screen coordinates. It saves the current origin here,
				// resets it to 0,0, and restores it at the end of the block. The block has no
				// early exit, so the two calls stay paired.
				TWX2 = g.GetOriginX();
				TWY2 = g.GetOriginY();
				g.SetOrigin(0, 0);
				// The check on touch id 17 picks between two registrations. When it is true, a
				// very large drag region from -1000 to 1000 is registered with an extra flag;
				// otherwise the drag region is sized to the view plus 23 px.
				if (view_.CheckFirstTouch(17)) {
					surface.GameView.AddTouch(g, 17, -1000, -1000, 2000, 2000, 0, TouchOption.Drag(1, 1).Flag(40));
				}
				else {
					surface.GameView.AddTouch(g, 17, 0, 0, GameForm.VIEW_W, GameForm.VIEW_H + 23, 0, TouchOption.Drag(1, 1));
				}
				GameForm.G2 = GameForm.imgOff.GetGraphics();
				int WX = 0;
				// Works out to gameWidth/2 − 2*MapMaxX + 2*MapMaxY − 2. For example, gameWidth
				// 240, MapMaxX 50 and MapMaxY 40 give 120+160−180−2 = 98. TMapY sits 60 px above
				// the vertical centre. Together they form the minimap's top-left corner, and the
				// camera and pointer marks below use the same corner.
				WX = gameWidth / 2 + GameForm.MapMaxY * 4 - (GameForm.MapMaxX * 4 + GameForm.MapMaxY * 4) / 2 - 2;
				var TMapY = view_.GetGameHeight() / 2 - 60;
				// The minimap is rendered only once, into a cached offscreen. The delegate
				// captures WX and TMapY from the frame in which it is created. Each tile becomes a
				// 4x4 cell coloured through MapTipColor[MapTipIndex]. Tiles with index 227 also
				// get a 2x2 light dot, placed top-right on odd rows and bottom-left on even rows.
				if (miniMap == null) {
					miniMap = Offscreen.CreateOffscreen(delegate(bririlin.unity.ui.Graphics g2) {
						for (int tx = 0; tx < GameForm.MapMaxX; tx++) {
							for (int ty = 0; ty < GameForm.MapMaxY; ty++) {
								g2.SetColor(GameForm.MapTipColor[GameForm.MapTipIndex[tx, ty]]);
								g2.FillRect(WX + tx * 4, TMapY + ty * 4, 4f, 4f);
								if (GameForm.MapTipIndex[tx, ty] == 227) {
									g2.SetColor(252, 252, 180);
									if (ty % 2 == 1) {
										g2.FillRect((float)(WX + tx * 4 + 2), (float)(TMapY + ty * 4), 2f, 2f);
									}
									else {
										g2.FillRect((float)(WX + tx * 4), (float)(TMapY + ty * 4 + 2), 2f, 2f);
									}
								}
							}
						}
					}, null, delegate(bririlin.unity.ui.Graphics g2) {
						// The offscreen uses the full game size with no margin and an offset of
						// (0,25). That is why the draw below starts at source row 25.
						Layout layout = new Layout();
						layout.g = g2;
						layout.size = new Size(view_.GetGameWidth(), view_.GetGameHeight());
						layout.margin = new Margin(0, 0, 0, 0);
						layout.offset = new Point(0, 25);
						return layout;
					}, 0);
				}
				if (null != miniMap && !miniMap.IsEmpty) {
					// Copies the cached image from source y 25 to screen y 22, skipping the top 25
					// rows. Nothing is drawn until the offscreen reports that it has content.
					g.DrawImage(miniMap.Image, 0f, 22f, 0, 25, view_.GetGameWidth(), view_.GetGameHeight() - 25);
				}
				// Draws the 40-px legend panel at the bottom in three layers: an outer fill, a
				// fill inset by 1 px, and a 1-px border line just above it.
				g.SetColor(252, 240, 180);
				g.FillRect(0f, view_.GetGameHeight() - 40, gameWidth, 40f);
				g.SetColor(207, 158, 78);
				g.FillRect(1f, view_.GetGameHeight() - 40 + 1, gameWidth - 2, 37f);
				g.SetColor(112, 80, 52);
				g.FillRect(0f, view_.GetGameHeight() - 40 - 1, gameWidth, 1f);
				i = 0;
				// Six legend swatches sit in 3 columns and 2 rows. x is (47+52*(i%3))*b+sw and y
				// simplifies to height−33+16*(i/3). Each swatch is a black 9x9 square with a
				// coloured 7x7 square inset by 1 px. For example, i=4 with b 1, sw 0 and the
				// Japanese layout gives x 99 and y height−17.
				while (i < 6) {
					g.SetColor(0, 0, 0);
					g.FillRect((47 + 52 * (i % 3)) * b + sw + (!MyFormBase.Jp() ? -10 : 0), view_.GetGameHeight() - 240 + 180 + 27 + 16 * (i / 3), 9f, 9f);
					if (i == 0) {
						g.SetColor(191, 191, 191);
					}
					if (i == 1) {
						g.SetColor(255, 255, 0);
					}
					if (i == 2) {
						g.SetColor(255, 0, 255);
					}
					if (i == 3) {
						g.SetColor(36, 219, 0);
					}
					if (i == 4) {
						g.SetColor(108, 175, 255);
					}
					if (i == 5) {
						g.SetColor(240, 98, 20);
					}
					g.FillRect((47 + 52 * (i % 3) + 1) * b + sw + (!MyFormBase.Jp() ? -10 : 0), view_.GetGameHeight() - 240 + 180 + 27 + 16 * (i / 3) + 1, 7f, 7f);
					i++;
				}
				g.SetColor(157, 128, 95);
				// The name is drawn twice, first 1 px lower in a darker colour, to give a drop
				// shadow under the light text.
				g.DrawString(LT(GameForm.MapFieldName[GameForm.MapFieldIndex]) + " " + GameForm.SchoolName, (float)(gameWidth / 2), (float)(TMapY - 24 + 1), 2);
				g.SetColor(240, 240, 240);
				g.DrawString(LT(GameForm.MapFieldName[GameForm.MapFieldIndex]) + " " + GameForm.SchoolName, (float)(gameWidth / 2), (float)(TMapY - 24), 2);
				g.SetColor(250, 250, 250);
				// The legend labels use the same scaled column positions as the swatches (60, 112
				// and 164 times b, plus sw) and are drawn in two rows 16 px apart.
				g.DrawString(LF("11,,+1"), "\u901a\u8def", 60f * b + sw + (!MyFormBase.Jp() ? -10 : 0), (float)(view_.GetGameHeight() - 7 - 16 - 12));
				g.DrawString(LF("11,,+1"), "\u68ee\u6797", 60f * b + sw + (!MyFormBase.Jp() ? -10 : 0), (float)(view_.GetGameHeight() - 7 - 12));
				g.DrawString(LF("11,,+1"), "\u65bd\u8a2d", 112f * b + sw + (!MyFormBase.Jp() ? -10 : 0), (float)(view_.GetGameHeight() - 7 - 16 - 12));
				g.DrawString(LF("11,,+1"), "\u6c60", 112f * b + sw + (!MyFormBase.Jp() ? -10 : 0), (float)(view_.GetGameHeight() - 7 - 12));
				g.DrawString(LF("11,,+1"), "\u6559\u5ba4", 164f * b + sw + (!MyFormBase.Jp() ? -10 : 0), (float)(view_.GetGameHeight() - 7 - 16 - 12));
				g.DrawString(LF("11,,+1"), "\u6821\u9580", 164f * b + sw + (!MyFormBase.Jp() ? -10 : 0), (float)(view_.GetGameHeight() - 7 - 12));
				g.SetColor(113, 124, 255);
				// The camera frame changes colour while touchBuildDrag_ is set.
				if (touchBuildDrag_) {
					g.SetColor(255, 124, 113);
				}
				// Map pixels are shown at 1/7 scale. The camera frame's size is the view size
				// *100/scale_/7, so with width 240 and scale_ 100 it is 34 px wide. scale_ must be
				// nonzero.
				g.DrawRect((float)(WX + GameForm.CameraX / 7), (float)(TMapY + GameForm.CameraY / 7), (float)(view_.GetGameWidth() * 100 / GameForm.scale_ / 7), (float)(view_.GetGameHeight() * 100 / GameForm.scale_ / 7));
				// The pointer crosshair is built from two zero-thickness rectangles, one vertical
				// and one horizontal, each 4 px long and centred on the pointer's 1/7-scale
				// position.
				g.DrawRect((float)(WX + GameForm.PointerX / 7), (float)(TMapY + GameForm.PointerY / 7 - 2), 0f, 4f);
				g.DrawRect((float)(WX + GameForm.PointerX / 7 - 2), (float)(TMapY + GameForm.PointerY / 7), 4f, 0f);
				// Two walking figures sit at the bottom corners. Their animation frame comes from
				// WalkAnime[KeyAnimeT/6%4], which changes every 6 ticks.
				GameForm.DrawHuman(g, (int)(9f * b + sw), view_.GetGameHeight() - 37, 0, GameForm.SeifukuKigae[0][0], 3 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
				GameForm.DrawHuman(g, (int)(216f * b + sw), view_.GetGameHeight() - 37, 35, GameForm.SeifukuKigae[1][0], 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
				g.SetOrigin(TWX2, TWY2);
			}
			string[] menu;
			string[] menuWithClub;
			if (GameForm.ModeForm == 17) {
				menu = new string[3];
				menu[0] = "\u8ab2\u984c\u6311\u6226";
				menu[1] = "\u7279\u5225\u6388\u696d";
				menu[2] = "\u5b66\u6821\u60c5\u5831";
				// DrawMenu gets the entries, the shared TSubMenuX/TSubMenuY anchor and StatusY as
				// the selected index.
				DrawMenu(g, menu, TSubMenuX, TSubMenuY, GameForm.StatusY);
			}
			if (GameForm.ModeForm == 18) {
				GameForm.DrawWindow(g, 200, 132, 0, "\u30b2\u30fc\u30e0\u30c7\u30fc\u30bf");
				GameForm.DrawHuman(g, 40, 75, 0, GameForm.SeifukuKigae[0][0], 3);
				GameForm.DrawHuman(g, 184, 75, 35, GameForm.SeifukuKigae[1][0], 6);
				GameForm.DrawBox(g, 28, 94, 211, 177);
				g.SetColor(255, 207, 207);
				// The two rows are 36 px apart, so the highlight sits at y 102 for row 0 and y 138
				// for row 1.
				g.FillRect(36f, 102 + 36 * GameForm.StatusY, 167f, 32f);
				g.DrawImage(GameForm.imgMain, (float)(200 + GameForm.KeyAnimeT / 6 % 2), (float)(102 + 36 * GameForm.StatusY + 10), 66, 0, 16, 10);
				// Both icons are drawn in their default sprite first. The selected row is then
				// overdrawn with the sprite from column 0.
				g.DrawImage(GameForm.imgInterface2, 36f, 102f, 32, 0, 32, 32);
				g.DrawImage(GameForm.imgInterface2, 36f, 138f, 32, 32, 32, 32);
				if (GameForm.StatusY == 0) {
					g.DrawImage(GameForm.imgInterface2, 36f, 102f, 0, 0, 32, 32);
				}
				else {
					g.DrawImage(GameForm.imgInterface2, 36f, 138f, 0, 32, 32, 32);
				}
				// Any StatusY of 0 or below gets the first hint, and everything else gets the
				// second.
				if (GameForm.StatusY <= 0) {
					g.SetColor(60, 100, 200);
					g.DrawString("決定キーで保存", 120f, 80f, 2);
				}
				else {
					g.SetColor(60, 100, 200);
					g.DrawString("決定キーで撮影", 120f, 80f, 2);
				}
				g.SetColor(30, 30, 30);
				g.DrawString("\u30b2\u30fc\u30e0\u3092\u4fdd\u5b58\u3059\u308b", 80f, 111f);
				g.DrawString("\u753b\u9762\u3092\u64ae\u5f71\u3059\u308b", 80f, 148f);
			}
			if (GameForm.ModeForm == 19) {
				// The third menu entry is added only when the KentikuEnabled entry reached through
				// KentikuPointIndex[80] equals exactly 3.
				if (GameForm.KentikuEnabled[GameForm.KentikuPointIndex[80]] == 3) {
					menuWithClub = new string[3];
					menuWithClub[0] = "\u751f\u5f92\u4f1a\u5ba4";
					menuWithClub[1] = "ｱｲﾃﾑ制作";
					menuWithClub[2] = "\u90e8\u6d3b\u52d5";
					DrawMenu(g, menuWithClub, TSubMenuX, TSubMenuY, GameForm.StatusY);
				}
				else {
					menu = new string[2];
					menu[0] = "\u751f\u5f92\u4f1a\u5ba4";
					menu[1] = "ｱｲﾃﾑ制作";
					DrawMenu(g, menu, TSubMenuX, TSubMenuY, GameForm.StatusY);
				}
			}
			if (GameForm.ModeForm == 33) {
				// The values written to errorFunc_ record how far this block has got as it runs.
				errorFunc_ = 30000;
				GameForm.TypeListMax = 0;
				errorFunc_ = 30002;
				i = 0;
				// Rebuilds TypeList every frame with the indices whose TypeEnabled is 2 or more.
				// TypeList therefore needs room for TypeMax entries. The sbyte cast means each
				// index must fit in 0 to 127.
				while (i < GameForm.TypeMax) {
					errorFunc_ = 30004;
					if (GameForm.TypeEnabled[i] >= 2) {
						errorFunc_ = 30006;
						GameForm.TypeList[GameForm.TypeListMax++] = (sbyte)i;
					}
					errorFunc_ = 30008;
					i++;
				}
				errorFunc_ = 30009;
				GameForm.DrawWindow(g, 220, 170, 0, "\u65b0\u3057\u3044\u5b66\u6821\u3092\u5efa\u8a2d");
				errorFunc_ = 30010;
				// Page 0 has five cursor rows: four fields 20 px apart at y 83, 103, 123 and 143,
				// and a start button at y 186. Every row's touch region is registered whatever the
				// selection, and only the selected row gets its highlight and arrows. The touch
				// values run consecutively from row 0 to row 4.
				if (GameForm.FormPageNow == 0) {
					GameForm.DrawBox(g, 17, 74, 219, 183);
					errorFunc_ = 30020;
					g.SetColor(159, 189, 255);
					if (GameForm.StatusY == 0) {
						g.SetColor(60, 100, 200);
						g.DrawString("決定キーで名前変更", 120f, 164f, 2);
						g.SetColor(159, 189, 255);
						g.FillRect(138f, 83f, 64f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(209 + GameForm.KeyAnimeT / 6 % 2), 85f, 66, 0, 16, 10);
					}
					surface.GameView.AddTouch(g, 3, 138, 83, 64, 14, 131072);
					errorFunc_ = 30030;
					if (GameForm.StatusY == 1) {
						g.SetColor(60, 100, 200);
						g.DrawString("← → キーで顔を変更", 120f, 164f, 2);
						g.SetColor(159, 189, 255);
						g.FillRect(138f, 103f, 64f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(132 - GameForm.KeyAnimeT / 4 % 3), 105f, 20, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)(204 + GameForm.KeyAnimeT / 4 % 3), 105f, 16, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)(209 + GameForm.KeyAnimeT / 6 % 2), 105f, 66, 0, 16, 10);
					}
					surface.GameView.AddTouch(g, 3, 138, 103, 64, 14, 131073);
					// Rows 1 to 3 each add two arrow touches, id 28 on the left and id 27 on the
					// right. Each has zero width and wide margins, so the tap area reaches past
					// the small arrow sprite. The two sides pass different extended values.
					surface.GameView.AddTouch(g, 28, 132 - GameForm.KeyAnimeT / 4 % 3, 105, 0, 8, 131073, TouchOption.Create().ExtendValues(65552).Margin(35, 25, 15, 15));
					surface.GameView.AddTouch(g, 27, 204 + GameForm.KeyAnimeT / 4 % 3, 105, 0, 8, 131073, TouchOption.Create().ExtendValues(65554).Margin(25, 35, 15, 15));
					errorFunc_ = 30040;
					if (GameForm.StatusY == 2) {
						g.SetColor(60, 100, 200);
						g.DrawString("← → キーで性別変更", 120f, 164f, 2);
						g.SetColor(159, 189, 255);
						g.FillRect(138f, 123f, 64f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(132 - GameForm.KeyAnimeT / 4 % 3), 125f, 20, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)(204 + GameForm.KeyAnimeT / 4 % 3), 125f, 16, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)(209 + GameForm.KeyAnimeT / 6 % 2), 125f, 66, 0, 16, 10);
					}
					surface.GameView.AddTouch(g, 3, 138, 123, 64, 14, 131074);
					surface.GameView.AddTouch(g, 28, 132 - GameForm.KeyAnimeT / 4 % 3, 125, 0, 8, 131074, TouchOption.Create().ExtendValues(65552).Margin(35, 25, 15, 15));
					surface.GameView.AddTouch(g, 27, 204 + GameForm.KeyAnimeT / 4 % 3, 125, 0, 8, 131074, TouchOption.Create().ExtendValues(65554).Margin(25, 35, 15, 15));
					if (GameForm.StatusY == 3) {
						g.SetColor(60, 100, 200);
						g.DrawString("← → キーでタイプ変更", 120f, 164f, 2);
						g.SetColor(159, 189, 255);
						g.FillRect(138f, 143f, 64f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(132 - GameForm.KeyAnimeT / 4 % 3), 145f, 20, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)(204 + GameForm.KeyAnimeT / 4 % 3), 145f, 16, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)(209 + GameForm.KeyAnimeT / 6 % 2), 145f, 66, 0, 16, 10);
					}
					surface.GameView.AddTouch(g, 3, 138, 143, 64, 14, 131075);
					surface.GameView.AddTouch(g, 28, 132 - GameForm.KeyAnimeT / 4 % 3, 145, 0, 8, 131075, TouchOption.Create().ExtendValues(65552).Margin(35, 25, 15, 15));
					surface.GameView.AddTouch(g, 27, 204 + GameForm.KeyAnimeT / 4 % 3, 145, 0, 8, 131075, TouchOption.Create().ExtendValues(65554).Margin(25, 35, 15, 15));
					if (GameForm.StatusY == 4) {
						g.SetColor(60, 100, 200);
						g.DrawString("決定キーでゲーム開始", 120f, 164f, 2);
						g.SetColor(159, 189, 255);
						g.FillRect(82f, 186f, 76f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(156 + GameForm.KeyAnimeT / 6 % 2), 188f, 66, 0, 16, 10);
					}
					surface.GameView.AddTouch(g, 3, 82, 186, 76, 14, 131076);
					errorFunc_ = 30080;
					g.SetColor(60, 100, 200);
					g.DrawString("\u7b2c\u4e00\u671f\u751f\u3092\u4e00\u4eba\u3060\u3051\u8a2d\u5b9a", 118f, 59f, 2);
					g.SetColor(60, 100, 200);
					g.DrawString("\u540d\u524d", (float)(112 - (!MyFormBase.Jp() ? 12 : 0)), 84f, 2);
					g.DrawString("\u9854", (float)(112 - (!MyFormBase.Jp() ? 12 : 0)), 104f, 2);
					g.DrawString("\u6027\u5225", (float)(112 - (!MyFormBase.Jp() ? 12 : 0)), 124f, 2);
					g.DrawString("ﾀｲﾌﾟ", (float)(112 - (!MyFormBase.Jp() ? 12 : 0)), 144f, 2);
					g.SetColor(30, 30, 30);
					g.DrawString(GameForm.ZyuminName[0], 170f, 85f, 2);
					g.DrawString(LT("その <0>", (long)(GameForm.SetFaceIndex + 1)), 170f, 104f, 2);
					// An entry of 0 selects the first label, and any other value selects the
					// second.
					if (GameForm.ZyuminSeibetu[0] == 0) {
						g.DrawString("\u7537\u306e\u5b50", 170f, 124f, 2);
					}
					else {
						g.DrawString("\u5973\u306e\u5b50", 170f, 124f, 2);
					}
					g.DrawString(GameForm.TypeName[GameForm.TypeList[GameForm.TypeIndex]], 170f, 144f, 2);
					// Writes the type selected in TypeList into ZyuminType for the current
					// resident on every frame, so the stored type always matches the one on
					// screen.
					GameForm.ZyuminType[GameForm.HumanZyumin[GameForm.HumanIndex]] = GameForm.TypeList[GameForm.TypeIndex];
					GameForm.DrawHuman(g, 46, 114, GameForm.ZyuminFace[0], GameForm.ZyuminBody[0], 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
					GameForm.DrawFuki(g, 54, 94, 13);
					errorFunc_ = 30120;
					g.SetColor(30, 30, 30);
					g.DrawString("\u30b2\u30fc\u30e0\u958b\u59cb", 120f, 187f, 2);
				}
				else if (GameForm.FormPageNow == 1) {
					g.DrawImage(GameForm.imgRoad[1], 28f, 56f, 108, 0, 108, 45);
					g.DrawImage(GameForm.imgYorokobi, 138f, 71f, 155, 32, 14, 28);
					g.DrawImage(GameForm.imgYorokobi, 118f, 71f, 155, 92, 14, 28);
					GameForm.DrawHuman(g, 28, 70, 65, 47, 3);
					GameForm.DrawBox(g, 17, 90, 219, 183);
					// Only scrollValue_ is resynced here; select_ is not updated on this page.
					if (GameForm.StatusY != select_ - scrollValue_) {
						scrollValue_ = GameForm.FormY;
					}
					surface.GameView.AddTouch(g, 12, 219, 91, 3, 90, 262144, TouchOption.Create(1, 6, 131072));
					g.SetColor(60, 100, 200);
					g.DrawString(LF(",+11"), "ｸﾘｱﾎﾟｲﾝﾄ", 212f, 74f, 4);
					// The description line is shown only when the cursor row FormY+StatusY lies
					// inside List.
					if (GameForm.FormY + GameForm.StatusY < GameForm.ListMax) {
						g.SetColor(60, 100, 200);
						g.DrawString(GameForm.MapFieldMemo[GameForm.List[GameForm.FormY + GameForm.StatusY]], 120f, 187f, 2);
					}
					g.SetColor(159, 189, 255);
					g.FillRect(24f, 110 + 16 * GameForm.StatusY - 13, 189f, 14f);
					g.DrawImage(GameForm.imgMain, (float)(211 + GameForm.KeyAnimeT / 6 % 2), (float)(110 + 16 * GameForm.StatusY - 13 + 2), 66, 0, 16, 10);
					// Up to five rows are drawn, 16 px apart, starting at List[FormY]. A row's
					// touch value is 131072 | (scrollValue_+i), because + binds tighter than |.
					// For example, scroll 3 and i 2 give 131072|5 = 131077.
					i = 0;
					while (i < 5) {
						if (GameForm.FormY + i < GameForm.ListMax) {
							g.SetColor(30, 30, 30);
							g.DrawString(LF("11,,+1"), (i + 1) + "." + LT(GameForm.MapFieldName[GameForm.List[GameForm.FormY + i]]), 28f, (float)(110 + 16 * i - 12));
							// A clear value of 0 shows a red label, and any other value is shown
							// through JG with a "P" suffix.
							if (GameForm.MapFieldClear[GameForm.List[GameForm.FormY + i]] == 0) {
								g.SetColor(255, 30, 30);
								g.DrawString(LF("11,+3,+1"), "未ｸﾘｱ", 206f, (float)(110 + 16 * i - 12), 4);
							}
							else {
								g.SetColor(30, 30, 30);
								g.DrawString(GameForm.JG(GameForm.MapFieldClear[GameForm.List[GameForm.FormY + i]]) + "P ", 212f, (float)(110 + 16 * i - 12), 4);
							}
							surface.GameView.AddTouch(g, 11, 24, 110 + 16 * i - 13 - 1, 189, 14, 131072 | scrollValue_ + i, TouchOption.Create(16).Margin(20, 20, 1, 1));
						}
						// In the trial build the loop breaks after its first pass. Only row 0 is
						// listed, followed by a note that names that same entry.
						if (Config.TRIAL_VERSION) {
							g.SetColor(60, 100, 200);
							g.DrawString("\u3053\u306eLite版では一番上の", 120f, 130f, 2);
							g.DrawString(LT("｢<0>｣をお楽しみ頂けます", LT(GameForm.MapFieldName[GameForm.List[GameForm.FormY + i]])), 120f, 146f, 2);
							break;
						}
						i++;
					}
				}
				else if (GameForm.FormPageNow == 4) {
					// Page 4 has four cursor rows: 0 edits the name, 1 and 2 change the two
					// uniforms with left and right input, and 3 moves to the next page. That is
					// why rows 1 and 2 share a single hint.
					errorFunc_ = 30300;
					GameForm.DrawBox(g, 17, 74, 219, 183);
					surface.GameView.AddTouch(g, 12, 219, 75, 3, 106, 1048576, TouchOption.Create(1, 1, 0));
					g.DrawImage(GameForm.imgMain, 28 - (!MyFormBase.Jp() ? 6 : 0), (float)(83 - (!MyFormBase.Jp() ? 2 : 0)), 38, 68, 19, 16);
					g.SetColor(60, 100, 200);
					g.DrawString(LF("10,,-2"), "\u5b66\u6821\u540d", (float)(54 - (!MyFormBase.Jp() ? 11 : 0)), 85f);
					surface.GameView.AddTouch(g, 3, 104, 84, 100, 14, 131072);
					g.SetColor(60, 100, 200);
					g.DrawString("\u5b66\u6821\u540d\u3068\u5236\u670d\u3092\u6c7a\u3081\u307e\u3057\u3087\u3046", 120f, 59f, 2);
					if (GameForm.StatusY == 0) {
						g.DrawString("↑↓ｷｰで移動 決定で学校名変更", 120f, 162f, 2);
					}
					else if (GameForm.StatusY >= 1 && GameForm.StatusY <= 2) {
						g.DrawString("← → キーで制服を変更", 120f, 162f, 2);
					}
					else {
						g.DrawString("決定キーで次の画面へ", 120f, 162f, 2);
					}
					g.SetColor(60, 100, 200);
					g.DrawString("\u7537\u5b50\u306e\u5236\u670d", 84f, 111f);
					g.DrawString("\u5973\u5b50\u306e\u5236\u670d", 84f, 137f);
					GameForm.DrawHuman(g, 32, 115, 0, GameForm.SeifukuKigae[0][0], 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
					GameForm.DrawHuman(g, 54, 115, 35, GameForm.SeifukuKigae[1][0], 6 + GameForm.WalkAnime[GameForm.KeyAnimeT / 6 % 4]);
					g.SetColor(159, 189, 255);
					if (GameForm.StatusY == 0) {
						// The name highlight and cursor move 6 px right in the non-Japanese
						// layout. The name's touch rectangle at x 104 does not move.
						g.FillRect((float)(104 + (!MyFormBase.Jp() ? 6 : 0)), 84f, 100f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(202 + GameForm.KeyAnimeT / 6 % 2 + (!MyFormBase.Jp() ? 6 : 0)), 86f, 66, 0, 16, 10);
					}
					else if (GameForm.StatusY == 1) {
						g.FillRect(157f, 109f, 46f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(150 - GameForm.KeyAnimeT / 4 % 3), 112f, 20, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)(206 + GameForm.KeyAnimeT / 4 % 3), 112f, 16, 0, 4, 8);
					}
					else if (GameForm.StatusY == 2) {
						g.FillRect(157f, 135f, 46f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(150 - GameForm.KeyAnimeT / 4 % 3), 138f, 20, 0, 4, 8);
						g.DrawImage(GameForm.imgMain, (float)(206 + GameForm.KeyAnimeT / 4 % 3), 138f, 16, 0, 4, 8);
					}
					else if (GameForm.StatusY == 3) {
						g.FillRect(76f, 186f, 88f, 14f);
						g.DrawImage(GameForm.imgMain, (float)(156 + GameForm.KeyAnimeT / 6 % 2), 188f, 66, 0, 16, 10);
					}
					surface.GameView.AddTouch(g, 3, 157, 109, 46, 14, 131073);
					surface.GameView.AddTouch(g, 3, 157, 135, 46, 14, 131074);
					// These four arrow touches follow the page-0 pattern but are created with an
					// extra option argument, 4.
					surface.GameView.AddTouch(g, 28, 150 - GameForm.KeyAnimeT / 4 % 3, 112, 0, 8, 131073, TouchOption.Create(4).ExtendValues(65552).Margin(35, 25, 15, 15));
					surface.GameView.AddTouch(g, 27, 206 + GameForm.KeyAnimeT / 4 % 3, 112, 0, 8, 131073, TouchOption.Create(4).ExtendValues(65554).Margin(25, 35, 15, 15));
					surface.GameView.AddTouch(g, 28, 150 - GameForm.KeyAnimeT / 4 % 3, 138, 0, 8, 131074, TouchOption.Create(4).ExtendValues(65552).Margin(35, 25, 15, 15));
					surface.GameView.AddTouch(g, 27, 206 + GameForm.KeyAnimeT / 4 % 3, 138, 0, 8, 131074, TouchOption.Create(4).ExtendValues(65554).Margin(25, 35, 15, 15));
					errorFunc_ = 30400;
					g.SetColor(30, 30, 30);
					g.DrawString(GameForm.SchoolName + string.Empty, 154f, 85f, 2);
					g.SetColor(30, 30, 30);
					g.DrawString(LT("その <0>", (long)(GameForm.SetSeifukuIndex[0] + 1)), 180f, 110f, 2);
					g.DrawString(LT("その <0>", (long)(GameForm.SetSeifukuIndex[1] + 1)), 180f, 136f, 2);
					g.SetColor(30, 30, 30);
					g.DrawString("\u6b21\u3078\u9032\u3080 >>", 120f, 187f, 2);
					surface.GameView.AddTouch(g, 3, 76, 186, 88, 14, 131075);
				}
			}
			if (GameForm.ModeForm == 21) {
				GameForm.DrawWindow(g, 220, 170, 11, "\u5352\u696d\u9032\u8def");
				GameForm.DrawBox(g, 17, 85, 219, 195);
				// Rebuilds List every frame with the indices whose DreamPoint is nonzero,
				// DreamEnabled is 2 or more and DreamSyurui is 1 or less. List must have room for
				// DreamMax entries.
				GameForm.ListMax = 0;
				i = 0;
				while (i < GameForm.DreamMax) {
					if (GameForm.DreamPoint[i] != 0 && GameForm.DreamEnabled[i] >= 2 && GameForm.DreamSyurui[i] <= 1) {
						GameForm.List[GameForm.ListMax++] = i;
					}
					i++;
				}
				GameForm.DrawBox(g, 17, 85, 219, 195);
				if (GameForm.StatusY != select_ - scrollValue_ || GameForm.FormY != scrollValue_) {
					scrollValue_ = GameForm.FormY;
					select_ = GameForm.StatusY + scrollValue_;
				}
				// The scrollbar touch is sized from the ListMax just computed, with 6 visible
				// rows.
				surface.GameView.AddTouch(g, 12, 219, 86, 3, 107, 262144, TouchOption.Create(GameForm.ListMax, 6));
				g.SetColor(60, 100, 200);
				g.DrawString(LF("11,,+1"), "\u9032\u8def", 28f, 70f);
				g.DrawString(LF("11,,+1"), "\u5e74\u53ce", 138f, 70f, 4);
				g.DrawString(LF("11,,+1"), "\u5fd7\u671b", 176f, 70f, 4);
				g.DrawString(LF("11,,+1"), "\u5b9f\u7e3e", 212f, 70f, 4);
				// Counts the enabled humans with HumanSyurui 0 under each of their HumanDream
				// values. Every such value must be a valid index below DreamMax.
				int[] hopefuls = new int[GameForm.DreamMax];
				i = 0;
				while (i < GameForm.HumanMax) {
					if (GameForm.HumanEnabled[i] > 0 && GameForm.HumanSyurui[i] == 0) {
						hopefuls[GameForm.HumanDream[i]]++;
					}
					i++;
				}
				i = 0;
				// Six rows are drawn, 16 px apart, from List[FormY] onward. When ListMax is 0, no
				// row qualifies, and the empty message is drawn at one fixed position on every
				// pass of the loop.
				while (i < 6) {
					g.SetColor(30, 30, 30);
					if (GameForm.ListMax == 0) {
						g.DrawString("\u307e\u3060\u5352\u696d\u751f\u306f\u3044\u307e\u305b\u3093", 120f, 94f, 2);
					}
					if (GameForm.FormY + i < GameForm.ListMax) {
						g.SetColor(60, 100, 200);
						// The salary column is formatted by YEN with a unit string and
						// right-aligned at x 138. The hopeful count comes from the hopefuls tally,
						// and the last column comes from DreamOB.
						g.DrawString(YEN("\u4e07", (long)GameForm.DreamNenpo[GameForm.List[GameForm.FormY + i]]), 138f, (float)(106 + 16 * i - 12), 4);
						g.SetColor(30, 30, 30);
						g.DrawString(GameForm.DreamName[GameForm.List[GameForm.FormY + i]], 28f, (float)(106 + 16 * i - 12));
						g.DrawString(LT("<0>人", (long)hopefuls[GameForm.List[GameForm.FormY + i]]), 176f, (float)(106 + 16 * i - 12), 4);
						g.DrawString(LT("<0>人", (long)GameForm.DreamOB[GameForm.List[GameForm.FormY + i]]), 212f, (float)(106 + 16 * i - 12), 4);
					}
					i++;
				}
				g.SetColor(60, 100, 200);
				g.DrawString("\u767a\u898b", 26f, 198f);
				g.DrawString("\u5352\u696d\u751f\u7d2f\u8a08", 112f, 198f);
				g.SetColor(30, 30, 30);
				// The footer reuses ListMax as the number of kinds listed, next to the
				// SchoolSotugyoMax total.
				g.DrawString(LT("<0>種類", (long)GameForm.ListMax), 98f, 198f, 4);
				g.DrawString(LT("<0>人", (long)GameForm.SchoolSotugyoMax), 214f, 198f, 4);
			}
		}
	}
}
