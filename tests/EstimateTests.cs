using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The estimates of scene "3D" driven through the player: quick estimate, full HTML estimate, e-mail, my reports;
// then the counting rules (report.need_count, the counts per texture) on a room of known tiles.
[Collection("scene")]
public class EstimateTests : IClassFixture<ServiceFixture>, IDisposable
{
	readonly ServiceFixture service;
	readonly global_sc g;
	readonly StringWriter output = new StringWriter();
	static int logins;

	public EstimateTests(ServiceFixture service)
	{
		this.service = service;
		Host.ClearScene();
		g = new GameObject("Main").AddComponent<global_sc>();
		Host.Frame();
		g.url_base = service.Url;
	}

	// The plan as scene "2D" leaves it: a closed 3 x 2.5 m outline, 2.5 m high; the player then starts in scene "3D".
	void Room()
	{
		foreach (Vector3 v in new[] { new Vector3(0, 1, 0), new Vector3(3, 1, 0), new Vector3(3, 1, 2.5f), new Vector3(0, 1, 2.5f), new Vector3(0, 1, 0) }) g.active_room3.Push(v);
		g.H_Room = 250;
		Host.RequestedLevel = "3D";
	}

	// As a loaded project leaves them: 30x30 tiles over the first wall, 10 columns and 9 rows, the top row two thirds
	// above the wall (the scene cuts it off).
	void TiledWall()
	{
		Room();
		g.ListUseTile.Push(Tile("Белая 30x30", 0.3f, 0.3f, 1200, "0*0.3*0.3*0*"));
		g.ListUseTile.Push(Tile("Бежевая 30x60", 0.3f, 0.6f, 1500, "0*0.3*0.6*1*"));
		CurrentPlay play = new CurrentPlay();
		play._my3D = new My3D();
		float w = 3.001f, h = 2.5f;
		for (int c = 0; c < 10; c++)
			for (int r = 0; r < 9; r++)
				play._my3D._tile.Push(new TileInScene { tip = 0, tag = "g", tex_name = "0*0.3*0.3*0*", pos = new Vector3((0.15f + c * 0.3f) / w - 0.5f, (0.15f + r * 0.3f) / h - 0.5f, -0.5f), scale = new Vector3(0.3f / w, 0.3f / h, 1), number_wall = 0 });
		g.UNDO.Push(play);
		g.current_UNDO = 0;
	}

	// A new user's way: an example project of the plan's menu, on to tiling, a 30x30 tile laid on all walls.
	const string Tiled = "click \"Меню. Работа\"\nclick \"Проект 1.\"\nframes 30\nclick \"Перейти к укладке плитки\"\nframes 30\n"
		+ "click \"Выберите производ\"\nframes 10\nclick \"Керамика Юг\"\nframes 10\nclick \"Выберите коллекци\"\nframes 10\nclick \"Классика\"\nframes 30\n"
		+ "click 48 197\nframes 10\nmove 640 360\nframes 3\nclick 640 360\nframes 10\nclick \"Уложить плитку на все стены\"\nframes 30\n";

	public void Dispose()
	{
		for (GameObject m = GameObject.Find("Main"); m != null; m = GameObject.Find("Main")) UnityEngine.Object.DestroyImmediate(m);
	}

	TileInMenuData Tile(string name, float x, float y, float price, string texture)
	{
		TileInMenuData t = new TileInMenuData();
		t._iUser.name = name;
		t._iUser.manufacturer = "Керамика Юг";
		t._iUser.collection = "Классика";
		t._iUser.size = new Vector3(x, y, 0.008f);
		t._iUser.price = price;
		t._iUser.conturMesh = new Vector2[0];
		t._iUser.tex = new Texture2D(4, 4) { name = texture };
		t._iUser.mat = g.create_material(t);
		return t;
	}

	void Run(IEnumerator routine)
	{
		g.StartCoroutine(routine);
		for (int i = 0; i < 30; i++) Host.Frame();
	}

	// An account on the service; the script logs in through the main menu.
	string Account()
	{
		string login = "user" + ++logins;
		Run(g.create_account(login, "pw1", login + "@example.ru"));
		Assert.NotEqual(string.Empty, g.id_account);
		g.id_account = g.login_account = g.gl_MSG = string.Empty;
		return login;
	}

