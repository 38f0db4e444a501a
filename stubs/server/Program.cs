// Stand-in for the product's web service: tile catalogue, furniture models, projects, reports, uploads, statistics, adverts, e-mail outbox and accounts, kept in files.
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

Service.Create(args).Run();

/// <summary>
/// Settings: --service_port N (env SERVICE_PORT, default 5080) and --service_data DIR (env SERVICE_DATA, default ./service-data).
/// Answers are plain text, one item a line, fields separated by "*". A fresh data folder gets the shipped catalogue.
/// </summary>
public static class Service
{
	public static WebApplication Create(string[] args)
	{
		var builder = WebApplication.CreateBuilder(args);
		builder.Logging.ClearProviders();
		string port = builder.Configuration["service_port"] ?? "5080";
		string data = Path.GetFullPath(builder.Configuration["service_data"] ?? "service-data");
		builder.WebHost.UseUrls("http://127.0.0.1:" + port);
		var app = builder.Build();
		Seed(data);
		Map(app, data);
		Console.WriteLine("service stand-in: http://127.0.0.1:" + port + "/  data: " + data);
		return app;
	}

	static string F(HttpRequest r, string k) => r.HasFormContentType ? r.Form[k].ToString() : "";
	static string[] Lines(string file) => File.Exists(file) ? File.ReadAllLines(file).Where(l => l != "").ToArray() : new string[0];
	static string Answer(System.Collections.Generic.IEnumerable<string> lines) => string.Concat(lines.Select(l => l + "\n"));
	static void Log(string file, params string[] f) => File.AppendAllText(file, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "*" + string.Join("*", f.Select(x => x.Replace("*", " ").Replace("\n", " "))) + "\n");
	static string Safe(string s) => Uri.EscapeDataString(s);

