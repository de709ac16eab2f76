/*
 * Keeps the game screen's whole shared state as static fields: the map layers, the screen mode,
 * the images, the school's figures, the residents, the uniforms, the careers and the map fields.
 * NewSchool gives every field its starting value and has to run before any other member reads
 * these arrays. FenceOn and WallOn read the map layers safely. SerchFence and SerchWall use them,
 * together with each tile's slope, to work out which of a tile's four edges to draw, and they pass
 * the choice to Outline. The Draw helpers paint windows, boxes, people, speech bubbles and numbers
 * onto a Graphics.
 */
using bririlin.unity.ui;

namespace form {
	public partial class GameForm {

		/// <summary>
		/// Indexed [x][y], as NewMap builds it. A nonzero value marks a fence tile, and FenceOn and
		/// SerchFence treat 0 as no fence.
		/// </summary>
		static internal sbyte[][] MapFence;

		/// <summary>
		/// A tile counts as walled only when this layer holds 1 and MapIndex at the same tile also
		/// holds 1 (see Walled).
		/// </summary>
		static internal sbyte[][] MapWall;

		// the screen: which window, page, caption and selection, and the key animation's clock
		static internal int ModeForm, ModeCaption, FormPageNow, StatusX, StatusY, FormY, YesNoX, KeyAnimeT;

		// the game's art is missing: the images are blank placeholders
		static internal Image imgMain = new Image("imgMain", 256, 256);
		static internal Image imgFuki = new Image("imgFuki", 256, 128);
		static internal Image imgDataIcon = new Image("imgDataIcon", 128, 64);
		static internal Image imgInterface2 = new Image("imgInterface2", 64, 64);
		static internal Image imgYorokobi = new Image("imgYorokobi", 256, 128);
		static internal Image imgHuman = new Image("imgHuman", 256, 256);
		static internal Image imgFace = new Image("imgFace", 256, 64);
		static internal Image[] imgRoad = { new Image("imgRoad0", 216, 45), new Image("imgRoad1", 216, 45) };
		static internal Image imgOff = new Image("imgOff", 240, 240);
		static internal Graphics G2;

		static internal string SchoolName;
		static internal int TimeDay, SchoolStar, SchoolSeisyunMax, SchoolSisetuMax, SchoolCouple, SchoolSenmonMax, SchoolBukatuMax;
		static internal int SchoolGoukeiGakka, SchoolHakkenDream, SchoolSotugyoMax, SchoolSingakuPer;
		// students and teachers
		static internal int[] SchoolHumanMax;
		// this and the last test's average score of each subject
		static internal int[][] SchoolKamokuTest;
		/// <summary>
		/// NewSchool sizes these to CarName.Length and ActionName.Length, so they hold one count
		/// for each name.
		/// </summary>
		static internal int[] SchoolCar, SchoolAction;
		static internal string[] StarName = { "小さな学校", "町の学校", "市の学校", "県の名門校", "全国の名門校", "世界の名門校" };
		/// <summary>
		/// It has a single entry, and SchoolGessya indexes it directly, so 0 is the only index in
		/// range.
		/// </summary>
		static internal int[] Gessya = { 30000 };
		static internal string[] KamokuName = { "国語", "数学", "理科", "社会", "英語" };
		static internal string[] CarName = { "", "自転車", "ﾊﾞｲｸ", "自動車", "ﾊﾞｽ", "ﾍﾘ" };
		static internal string[] ActionName = { "跳び箱", "ﾋﾟｱﾉ", "ﾊﾟｿｺﾝ" };

		// uniforms: the one worn, the one chosen, the ones that the school has, boys' then girls'
		static internal int[][] SeifukuKigae;
		static internal int[] SetSeifukuIndex;
		/// <summary>
		/// Each gender has 8 slots, and NewSchool sets only slot 0 to 1.
		/// </summary>
		static internal sbyte[][] SeifukuEnabled;

		static internal string[] KaiwaLine;
		static internal string KaiwaName;
		static internal int KaiwaPage, KaiwaTime, KaiwaFaceG, KaiwaBodyG;

