/*
 * Each call to Start.Run("draw", form, assignments) draws one sub form and prints the Graphics
 * record: one line per call, with positions taken after the origin and font offsets. The tests
 * match those lines, and some also read GameForm fields that the run changed.
 */
using form;
using Xunit;

public class SubFormTests {

	[Fact]
	public void SchoolInformationShowsTheSchoolItsScoresAndWhatItHas() {
		// Draw 13 opens on the school. Its name is drawn in size 11 at 48,71, one star image is
		// cut at 170,13 for each SchoolStar, and the fee is grouped by thousands as YEN does.
		string[] first = Run.Lines("draw", "13", "TimeDay=100", "SchoolStar=3");
		Assert.Contains("text 48,71 left size 11 colour 60,100,200 \"ひまわり学園\"", first);
		Assert.Contains("text 220,70 right size 12 colour 30,30,30 \"創立 3年\"", first);
		Assert.Equal(3, System.Array.FindAll(first, l => l.StartsWith("image imgFuki") && l.Contains("cut 170,13")).Length);
		Assert.Contains("text 208,117 right size 12 colour 30,30,30 \"30,000円/月\"", first);
		// Each score change is column 0 minus column 1: 70 - 60 = +10 is drawn in blue, and 50 -
		// 55 = -5 in red.
		string[] scores = Run.Lines("draw", "13", "FormY=1", "SchoolKamokuTest[0][0]=70", "SchoolKamokuTest[0][1]=60", "SchoolKamokuTest[1][0]=50", "SchoolKamokuTest[1][1]=55");
		Assert.Contains("text 92,175 right size 12 colour 30,30,255 \"+10\"", scores);
		Assert.Contains("text 121,175 right size 12 colour 255,30,30 \"-5\"", scores);
		// StatusX picks the page: 1 lists uniforms and vehicles, 2 the popular spots, and 20 the
		// test scores.
		string[] items = Run.Lines("draw", "13", "StatusX=1", "SeifukuEnabled[1][3]=1", "SchoolCar[2]=1");
		Assert.Contains("text 118,110 centre size 12 colour 30,30,30 \"1種類\"", items);
		Assert.Contains("text 186,110 centre size 12 colour 30,30,30 \"2種類\"", items);
		Assert.Contains("text 90,144 left size 12 colour 30,30,30 \"ﾊﾞｲｸ\"", items);
		// KaishaPListMax[80]=2 puts the facility whose KentikuPoint is 80 in DrawNinki's first
		// row, at y 98, with LT("<0>個", 2) right-aligned at 208.
		string[] popular = Run.Lines("draw", "13", "StatusX=2", "KaishaPListMax[80]=2");
		Assert.Contains("text 28,98 left size 12 colour 30,30,30 \"部室\"", popular);
		Assert.Contains("text 208,98 right size 12 colour 30,30,30 \"2個\"", popular);
		string[] tests = Run.Lines("draw", "13", "StatusX=20", "SchoolKamokuTest[4][0]=80");
		Assert.Contains("text 104,171 right size 12 colour 30,30,30 \"80点\"", tests);
	}

	[Fact]
	public void ConversationTypesItsLinesOnAndNamesTheSpeaker() {
		// KaiwaTime 8 shows the first line whole and only two characters of the second, and the
		// run moves it on to 11. Lines lie 16 apart, starting at y 90.
		string[] lines = Run.Lines("draw", "14", "KaiwaLine[0]=おはようございます", "KaiwaLine[1]=今日も元気に", "KaiwaName=先生", "KaiwaTime=8");
		Assert.Contains("text 34,90 left size 12 colour 30,70,170 \"おはようございます\"", lines);
		Assert.Contains("text 34,106 left size 12 colour 30,70,170 \"今日\"", lines);
		Assert.Contains("text 104,167 centre size 11 colour 60,100,200 \"先生\"", lines);
		Assert.Equal(11, GameForm.KaiwaTime);
	}

