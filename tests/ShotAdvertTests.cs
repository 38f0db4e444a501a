using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The screenshot button (a PNG where the code saves it, or an upload to the service in the
// web build) and the adverts' views and clicks logged by the service stand-in. Scene "3D" shows no adverts.
[Collection("scene")]
public class ShotAdvertTests : Session, IClassFixture<ServiceFixture>
{
	public ShotAdvertTests(ServiceFixture service) : base(service) { }

	// Example project 1 of the main menu, then the tiling scene.
	static readonly string[] Tiling = { "frames 3", "click 28 28", "frames 2", "click \"1\"", "frames 10", "click \"Перейти к укладке плитки\"", "frames 10" };
	const string Shot = "click \"Снимок экрана. Папка SC.\"";

	// The width and height of a PNG file.
	static (int, int) Png(string file)
	{
		byte[] b = File.ReadAllBytes(file);
		Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, b.Take(8));
		int At(int i) => b[i] << 24 | b[i + 1] << 16 | b[i + 2] << 8 | b[i + 3];
		return (At(16), At(20));
	}

	string[] Adverts() { string f = Path.Combine(service.Data, "reklama.log"); return File.Exists(f) ? File.ReadAllLines(f) : new string[0]; }

	[Fact]
	public void ThePlanLogsAViewOfEachAdvertBlockAtItsStartAndAClickAsAClick()
	{
		int before = Adverts().Length;
		Play(new[] { "frames 10", "click \"Реклама 5\"", "frames 2" });
		string[] logged = Adverts().Skip(before).Select(l => l.Substring(l.IndexOf('*') + 1)).ToArray();
		Assert.Equal(new[] { "5*view", "6*view", "5*click" }, logged);
		Assert.Contains("OpenURL: http://127.0.0.1/salon5/", log);
	}

	[Fact]
	public void TheTilingScenesScreenshotIsAPngOfFourTimesTheScreenInTheProjectsFolder()
	{
		Play(Tiling.Append(Shot).Append("frames 3"));
		Assert.Equal("3D", Application.loadedLevelName);
		// the code's folder C:/Users/<user>/Desktop/SC/<project>/ is a relative folder here
		string[] msg = g.gl_MSG.Split('\n');
		Assert.Equal(new[] { "Скриншот сохранен", "C:/Users/" + Environment.UserName + "/Desktop/SC/project/" }, msg.Take(2));
		Assert.Equal((Screen.width * 4, Screen.height * 4), Png(Path.GetFullPath(msg[1] + msg[2])));
	}

	[Fact]
	public void TheWebBuildUploadsTheScreenshotToTheServiceAndOpensItInBothScenes()
	{
		IEnumerable<string> script()
		{
			yield return "frames 3";
			g.is_webgl = true;
			yield return Shot;
			yield return "frames 70";
			foreach (string l in Tiling.Skip(1)) yield return l;
			yield return Shot;
			yield return "frames 70";
		}
		Play(script());
		var opened = Regex.Matches(log, "ExternalEval: window.open\\(\"" + Regex.Escape(service.Url) + "tile/smeta/(SC_[^\"]+\\.png)\"").Select(m => m.Groups[1].Value).ToArray();
		Assert.Equal(2, opened.Length);
		// the plan's picture leaves out 200 px at each side, the bars above and below; the tiling scene's also 60 px more
		Assert.Equal((Screen.width - 400, Screen.height - 80), Png(Path.Combine(service.Data, "tile", "smeta", opened[0])));
		Assert.Equal((Screen.width - 400, Screen.height - 140), Png(Path.Combine(service.Data, "tile", "smeta", opened[1])));
	}
}