		// facilities, and how many of each stand, counted by its point
		static internal string[] KentikuName = { "教室", "図書室", "体育館", "購買", "部室" };
		/// <summary>
		/// These run parallel to KentikuName. KentikuPointIndex maps a point back to a facility:
		/// NewSchool maps only point 80, to 4, the last facility, and every other slot stays 0.
		/// </summary>
		static internal int[] KentikuPoint = { 0, 1, 2, 3, 80 };
		static internal int[] KentikuPointIndex;
		static internal int[] KentikuEnabled, KaishaPListMax;
		static internal int KentikuIndex;

		// residents, and the people on the map who are residents
		static internal string[] ZyuminName;
		static internal sbyte[] ZyuminSeibetu, ZyuminType;
		static internal int[] ZyuminFace, ZyuminBody, ZyuminKyuyo;
		/// <summary>
		/// HumanMax is set to 40 in NewSchool and gives the length of every Zyumin and Human array.
		/// </summary>
		static internal int HumanMax, HumanIndex;
		static internal short[] HumanZyumin;
		static internal sbyte[] HumanEnabled, HumanSyurui;
		static internal int[] HumanDream;

		static internal string[] SisterName = { "ロンドン校", "パリ校", "ニューヨーク校" };
		static internal int SisterIndex;
		/// <summary>
		/// KenkyuName(mode, index) reads this list. Mode 0 has indexes 0 and 1, and mode 1 has only
		/// index 0.
		/// </summary>
		static internal string[][] KenkyuList = { new[] { "授業の研究", "教材の研究" }, new[] { "部活の研究" } };
		static internal int KenkyuMode, KenkyuIndex;

		// the minimap
		static internal int[,] MapTipIndex;
		/// <summary>
		/// NewSchool gives all 256 entries the same colour.
		/// </summary>
		static internal int[] MapTipColor;
		static internal string[] MapFieldName = { "緑の丘", "海辺の町", "山あいの村" };
		static internal string[] MapFieldMemo = { "平らで広い土地です", "池と森のある土地です", "坂の多い土地です" };
		static internal int[] MapFieldClear;
		/// <summary>
		/// NewSchool sets scale_ to 100, and every other value here to 0.
		/// </summary>
		static internal int MapFieldIndex, CameraX, CameraY, PointerX, PointerY, scale_;
		/// <summary>
		/// A four-step frame cycle that goes back to frame 0 between frames 1 and 2.
		/// </summary>
		static internal int[] WalkAnime = { 0, 1, 0, 2 };
		internal const int VIEW_W = 240;
		internal const int VIEW_H = 217;

		// the first student's kinds: the ones that can be chosen, listed
		static internal string[] TypeName = { "まじめ", "スポーツ", "おしゃれ", "天才" };
		static internal int TypeMax = 4;
		static internal sbyte[] TypeEnabled, TypeList;
		static internal int TypeListMax, TypeIndex, SetFaceIndex;
		/// <summary>
		/// NewSchool fills List[0..2] with the map field indexes 0, 1 and 2 and leaves ListMax at
		/// 3; the array has room for 20 entries.
		/// </summary>
		static internal int[] List;
		static internal int ListMax;

		// careers: graduates' (OB) and the students' wishes
		static internal string[] DreamName = { "会社員", "公務員", "医者", "教師", "ｽﾎﾟｰﾂ選手", "大学進学" };
		/// <summary>
		/// These three arrays run parallel to DreamName, and DreamMax (6) matches their length.
		/// </summary>
		static internal int[] DreamNenpo = { 450, 500, 1200, 600, 3000, 0 };
		static internal int[] DreamPoint = { 1, 1, 1, 1, 1, 1 };
		static internal int[] DreamSyurui = { 0, 0, 0, 0, 0, 1 };
		static internal int DreamMax = 6;
		static internal int[] DreamEnabled, DreamOB;

