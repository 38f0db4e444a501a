/*
 * Drives the player as a user would, with arrays that mix command strings, Func<string> items that
 * build a click from the controls on screen when they are reached, and Action items that assert at
 * that point. The constructor points TILE_SETTINGS at a fresh temporary file, so the settings
 * written on exit land there. Restart then replaces "Main" so a new global_sc reads them back.
 * Dispose removes every "Main", resets the quit flag and the variable, and deletes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Both scenes' settings, help and links with tooltips, messages; the player runs as a new user would.
[Collection("scene")]
public class MenuTests : Session, IClassFixture<ServiceFixture>, IDisposable
{
	/// <summary>
	/// Each test instance gets its own file, so settings written by one test never reach another.
	/// </summary>
	readonly string settings = Path.GetTempFileName();

	public MenuTests(ServiceFixture service) : base(service)
	{
		Environment.SetEnvironmentVariable("TILE_SETTINGS", settings);
	}

	public void Dispose()
	{
		for (GameObject m = GameObject.Find("Main"); m != null; m = GameObject.Find("Main")) UnityEngine.Object.DestroyImmediate(m);
		// The Exit sequence sets this flag; it is reset so a later test that asserts on it starts
		// from false.
		Host.QuitRequested = false;
		Environment.SetEnvironmentVariable("TILE_SETTINGS", null);
		File.Delete(settings);
	}

	// The next start: a new "Main" reads the settings file.
	static global_sc Restart()
	{
		// Every old "Main" is destroyed first so the new one is the only one; adding the component
		// is what reads the settings file.
		for (GameObject m = GameObject.Find("Main"); m != null; m = GameObject.Find("Main")) UnityEngine.Object.DestroyImmediate(m);
		return new GameObject("Main").AddComponent<global_sc>();
	}

	/// <summary>
	/// A click at 28 28 followed by the button labelled with the project number opens that example
	/// project.
	/// </summary>
	static readonly object[] Example1 = { "frames 3", "click 28 28", "frames 2", "click \"1\"", "frames 10" };
	static readonly object[] Example3 = { "frames 3", "click 28 28", "frames 2", "click \"3\"", "frames 10" };
	/// <summary>
	/// Ends with the quit confirmed, which the settings tests assert before calling Restart.
	/// </summary>
	static readonly object[] Exit = { "click \"Выход из программы.\"", "frames 2", "click \"Выйти\"", "frames 2" };
	static readonly object[] Tiling = { "click \"Перейти к укладке плитки\"", "frames 30" };
	static readonly object[] WhiteTileOnAllWalls = { "click \"Выберите производ\"", "frames 10", "click \"Керамика Юг\"", "frames 10", "click \"Выберите коллекци\"", "frames 10",
		"click \"Классика\"", "frames 30", "click 48 197", "frames 10", "move 640 360", "frames 3", "click 640 360", "frames 10", "click \"Уложить плитку на все стены\"", "frames 30",
		// a click in the catalogue frees the hand
		"move 100 650", "frames 2", "click 100 650", "frames 2" };
	// The settings window's toggles, top down; its height slider spans 150..350 and the joint slider 0..1.5.
	static Func<string> Toggle(int i) => () => Click(Host.Controls.Where(c => c.Kind == "Toggle" && c.Rect.width == 320).ElementAt(i).Rect, 0.5f);
	/// <summary>
	/// Clicks at fraction f across the slider: on the 150..350 height slider, 0.5 gives 250; on the
	/// 0..1.5 joint slider, 0.2 gives 0.3, the SHOV the tests expect.
	/// </summary>
	static Func<string> Slider(int i, float f) => () => Click(Host.Controls.Where(c => c.Kind == "Slider").ElementAt(i).Rect, f);
	/// <summary>
	/// Invariant formatting writes fractional coordinates with a dot whatever the current culture
	/// is.
	/// </summary>
	static string Click(Rect r, float f) => FormattableString.Invariant($"click {r.x + f * r.width} {r.center.y}");
	/// <summary>
	/// Takes the first button with this tooltip whose top lies below the given y, which skips any
	/// button higher up that shares the tooltip.
	/// </summary>
	static Func<string> Close(string tip, float below) => () => Click(Host.Controls.First(c => c.Kind == "Button" && c.Tooltip == tip && c.Rect.y > below).Rect, 0.5f);
	/// <summary>
	/// A control with null text is compared as an empty string.
	/// </summary>
	static bool Shows(string kind, string text) => Host.Controls.Any(c => c.Kind == kind && (c.Text ?? "") == text);
	static bool Rulers => Host.Controls.Any(c => c.Kind == "Label" && c.Rect.width == 30 && c.Rect.height == 15);
	bool Petals => Host.Controls.Any(c => c.Tooltip == g.help_list[18]);

	[Fact]
	public void PlanSettingsTakeEffectAreWrittenOnExitAndReadAtTheNextStart()
	{
		// Hovering at 89 28 for 60 frames brings up the tooltip label; rulers and petals must show
		// at first and be gone after the toggles are switched off.
		Play(Example3.Concat(new object[] {
			"move 89 28", "frames 60",
			(Action)(() => Assert.True(Shows("Label", "Установки параметров.") && Rulers && Petals)),
			"click \"Установки параметров.\"", "frames 2",
			// help, petals, size lines and solid models off, the room 250 cm high, the joint 3 mm
			Toggle(0), Toggle(1), Toggle(2), Toggle(5), Slider(0, 0.5f), Slider(1, 0.2f),
			"click \"закрыть\"", "move 89 28", "frames 60",
			(Action)(() => Assert.False(Shows("Label", "Установки параметров.") || Rulers || Petals)) }).Concat(Exit).ToArray());
		Assert.True(Host.QuitRequested);
		global_sc h = Restart();
		Assert.False(h.help || h.is_lepestki || h.is_size_line || h.is_solid_wall);
		// The toggles that were not clicked keep their values across the restart.
		Assert.True(h.is_normalMap && !h.is_show_name_tile);
		Assert.Equal(250f, h.H_Room);
		Assert.Equal(0.3f, h.SHOV);
	}

	[Fact]
	public void TilingSettingsTakeEffectAreWrittenOnExitAndReadAtTheNextStart()
	{
		// The height slider is set in the plan scene, before tiling, so the walls built for tiling
		// must come out 2.5 m high.
		Play(Example1.Concat(new object[] { "click \"Установки параметров.\"", "frames 2", Slider(0, 0.5f), "click \"закрыть\"" }).Concat(Tiling).Concat(new object[] {
			// the walls are as high as the room
			(Action)(() => Assert.All(g.active_wall_room.Cast<Transform>().Where(w => w.name == "_wall"), w => Assert.Equal(2.5f, w.localScale.y, 3))),
			"click \"Установки параметров.\"", "frames 2",
			// petals off, tile names on, normal maps off, the joint 3 mm
			Toggle(1), Toggle(2), Toggle(3), Slider(0, 0.2f), "click \"закрыть\"", "frames 2",
			(Action)(() => Assert.False(Petals)) }).Concat(WhiteTileOnAllWalls).Concat(new object[] {
			"move 600 300", "frames 5",
			(Action)(() =>
			{
				Assert.True(Shows("Label", "Белая 30x30") && Shows("Label", "Керамика Юг / Классика"));
				// One column means the tiles sharing the first tile's x and its wall, ordered
				// bottom to top.
				List<Transform> column = Tiles().Where(t => Math.Abs(t.position.x - Tiles()[0].position.x) < 1e-3f && t.parent == Tiles()[0].parent).OrderBy(t => t.position.y).ToList();
				// The row pitch is the 0.3 m tile plus the 0.003 m joint set by the slider: 0.303.
				Assert.Equal(0.303f, column[2].position.y - column[1].position.y, 3);
				// The material's private property table is read by reflection; no "_BumpMap" entry
				// means normal maps are off.
				Assert.False(((Dictionary<string, object>)typeof(Material).GetField("props", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(column[1].GetComponent<Renderer>().sharedMaterial)).ContainsKey("_BumpMap"));
			}) }).Concat(Exit).ToArray());
		Assert.True(Host.QuitRequested);
		global_sc h = Restart();
		Assert.False(h.is_lepestki || h.is_normalMap);
		// help is true because this test never clicks the first toggle.
		Assert.True(h.is_show_name_tile && h.help);
		Assert.Equal(250f, h.H_Room);
		Assert.Equal(0.3f, h.SHOV);
	}

	[Fact]
	public void HelpWindowLinksUpdateNoticeAndTooltipsWorkInBothScenes()
	{
		string version = Path.Combine(service.Data, "catalogue", "version.txt");
		// The version file on the service makes the update notice appear; last_version_date takes
		// the part after "*".
		File.WriteAllText(version, "1.1*01.03.2025");
		object[] help = { "click 28 28", "frames 2", "click \"Обновите программу\"", "click \"закрыть\"", "click \"Помощь и ссылки\"", "frames 2", (Action)(() => Assert.True(Shows("Window", "Информ меню"))),
			"click \"Документация\"", "click \"Видео уроки\"", "click \"Закрыть\"", "frames 2", (Action)(() => Assert.False(Shows("Window", "Информ меню"))),
			"move 89 28", "frames 60", (Action)(() => Assert.True(Shows("Label", "Установки параметров."))) };
		try
		{
			// The same help sequence runs in the plan scene and again after tiling, so each link
			// must be opened exactly twice.
			Play(Example1.Concat(help).Concat(Tiling).Concat(help).ToArray());
		}
		finally { File.Delete(version); }
		Assert.Equal("01.03.2025", g.last_version_date);
		foreach (string page in new[] { "update/", "doc/", "video/" }) Assert.Equal(2, log.Split('\n').Count(l => l == "OpenURL: " + service.Url + page));
	}

	[Fact]
	public void MessageShowsAndItsCloseButtonClearsItInBothScenes()
	{
		// A message window is recognised by its height of 140.
		Func<bool> shown = () => Host.Controls.Any(c => c.Kind == "Window" && c.Rect.height == 140);
		// Two clicks at the centre of the plan produce the message help_list[59]; after closing
		// it, setting _MSG directly must show the window again.
		Play(new object[] { "frames 3", "click 640 360", "frames 2", "click 640 360", "frames 2",
			(Action)(() => Assert.True(shown() && Shows("Label", g.help_list[59]))),
			Close("закрыть", 200), "frames 2",
			(Action)(() => { Assert.False(shown()); Assert.Equal("", g.gl_MSG); g._MSG = "Проверка"; }), "frames 2",
			(Action)(() => Assert.True(shown() && Shows("Label", "Проверка"))),
			Close("закрыть", 200), "frames 2",
			(Action)(() => Assert.False(shown() || g._MSG != "")) }.Concat(Example1).Concat(Tiling).Concat(new object[] {
			"click 28 28", "frames 2", "click \"Регистрация\"", "frames 2", "click \"Создать аккаунт.\"", "frames 2",
			(Action)(() => Assert.True(shown() && Host.Controls.Any(c => c.Kind == "Label" && c.Text.StartsWith("Заполните форму.")))),
			Close("Закрыть", 200), "frames 2",
			(Action)(() => Assert.False(shown() || g.gl_MSG != "")) }).ToArray());
	}

	/// <summary>
	/// Only tiles whose parent is a wall are kept, so floor tiles never enter the column check.
	/// </summary>
	List<Transform> Tiles() => Host.Objects.Where(o => o.name == "plitka(Clone)" && o.transform.parent != null && o.transform.parent.name == "_wall").Select(o => o.transform).ToList();
}
