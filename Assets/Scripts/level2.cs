using UnityEngine;

/// <summary>
/// The 100 warm-up levels, read by level1 and warmup_timer. getLevel…Data() loads one figure:
/// AvailablePath is the dots' adjacency (1 at [a,b] and [b,a] for each edge), rect11 the dots'
/// rects, pointA1[e] and pointB1[e] the ends of edge e, hintPath the edges in the order of a
/// stroke that draws each edge once (the hint shows them in that order), vertexWidth and
/// vertexHeight the offset from a dot's rect to its centre, timer the seconds warmup_timer gives.
/// playdtd loads the dot-to-dot levels through the same builder.
/// </summary>
public class level2 {
	public int[,] AvailablePath;
	public Rect[] rect11;
	public Vector2[] pointA1;
	public Vector2[] pointB1;
	public int[] hintPath;
	public float vertexWidth;
	public float vertexHeight;
	public int timer;

	// A level is "DOTS STROKE". DOTS: two characters a dot, a column letter a..i for x = 80, 120,
	// … 400 and a row digit 0..9 for y = 200, 237, … 533 on the 480x800 reference, the area where
	// the Tutorial puts its dots. STROKE: the dots in drawing order, one character a dot index
	// (0-9, then a-z), a walk that passes along every edge exactly once. Dots in a row are 80 px
	// apart and rows 111 px apart, so the hit areas (half a dot to each side of the rect, one and
	// a half above its top and below it: 60 x 90 px) never meet, and no edge passes through
	// another dot's area. Warm-up dots sit on a square grid; edges join neighbours across, down or
	// diagonally.
	static readonly string[] warmups = {
		"i6g9i9 0210", // 1
		"a0c0a3c3 2031", // 2
		"a0c0a3c3 21320", // 3
		"c0c3e6e9g9 01243", // 4
		"g3e6g6i9 32012", // 5
		"g3i3g6i6g9i9 520134", // 6
		"a6c6a9c9e9 203214", // 7
		"e3g3e6g6 012032", // 8
		"a0c0c3e3e6g6 0134235", // 9
		"e0g0e3g3e6 3243021", // 10
		"a0c0a3c3a6a9 5423120", // 11
		"e0g0a3c3e3c6 35401432", // 12
		"a0c0c3e3g3e6 10213453", // 13
		"a0c0a3c3e3c6e9 02301456", // 14
		"e0g0i0e3g3g6 354310412", // 15
		"e3g3i3c6g6g9i9 146542103", // 16
		"c3g3e6i6c9e9g9 026312452", // 17
		"i0g3i3e6g6i6e9 5213642014", // 18
		"a0c0e0g0a3g3g6i6g9 1041235768", // 19
		"e0g0e3g3i3g6i6i9 0146756312", // 20
		"c3a6c6e6a9c9e9 42541536210", // 21
		"c3e3c6e6g6c9e9g9 03653147625", // 22
		"g0c3e3g3a6c6a9 46541520321", // 23
		"e0c3e3a6c6e6a9c9e9 246345201478", // 24
		"c3c6e6g6e9g9i9 243253654120", // 25
		"e0g0e3g3c6e6g6e9 742012675230", // 26
		"a3c3e3a6c6e6a9c9e9 6342146748540", // 27
		"g3c6e6g6i6a9c9g9i9 7402784326516", // 28
		"c3e3c6e6g6e9g9i9 4764365325410", // 29
		"g0e3g3a6c6e6i6a9c9g9 87385210269514", // 30
		"a0e0a3c3e3a6c6e6g6g9 46203147356798", // 31
		"c3e3g3c6g6i6e9g9i9 67847546301425", // 32
		"c0e0g0a3c3e3g3i3a6c6a9 48a943041672105", // 33
		"c3g3a6c6e6g6i6c9g9i9 685165984720430", // 34
		"c3e3c6e6g6a9c9e9g9i9 498432652783102", // 35
		"e0a3c3e3g3a6e6g6i6c9e9i9 32036215967a648b", // 36
		"c0a3c3e3a6c6e6c9e9 5875125326302456", // 37
		"a0c0e0a3c3e3a6c6e6g6 6401458763152489", // 38
		"e0g0i0a3c3e3g3i3a6g6 51795048345621067", // 39
		"c0c3e3i3c6e6g6c9e9g9 36841025478562159", // 40
		"c0e0a3c3g3c6e6g6i6a9g9i9 9520136a87647ab84", // 41
		"c0a3c3e3c6e6g6c9g9i9 854756896342532012", // 42
		"a0c0e0g0a3c3e3g3a6c6e6 0584562763259415a6", // 43
		"a0c0e0a3c3e3c6e6g6a9c9 874130436a96751256", // 44
		"a0c0a3c3g3a6c6e6c9e9 2132678630258965374", // 45
		"a0c0e0g0a3c3g3i3a6g6i6g9 6a76214584052369ab9", // 46
		"c0e0g0c3e3g3i3c6e6i6e9 695241265845104378a", // 47
		"g0i0e3g3a6c6e6g6i6a9c9g9i9 6a4952310372638cb78b", // 48
		"a0c0a3c3g3i3a6c6e6g6i6a9c9e9g9 6310326bc7d95ae9a483", // 49
		"a0c0i0c3e3g3i3e6g6c9e9g9i9 62568578bc8a97310345", // 50
		"a3e3g3i3a6c6g6i6a9c9e9g9i9 a58450495127b6736abc7", // 51
		"c0e0a3c3e3g3a6c6e6c9e9 3043145102762369a7983", // 52
		"c0e0g0c3e3g3i3a6c6g6i6i9 0456a52694214873159ab", // 53
		"e0a3c3e3g3i3a6c6g6i6e9g9i9 043203849b8958cba72176", // 54
		"a0c0e0g0a3c3e3a6c6e6a9 1257851047a84169563268", // 55
		"g0c3e3g3i3c6e6g6i6a9c9e9g9 5ab6216cb76a9563840374", // 56
		"e0g0i0c3e3g3i3c6e6g6e9g9i9 26125041584389a87abc945", // 57
		"a0e0a3c3e3g3a6c6e6g6i6e9g9i9 58478cadcb7623720315a9b", // 58
		"e0g0c3e3g3c6e6g6i6c9e9g9 963265310487a59a67346b7", // 59
		"g0i0c3e3g3c6e6g6i6a9c9e9g9 ba6bc640148c7437b5a95325", // 60
		"a0c0a3c3e3a6c6e6i6a9c9e9g9i9 7bcd8c7ab6a9637643256210", // 61
		"a0a3c3e3i3a6c6e6g6i6c9e9g9 c849c7a67837201263256ba5", // 62
		"a0c0e0g0i0a3c3e3g3a6c6e6g6g9i9 c826056bcedb872169ab73483", // 63
		"c0e0i0a3c3e3g3i3a6e6g6i6c9g9 26940567b615ad95410348c9a", // 64
		"c0e0a3c3g3i3a6c6e6g6i6a9e9g9i9 ea48720145a9ed9c8dc7b6230", // 65
		"g0a3c3e3g3i3a6c6e6g6i6a9c9e9i9 87c67261289504938d9ea48cb6", // 66
		"c0e0g0i0a3c3e3g3a6c6e6g6i6a9i9 a6237605401694856bec7a598d", // 67
		"a0c0e0g0a3c3e3g3c6e6g6i6c9 051048c96a9586541637ba7625", // 68
		"a0c0e0g0i0a3c3e3g3i3a6c6e6g6i6e9 fc72378348edc89d7105165a6cb", // 69
		"i0a3c3e3g3i3a6c6e6g6i6a9e9g9 2382617c876b7345a48dc940593", // 70
		"c0a3c3e3i3a6c6e6g6i6a9c9e9g9i9 8cb6302387b56216cde849d76a5", // 71
		"e0g0i0c3e3g3c6e6g6a9c9e9 4634037a69ab67457850125148b7", // 72
		"a0e0g0a3c3e3g3i3a6e6g6a9c9e9g9i9 3048349c8bcd9afe96adea721659", // 73
		"a0c0e0i0a3c3e3g3i3a6c6g6a9c9e9 ac9aeb6a59da456738b726125041", // 74
		"a0c0e0g0i0c3e3g3a6c6e6g6i6a9e9g9i9 gfeafb74327a521598d9ebgc76501", // 75
		"e0g0i0c3e3g3i3a6c6e6g6i6g9i9 1254150498430165a95badbc93873", // 76
		"e0g0i0c3e3g3i3e6g6i6e9g9i9 c965895268abc8b75145048743012", // 77
		"e0g0a3c3e3g3i3a6c6e6g6i6a9c9e9g9i9 59fe9afgab50394014a5165489dc72", // 78
		"e0g0a3c3e3g3i3a6e6g6i6c9e9g9i9 7327b89ed9501543048da58c9a6941", // 79
		"c0e0g0i0a3c3e3g3i3a6c6e6g6i6a9g9 fcbfd7b67c61738dc87260156ae94a", // 80
		"c0g0a3c3e3g3i3a6c6e6g6a9c9e9g9i9 4378403827b8de94aefa651459ad98c", // 81
		"c0e0g0i0c3e3g3a6c6e6g6i6a9e9g9i9 415487c8596afea562501236ba98deb", // 82
		"a0c0g0a3c3e3g3i3a6c6e6g6i6a9c9e9i9 495413983048ea9ed9fbcgb7c65a672", // 83
		"a0c0a3c3e3g3i3a6c6e6g6i6a9c9e9g9i9 d8e94abfa984128c7310345agf95b6ae", // 84
		"a0g0a3c3e3g3i3a6c6e6g6i6c9e9g9 c9ed9549872832039abea48cda5b6514", // 85
		"a0c0g0a3c3e3g3i3a6c6e6g6i6a9g9i9 efc76ab7259d89a4834013945aeb65bc", // 86
		"a0c0g0a3c3e3g3i3a6c6e6g6i6c9e9g9i9 01349aeda48938d9eba5b7cbfgcfa6725", // 87
		"a0c0e0g0i0a3c3e3g3a6c6e6g6c9e9g9i9 59ab8cfb6156a5069daefgcedb7621734", // 88
		"a0c0e0g0a3c3e3g3i3a6c6e6g6i6a9c9e9 526a5632159abfagfea405bc6bgcd837d", // 89
		"a0c0e0g0i0a3c3e3g3i3a6c6e6g6i6a9c9e9g9 cgb6cbfgab56a5067bhie93498edc78261", // 90
		"a0c0e0g0a3c3e3g3c6e6g6i6a9c9e9g9i9 167bgf9a798cd9621058ea684523659ed8", // 91
		"a0c0e0g0i0a3c3e3g3i3a6c6e6g6i6a9c9e9g9 28cd7bafb5178dhcbhide84389321056bg", // 92
		"a0c0e0g0a3c3e3g3a6c6e6g6a9c9e9g9 27321526105a7b6956a9deafebadc98458d", // 93
		"c0e0g0a3c3e3g3i3a6c6e6g6i6c9e9g9i9 gcfgbc7b54052103415a48daefbed9ab6af", // 94
		"a0c0e0g0a3c3e3g3a6c6e6g6i6a9c9e9g9i9 40526bc76a54127ab7365169589d8efbghc", // 95
		"a0e0g0i0a3c3e3g3i3a6c6e6g6i6c9e9g9i9 dgbfeafghd7387ba45049a5be9517627cd82", // 96
		"a0c0e0g0a3c3e3g3i3a6c6e6g6i6a9c9e9g9 c872614056c7bhcd8325b67dhgcbfgba49ae", // 97
		"a0c0e0g0a3c3e3g3i3a6c6e6g6i6c9e9g9i9 6bfchdc67b54165215a95049efgd7387236a", // 98
		"a0c0e0g0a3c3e3g3i3a6c6e6g6i6a9c9e9g9i9 05bchdicd7836cghb76bagfe9fa95625a6145", // 99
		"a0c0e0g0i0c3e3g3i3c6e6g6i6a9c9e9g9i9 26376a7238b6501695afba9fed9eagb748cbh", // 100
	};

