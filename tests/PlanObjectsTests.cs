using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using UnityEngine;
using Xunit;

// The plan's doors, windows, boxes and fixtures and the main menu's screenshot: the player runs scene "2D"
// against the service stand-in; a script is read one line at a time, so a line can aim at a point of
// the plan after the lines before it ran.
[Collection("scene")]
public class PlanObjectsTests : Session, IClassFixture<ServiceFixture>
{
	public PlanObjectsTests(ServiceFixture service) : base(service) { }

	static _2D Plan => (_2D)GameObject.Find("Camera").GetComponent("_2D");
	static string F(float v) => v.ToString(CultureInfo.InvariantCulture);
	// Screen pixels (top-left origin) of a point of the plan's floor.
	static string At(float x, float z)
	{
		Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, 0, z));
		return F(p.x) + " " + F(Screen.height - p.y);
	}
	static string Centre(Host.Control c) => F(c.Rect.center.x) + " " + F(c.Rect.center.y);
	static Host.Control Control(string kind, Func<Host.Control, bool> which) => Host.Controls.First(c => c.Kind == kind && which(c));
	static bool Shows(string kind, string text) => Host.Controls.Any(c => c.Kind == kind && (c.Text ?? "").Contains(text));
	static Vector3 V(object o) => (Vector3)o;
	static void Near(Vector3 expected, object actual) => Assert.True(Vector3.Distance(expected, (Vector3)actual) < 1e-3f, expected + " != " + actual);

	// Example project n of the main menu; 1 is a 3 x 2.5 m room (0..3, 0..2.5) with a door.
	static IEnumerable<string> Example(int n) => new[] { "frames 3", "click 28 28", "frames 2", "click \"" + n + "\"", "frames 10" };

	// Longer than the 0.3 s of a click, in steps that keep the mouse on the dragged object.
	static IEnumerable<string> Drag(float x0, float z0, float x1, float z1, int steps)
	{
		yield return "press " + At(x0, z0);
		yield return "frames 12";
		for (int i = 1; i <= steps; i++) yield return "drag " + At(x0 + (x1 - x0) * i / steps, z0 + (z1 - z0) * i / steps);
		yield return "release " + At(x1, z1);
		yield return "frames 2";
	}

	// Ctrl+A in the field, then the text over it.
	static IEnumerable<string> Retype(Host.Control field, string text) =>
		new[] { "click " + Centre(field), "hold LeftControl", "key A", "unhold LeftControl", "type \"" + text + "\"" };

	[Fact]
	public void WindowIsPlacedDraggedGivenStyleSizeAndSillInItsDialogAndDeleted()
	{
		IEnumerable<string> script()
		{
			foreach (string l in Example(1)) yield return l;
			yield return "click \"Установить окно\"";
			yield return "click " + At(1.5f, 0);
			yield return "frames 2";
			Assert.Equal(4, g.active_window_room.length);
			foreach (string l in Drag(1.5f, 0.03f, 2f, 0.03f, 4)) yield return l;
			Assert.Equal(0.5f / 3, V(g.active_window_room[0]).x, 3);
			// the release ends the window's selection: the mouse leaves it and comes back
			yield return "move " + At(2f, 0.5f);
			yield return "move " + At(2f, 0.03f);
			yield return "rclick " + At(2f, 0.03f);
			Assert.True(Shows("Window", "Окно"));
			yield return "click \"Сменить окно\"";
			yield return "move 80 200";
			for (int i = 0; i < 6; i++) yield return "wheel -10";
			// the ninth style, scrolled into view
			yield return "click " + Centre(Host.Controls.Last(c => c.Kind == "Button" && c.Rect.height == 150));
			Assert.Equal("window9", ((Texture)g.active_window_1texture[0]).name);
			// height 265, offset from the corner 100, sill 9
			foreach (string l in Retype(Control("TextField", c => c.Text == "100"), "265")) yield return l;
			foreach (string l in Retype(Control("TextField", c => c.Text == "155"), "100")) yield return l;
			foreach (string l in Retype(Control("TextField", c => c.Text == "85.0"), "9")) yield return l;
			yield return "click \"Применить\"";
			Near(new Vector3(0.9f, 2.65f, 0.1f), g.active_window_room[2]);
			Assert.Equal(-0.5f + (1f + 0.45f) / 3, V(g.active_window_room[0]).x, 3);
			// the sill is lowered to 5 so that the window's top stays under the ceiling (270)
			Assert.Equal(-0.5f + (5 + 132.5f) / 270, V(g.active_window_room[0]).y, 3);
			yield return "move " + At(1.45f, 0.03f);
			yield return "frames 2";
			yield return "key Delete";
		}
		Play(script());
		Assert.Equal(0, g.active_window_room.length + g.active_window_1texture.length);
		Assert.Null(GameObject.Find("_window"));
	}

	[Fact]
	public void BoxIsPlacedClippedByTheWallResizedRotatedSetInItsDialogAndDeleted()
	{
		IEnumerable<string> script()
		{
			foreach (string l in Example(1)) yield return l;
			yield return "move " + At(2.5f, 2f);
			yield return "hold LeftShift";
			yield return "key K";
			yield return "unhold LeftShift";
			Near(new Vector3(1.5f, 0.5f, 1.25f), g.active_korob_room[0]);
			yield return "move " + At(1.5f, 1.25f);
			yield return "click " + At(1.5f, 1.25f);
			yield return "frames 2";
			foreach (string l in Drag(1.5f, 1.25f, 0.2f, 1.25f, 6)) yield return l;
			Assert.Equal(0.2f, V(g.active_korob_room[0]).x, 3);
			// the part beyond the wall x = 0 is cut off: x -0.2..0.5 of the unit box
			Vector2[] contour = ((IEnumerable)g.list_contur_korobs[0]).Cast<Vector2[]>().First();
			Assert.Equal(4, contour.Length);
			Assert.Equal(-0.2f, contour.Min(p => p.x), 3);
			Assert.Equal(0.5f, contour.Max(p => p.x), 3);
			yield return "hold D";
			yield return "frames 10";
			yield return "unhold D";
			Assert.Equal(0.9f, V(g.active_korob_room[2]).x, 2);
			yield return "key R";
			yield return "frames 20";
			yield return "wheel 1";
			Assert.Equal(15f + 50f, V(g.active_korob_room[1]).y, 3);
			yield return "rclick " + At(0.2f, 1.25f);
			Assert.True(Shows("Window", "Параметры короба"));
			yield return "click \"180\"";
			yield return "click \"Применить\"";
			Near(new Vector3(0, 180, 0), g.active_korob_room[1]);
			yield return "move " + At(2.5f, 2f);
			yield return "key Delete";
		}
		Play(script());
		Assert.Equal(0, g.active_korob_room.length + g.list_contur_korobs.length + g.list_active_korob_room.length);
	}

	[Fact]
	public void BoxClippingHoldsWhicheverWayTheRoomOutlineRunsAndForATurnedBox()
	{
		Vector2[] contour() => ((IEnumerable)g.list_contur_korobs[0]).Cast<Vector2[]>().First();
		IEnumerable<string> script()
		{
			foreach (string l in Example(1)) yield return l;
			yield return "click \"Установить короб\"";
			// the plan rebuilds the room while the mouse is over it
			yield return "move " + At(2.5f, 2.2f);
			g.active_korob_room[0] = new Vector3(0.2f, 0.5f, 1.25f);
			Plan.Change_room = true;
			yield return "frames 2";
			Vector2[] drawn = contour();
			// a template room runs the other way round (src/_2D.cs room1..room9)
			g.active_room3.Reverse();
			Plan.Change_room = true;
			yield return "frames 2";
			Assert.Equal(drawn.OrderBy(p => p.x).ThenBy(p => p.y), contour().OrderBy(p => p.x).ThenBy(p => p.y));
			Assert.Equal(-0.2f, drawn.Min(p => p.x), 3);
			// turned 45 degrees near the wall z = 0: one corner is cut off, so the outline has five points
			g.active_korob_room[0] = new Vector3(1.5f, 0.5f, 0.3f);
			g.active_korob_room[1] = new Vector3(0, 45, 0);
			Plan.Change_room = true;
			yield return "frames 2";
			Assert.Equal(5, contour().Length);
		}
		Play(script());
		// a U-shaped room and a box across its notch: two contours, each traced once
		IEnumerable<string> notch()
		{
			yield return "frames 3";
			foreach (float[] p in new[] { new[] { 8.5f, 8.5f }, new[] { 11.5f, 8.5f }, new[] { 11.5f, 11f }, new[] { 10.5f, 11f }, new[] { 10.5f, 9.5f }, new[] { 9.5f, 9.5f }, new[] { 9.5f, 11f }, new[] { 8.5f, 11f }, new[] { 8.52f, 8.52f } })
				yield return "click " + At(p[0], p[1]);
			yield return "click \"Установить короб\"";
			yield return "click " + At(9, 9);
			yield return "move " + At(9, 9.2f);
			g.active_korob_room[0] = new Vector3(10, 0.5f, 10.2f);
			g.active_korob_room[2] = new Vector3(1.6f, 1, 0.4f);
			Plan.Change_room = true;
			yield return "frames 2";
			Assert.Equal(new[] { 4, 4 }, ((IEnumerable)g.list_contur_korobs[0]).Cast<Vector2[]>().Select(c => c.Length));
		}
		Play(notch());
	}

	[Fact]
	public void ModelFromTheServiceIsPreviewedDroppedKeptInsideTheRoomTurnedSetAndDeleted()
	{
		IEnumerable<string> script()
		{
			foreach (string l in Example(1)) yield return l;
			yield return "click \"Мебель и сантехника\"";
			yield return "frames 3";
			Assert.True(Shows("Button", "Кухня"));
			yield return "click \"Ванная\"";
			yield return "frames 15";
			Host.Control bath = Control("Box", c => c.Tooltip == "0");
			// a short click on the picture shows the model in 3D; the close button hides it
			yield return "click " + Centre(bath);
			yield return "frames 2";
			Assert.True(Shows("Window", "Просмотр сантехники") && Plan.camera2.activeSelf);
			yield return "click \"Закрыть просмотр.\"";
			Assert.False(Shows("Window", "Просмотр сантехники") || Plan.camera2.activeSelf);
			yield return "press " + Centre(bath);
			yield return "frames 3";
			yield return "drag 300 300";
			yield return "drag " + At(0.5f, 2f);
			yield return "frames 10";
			yield return "release " + At(0.5f, 2f);
			// the drop point is the model's min-x, max-z corner; the bath is 1.7 x 0.75 m
			Assert.Equal("m1", ((ModelData)g.active_models_room[0]).id);
			Near(new Vector3(1.35f, 0, 1.625f), g.active_model_room[0]);
			// the furniture list is closed (its close button has no text) to free the plan
			yield return "click " + Centre(Control("Button", c => c.Rect.x == 150 && c.Rect.y == 61));
			yield return "move " + At(1.35f, 1.625f);
			yield return "click " + At(1.35f, 1.625f);
			// dragged towards the wall z = 0 and beyond: it stops where its edge meets the wall
			foreach (string l in Drag(1.35f, 1.625f, 1.35f, 0.225f, 7)) yield return l;
			Assert.Equal(0.425f, V(g.active_model_room[0]).z, 3);
			yield return "key R";
			yield return "frames 20";
			yield return "wheel 1";
			Assert.Equal(15f + 50f, V(g.active_model_room[1]).y, 3);
			yield return "rclick " + At(1.35f, 0.425f);
			Assert.True(Shows("Window", "Выбор сантехники"));
			yield return "click \"90\"";
			yield return "click \"Применить\"";
			Near(new Vector3(0, 90, 0), g.active_model_room[1]);
			yield return "move " + At(2.5f, 2.3f);
			yield return "key Delete";
		}
		Play(script());
		Assert.Equal(0, g.active_models_room.length + g.active_model_room.length);
		Assert.Null(GameObject.Find("_model"));
	}

	[Fact]
	public void RulersAndWallDoorWindowSizesShowInCentimetres()
	{
		IEnumerable<string> script()
		{
			foreach (string l in Example(1)) yield return l;
			yield return "click \"Установить окно\"";
			yield return "click " + At(3, 1.25f);
			yield return "click \"Установить короб\"";
			yield return "move " + At(2.5f, 2.2f);
			yield return "frames 2";
		}
		Play(script());
		// the 1 m box in the middle of the 3 x 2.5 m room: the upper ruler 100|100|100, the left one 75|100|75
		var rulers = Host.Controls.Where(c => c.Kind == "Label" && c.Rect.width == 30 && c.Rect.height == 15).Select(c => c.Text);
		Assert.Equal(new[] { "100", "100", "100", "100", "75", "75" }, rulers.OrderBy(t => t));
		var walls = Host.Controls.Where(c => c.Kind == "TextField" && c.Rect.width == 48).Select(c => c.Text);
		Assert.Equal(new[] { "250", "250", "300", "300" }, walls.OrderBy(t => t));
		Assert.True(Shows("Label", "Дверь\n90.0") && Shows("Label", "Окно\n90.0"));
	}

	[Fact]
	public void HoverHintOfABoxShowsAfterAWhileAndGoesWithTheMouse()
	{
		const string hint = "Нажмите ЛКМ и передвигайте короб";
		IEnumerable<string> script()
		{
			foreach (string l in Example(1)) yield return l;
			yield return "click \"Установить короб\"";
			yield return "move " + At(1.5f, 1.25f);
			yield return "frames 60";
			Assert.True(Shows("Label", hint));
			yield return "move " + At(2.7f, 2.2f);
			yield return "frames 3";
		}
		Play(script());
		Assert.False(Shows("Label", hint));
	}

	[Fact]
	public void GoToTilingLoadsScene3DForAClosedOutline()
	{
		Play(Example(1).Concat(new[] { "click \"Перейти к укладке плитки\"", "frames 3" }));
		Assert.Equal("3D", Host.LevelName);
		Assert.NotNull(GameObject.Find("Camera").GetComponent("_3D"));
	}

	[Fact]
	public void GoToTilingStopsAtCrossingWallsAndAsksTwiceForAnOpenOutline()
	{
		IEnumerable<string> crossing()
		{
			foreach (string l in Example(1)) yield return l;
			yield return "move " + At(3, 2.5f);
			foreach (string l in Drag(3, 2.5f, -1, 1.2f, 5)) yield return l;
			yield return "click \"Перейти к укладке плитки\"";
		}
		Play(crossing());
		Assert.Equal(g.help_list[11], g.gl_MSG);
		Assert.Equal("2D", Host.LevelName);

		IEnumerable<string> open()
		{
			foreach (string l in Example(1)) yield return l;
			// the first corner deleted: the outline no longer comes back to its start
			yield return "move " + At(0, 0);
			yield return "press " + At(0, 0);
			yield return "key Delete";
			yield return "release " + At(0, 0);
			Assert.Equal(4, g.active_room3.length);
			yield return "move " + At(2, 2);
			yield return "click \"Перейти к укладке плитки\"";
			Assert.Equal(g.help_list[12], g.gl_MSG);
			Assert.Equal("2D", Host.LevelName);
			yield return "click \"Перейти к укладке плитки\"";
		}
		Play(open());
		Assert.Equal("3D", Host.LevelName);
	}

	[Fact]
	public void ExampleProjectsLoadOneAfterAnotherFromTheMainMenu()
	{
		// the L-shaped example 2 (its walls show "350", "150"...), then the 2.4 x 1.8 m example 3 with its box
		Play(Example(2).Concat(Example(3)));
		Assert.Equal(5, g.active_room3.length);
		Near(new Vector3(2.4f, 1, 1.8f), g.active_room3[2]);
		Assert.Equal(3, g.active_korob_room.length);
	}

	[Fact]
	public void ScreenshotIsSavedAndTheNavigationPetalsComeBackAfterIt()
	{
		Play(new[] { "frames 3", "click \"Снимок экрана. Папка SC.\"", "frames 1" });
		Assert.StartsWith("Скриншот сохранен", g.gl_MSG);
		Assert.Contains(Host.Controls, c => c.Tooltip == g.help_list[18]);
	}

	[Fact]
	public void ExitAsksToSaveAndTheAnswerYesSavesTheProjectOfTheLoginAndQuits()
	{
		string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
		string settings = Path.GetTempFileName(), before = Environment.GetEnvironmentVariable("TILE_SETTINGS");
		IEnumerable<string> script()
		{
			foreach (string l in Example(1)) yield return l;
			yield return "click 28 28";
			yield return "click \"Регистрация\"";
			var fields = Host.Controls.Where(c => c.Kind == "TextField" && c.Rect.width == 220).ToList();
			foreach (var (field, text) in fields.Zip(new[] { login, "pas1", "i@x.ru" }))
				foreach (string l in Retype(field, text)) yield return l;
			yield return "click \"Регистрация\"";
			yield return "frames 2";
			Assert.NotEqual("", g.id_account);
			// the message "Регистрация прошла успешно." is closed first: it lies over the exit dialog
			yield return "click " + Centre(Control("Button", c => c.Tooltip == "закрыть" && c.Rect.y > 200));
			yield return "click \"Выход из программы.\"";
			yield return "frames 2";
			yield return "click \"Да\"";
			yield return "frames 2";
		}
		Environment.SetEnvironmentVariable("TILE_SETTINGS", settings);
		try
		{
			Play(script());
			Assert.True(Host.QuitRequested);
			// the settings are written on the way out
			Assert.Contains("url_base=" + service.Url, File.ReadAllText(settings));
		}
		finally
		{
			Host.QuitRequested = false;
			Environment.SetEnvironmentVariable("TILE_SETTINGS", before);
			File.Delete(settings);
		}
		using var http = new HttpClient();
		string saved = "";
		for (int i = 0; i < 50 && !saved.Contains("project"); i++, Thread.Sleep(100))
			saved = http.PostAsync(service.Url + "tile/all_project", new FormUrlEncodedContent(new Dictionary<string, string> { ["login"] = login })).Result.Content.ReadAsStringAsync().Result;
		Assert.Contains("project", saved);
	}
}
