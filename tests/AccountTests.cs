using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using UnityEngine;
using Xunit;

// The account and the projects, run through the player's main menus of scenes "2D" and "3D"
// against the service stand-in.
[Collection("scene")]
public class AccountTests : Session, IClassFixture<ServiceFixture>
{
	public AccountTests(ServiceFixture service) : base(service) { }

	/// <summary>
	/// Uses the invariant culture so coordinates print with a dot under any current culture, e.g.
	/// 1.5 rather than "1,5", which keeps the command text readable.
	/// </summary>
	static string F(float v) => v.ToString(CultureInfo.InvariantCulture);
	static string At(float x, float z)
	{
		// Projects a floor point (y = 0) through the main camera; the screen y is then flipped to
		// the GUI's top-left origin, e.g. p.y 200 on a 720 px screen gives 520.
		Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, 0, z));
		return F(p.x) + " " + F(Screen.height - p.y);
	}
	static string Centre(Host.Control c) => F(c.Rect.center.x) + " " + F(c.Rect.center.y);
	/// <summary>
	/// Text fields have no names here, so they are told apart by exact width; n picks the nth such
	/// field in drawing order, and ElementAt throws if there are fewer.
	/// </summary>
	static Host.Control Field(float width, int n = 0) => Host.Controls.Where(c => c.Kind == "TextField" && c.Rect.width == width).ElementAt(n);
	static bool Shows(string kind, string text) => Host.Controls.Any(c => c.Kind == kind && (c.Text ?? "").Contains(text));
	/// <summary>
	/// Clicking the centre first gives the field focus, then each character is sent as its own type
	/// command.
	/// </summary>
	static IEnumerable<string> Type(Host.Control field, string text) => new[] { "click " + Centre(field) }.Concat(text.Select(ch => "type \"" + ch + "\""));
	// the message window's close button ("Закрыть" in scene 3D), under the menu's own
	static string CloseMessage() => "click " + Centre(Host.Controls.First(c => c.Kind == "Button" && c.Tooltip.ToLower() == "закрыть" && c.Rect.y > 200));

	// login and password typed in the open main menu, then "Войти"
	static IEnumerable<string> LogIn(string login, string password) =>
		Type(Field(100), login).Concat(Type(Field(97), password)).Concat(new[] { "click \"Войти\"", "frames 3" });

	string Account(string password)
	{
		// Eight hex digits of a new GUID keep logins distinct between runs against the same
		// service.
		string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
		Post("account", "act", "create", "login", login, "password", password, "email", login + "@x.ru");
		return login;
	}

	string Post(string path, params string[] kv)
	{
		var form = new Dictionary<string, string>();
		// Arguments alternate name and value; a repeated name keeps its last value, and an odd
		// count throws on kv[i + 1].
		for (int i = 0; i < kv.Length; i += 2) form[kv[i]] = kv[i + 1];
		using var http = new HttpClient();
		// Blocks on Result and returns the body text without checking the status.
		return http.PostAsync(service.Url + "tile/" + path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
	}

	[Fact]
	public void PlanMenuRefusesAWrongPasswordChangesItLogsOutAndInAndKeepsTheDemo()
	{
		string login = Account("pas1");
		IEnumerable<string> script()
		{
			yield return "frames 3";
			yield return "click 28 28";
			foreach (string l in LogIn(login, "bad")) yield return l;
			Assert.Equal("Неверный логин или пароль.", g.gl_MSG);
			Assert.Equal("", g.id_account);
			yield return CloseMessage();
			yield return "click \"Забыли пароль?\"";
			yield return "frames 1";
			Assert.True(Shows("Label", "Изменить пароль"));
			// the star field's three stars selected and deleted at once
			yield return "click " + Centre(Field(220, 0));
			foreach (string l in new[] { "hold LeftControl", "key A", "unhold LeftControl", "key Backspace" }) yield return l;
			foreach (string l in Type(Field(220, 0), "new1")) yield return l;
			foreach (string l in Type(Field(220, 1), login + "@x.ru")) yield return l;
			yield return "click \"Отправить\"";
			yield return "frames 3";
			Assert.Equal("Пароль изменен.", g.gl_MSG);
			yield return CloseMessage();
			yield return "click 28 28";
			yield return "click \"Выйти\"";
			Assert.Equal("", g.id_account);
			// Only the password is retyped; the login field still holds the login, which the next
			// assertion relies on.
			foreach (string l in Type(Field(97), "new1").Concat(new[] { "click \"Войти\"", "frames 3" })) yield return l;
			Assert.NotEqual("", g.id_account);
			yield return "click \"Активируйте полную версию\"";
			Assert.True(Shows("Window", "Прописка"));
			// Windows are recorded after the main GUI, so Last picks the registration window's own
			// close button.
			yield return "click " + Centre(Host.Controls.Last(c => c.Kind == "Button" && c.Tooltip == "закрыть"));
			Assert.False(Shows("Window", "Прописка"));
		}
		Play(script());
		Assert.True(g.is_demo_version);
	}

	[Fact]
	public void PlanMenuSavesTheProjectANewProjectClearsTheRoomAndMyProjectsOpensIt()
	{
		string login = Account("pas1");
		IEnumerable<string> script()
		{
			yield return "frames 3";
			yield return "click 28 28";
			foreach (string l in LogIn(login, "pas1")) yield return l;
			yield return "click \"1\"";
			yield return "frames 10";
			Assert.Equal(5, g.active_room3.length);
			yield return "click 28 28";
			// Ctrl+A selects the project name's text, so the typed "kv1" replaces it rather than
			// being appended.
			yield return "click " + Centre(Field(149));
			yield return "hold LeftControl";
			yield return "key A";
			yield return "unhold LeftControl";
			yield return "type \"kv1\"";
			yield return "click \"Сохранить\"";
			yield return "frames 3";
			Assert.Equal("Проект kv1 сохранен.", g.gl_MSG);
			yield return CloseMessage();
			yield return "click \"закрыть\"";
			// a right click on a wall opens the panel "Планировка" with "Новый проект"
			yield return "move " + At(1.5f, 0);
			yield return "rclick " + At(1.5f, 0);
			yield return "frames 2";
			yield return "click \"Новый проект\"";
			yield return "frames 1";
			// Cancelling the confirmation must leave all five outline points.
			yield return "click \"Отменить\"";
			Assert.Equal(5, g.active_room3.length);
			yield return "click \"Новый проект\"";
			yield return "frames 1";
			yield return "click \"Да\"";
			Assert.Equal(0, g.active_room3.length);
			Assert.Equal(0, GameObject.Find("room").transform.childCount);
			yield return "click 28 28";
			yield return "click \"Мои проекты\"";
			yield return "frames 3";
			// the list's button, not the project's name field of the menu under it
			yield return "click " + Centre(Host.Controls.Last(c => c.Kind == "Button" && c.Text == "kv1"));
			yield return "frames 10";
		}
		Play(script());
		// Checks that the save reached the service, not only the player's message.
		Assert.Contains("active_room3", Post("load_project", "login", login, "name", "kv1"));
		Assert.Equal("kv1", g._ProjectName);
		Assert.Equal(5, g.active_room3.length);
		Assert.NotEqual(0, GameObject.Find("room").transform.childCount);
	}

	/// <summary>
	/// Opens the menu, loads example project 1, moves to tiling (scene "3D") and opens that scene's
	/// menu.
	/// </summary>
	static readonly string[] Tiling = { "frames 3", "click 28 28", "frames 2", "click \"1\"", "frames 10", "click \"Перейти к укладке плитки\"", "frames 10", "click 28 28", "frames 2" };

	[Fact]
	public void TilingMenuRegistersThroughItsOwnWindow()
	{
		// This login is never created beforehand; the registration window has to create it.
		string login = "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
		IEnumerable<string> script()
		{
			foreach (string l in Tiling) yield return l;
			Assert.Equal("3D", Host.LevelName);
			yield return "click \"Регистрация\"";
			yield return "frames 1";
			foreach (var (n, text) in new[] { (0, login), (1, "pa"), (2, login + "@x.ru") })
				foreach (string l in Type(Field(220, n), text)) yield return l;
			yield return "click \"Создать аккаунт.\"";
			Assert.StartsWith("Слишком короткий пароль.", g.gl_MSG);
			yield return CloseMessage();
			foreach (string l in Type(Field(220, 1), "s")) yield return l;
			yield return "click \"Создать аккаунт.\"";
			yield return "frames 3";
		}
		Play(script());
		Assert.Equal("Регистрация прошла успешно.", g.gl_MSG);
		Assert.Contains("ok*", Post("account", "act", "open", "login", login, "password", "pas", "email", ""));
	}

	[Fact]
	public void TilingMenuLogsInAndSavesTheProject()
	{
		string login = Account("pas1");
		IEnumerable<string> script()
		{
			foreach (string l in Tiling) yield return l;
			foreach (string l in LogIn(login, "pas1")) yield return l;
			Assert.NotEqual("", g.id_account);
			yield return "click \"Сохранить\"";
			yield return "frames 3";
		}
		Play(script());
		// No project name was typed, so the save uses the default name "project".
		Assert.Equal("Проект project сохранен.", g.gl_MSG);
		Assert.Contains("active_room3", Post("load_project", "login", login, "name", "project"));
	}
}
