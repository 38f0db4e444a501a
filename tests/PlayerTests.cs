using System.IO;
using Xunit;

// The engine's scene is static: tests that build scenes share this collection so they do not run at once.
[Collection("scene")]
public class PlayerTests
{
	[Fact]
	public void Scene2DStartsEveryObjectAndPrintsTheScreen()
	{
		var output = new StringWriter();
		Player.Run(new StringReader("frames 3\nscene\nscreen\nquit\n"), output);
		string text = output.ToString();
		Assert.DoesNotContain("Exception", text);
		Assert.DoesNotContain("not in the build", text);
		// _2D.Start turns the model camera off.
		Assert.Contains("modelCamera [Untagged] inactive", text);
		Assert.Contains("Camera [MainCamera]", text);
		Assert.Contains("Button (x:", text);
	}
}
