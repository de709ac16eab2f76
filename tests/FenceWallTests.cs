/*
 * Runs the "fence" and "wall" modes of Start.Run with a tile and some map assignments, then reads
 * the returned count and one printed line per piece. The map values a run sets stay in GameForm's
 * static fields, so SerchFence and SerchWall can be asked about them afterwards.
 */
using form;
using Xunit;

public class FenceWallTests {

	[Fact]
	public void FenceAroundTwoTilesGivesTheSixPiecesOfItsOutline() {
		// Two tiles side by side have eight edges, less the two they share: six pieces, three for
		// each tile.
		string[] lines = Run.Lines("fence", "5", "5", "MapFence[5][5]=1", "MapFence[6][5]=1");
		Assert.Equal("SimFence returned 1", lines[0]);
		Assert.Equal(new[] {
			"tile 5,5 X -2 Y 131 CX 0 CY 0 WX 32 WY 33 SY 26",
			"tile 5,5 X 29 Y 131 CX 32 CY 0 WX 32 WY 33 SY 26",
			"tile 5,5 X -1 Y 146 CX 32 CY 0 WX 32 WY 33 SY 26",
			"tile 6,5 X 59 Y 146 CX 32 CY 0 WX 32 WY 33 SY 26",
			"tile 6,5 X 58 Y 161 CX 0 CY 0 WX 32 WY 33 SY 26",
			"tile 6,5 X 29 Y 161 CX 32 CY 0 WX 32 WY 33 SY 26",
		}, lines[1..]);
	}

	[Fact]
	public void WallsOfTwoTilesMeetWithTheCornerTrims() {
		string[] lines = Run.Lines("wall", "5", "5", "MapWall[5][5]=1", "MapWall[6][5]=1", "MapIndex[5][5]=1", "MapIndex[6][5]=1");
		Assert.Equal("SimWall returned 1", lines[0]);
		Assert.Equal(new[] {
			"tile 5,5 X 30 Y 130 CX 75 CY 0 WX 33 WY 36 SY 26",
			"tile 5,5 X 0 Y 147 CX 75 CY 2 WX 33 WY 34 SY 26",
			"tile 5,5 X -4 Y 130 CX 0 CY 0 WX 34 WY 36 SY 26",
			"tile 6,5 X 60 Y 145 CX 75 CY 0 WX 33 WY 36 SY 26",
			"tile 6,5 X 60 Y 162 CX 4 CY 2 WX 30 WY 34 SY 26",
			"tile 6,5 X 30 Y 160 CX 75 CY 0 WX 30 WY 36 SY 26",
		}, lines[1..]);
	}

	[Fact]
	public void FenceOnASlopeGivesOnlyThePiecesAcrossIt() {
		string[] lines = Run.Lines("fence", "5", "5", "MapFence[5][5]=2", "MapTakasa[5][5]=21");
		Assert.Equal(new[] { "SimFence returned 1",
			"tile 5,5 X -2 Y 102 CX 64 CY 33 WX 32 WY 47 SY 30",
			"tile 5,5 X 28 Y 117 CX 64 CY 33 WX 32 WY 47 SY 30" }, lines);
		// SerchFence gives one flag per edge. Height 21 sets the second and fourth flags, and
		// height 4 the first and third.
		Assert.Equal(new[] { 0, 1, 0, 1 }, GameForm.SerchFence(5, 5));
		GameForm.MapTakasa[5][5] = 4;
		Assert.Equal(new[] { 1, 0, 1, 0 }, GameForm.SerchFence(5, 5));
	}

	[Fact]
	public void NothingIsPlacedTooNearTheMapsEdge() {
		// Column 1 is too near the edge, so the run returns 0 and draws nothing.
		Assert.Equal("SimFence returned 0", Run.Start("fence", "1", "5", "MapFence[1][5]=1").Trim());
	}

	[Fact]
	public void AnEdgeIsOutlineOnlyWhereTheNeighbourIsNotFencedOrOffTheMap() {
		Run.Start("fence", "9", "9", "MapFence[9][9]=1", "MapFence[9][8]=3");
		// The neighbour fenced with 3 still counts as fenced, so its edge is not outline. 10,9 has
		// no fence of its own and gives no flags. At 0,0 every neighbour lies off the map.
		Assert.Equal(new[] { 0, 1, 1, 1 }, GameForm.SerchFence(9, 9));
		Assert.Equal(new int[4], GameForm.SerchFence(10, 9));
		Run.Start("wall", "9", "9", "MapWall[0][0]=1", "MapIndex[0][0]=1");
		Assert.Equal(new[] { 1, 1, 1, 1 }, GameForm.SerchWall(0, 0));
	}

	[Fact]
	public void AWallCountsOnlyOnTheSchoolsOwnTiles() {
		// Only 5,5 has MapIndex 1. Its wall treats 6,5 as open, which gives four edges, and 6,5
		// itself gives none.
		Run.Start("wall", "5", "5", "MapWall[5][5]=1", "MapWall[6][5]=1", "MapIndex[5][5]=1");
		Assert.Equal(new[] { 1, 1, 1, 1 }, GameForm.SerchWall(5, 5));
		Assert.Equal(new int[4], GameForm.SerchWall(6, 5));
	}
}