		/// <summary>
		/// MapMaxX and MapMaxY have to be set before NewMap and MapTipIndex read them. Every Objec
		/// array takes ObjecEnabled.Length (1000), so all of them stay parallel, and changing that
		/// one count resizes them all.
		/// </summary>
		static internal void NewSchool() {
			MapMaxX = 30;
			MapMaxY = 30;
			MapIndex = NewMap();
			MapTakasa = NewMap();
			MapFence = NewMap();
			MapWall = NewMap();
			ObjecEnabled = new sbyte[1000];
			ObjecSyurui = new sbyte[ObjecEnabled.Length];
			ObjecVisible = new sbyte[ObjecEnabled.Length];
			ObjecKentiku = new short[ObjecEnabled.Length];
			ObjecBill = new short[ObjecEnabled.Length];
			ObjecX = new short[ObjecEnabled.Length];
			ObjecY = new short[ObjecEnabled.Length];
			ObjecCX = new short[ObjecEnabled.Length];
			ObjecCY = new short[ObjecEnabled.Length];
			ObjecTX = new short[ObjecEnabled.Length];
			ObjecTY = new short[ObjecEnabled.Length];
			ObjecWX = new short[ObjecEnabled.Length];
			ObjecWY = new short[ObjecEnabled.Length];
			ObjecSY = new short[ObjecEnabled.Length];
			ObjecMax = 0;
			ObjecIndex = 0;
			ObjecRefresh = 0;
			BillIndex = 0;
			ModeForm = ModeCaption = FormPageNow = StatusX = StatusY = FormY = YesNoX = KeyAnimeT = 0;
			SchoolName = "ひまわり学園";
			TimeDay = SchoolSeisyunMax = SchoolSisetuMax = SchoolCouple = SchoolSenmonMax = SchoolBukatuMax = 0;
			SchoolGoukeiGakka = SchoolHakkenDream = SchoolSotugyoMax = SchoolSingakuPer = 0;
			SchoolStar = 1;
			// One student and no teachers, which matches the single named resident, ZyuminName[0].
			SchoolHumanMax = new int[] { 1, 0 };
			// One entry for each of the 5 KamokuName subjects, and each entry holds two scores.
			SchoolKamokuTest = new int[5][];
			for (int i = 0; i < 5; i++) {
				SchoolKamokuTest[i] = new int[2];
			}
			SchoolCar = new int[CarName.Length];
			SchoolAction = new int[ActionName.Length];
			SeifukuKigae = new int[][] { new int[1], new int[1] };
			SetSeifukuIndex = new int[2];
			SeifukuEnabled = new sbyte[][] { new sbyte[8], new sbyte[8] };
			// At the start only uniform 0 is available, for boys and for girls.
			SeifukuEnabled[0][0] = SeifukuEnabled[1][0] = 1;
			KaiwaLine = new string[] { "", "", "", "" };
			KaiwaName = "";
			KaiwaPage = KaiwaTime = 0;
			// This is -1 rather than 0 because 0 is a valid face or body index: DrawHuman takes
			// face 0 from the first column.
			KaiwaFaceG = KaiwaBodyG = -1;
			KentikuPointIndex = new int[81];
			KentikuPointIndex[80] = 4;
			KentikuEnabled = new int[KentikuName.Length];
			KaishaPListMax = new int[81];
			KentikuIndex = 0;
			HumanMax = 40;
			ZyuminName = new string[HumanMax];
			// Every name starts empty, and only resident 0 is given a name.
			for (int i = 0; i < HumanMax; i++) {
				ZyuminName[i] = "";
			}
			ZyuminName[0] = "山田太郎";
			ZyuminSeibetu = new sbyte[HumanMax];
			ZyuminType = new sbyte[HumanMax];
			ZyuminFace = new int[HumanMax];
			ZyuminBody = new int[HumanMax];
			ZyuminKyuyo = new int[HumanMax];
			HumanZyumin = new short[HumanMax];
			HumanEnabled = new sbyte[HumanMax];
			HumanSyurui = new sbyte[HumanMax];
			HumanDream = new int[HumanMax];
			HumanIndex = SisterIndex = KenkyuMode = KenkyuIndex = 0;
			// Unlike the jagged map layers, this one is a rectangular [x, y] array.
			MapTipIndex = new int[MapMaxX, MapMaxY];
			MapTipColor = new int[256];
			for (int i = 0; i < MapTipColor.Length; i++) {
				MapTipColor[i] = 0x78c850;
			}
			MapFieldClear = new int[MapFieldName.Length];
			MapFieldIndex = CameraX = CameraY = PointerX = PointerY = 0;
			scale_ = 100;
			TypeEnabled = new sbyte[] { 2, 2, 2, 0 };
			TypeList = new sbyte[TypeMax];
			TypeListMax = TypeIndex = SetFaceIndex = 0;
			List = new int[20];
			for (ListMax = 0; ListMax < MapFieldName.Length; ListMax++) {
				List[ListMax] = ListMax;
			}
			DreamEnabled = new int[DreamMax];
			DreamOB = new int[DreamMax];
		}