	static void Map(WebApplication app, string data)
	{
		string cat = Path.Combine(data, "catalogue"), tile = Path.Combine(data, "tile"), projects = Path.Combine(data, "projects");
		string accounts = Path.Combine(data, "accounts.txt");
		object gate = new object();

		app.MapGet("/tile/manufacturer", () => Answer(Lines(Path.Combine(cat, "collections.txt")).Select(l => l.Split('*')[0]).Distinct()));
		app.MapPost("/tile/collection", (HttpRequest r) => Answer(Lines(Path.Combine(cat, "collections.txt")).Select(l => l.Split('*')).Where(c => c[0] == F(r, "manufacturer")).Select(c => c[1])));
		app.MapPost("/tile/plitka", (HttpRequest r) => Answer(Lines(Path.Combine(cat, "tiles.txt")).Where(l => l.Split('*')[1] == F(r, "manufacturer") && l.Split('*')[2] == F(r, "collection"))));
		app.MapGet("/tile/preview/{collection}", (string collection) =>
		{
			string t = Lines(Path.Combine(cat, "tiles.txt")).Select(l => l.Split('*')).Where(f => f[2] == collection).Select(f => f[3]).FirstOrDefault();
			return t == null ? Results.Bytes(Png(150, 100, 255, 255, 255), "image/png") : Results.File(Path.Combine(tile, "textures", t), "image/png");
		});

		// model groups are paths "group/subgroup"; the client sends the path chosen so far, ending with "/" (or "")
		app.MapPost("/tile/tip_models", (HttpRequest r) =>
		{
			string g = F(r, "group");
			return Answer(Lines(Path.Combine(cat, "models.txt")).Select(l => l.Split('*')[0] + "/").Where(p => p.StartsWith(g) && p.Length > g.Length).Select(p => p.Substring(g.Length).Split('/')[0]).Distinct());
		});
		app.MapPost("/tile/id_models", (HttpRequest r) => Answer(Lines(Path.Combine(cat, "models.txt")).Where(l => l.Split('*')[0] == F(r, "group").Trim('/')).Select(l => l.Substring(l.IndexOf('*') + 1))));

		app.MapPost("/tile/save_project", (HttpRequest r) =>
		{
			Directory.CreateDirectory(Path.Combine(projects, Safe(F(r, "login"))));
			File.WriteAllText(Path.Combine(projects, Safe(F(r, "login")), Safe(F(r, "name")) + ".txt"), F(r, "data"));
			return "ok";
		});
		app.MapPost("/tile/load_project", (HttpRequest r) =>
		{
			string p = Path.Combine(projects, Safe(F(r, "login")), Safe(F(r, "name")) + ".txt");
			return File.Exists(p) ? File.ReadAllText(p) : "";
		});
		app.MapPost("/tile/all_project", (HttpRequest r) =>
		{
			string d = Path.Combine(projects, Safe(F(r, "login")));
			return Answer(Directory.Exists(d) ? Directory.GetFiles(d, "*.txt").OrderBy(File.GetLastWriteTimeUtc).Select(p => Uri.UnescapeDataString(Path.GetFileNameWithoutExtension(p))) : new string[0]);
		});
		app.MapPost("/tile/save_report", (HttpRequest r) => { lock (gate) Log(Path.Combine(data, "reports.txt"), F(r, "login"), F(r, "project"), F(r, "link"), F(r, "file")); return "ok"; });
		app.MapPost("/tile/all_report", (HttpRequest r) => Answer(Lines(Path.Combine(data, "reports.txt")).Select(l => l.Split('*')).Where(f => f[1] == F(r, "login")).Select(f => f[2] + "*" + f[3] + "*" + f[4] + "*" + f[0])));

		// uploads: multipart POST to the folder (field "name", file field "file"); files are served back by GET below
		app.MapPost("/tile/smeta/", async (HttpRequest r) =>
		{
			var form = await r.ReadFormAsync();
			string dir = Path.Combine(tile, "smeta"), name = Path.GetFileName(form["name"].ToString());
			Directory.CreateDirectory(dir);
			using (var s = File.Create(Path.Combine(dir, name))) await form.Files["file"].CopyToAsync(s);
			return "ok";
		});
		app.MapGet("/tile/{**path}", (string path) =>
		{
			string p = Path.GetFullPath(Path.Combine(tile, path ?? ""));
			if (!p.StartsWith(tile + Path.DirectorySeparatorChar) || !File.Exists(p)) return Results.NotFound();
			string ext = Path.GetExtension(p);
			return Results.File(p, ext == ".png" ? "image/png" : ext == ".php" || ext == ".html" ? "text/html; charset=utf-8" : "application/octet-stream");
		});

		app.MapPost("/tile/statistic", (HttpRequest r) => { lock (gate) Log(Path.Combine(data, "statistic.log"), F(r, "code"), F(r, "login")); return "ok"; });
		app.MapPost("/tile/reklama", (HttpRequest r) => { lock (gate) Log(Path.Combine(data, "reklama.log"), F(r, "id"), F(r, "kind") == "2" ? "click" : "view"); return "ok"; });
		// adverts: id*picture (under tile/)*link*place
		app.MapPost("/tile/reklama_list", () => Answer(Lines(Path.Combine(cat, "reklama.txt"))));
		// the program's last version: version*date (catalogue/version.txt, else the shipped 1)
		app.MapPost("/tile/version", () => Answer(Lines(Path.Combine(cat, "version.txt")).DefaultIfEmpty("1*")));
		app.MapPost("/tile/send_email", (HttpRequest r) => { lock (gate) Log(Path.Combine(data, "outbox.txt"), "estimate", F(r, "name"), F(r, "mail"), F(r, "tel"), F(r, "link")); return "ok"; });

		// sign-in stand-in: accounts.txt holds id*login*password*email; answers "ok*id*login*email" or "error*message"
		app.MapPost("/tile/account", (HttpRequest r) =>
		{
			string act = F(r, "act"), login = F(r, "login"), password = F(r, "password"), email = F(r, "email");
			lock (gate)
			{
				var all = Lines(accounts).Select(l => l.Split('*')).ToList();
				if (act == "open")
				{
					var a = all.FirstOrDefault(f => f[1] == login && f[2] == password);
					return a == null ? "error*Неверный логин или пароль." : "ok*" + a[0] + "*" + a[1] + "*" + a[3];
				}
				if (act == "create")
				{
					if (login == "" || all.Any(f => f[1] == login)) return "error*Такой логин уже зарегистрирован.";
					string id = (all.Count + 1).ToString();
					File.AppendAllText(accounts, id + "*" + login + "*" + password + "*" + email + "\n");
					return "ok*" + id + "*" + login + "*" + email;
				}
				var c = all.FirstOrDefault(f => f[3] == email && (login == "" || f[1] == login));
				if (c == null) return "error*Аккаунт с таким email не найден.";
				c[2] = password;
				File.WriteAllText(accounts, Answer(all.Select(f => string.Join("*", f))));
				Log(Path.Combine(data, "outbox.txt"), "password", c[1], c[3]);
				return "ok*" + c[0] + "*" + c[1] + "*" + c[3];
			}
		});
	}