	static string LogIn(string login) => "click \"Меню. Работа с проектом\"\nclick 575 354\ntype \"" + login + "\"\nclick 734 354\ntype \"pw1\"\nclick \"Войти\"\nframes 20\n";

	// The player from its start (scene "2D", or "3D" after Room), then the commands.
	string Play(string script)
	{
		Player.Run(new StringReader("frames 30\n" + script + "screen\n"), output);
		string text = output.ToString();
		Assert.DoesNotContain("Exception", text);
		return text.Substring(text.LastIndexOf("Button (x:1228.00, y:4.00"));
	}

	static report Report() => GameObject.Find("Camera").GetComponent<report>();

	string Get(string path)
	{
		using (var http = new HttpClient()) return http.GetStringAsync(service.Url + path).Result;
	}

	[Fact]
	public void QuickEstimateCountsTheTilesAndShowsAreasGlueAndGrout()
	{
		string screen = Play(Tiled + "click \"Калькуляция комнаты\"\n");
		report r = Report();
		float walls = 0;
		int tiles = 0;
		foreach (Transform s in GameObject.Find("room").transform)
			if (s.name == "_wall")
			{
				walls += s.localScale.x * s.localScale.y;
				foreach (Transform t in s) if (t.name == "plitka(Clone)") tiles++;
			}
		Assert.Equal(walls, r.S_walls, 3);
		Assert.Equal(7.5f, r.S_floor, 2);
		Assert.Equal(1.8f, r.S_doors, 2);
		// the walls but the door and the joints
		Assert.InRange(r.S_plitks, 0.95f * (walls - r.S_doors), walls - r.S_doors);
		Assert.Equal(r.S_plitks * 5, r.R_klej, 3);
		Assert.Equal(r.S_plitks * g.SHOV * 0.3f, r.R_grout, 3);
		Assert.Equal(1, g.list_texture.length);
		float count = (float)g.smeta[0];
		// each tile counts at most once, and together they cover the tiled area
		Assert.InRange(count, r.S_plitks / 0.09f, tiles);
		Assert.Contains("\"Калькулятор\"", screen);
		Assert.Contains("Белая 30x30 30x30 см: " + Mathf.Ceil(count) + " шт", screen);
		Assert.Contains("Клей: " + r.R_klej.ToString("f2") + " кг", screen);
	}

	[Fact]
	public void FullEstimateIsSavedOnTheServiceRecordedAndOffersTheEmailForm()
	{
		string login = Account();
		g.company_name = "ООО Плитка";
		string screen = Play(Tiled + LogIn(login) + "click \"Сделать\"\nscreen\nclick \"Применить\"\nframes 300\n");
		Assert.Contains("Window (x:930.00, y:56.00, width:350.00, height:350.00) \"Смета параметры\"", output.ToString());
		string file = Report().smeta_fileName;
		Assert.Matches(@"^smeta_[0-9.]+\.php$", file);
		string page = Get(g.path_service + "smeta/" + file);
		// the room, four walls and the floor, then the tile of the table
		Assert.Equal(7, Regex.Matches(page, "<img name=").Count);
		Assert.Contains("Стена 2-> 250.10*270.00 см", page);
		Assert.Contains("<td>" + Mathf.Ceil((float)g.smeta[0]) + "</td>\n<td><input name='price0' type='text' value='1200.00' /></td>", page);
		Assert.Contains("Керамика Юг, Классика, Белая 30x30", page);
		Assert.Contains("Клей: " + Report().R_klej.ToString("f2") + " кг", page);
		// the demo version: no company block
		Assert.DoesNotContain(g.company_name, page);
		Assert.True(g.is_smeta);
		Assert.Contains("Ваше имя:", screen);
		g.list_report.Clear();
		Run(g.get_all_report(login));
		Assert.Equal(1, g.list_report.length);
		Assert.StartsWith(g._ProjectName + "*" + file + "*" + file + "*", (string)g.list_report[0]);
	}

	// On a device whose decimal separator is a comma the catalogue (written with a dot) still reads, and the price the
	// page script multiplies is written with a dot.
	[Fact]
	public void FullEstimateUnderACommaCultureWritesThePriceWithADot()
	{
		CultureInfo before = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("ru-RU");
		try
		{
			string login = Account();
			Play(Tiled + LogIn(login) + "click \"Сделать\"\nclick \"Применить\"\nframes 300\n");
			Assert.Contains("<input name='price0' type='text' value='1200.00' />", Get(g.path_service + "smeta/" + Report().smeta_fileName));
		}
		finally
		{
			CultureInfo.CurrentCulture = before;
		}
	}

