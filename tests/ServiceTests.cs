/*
 * Runs global_sc's coroutines against the service started in-process and checks the lists, flags
 * and messages they leave. ServiceFixture binds a free loopback port and a temporary data folder
 * once per class. Each test gets a cleared scene with a new "Main". Run steps Host frames until a
 * condition holds or a frame limit is reached, and fails in the second case.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// The service stand-in (stubs/server) started in-process on a free loopback port with a fresh data folder.
public sealed class ServiceFixture : IDisposable
{
	public readonly string Url;
	public readonly string Data = Path.Combine(Path.GetTempPath(), "svc-test-" + Guid.NewGuid().ToString("N"));
	readonly Microsoft.AspNetCore.Builder.WebApplication app;

	public ServiceFixture()
	{
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		// Port 0 makes the OS pick a free port; the listener is stopped so that the service can
		// bind that same port.
		int port = ((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		app = Service.Create(new[] { "--service_port", port.ToString(), "--service_data", Data });
		// Blocks until the service has started, before any test uses Url.
		app.StartAsync().Wait();
		Url = "http://127.0.0.1:" + port + "/";
	}

	public void Dispose()
	{
		app.StopAsync().Wait();
		// The recursive delete also removes every file the service wrote there.
		Directory.Delete(Data, true);
	}
}

// global_sc's coroutines on "Main", run through the engine's frame loop against the service.
[Collection("scene")]
public class ServiceTests : IClassFixture<ServiceFixture>
{
	readonly global_sc g;

	public ServiceTests(ServiceFixture service)
	{
		Host.ClearScene();
		g = new GameObject("Main").AddComponent<global_sc>();
		Host.Frame();
		// Set after the first frame, so the address in use is the fixture's.
		g.url_base = service.Url;
	}

	void Run(IEnumerator routine, Func<bool> done)
	{
		g.StartCoroutine(routine);
		// Runs at most 200 frames; done is checked once more afterwards, so a condition still
		// false at the limit fails the test.
		for (int i = 0; i < 200 && !done(); i++) Host.Frame();
		Assert.True(done());
	}

	void Run(IEnumerator routine)
	{
		int frames = 0;
		// Waits a fixed time: done first returns true on its 21st call, so 20 frames run, and the
		// Assert's own call is also true.
		Run(routine, () => ++frames > 20);
	}

	static string Join(IEnumerable list) => string.Join("|", list.Cast<object>());

	[Fact]
	public void CatalogueReachesMenuTexturesWithTheFieldsCreateMenuParses()
	{
		string url = g.url_base + g.path_tile;
		Run(g.get_MySQL_manufacturer(url), () => g.list_manufacturer.length > 0);
		Assert.Equal("Керамика Юг|Северная плитка", Join(g.list_manufacturer));
		g.active_manufacturer = "Керамика Юг";
		Run(g.get_MySQL_collection(url, g.active_manufacturer), () => g.list_collection.length > 0);
		Assert.Equal("Классика|Соты", Join(g.list_collection));

		// as _3D.SetWindow_collection and SetWindow_item do: tiles, then their textures, then the menu flag
		g.active_collection = "Соты";
		// Started without Run so that is_load_texture can be set right after the start and before
		// any frame; up to 50 frames then wait for is_get_MySQL.
		g.StartCoroutine(g.get_MySQL_plitka(url, g.active_collection));
		g.is_load_texture = true;
		for (int i = 0; i < 50 && !g.is_get_MySQL; i++) Host.Frame();
		Assert.Equal(2, g.list_plitka.length);
		Run(g.load_texture(), () => g.is_create_menu);
		Assert.False(g.is_load_texture);
		Assert.Equal(2, g.list_texture_menu_item.length);
		Assert.Equal(2, g.list_normalmap.length);

		// list_plitka: name*width*height*thickness (SetWindow_item); texture names: what _core.create_menu parses
		Assert.StartsWith("Шестигранник серый*23.1*20*0.8*", (string)g.list_plitka[0]);
		var camera = new GameObject("Camera");
		camera.AddComponent<pp>();
		var core = camera.AddComponent<_core>();
		Host.Frame();
		// create_menu puts is_create_menu back to false and fills MenuTile from the loaded tiles.
		core.create_menu();
		Assert.False(g.is_create_menu);
		Assert.Equal(2, g.MenuTile.length);
		TileInMenu hex = ((TileInMenuData)g.MenuTile[0])._iUser, trapezoid = ((TileInMenuData)g.MenuTile[1])._iUser;
		Assert.Equal("Шестигранник серый", hex.name);
		// Centimetres from the catalogue line become metres: 23.1, 20 and 0.8 give 0.231, 0.2 and
		// 0.008.
		Assert.Equal(new Vector3(0.231f, 0.2f, 0.008f), hex.size);
		Assert.Equal(52, hex.tip);
		Assert.Equal(0f, hex.par1);
		Assert.Equal(0.6f, hex.smoothness);
		Assert.Equal(2100f, hex.price);
		Assert.Equal(4, trapezoid.conturMesh.Length);
		Assert.Equal("Соты", hex.collection);
		Assert.Equal(41, trapezoid.tip);
		Assert.Equal(92, hex.tex.width);

		// an empty collection leaves no tiles and says so
		g.active_manufacturer = "Северная плитка";
		// An empty collection gives nothing to wait for, so Run steps its fixed 20 frames.
		Run(g.get_MySQL_plitka(url, "Новинки"));
		Assert.Equal(0, g.list_plitka.length);
		Assert.Contains("нет плиток", g.gl_MSG);
		Assert.True(g.is_get_MySQL);
	}

	[Fact]
	public void ProjectIsSavedAndLoadedBackPerLogin()
	{
		Run(g.Save_MySQL("ivan", "Кухня", "room*1*2\nwall*3"));
		Run(g.get_all_project("ivan"), () => g.list_project.length > 0);
		Assert.Equal("Кухня", Join(g.list_project));
		g._data = string.Empty;
		Run(g.Load_MySQL("ivan", "Кухня"), () => g._data != string.Empty);
		Assert.Equal("room*1*2\nwall*3", g._data);

		// another login does not see it: "*" is the failed load the callers test for
		g._data = string.Empty;
		Run(g.Load_MySQL("petr", "Кухня"), () => g._data != string.Empty);
		Assert.Equal("*", g._data);
	}

	[Fact]
	public void UnreachableServiceShowsTheMessageAndFailsTheLoad()
	{
		// The port is taken and released again, so nothing listens there and every request fails
		// to connect.
		var l = new TcpListener(IPAddress.Loopback, 0);
		l.Start();
		g.url_base = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/";
		l.Stop();
		Run(g.get_MySQL_manufacturer(g.url_base + g.path_tile), () => g.gl_MSG != string.Empty);
		Assert.Equal("Нет связи с сервером!", g.gl_MSG);
		Assert.Equal(0, g.list_manufacturer.length);
		// A load against the same dead address also ends with "*".
		Run(g.Load_MySQL("ivan", "Кухня"), () => g._data == "*");
	}
}