	// The shipped catalogue, written into a fresh data folder with plain one-colour PNG textures.
	// Tile record: id*manufacturer*collection*texture*name*width*height*thickness(cm)*tip*par1*par2*par3*par4*metallic*smoothness*normalmap*price
	static void Seed(string data)
	{
		string cat = Path.Combine(data, "catalogue");
		if (File.Exists(Path.Combine(cat, "tiles.txt"))) return;
		Directory.CreateDirectory(cat);
		Directory.CreateDirectory(Path.Combine(data, "tile", "textures"));
		Directory.CreateDirectory(Path.Combine(data, "tile", "models"));
		Directory.CreateDirectory(Path.Combine(data, "tile", "smeta"));
		File.WriteAllText(Path.Combine(cat, "collections.txt"), "Керамика Юг*Классика\nКерамика Юг*Соты\nСеверная плитка*Метро\nСеверная плитка*Новинки\nСеверная плитка*Фигурные\nСеверная плитка*Треугольники\nСеверная плитка*Шевроны и соты\nСеверная плитка*Октагоны\nСеверная плитка*Срезанные углы\n");
		string[] tiles = {
			"1*Керамика Юг*Классика*k1.png*Белая 30x30*30*30*0.8*0*0*0*0*0*0*0.5*normal.png*1200",
			"2*Керамика Юг*Классика*k2.png*Бежевая 30x60*30*60*0.9*0*0*0*0*0*0*0.5*normal.png*1500",
			"3*Керамика Юг*Соты*s1.png*Шестигранник серый*23.1*20*0.8*52*0*0*0*0*0*0.6*normal.png*2100",
			"4*Керамика Юг*Соты*s2.png*Трапеция синяя*20*8.66*0.8*41*10*0*0*0*0*0.6*normal.png*1900",
			"5*Северная плитка*Метро*m1.png*Кабанчик белый 10x20*10*20*0.7*0*0*0*0*0*0*0.7*normal.png*900",
			"6*Северная плитка*Метро*m2.png*Квадрат зелёный 20x20*20*20*0.7*0*0*0*0*0*0*0.7*normal.png*1000",
			"7*Северная плитка*Фигурные*f1.png*Ромб 60° бежевый*34.64*20*0.8*11*0*0*0*0*0*0.6*normal.png*1400",
			"8*Северная плитка*Фигурные*f2.png*Ромб 60° коричневый*34.64*20*0.8*11*0*0*0*0*0*0.6*normal.png*1400",
			"9*Северная плитка*Фигурные*f3.png*Плитка под вставку 20x20*20*20*0.8*13*0*0*0*0*0*0.6*normal.png*1100",
			"10*Северная плитка*Фигурные*f4.png*Квадрат белый 20x20*20*20*0.8*0*0*0*0*0*0*0.6*normal.png*1000",
			"11*Северная плитка*Треугольники*t1.png*Треугольник равносторонний*20*17.32*0.8*21*0*0*0*0*0*0.6*normal.png*900",
			"12*Северная плитка*Треугольники*t2.png*Треугольник прямоугольный правый белый*20*20*0.8*22*0*0*0*0*0*0.6*normal.png*800",
			"13*Северная плитка*Треугольники*t3.png*Треугольник прямоугольный правый серый*20*20*0.8*22*0*0*0*0*0*0.6*normal.png*800",
			"14*Северная плитка*Треугольники*t4.png*Треугольник прямоугольный левый белый*20*20*0.8*23*0*0*0*0*0*0.6*normal.png*800",
			"15*Северная плитка*Треугольники*t5.png*Треугольник прямоугольный левый серый*20*20*0.8*23*0*0*0*0*0*0.6*normal.png*800",
			"16*Северная плитка*Шевроны и соты*c1.png*Шеврон правый 40x10*40*10*0.8*31*11.547*0*0*0*0*0.5*normal.png*1300",
			"17*Северная плитка*Шевроны и соты*c2.png*Шеврон левый 40x10*40*10*0.8*32*11.547*0*0*0*0*0.5*normal.png*1300",
			"18*Северная плитка*Шевроны и соты*c3.png*Шестигранник 23.1x20*23.1*20*0.8*51*0*0*0*0*0*0.5*normal.png*1500",
			"19*Северная плитка*Шевроны и соты*c4.png*Пятиугольник 26x15*25.98*15*0.8*46*7.5*0*0*0*0*0.5*normal.png*1400",
			"20*Северная плитка*Октагоны*o1.png*Восьмиугольник 30x30*30*30*0.8*12*14.1421*0*0*0*0*0.6*normal.png*1600",
			"21*Северная плитка*Октагоны*o2.png*Восьмигранник 24x24*24.14*24.14*0.8*61*0*0*0*0*0*0.5*normal.png*1600",
			"22*Северная плитка*Октагоны*o3.png*Октагон 30x30*30*30*0.8*62*10*0*0*0*0*0.5*normal.png*1700",
			"23*Северная плитка*Октагоны*o4.png*Восьмиугольник 20x20*20*20*0.8*81*0*0*0*0*0*0.5*normal.png*1200",
			"24*Северная плитка*Октагоны*o5.png*Вставка 10x10*10*10*0.8*0*0*0*0*0*0*0.5*normal.png*400",
			"25*Северная плитка*Срезанные углы*u1.png*Вставка квадратная 6x6*6*6*0.8*0*0*0*0*0*0*0.6*normal.png*300",
			"26*Северная плитка*Срезанные углы*u2.png*Вставка-звёздочка 8x8*8*8*0.8*98*8*0*0*0*0*0.6*normal.png*400",
			"27*Северная плитка*Срезанные углы*u3.png*Срезанные углы 21x21*21*21*0.8*91*6*6*0*0*0*0.6*normal.png*1300",
			"28*Северная плитка*Срезанные углы*u4.png*Срезанные углы зеркальные 22x22*22*22*0.8*92*6*6*0*0*0*0.6*normal.png*1300",
			"29*Северная плитка*Срезанные углы*u5.png*Восьмиугольник 24x24*24*24*0.8*93*6*6*0*0*0*0.6*normal.png*1500",
			"30*Северная плитка*Срезанные углы*u6.png*Скруглённые углы 32x32*32*32*0.8*94*8*8*0*0*0*0.6*normal.png*1600",
			"31*Северная плитка*Срезанные углы*u7.png*Вогнутые углы 25x25*25*25*0.8*95*4*0*0*0*0*0.6*normal.png*1500",
			"32*Северная плитка*Срезанные углы*u8.png*Выемка в углу 26x26*26*26*0.8*97*4*0*0*0*0*0.6*normal.png*1400" };
		byte[][] colours = { new byte[] { 240, 240, 235 }, new byte[] { 225, 205, 170 }, new byte[] { 150, 150, 155 }, new byte[] { 70, 100, 170 }, new byte[] { 250, 250, 250 }, new byte[] { 90, 160, 100 },
			new byte[] { 220, 190, 140 }, new byte[] { 130, 85, 50 }, new byte[] { 200, 200, 180 }, new byte[] { 245, 245, 245 }, new byte[] { 230, 120, 80 }, new byte[] { 235, 235, 230 }, new byte[] { 120, 120, 125 },
			new byte[] { 250, 245, 240 }, new byte[] { 100, 100, 105 }, new byte[] { 180, 60, 60 }, new byte[] { 60, 120, 180 }, new byte[] { 200, 170, 60 }, new byte[] { 120, 170, 90 }, new byte[] { 190, 180, 160 },
			new byte[] { 80, 140, 140 }, new byte[] { 150, 90, 150 }, new byte[] { 220, 220, 120 }, new byte[] { 30, 30, 35 }, new byte[] { 200, 40, 40 }, new byte[] { 240, 200, 60 }, new byte[] { 170, 200, 220 },
			new byte[] { 210, 160, 120 }, new byte[] { 140, 180, 120 }, new byte[] { 100, 80, 160 }, new byte[] { 230, 150, 170 }, new byte[] { 90, 130, 90 } };
		for (int i = 0; i < tiles.Length; i++)
		{
			string[] f = tiles[i].Split('*');
			File.WriteAllBytes(Path.Combine(data, "tile", "textures", f[3]), Png((int)(float.Parse(f[5], System.Globalization.CultureInfo.InvariantCulture) * 4), (int)(float.Parse(f[6], System.Globalization.CultureInfo.InvariantCulture) * 4), colours[i][0], colours[i][1], colours[i][2]));
		}
		File.WriteAllBytes(Path.Combine(data, "tile", "textures", "normal.png"), Png(64, 64, 128, 128, 255));
		File.WriteAllText(Path.Combine(cat, "tiles.txt"), string.Concat(tiles.Select(t => t + "\n")));
		// Model record: group*id*name*text*manufacturer*articul*brend*scale x*y*z (m)*offset x*y*z
		string[] models = {
			"Ванная*m1*Ванна*Ванна акриловая 170x75*Аква*V-170*Аква*1.7*0.6*0.75*0*0*0",
			"Ванная*m2*Раковина*Раковина с тумбой 60*Аква*R-60*Аква*0.6*0.85*0.45*0*0*0",
			"Кухня*m3*Стол*Стол обеденный 120x80*Дом*T-120*Дом*1.2*0.75*0.8*0*0*0",
			"Кухня*m4*Шкаф*Шкаф напольный 80*Дом*S-80*Дом*0.8*0.9*0.6*0*0*0" };
		foreach (string m in models)
		{
			string id = m.Split('*')[1];
			File.WriteAllBytes(Path.Combine(data, "tile", "models", id + "_menu.png"), Png(128, 128, 200, 200, 210));
			File.WriteAllBytes(Path.Combine(data, "tile", "models", id + "_project.png"), Png(64, 64, 160, 160, 170));
			File.WriteAllText(Path.Combine(data, "tile", "models", id + ".unity3d"), "stand-in model " + id);
		}
		File.WriteAllText(Path.Combine(cat, "models.txt"), string.Concat(models.Select(m => m + "\n")));
		// six adverts; the plan shows entries 4 and 5
		Directory.CreateDirectory(Path.Combine(data, "tile", "reklama"));
		for (int i = 1; i <= 6; i++) File.WriteAllBytes(Path.Combine(data, "tile", "reklama", "r" + i + ".png"), Png(148, 48, (byte)(40 * i), 120, 200));
		File.WriteAllText(Path.Combine(cat, "reklama.txt"), string.Concat(Enumerable.Range(1, 6).Select(i => i + "*reklama/r" + i + ".png*http://127.0.0.1/salon" + i + "/*plan\n")));
		// the example projects of the plan's menu, kept under login "111"
		Directory.CreateDirectory(Path.Combine(data, "projects", "111"));
		foreach (string f in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "examples")))
			File.Copy(f, Path.Combine(data, "projects", "111", Path.GetFileName(f)));
	}

	static byte[] Png(int w, int h, byte r, byte g, byte b)
	{
		var px = new byte[w * h * 3];
		for (int i = 0; i < px.Length; i += 3) { px[i] = r; px[i + 1] = g; px[i + 2] = b; }
		var png = new MemoryStream();
		new StbImageWriteSharp.ImageWriter().WritePng(px, w, h, StbImageWriteSharp.ColorComponents.RedGreenBlue, png);
		return png.ToArray();
	}
}