	// The form sends only with a phone and an e-mail (src/_3D.RgbWindow.cs, SetWindow_email): it has no check of "@".
	[Fact]
	public void EmailFormSendsTheLinkOnlyWithPhoneAndEmail()
	{
		string login = Account();
		Room();
		string outbox = Path.Combine(service.Data, "outbox.txt");
		string screen = Play(LogIn(login) + "click \"Сделать\"\nclick \"Не спрашивать\"\nframes 300\n"
			+ "click 1104 120\ntype \"Иван\"\nclick 1104 248\ntype \"ivan@example.ru\"\nclick \"OK\"\n"
			+ "click 1104 184\ntype \"+7 900 1234567\"\nclick \"OK\"\nframes 30\n");
		Assert.Contains("no control \"OK\"", output.ToString());
		Assert.DoesNotContain("Ваше имя:", screen);
		Assert.False(g.is_email);
		Assert.Equal("Смета отправлена.", g.gl_MSG);
		Assert.EndsWith("*estimate*Иван*ivan@example.ru*+7 900 1234567*" + service.Url + "tile/smeta/" + Report().smeta_fileName, File.ReadAllText(outbox).TrimEnd());
	}

	[Fact]
	public void MyReportsListsTheReportsOfTheAccountAndOpensOne()
	{
		string login = Account();
		Room();
		Run(g.Save_report_MySQL(login, "Ванная", "smeta_1.5.php", "smeta_1.5.php", true));
		Run(g.Save_report_MySQL("other", "Кухня", "smeta_2.5.php", "smeta_2.5.php", true));
		Play(LogIn(login) + "click \"Мои отчеты\"\nframes 10\nscreen\nclick 635 107\n");
		string text = output.ToString();
		Assert.Contains("\"Список сформированных отчетов\"", text);
		Assert.Contains("Button (x:480.00, y:97.00, width:310.00, height:21.00) \"Ванная  ", text);
		Assert.DoesNotContain("Кухня", text);
		Assert.Contains("OpenURL: " + service.Url + "tile/smeta/smeta_1.5.php", text);
	}

	[Fact]
	public void NeedCountStepsFollowTheThresholdsOfTheParametersWindow()
	{
		Room();
		Play(string.Empty);
		report r = Report();
		// shares of a 30x30 tile left on the wall: up to 5% none, 25% a quarter, 50% a half, 75% three quarters, more a whole
		float[] share = { 0.04f, 0.2f, 0.45f, 0.6f, 0.9f }, count = { 0, 0.25f, 0.5f, 0.75f, 1 };
		for (int i = 0; i < share.Length; i++) Assert.Equal(count[i], r.need_count("0*0.3*0.3*0*", 0.09f * share[i]));
	}

	[Fact]
	public void CountsPerTextureTakeEachTileByItsShare()
	{
		TiledWall();
		Play(string.Empty);
		// a zone as _core.move_childs leaves it on the second wall, holding one 30x60 tile of which a fifth is left
		GameObject zone = new GameObject("_zone");
		zone.transform.parent = (Transform)g.active_wall_room[1];
		zone.transform.localPosition = Vector3.zero;
		zone.transform.localRotation = Quaternion.identity;
		GameObject tile = UnityEngine.Object.Instantiate(g.brick);
		tile.name = "plitka(Clone)";
		tile.GetComponent<Renderer>().material = ((TileInMenuData)g.ListUseTile[1])._iUser.mat;
		tile.transform.parent = zone.transform;
		tile.transform.localPosition = Vector3.zero;
		tile.transform.localRotation = Quaternion.identity;
		tile.transform.localScale = new Vector3(0.3f, 0.12f, 0.002f);
		Report().create_smeta_short();
		Assert.Equal(2, g.list_texture.length);
		// 80 whole tiles and 10 with a third left, each a half; the zone's tile a quarter
		Assert.Equal(85f, (float)g.smeta[0]);
		Assert.Equal(0.25f, (float)g.smeta[1]);
	}
}