	// A warm-up level gives 10 s and 2 s more for each edge.
	protected virtual void load(int level) {
		build(warmups[level - 1], 10, 2);
	}

	/// <summary>
	/// Builds the arrays for the current screen from one level line. Positions scale with
	/// Screen.width/480 and Screen.height/800 as in Tutorial. Edge ends are computed from the rects
	/// exactly as the game computes a touched dot's centre (rect.x + vertexWidth, rect.y +
	/// vertexHeight), since it matches strokes to edges with ==. Edges are listed by their dots;
	/// each runs from pointA1 to pointB1 in the stroke's direction, and hintPath[k] is the k-th
	/// edge of the stroke.
	/// </summary>
	protected void build(string level, int seconds, int secondsPerEdge) {
		string[] parts = level.Split(' ');
		string dots = parts[0];
		string stroke = parts[1];
		int count = dots.Length / 2;
		int edges = stroke.Length - 1;
		vertexWidth = Screen.width * 30 / 2 / 480f;
		vertexHeight = Screen.height * 30 / 2 / 800f;
		rect11 = new Rect[count];
		for(int i = 0; i < count; i++) {
			int x = 80 + 40 * (dots[2 * i] - 'a');
			int y = 200 + 37 * (dots[2 * i + 1] - '0');
			rect11[i] = new Rect(Screen.width * x / 480f - vertexWidth, Screen.height * y / 800f - vertexHeight, Screen.width * 30 / 480f, Screen.height * 30 / 800f);
		}
		int[] walk = new int[stroke.Length];
		for(int k = 0; k < walk.Length; k++) {
			walk[k] = "0123456789abcdefghijklmnopqrstuvwxyz".IndexOf(stroke[k]);
		}
		AvailablePath = new int[count, count];
		for(int k = 0; k < edges; k++) {
			AvailablePath[walk[k], walk[k + 1]] = 1;
			AvailablePath[walk[k + 1], walk[k]] = 1;
		}
		pointA1 = new Vector2[edges];
		pointB1 = new Vector2[edges];
		hintPath = new int[edges];
		int e = 0;
		for(int i = 0; i < count; i++) {
			for(int j = i + 1; j < count; j++) {
				for(int k = 0; k < edges && AvailablePath[i, j] == 1; k++) {
					if((walk[k] == i && walk[k + 1] == j) || (walk[k] == j && walk[k + 1] == i)) {
						pointA1[e] = centre(walk[k]);
						pointB1[e] = centre(walk[k + 1]);
						hintPath[k] = e++;
					}
				}
			}
		}
		timer = seconds + secondsPerEdge * edges;
	}