		/// <summary>
		/// Builds a jagged array, map[x] of MapMaxY cells each, and reads the map size at the time
		/// of the call.
		/// </summary>
		static sbyte[][] NewMap() {
			sbyte[][] map = new sbyte[MapMaxX][];
			for (int x = 0; x < MapMaxX; x++) {
				map[x] = new sbyte[MapMaxY];
			}
			return map;
		}

		/// <summary>
		/// Any coordinate off the map gives 0, so callers can check a neighbour past the edge
		/// without testing bounds; for example, FenceOn(-1, 5) is 0.
		/// </summary>
		static internal int FenceOn(int x, int y) {
			if (x < 0 || y < 0 || x >= MapMaxX || y >= MapMaxY) {
				return 0;
			}
			return MapFence[x][y];
		}

		static internal int WallOn(int x, int y) {
			if (x < 0 || y < 0 || x >= MapMaxX || y >= MapMaxY) {
				return 0;
			}
			return MapWall[x][y];
		}

		/// <summary>
		/// Both layers have to hold 1. Off the map, WallOn gives 0, so short-circuiting keeps
		/// MapIndex from being read out of range.
		/// </summary>
		static bool Walled(int x, int y) {
			return WallOn(x, y) == 1 && MapIndex[x][y] == 1;
		}

		/// <summary>
		/// With no fence on the tile, all four edges are 0. Otherwise an edge is open where the
		/// neighbour on that side has no fence, and the tile's slope filters the open edges. For
		/// example, a lone fence on flat ground (slope 0) gives {1,1,1,1}.
		/// </summary>
		static internal int[] SerchFence(int x, int y) {
			if (FenceOn(x, y) == 0) {
				return new int[4];
			}
			// The remainder of MapTakasa by 20 is passed as the slope.
			return Outline(MapTakasa[x][y] % 20, FenceOn(x, y - 1) == 0, FenceOn(x + 1, y) == 0, FenceOn(x, y + 1) == 0, FenceOn(x - 1, y) == 0);
		}

		/// <summary>
		/// Works like SerchFence, but tests neighbours with Walled, so both layers count.
		/// </summary>
		static internal int[] SerchWall(int x, int y) {
			if (!Walled(x, y)) {
				return new int[4];
			}
			return Outline(MapTakasa[x][y] % 20, !Walled(x, y - 1), !Walled(x + 1, y), !Walled(x, y + 1), !Walled(x - 1, y));
		}

		// edges 0 to 3: upper-right (y-1), lower-right (x+1), lower-left (y+1), upper-left (x-1);
		// slopes 1 and 3 keep edges 1 and 3 only, slopes 2 and 4 edges 0 and 2
		static int[] Outline(int slope, params bool[] open) {
			// An edge is kept if it is open and either the slope is 0 or slope + l is even. Slope
			// 1 keeps l = 1 and 3 ((1+1)%2 == 0), slope 2 keeps l = 0 and 2, and slope 5 acts like
			// slope 1. The open array needs at least 4 entries.
			int[] edges = new int[4];
			for (int l = 0; l < 4; l++) {
				if (open[l] && (slope == 0 || (slope + l) % 2 == 0)) {
					edges[l] = 1;
				}
			}
			return edges;
		}