	[Fact]
	public void TypingStopsAtThePagesEnd() {
		string[] lines = Run.Lines("draw", "14", "KaiwaLine[3]=また明日", "KaiwaTime=3");
		Assert.Equal(4, GameForm.KaiwaTime);
		Assert.Contains("text 34,138 left size 12 colour 30,70,170 \"また明日\"", lines);
		Assert.Contains("image imgMain at 197,149 cut 60,0 6x0", lines);
	}

	[Fact]
	public void MessageAsksOkOrYesAndNo() {
		// Caption 52 is an OK message with a touch over the whole view. Caption 200 asks yes or no
		// with two 38x14 touches of consecutive values. Caption 77 draws no line in the message
		// colour.
		string[] ok = Run.Lines("draw", "15", "ModeCaption=52");
		Assert.Contains("text 120,113 centre size 12 colour 30,30,30 \"資金が足りません\"", ok);
		Assert.Contains("text 120,156 centre size 12 colour 0,0,0 \"了解\"", ok);
		Assert.Contains("touch 2 whole view", ok);
		string[] yesNo = Run.Lines("draw", "15", "ModeCaption=200", "ZyuminSeibetu[0]=1");
		Assert.Contains("text 120,105 centre size 12 colour 30,30,30 \"本当に 山田太郎さんを\"", yesNo);
		Assert.Contains("touch 3 at 65,155 38x14 value 851968", yesNo);
		Assert.Contains("touch 3 at 137,155 38x14 value 851969", yesNo);
		Assert.DoesNotContain("touch 2 whole view", yesNo);
		string[] unknown = Run.Lines("draw", "15", "ModeCaption=77");
		Assert.DoesNotContain(unknown, l => l.Contains("colour 30,30,30"));
	}

	[Fact]
	public void FromCaption150TheMessageAsksYesOrNo() {
		// The yes-or-no captions therefore start at or below 150.
		Assert.Contains("touch 3 at 65,155 38x14 value 851968", Run.Lines("draw", "15", "ModeCaption=150"));
	}

	[Fact]
	public void LtFillsEachArgumentSeparatedByTabs() {
		// Caption 100 fills two values through LT: facility 2's name and its count of 3.
		string[] lines = Run.Lines("draw", "15", "ModeCaption=100", "KentikuIndex=2", "KaishaPListMax[2]=3");
		Assert.Contains("text 120,105 centre size 12 colour 30,30,30 \"体育館は3個あります\"", lines);
	}

	[Fact]
	public void MinimapColoursEachTileAndFramesTheCamera() {
		// The tiles go into the offscreen image as 900 fills of 4x4. SetColor splits 16776960 by
		// shifts into 255,255,0. The image is then drawn at 0,22, cut from 0,25, and the camera is
		// framed at 128,60.
		string[] lines = Run.Lines("draw", "16", "MapTipIndex[3,4]=1", "MapTipColor[1]=16776960", "CameraX=70");
		Assert.Equal(900, System.Array.FindAll(lines, l => l.StartsWith("[offscreen] fill") && (l.EndsWith(" 4x4 colour 120,200,80") || l.EndsWith(" 4x4 colour 255,255,0"))).Length);
		Assert.Contains("[offscreen] fill 130,101 4x4 colour 255,255,0", lines);
		Assert.Contains("image offscreen at 0,22 cut 0,25 240x215", lines);
		Assert.Contains("fill 48,224 7x7 colour 36,219,0", lines);
		Assert.Contains("text 164,222 left size 11 colour 250,250,250 \"校門\"", lines);
		Assert.Contains("text 120,36 centre size 12 colour 240,240,240 \"緑の丘 ひまわり学園\"", lines);
		Assert.Contains("frame 128,60 34x34 colour 113,124,255", lines);
	}

	[Fact]
	public void SubMenusListTheirItemsAndTheClubRoomOnlyWhereItStands() {
		// The sub-menu sits at TSubMenuX, TSubMenuY = 132,120, so item 1's highlight fills at 134,
		// 120 + 2 + 16 = 138.
		string[] menu = Run.Lines("draw", "17", "StatusY=1");
		Assert.Contains("fill 134,138 84x14 colour 159,189,255", menu);
		Assert.Contains("text 140,155 left size 12 colour 30,30,30 \"学校情報\"", menu);
		// Draw 19 lists the club item only once KentikuEnabled[4] is set.
		Assert.DoesNotContain(Run.Lines("draw", "19"), l => l.Contains("部活動"));
		Assert.Contains("text 140,155 left size 12 colour 30,30,30 \"部活動\"", Run.Lines("draw", "19", "KentikuEnabled[4]=3"));
	}

