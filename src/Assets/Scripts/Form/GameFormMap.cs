namespace form {
	public partial class GameForm {

		static internal sbyte[][] MapFence;

		static internal sbyte[][] MapWall;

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
		}

		static sbyte[][] NewMap() {
			sbyte[][] map = new sbyte[MapMaxX][];
			for (int x = 0; x < MapMaxX; x++) {
				map[x] = new sbyte[MapMaxY];
			}
			return map;
		}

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

		static bool Walled(int x, int y) {
			return WallOn(x, y) == 1 && MapIndex[x][y] == 1;
		}

		static internal int[] SerchFence(int x, int y) {
			if (FenceOn(x, y) == 0) {
				return new int[4];
			}
			return Outline(MapTakasa[x][y] % 20, FenceOn(x, y - 1) == 0, FenceOn(x + 1, y) == 0, FenceOn(x, y + 1) == 0, FenceOn(x - 1, y) == 0);
		}

		static internal int[] SerchWall(int x, int y) {
			if (!Walled(x, y)) {
				return new int[4];
			}
			return Outline(MapTakasa[x][y] % 20, !Walled(x, y - 1), !Walled(x + 1, y), !Walled(x, y + 1), !Walled(x - 1, y));
		}

		// edges 0 to 3: upper-right (y-1), lower-right (x+1), lower-left (y+1), upper-left (x-1);
		// slopes 1 and 3 keep edges 1 and 3 only, slopes 2 and 4 edges 0 and 2
		static int[] Outline(int slope, params bool[] open) {
			int[] edges = new int[4];
			for (int l = 0; l < 4; l++) {
				if (open[l] && (slope == 0 || (slope + l) % 2 == 0)) {
					edges[l] = 1;
				}
			}
			return edges;
		}
	}
}