		static internal int SchoolGessya(int i) {
			return Gessya[i];
		}

		// a number with its thousands grouped
		static internal string JG(long value) {
			// For example, 1234567 becomes "1,234,567". The separator follows the current culture.
			return value.ToString("#,0");
		}

		// resident i's name with the honorific of its gender
		static internal string Seibetu(int i) {
			// Gender 0 gets "君", and any other value gets "さん".
			return ZyuminName[i] + (ZyuminSeibetu[i] == 0 ? "君" : "さん");
		}

		static internal string KenkyuName(int mode, int index) {
			return KenkyuList[mode][index];
		}

		// a window centred on the 240-wide screen; style 11 has arrows to turn its pages
		static internal void DrawWindow(Graphics g, int w, int h, int style, string title) {
			// Centres the window on a 240 by 240 screen. For example, w = 200 gives x = 20. The
			// title is drawn at x 120, the middle of the screen.
			int x = (240 - w) / 2;
			int y = (240 - h) / 2;
			g.SetColor(112, 80, 52);
			g.FillRect(x, y, w, h);
			g.SetColor(252, 240, 180);
			// The inner panel is inset 2 px at the sides and bottom and 18 px at the top, which
			// leaves room for the title bar.
			g.FillRect(x + 2, y + 18, w - 4, h - 20);
			g.SetColor(250, 250, 250);
			g.DrawString(title, 120f, y + 2, 2);
			if (style == 11) {
				// KeyAnimeT / 4 % 3 steps through 0, 1, 2 and changes every 4 ticks, pushing the
				// arrows outwards. For example, KeyAnimeT = 9 gives 2, so the arrows sit at x 28
				// and 208.
				g.DrawImage(imgMain, 30 - KeyAnimeT / 4 % 3, y + 18, 20, 0, 4, 8);
				g.DrawImage(imgMain, 206 + KeyAnimeT / 4 % 3, y + 18, 16, 0, 4, 8);
			}
		}

		/// <summary>
		/// (x1, y1) and (x2, y2) are the corners: the box is filled white, then outlined in brown.
		/// </summary>
		static internal void DrawBox(Graphics g, int x1, int y1, int x2, int y2) {
			g.SetColor(255, 255, 255);
			g.FillRect(x1, y1, x2 - x1, y2 - y1);
			g.SetColor(112, 80, 52);
			g.DrawRect(x1, y1, x2 - x1, y2 - y1);
		}

		// a person standing at (x, y): the body in its pose, the face above it
		static internal void DrawHuman(Graphics g, int x, int y, int face, int body, int pose) {
			// The source column is pose * 16 and the row is body * 24. (x, y) is the figure's
			// feet, and the face is drawn 12 px above the top of the body, overlapping it.
			g.DrawImage(imgHuman, x - 8, y - 24, pose * 16, body * 24, 16, 24);
			g.DrawImage(imgFace, x - 8, y - 36, face * 16, 0, 16, 16);
		}

		// a speech bubble
		static internal void DrawFuki(Graphics g, int x, int y, int kind) {
			// kind picks the 16 px column of the bubble image.
			g.DrawImage(imgFuki, x, y, kind * 16, 0, 16, 16);
		}

		// a number with its right edge at x; colour 2 is a difference, with its sign (the last two are not read here)
		static internal void DrawYen(Graphics g, int x, int y, int value, int colour, int unused1, int unused2) {
			// With colour 2, a positive value is blue with a "+" and a negative one is red,
			// keeping the minus from JG. Zero, or any other colour, is dark grey without a sign.
			// For example, -500 with colour 2 gives a red "-500".
			if (colour == 2 && value > 0) {
				g.SetColor(30, 30, 255);
			} else if (colour == 2 && value < 0) {
				g.SetColor(255, 30, 30);
			} else {
				g.SetColor(30, 30, 30);
			}
			g.DrawString((colour == 2 && value > 0 ? "+" : "") + JG(value), x, y, 4);
		}
	}
}