	Vector2 centre(int dot) {
		return new Vector2(rect11[dot].x + vertexWidth, rect11[dot].y + vertexHeight);
	}

	public void getLevelOneData() { load(1); }
	public void getLevelTwoData() { load(2); }
	public void getLevelThreeData() { load(3); }
	public void getLevelFourData() { load(4); }
	public void getLevelFiveData() { load(5); }
	public void getLevelSixData() { load(6); }
	public void getLevelSevenData() { load(7); }
	public void getLevelEightData() { load(8); }
	public void getLevelNineData() { load(9); }
	public void getLevelTenData() { load(10); }
	public void getLevelElevenData() { load(11); }
	public void getLevelTwelveData() { load(12); }
	public void getLevelThirteenData() { load(13); }
	public void getLevelFourteenData() { load(14); }
	public void getLevelFifteenData() { load(15); }
	public void getLevelSixteenData() { load(16); }
	public void getLevelSeventeenData() { load(17); }
	public void getLevelEighteenData() { load(18); }
	public void getLevelNineteenData() { load(19); }
	public void getLevelTwentyData() { load(20); }
	public void getLevelTwentyOneData() { load(21); }
	public void getLevelTwentyTwoData() { load(22); }
	public void getLevelTwentyThreeData() { load(23); }
	public void getLevelTwentyFourData() { load(24); }
	public void getLevelTwentyFiveData() { load(25); }
	public void getLevelTwentySixData() { load(26); }
	public void getLevelTwentySevenData() { load(27); }
	public void getLevelTwentyEightData() { load(28); }
	public void getLevelTwentyNineData() { load(29); }
	public void getLevelThirtyData() { load(30); }
	public void getLevelThirtyOneData() { load(31); }
	public void getLevelThirtyTwoData() { load(32); }
	public void getLevelThirtyThreeData() { load(33); }
	public void getLevelThirtyFourData() { load(34); }
	public void getLevelThirtyFiveData() { load(35); }
	public void getLevelThirtySixData() { load(36); }
	public void getLevelThirtySevenData() { load(37); }
	public void getLevelThirtyEightData() { load(38); }
	public void getLevelThirtyNineData() { load(39); }
	public void getLevelFortyData() { load(40); }
	public void getLevelFortyOneData() { load(41); }
	public void getLevelFortyTwoData() { load(42); }
	public void getLevelFortyThreeData() { load(43); }
	public void getLevelFortyFourData() { load(44); }
	public void getLevelFortyFiveData() { load(45); }
	public void getLevelFortySixData() { load(46); }
	public void getLevelFortySevenData() { load(47); }
	public void getLevelFortyEightData() { load(48); }
	public void getLevelFortyNineData() { load(49); }
	public void getLevelFiftyData() { load(50); }
	public void getLevelFiftyOneData() { load(51); }
	public void getLevelFiftyTwoData() { load(52); }
	public void getLevelFiftyThreeData() { load(53); }
	public void getLevelFiftyFourData() { load(54); }
	public void getLevelFiftyFiveData() { load(55); }
	public void getLevelFiftySixData() { load(56); }
	public void getLevelFiftySevenData() { load(57); }
	public void getLevelFiftyEightData() { load(58); }
	public void getLevelFiftyNineData() { load(59); }
	public void getLevelSixtyData() { load(60); }
	public void getLevelSixtyOneData() { load(61); }
	public void getLevelSixtyTwoData() { load(62); }
	public void getLevelSixtyThreeData() { load(63); }
	public void getLevelSixtyFourData() { load(64); }
	public void getLevelSixtyFiveData() { load(65); }
	public void getLevelSixtySixData() { load(66); }
	public void getLevelSixtySevenData() { load(67); }
	public void getLevelSixtyEightData() { load(68); }
	public void getLevelSixtyNineData() { load(69); }
	public void getLevelSeventyData() { load(70); }
	public void getLevelSeventyOneData() { load(71); }
	public void getLevelSeventyTwoData() { load(72); }
	public void getLevelSeventyThreeData() { load(73); }
	public void getLevelSeventyFourData() { load(74); }
	public void getLevelSeventyFiveData() { load(75); }
	public void getLevelSeventySixData() { load(76); }
	public void getLevelSeventySevenData() { load(77); }
	public void getLevelSeventyEightData() { load(78); }
	public void getLevelSeventyNineData() { load(79); }
	public void getLevelEightyData() { load(80); }
	public void getLevelEightyOneData() { load(81); }
	public void getLevelEightyTwoData() { load(82); }
	public void getLevelEightyThreeData() { load(83); }
	public void getLevelEightyFourData() { load(84); }
	public void getLevelEightyFiveData() { load(85); }
	public void getLevelEightySixData() { load(86); }
	public void getLevelEightySevenData() { load(87); }
	public void getLevelEightyEightData() { load(88); }
	public void getLevelEightyNineData() { load(89); }
	public void getLevelNinetyData() { load(90); }
	public void getLevelNinetyOneData() { load(91); }
	public void getLevelNinetyTwoData() { load(92); }
	public void getLevelNinetyThreeData() { load(93); }
	public void getLevelNinetyFourData() { load(94); }
	public void getLevelNinetyFiveData() { load(95); }
	public void getLevelNinetySixData() { load(96); }
	public void getLevelNinetySevenData() { load(97); }
	public void getLevelNinetyEightData() { load(98); }
	public void getLevelNinetyNineData() { load(99); }
	public void getLevelHundredData() { load(100); }
}
