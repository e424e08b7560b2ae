/*
 * Turns one encoded string per level into a playable level on request. load picks the string for
 * the requested level and hands it, with two timing numbers, to the inherited build method. It
 * then fetches the matching picture into figure. DottoDot creates an instance and draws figure
 * beside the board, sizing that area from the texture's width and height.
 */
using UnityEngine;

/// <summary>
/// The 100 dot-to-dot levels, read by DottoDot and deadlydots: the same arrays and builder as
/// level2 (the warm-up levels), plus figure, the picture of the figure to make, which is the
/// Resources texture "DottoDot/<level>". timer is the seconds deadlydots gives.
/// </summary>
public class playdtd : level2 {
	/// <summary>
	/// Stays null until load runs, and also when no texture exists at the path. DottoDot draws it
	/// inside its reference rect, scaled from a 480 by 800 layout. Example: a 120 by 160 texture on
	/// a 720 by 1200 screen is drawn 180 by 240.
	/// </summary>
	public Texture figure;

	// The same "DOTS STROKE" lines as level2's, on a triangular grid: rows 111 px apart, dots 80
	// px apart in a row, every other row shifted by 40 px; edges join neighbours in a row, in the
	// next row, or two rows down. No figure repeats a warm-up one.
	static readonly string[] figures = {
		"a0a6c6b9 13210", // 1
		"g0i0h3i6 12013", // 2
		"a0c0e0d3f3e6 013524", // 3
		"c0e0g0b3f3e6 542103", // 4
		"e0d3f3e6d9 341203", // 5
		"c0e0d3c6e6b9 5341201", // 6
		"g0i0h3g6i6h9 2103254", // 7
		"g0i0f3h3i6f9 1431025", // 8
		"a0c0b3a6c6b9 5324301", // 9
		"f3h3g6i6h9 41243102", // 10
		"e0g0i0h3g6i6 01452132", // 11
		"c0b3d3c6b9d9 13021435", // 12
		"c0b3d3a6c6b9d9 354210265", // 13
		"a6c6e6b9d9f9 341301245", // 14
		"i0h3c6e6g6i6b9d9h9 501843276", // 15
		"e0g0i0f3h3g6 5412435130", // 16
		"d3a6c6e6b9d9f9h9 7653250214", // 17
		"d3f3h3c6e6g6d9h9 1275103604", // 18
		"g0i0f3h3g6i6f9h9 5103762046", // 19
		"g0c6e6g6d9f9h9 42532145630", // 20
		"a0c0i0a6c6e6i6b9f9h9 74301458962", // 21
		"e0b3d3e6b9d9f9 56354120325", // 22
		"g0f3h3g6i6f9h9 126510234635", // 23
		"e0g0d3f3h3e6g6d9f9 832536410278", // 24
		"e0g0i0f3h3g6i6h9 541265103467", // 25
		"c0e0g0d3h3c6e6g6f9 8630165312478", // 26
		"e0b3d3f3a6c6e6b9d9 1206325865174", // 27
		"e0g0f3h3e6g6f9 6420452356213", // 28
		"g0f3h3e6g6i6f9h9 5402475276341", // 29
		"g0d3f3h3c6e6g6d9f9 02603685215741", // 30
		"a0c0e0b3d3a6c6b9 13014357642165", // 31
		"e0g0d3f3c6e6b9d9f9 76478310327520", // 32
		"g0i0d3f3c6e6g6i6d9f9h9 76a710695365482", // 33
		"e0g0d3f3c6e6g6d9f9 035016542578632", // 34
		"g0d3f3h3a6c6e6g6d9f9h9 4562032973a7218", // 35
		"c0e0g0d3f3e6g6i6f9h9 0135126985684679", // 36
		"e0g0d3f3h3c6g6i6d9f9h9 58203614a6476931", // 37
		"c0e0d3f3a6c6e6b9d9f9 5620521369328754", // 38
		"g0i0f3h3e6g6i6f9h9 52358750316386542", // 39
		"e0g0i0f3h3e6g6i6f9h9 56427496798613410", // 40
		"a0c0b3d3f3a6c6e6g6d9f9 37a43978476201652", // 41
		"g0i0d3f3h3g6i6d9f9h9 27894304654169501", // 42
		"a0e0g0f3h3a6c6e6g6d9f9 179a31237a83487650", // 43
		"a0c0e0g0b3d3a6c6e6b9d9 32147582546715a940", // 44
		"a0c0e0b3d3f3e6g6b9d9f9h9 10314389a7ba546942", // 45
		"g0i0b3d3h3c6e6g6i6b9d9f9h9 1841078cba56a92367b", // 46
		"c0e0g0i0d3f3c6e6g6i6b9d9f9h9 d932576017c5478dcba", // 47
		"a0b3d3f3a6c6e6b9d9f9 1741045125786932856", // 48
		"e0g0i0f3h3e6g6i6d9f9h9 2472143103967a46a958", // 49
		"a0c0b3d3a6c6e6b9d9 02154235783685274013", // 50
		"a0c0e0b3f3a6c6e6b9d9f9 386136985305679a7427", // 51
		"g0i0d3f3h3c6e6g6i6f9h9 63074a73401487623965", // 52
		"e0g0b3d3f3h3c6e6g6b9d9f9 92369a730740143ab4851", // 53
		"c0i0b3d3f3h3a6c6g6i6b9f9h9 19589c548cb437a267230", // 54
		"e0g0d3f3h3c6e6g6i6d9f9h9 b48ba326a920695630137", // 55
		"a0c0e0b3d3h3c6e6g6i6b9d9h9 43014b63167ba642785c95", // 56
		"a0e0b3f3a6c6e6g6b9d9f9h9 85613673a7ba6984520428", // 57
		"a0c0e0b3d3f3a6c6e6b9d9 7a97347136930678a42582", // 58
		"a0c0e0b3d3f3h3c6e6g6b9d9f9 654871037b425821347abc9", // 59
		"e0g0i0d3f3h3c6e6g6i6d9h9 5295403a78147637015b985", // 60
		"a0c0e0g0i0b3d3f3h3c6g6i6b9d9h9 6276dc5965012348378ea8b", // 61
		"a0c0e0b3f3h3a6c6e6g6i6b9d9f9h9 9a59ed82176b789d48cb360", // 62
		"e0g0i0d3f3h3c6e6g6i6f9h9 25ba8592148b98154a763401", // 63
		"a0e0g0i0b3f3h3a6c6e6i6b9d9f9h9 87b8cb470489cd5219dea36a", // 64
		"a0c0e0g0d3f3h3a6c6e6g6b9d9f9 9ad92107bc95a36532549841", // 65
		"e0g0i0d3f3h3e6g6i6d9f9h9 ba604364a7b87693017412852", // 66
		"c0e0g0b3d3f3a6c6e6g6b9d9f9 47bc8704376ab4129c5981036", // 67
		"c0e0g0i0f3h3c6e6g6i6f9h9 85b952893542148ba4760178a", // 68
		"c0e0b3d3f3h3a6c6e6g6b9d9f9 837ba78cb3489c459413076a20", // 69
		"c0e0g0i0d3f3h3e6g6i6d9f9h9 54756cba7b5268c93210415871", // 70
		"a0c0e0b3d3f3h3a6c6e6g6i6b9d9 6ba948d4381421378c703cd952", // 71
		"a0c0e0b3d3f3h3a6c6e6g6i6b9d9f9h9 7c370125ab6ae59af6548924de9", // 72
		"a0c0g0b3d3f3h3a6c6e6g6i6b9d9h9 ebae62a65a98c318738430149dc", // 73
		"a0c0e0g0i0b3d3f3a6c6e6g6i6b9d9h9 658d50896159a267bfc437a6ed9", // 74
		"a0c0e0g0i0d3f3h3a6c6g6i6b9d9f9h9 36ea37a67bf743215dc8019defa", // 75
		"a0c0e0g0i0d3f3h3a6e6g6i6b9d9f9h9 e9de692108cd567ba74bfea637fa", // 76
		"a0c0e0g0b3f3h3a6c6e6g6i6b9d9f9h9 041074c78dea36af6ba981235925", // 77
		"a0c0g0i0b3d3f3h3a6c6g6i6b9d9f9h9 d567bfe6a7327faed95498419c40", // 78
		"a0c0e0g0b3d3f3h3a6c6e6b9d9f9h9 237eda2148045a94b98bcd659c510", // 79
		"a0c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9h9 a109ab26af6bcd8gd43276159efb7", // 80
		"a0c0e0g0b3d3f3h3a6c6e6g6b9d9f9h9 19c498412a52651045de6abefb673", // 81
		"a0c0e0g0i0b3d3f3h3a6c6e6g6i6d9f9h9 901a61267238gc78cd48dgfcb6ea56", // 82
		"c0e0g0i0b3d3h3a6c6e6g6i6b9d9f9h9 36a23bafb6219ae98540159d87c84c", // 83
		"c0e0g0i0b3d3f3h3c6e6g6i6b9f9h9 0891548c40169a67eb32aed956dab7", // 84
		"a0c0e0b3d3f3h3a6c6e6g6i6b9d9f9h9 73148124d8cd9afb6ae52954987c30", // 85
		"c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9f9h9 37c32bg7216bcgfb76fe98d9aed4950", // 86
		"a0c0e0g0i0b3d3f3h3a6c6e6g6b9d9f9 09da951278437c32bfeb6ae67ba5016", // 87
		"c0e0i0b3d3f3h3c6e6g6i6b9d9f9h9 ea6ed87bc73074c840145185695d9a2", // 88
		"a0c0e0g0i0b3d3f3h3a6c6e6g6i6d9f9h9 59051a56bcgdc32baeb726ef78348cfg", // 89
		"a0e0g0i0b3d3f3h3a6c6e6g6b9d9f9h9 48c9adc4980451a59dea6732612bfeb6", // 90
		"c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9h9 8d49de9509845615eab621a67cf7b273", // 91
		"a0c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9f9h9 bg7b27326a5095e9a16fbafgc348hd876", // 92
		"a0c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9f9h9 9ef6237b6783cd84dhgc7gfa59056ae51", // 93
		"c0e0g0i0d3f3h3c6e6g6i6b9d9f9h9 9dc7bc47810415298548d59a3269ea6ed", // 94
		"a0c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9f9h9 a9ea5905ef6238d43c8hdchgbfa612bc7", // 95
		"a0c0e0g0i0b3f3h3a6c6e6g6i6b9d9f9h9 47c43763baf6aed85d915980126bgcbfe9", // 96
		"a0c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9h9 0162156fe509ea59abfa6bc38gc872348d", // 97
		"c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9f9 376a956baefb72bc326fa109ed98d40516", // 98
		"a0c0e0g0i0b3d3f3h3a6c6e6g6i6b9d9f9h9 4384d8hdc87bc73216abf6bg72651095ae5", // 99
		"a0c0e0g0b3d3f3h3a6c6e6g6i6b9d9f9h9 14defbgf6b36ab7gc7325ea2659d84089a5", // 100
	};

	// A dot-to-dot level gives 10 s and 3 s more for each edge, as its lines are not drawn.
	protected override void load(int level) {
		// level is 1-based while the array is 0-based, so level 1 reads figures[0] and level 100
		// reads the last entry. A level below 1 or above 100 throws IndexOutOfRangeException
		// before anything is built. build runs before the texture load, so the level's data does
		// not depend on the picture being found.
		build(figures[level - 1], 10, 3);
		// The path is "DottoDot/" followed by the level number in decimal, so level 7 loads
		// "DottoDot/7" from a Resources folder. The as cast yields null when nothing is found
		// there or the asset isn't a texture.
		figure = Resources.Load("DottoDot/" + level) as Texture;
	}
}