	[Fact]
	public void GameDataOffersSaveAndScreenshot() {
		// StatusY 0 offers saving, and 1 offers a screenshot.
		Assert.Contains("text 120,80 centre size 12 colour 60,100,200 \"決定キーで保存\"", Run.Lines("draw", "18"));
		Assert.Contains("text 120,80 centre size 12 colour 60,100,200 \"決定キーで撮影\"", Run.Lines("draw", "18", "StatusY=1"));
	}

	[Fact]
	public void CareersCountGraduatesAndWishesPerCareer() {
		// Without graduates the page shows a placeholder line. With four graduates of career 2 and
		// one student wishing for it, the row shows the name, the amount in 60,100,200, the wishes
		// and the graduates.
		Assert.Contains("text 120,94 centre size 12 colour 30,30,30 \"まだ卒業生はいません\"", Run.Lines("draw", "21"));
		string[] lines = Run.Lines("draw", "21", "DreamEnabled[2]=2", "DreamOB[2]=4", "HumanEnabled[0]=1", "HumanDream[0]=2");
		Assert.Contains("text 28,94 left size 12 colour 30,30,30 \"医者\"", lines);
		Assert.Contains("text 138,94 right size 12 colour 60,100,200 \"1,200万円\"", lines);
		Assert.Contains("text 176,94 right size 12 colour 30,30,30 \"1人\"", lines);
		Assert.Contains("text 212,94 right size 12 colour 30,30,30 \"4人\"", lines);
		Assert.DoesNotContain(lines, l => l.Contains("まだ卒業生はいません"));
	}

	[Fact]
	public void NewSchoolSetsItsNameUniformsAndFirstStudent() {
		// Choices print one-based: uniform index 2 reads その 3, and face index 1 reads その 2.
		string[] name = Run.Lines("draw", "33", "FormPageNow=4", "SchoolName=桜高校", "SetSeifukuIndex[1]=2");
		Assert.Contains("text 154,85 centre size 12 colour 30,30,30 \"桜高校\"", name);
		Assert.Contains("text 180,136 centre size 12 colour 30,30,30 \"その 3\"", name);
		string[] student = Run.Lines("draw", "33", "ZyuminSeibetu[0]=1", "SetFaceIndex=1");
		Assert.Contains("text 170,85 centre size 12 colour 30,30,30 \"山田太郎\"", student);
		Assert.Contains("text 170,104 centre size 12 colour 30,30,30 \"その 2\"", student);
		Assert.Contains("text 170,124 centre size 12 colour 30,30,30 \"女の子\"", student);
	}

	[Fact]
	public void ChangingTheStudentsTypeKeepsItAndEveryTypesName() {
		// The chosen type stays in GameForm.ZyuminType[0] after the run.
		Run.Lines("draw", "33", "TypeIndex=2");
		Assert.Equal(2, GameForm.ZyuminType[0]);
		Assert.Contains("text 170,144 centre size 12 colour 30,30,30 \"まじめ\"", Run.Lines("draw", "33", "TypeIndex=0"));
	}

	[Fact]
	public void TheLiteVersionListsOnlyTheFirstMap() {
		// Config.TRIAL_VERSION is true, so only the first map is listed and offered.
		string[] lines = Run.Lines("draw", "33", "FormPageNow=1");
		Assert.Contains("text 28,99 left size 11 colour 30,30,30 \"1.緑の丘\"", lines);
		Assert.Contains("text 120,146 centre size 12 colour 60,100,200 \"｢緑の丘｣をお楽しみ頂けます\"", lines);
		Assert.DoesNotContain(lines, l => l.Contains("2.海辺の町"));
	}
}
