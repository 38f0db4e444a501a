using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Scene "2D", the plan, run by the player as a user would: clicks on the screen's controls, the mouse on the plan, keys.
[Collection("scene")]
public class PlanTests : IDisposable
{
	// The plan's home view: camera over (10, 10), orthographic size 2 on 1280x720, so world (x, z) is at
	// screen (640 + 180 (x - 10), 360 - 180 (z - 10)); clicks land 1 px inside a grid step.
	// The room 2 m x 1.5 m from (9, 9), closed by a click near (not on) its first corner.
	const string Room = "click 461 539\nclick 821 539\nclick 821 269\nclick 461 269\nclick 470 530\nframes 2\n";
	// A wall of two points right clicked: the wall's window and the plan's panel with its templates.
	const string Panel = "click 461 539\nclick 821 539\nrclick 640 536\nframes 2\n";

	static string Play(string script)
	{
		Host.ClearScene();
		var output = new StringWriter();
		Player.Run(new StringReader("frames 3\n" + script + "\nframes 2\nscreen\nscene\nquit\n"), output);
		return output.ToString();
	}
	static global_sc G => GameObject.Find("Main").GetComponent<global_sc>();
	static _2D Plan => GameObject.Find("Camera").GetComponent<_2D>();
	static Vector3 P(int i) => (Vector3)G.active_room3[i];
	static int Count(string name) => Host.Objects.Count(o => o.name == name);
	static void Near(float expected, float actual) => Assert.Equal(expected, actual, 3);

	public void Dispose() => Host.ClearScene();

	[Fact]
	public void StartShowsToolbarEmptyPlanAndFirstPointHint()
	{
		string text = Play("move 640 360\nframes 2");
		Assert.DoesNotContain("Exception", text);
		Assert.Contains("tip=\"Меню. Работа с проектом. Аккаунт.\"", text);
		Assert.Contains("tip=\"Показать помещение целиком\"", text);
		Assert.Equal(0, G.active_room3.length);
		Assert.Equal(0, Count("_wall") + Count("_point"));
		// The hint over the empty floor.
		Assert.Contains("Label (x:640.00, y:380.00", text);
		Assert.Contains("Поставьте первую точку контура", text);
		// Once the first point is placed the hint goes for good, the mouse resting elsewhere.
		text = Play("move 640 360\nframes 2\nclick 461 539\nmove 700 400\nframes 60");
		Assert.DoesNotContain("Поставьте первую точку контура", text);
	}

	[Fact]
	public void WheelZoomsWithinLimitsDragPansAndPetalsMove()
	{
		Play("move 640 360\nwheel 1");
		Near(1, Camera.main.orthographicSize);
		Play("move 640 360\nwheel 30");
		Near(Plan.zoom_min, Camera.main.orthographicSize);
		Play("move 640 360\nwheel -1000");
		Near(Plan.zoom_max, Camera.main.orthographicSize);
		// A press held longer than 0.3 s is a pan, not a click: the view follows the mouse, no point is placed.
		Play("press 640 360\ndrag 700 360\nframes 10\ndrag 760 360\nrelease 760 360");
		Assert.True(Camera.main.transform.position.x < 10);
		Near(10, Camera.main.transform.position.z);
		Assert.Equal(0, G.active_room3.length);
		Play("press 640 360\ndrag 700 300\nframes 10\nrelease 700 300\nclick \"Показать помещение целиком\"\nclick 1250 581\nclick 1196 635");
		Near(9.9f, Camera.main.transform.position.x);
		Near(10.1f, Camera.main.transform.position.z);
		Near(2, Camera.main.orthographicSize);
	}

	[Fact]
	public void ClicksDrawSnappedOutlineWithPreviewAndClosingBuildsWalls()
	{
		string text = Play("click 461 539\nclick 827 539\nmove 827 300\nframes 2\nscreen");
		// Snapped down to step2D (1 cm): 11.039 → 11.03.
		Near(9, P(0).x);
		Near(11.03f, P(1).x);
		Assert.Equal(1, Count("_wall_future"));
		// Its length to the cursor (11.03, 10.33) in cm.
		Assert.Contains("Label (x:832.40, y:380.30, width:48.00, height:24.00) \"133\"", text);
		Play(Room);
		Assert.Equal(5, G.active_room3.length);
		Assert.Equal(P(0), P(4));
		Assert.Equal(4, G.active_wall_room.length);
		Assert.Equal(4, Count("_wall"));
		Assert.True(G.is_plan);
	}

	[Fact]
	public void ClosingTurnsAnOutlineDrawnTheOtherWayRound()
	{
		// Drawn up, right, down: the other way round from Room; the closing click reverses it.
		Play("click 461 539\nclick 461 269\nclick 821 269\nclick 821 539\nclick 470 530");
		Vector3[] expected = { new Vector3(9, 1, 9), new Vector3(11, 1, 9), new Vector3(11, 1, 10.5f), new Vector3(9, 1, 10.5f), new Vector3(9, 1, 9) };
		Assert.Equal(expected, G.active_room3.ToBuiltin(typeof(Vector3)).Cast<Vector3>().ToArray());
		Assert.True(Plan.is_clockwise(5));
	}

	[Fact]
	public void DraggedCornerMovesAndRebuildsWallsDeleteRemovesHeldCorner()
	{
		string text = Play(Room + "press 821 540\ndrag 860 540\ndrag 911 540\nrelease 911 540");
		Near(11.5f, P(1).x);
		Near(9, P(1).z);
		Assert.Contains("TextField (x:605.00, y:570.00, width:48.00, height:24.00) \"250\"", text);
		Play(Room + "press 821 270\ndrag 821 271\nkey Delete\nrelease 821 271");
		Assert.Equal(4, G.active_room3.length);
		Assert.DoesNotContain(new Vector3(11, 1, 10.5f), G.active_room3.ToBuiltin(typeof(Vector3)).Cast<Vector3>());
		Assert.Equal(3, Count("_wall"));
	}

	[Fact]
	public void DraggedFirstCornerTakesItsClosingTwinSnappedAndAligned()
	{
		// To (8.5056, 9.0389): floored to 1 cm (8.50, 9.03), then z aligned to the neighbour within 0.1 (9).
		Play(Room + "press 461 540\ndrag 420 535\ndrag 371 532\nrelease 371 532");
		Near(8.5f, P(0).x);
		Near(9, P(0).z);
		Assert.Equal(P(0), P(4));
		Assert.Equal(4, Count("_wall"));
	}

	[Fact]
	public void TypedWallLengthMovesItsEndPoint()
	{
		// The text selected (Ctrl+A) and typed over.
		string text = Play(Room + "click 584 582\nhold LeftControl\nkey A\nunhold LeftControl\ntype \"250\"\nkey Return");
		Assert.DoesNotContain("Exception", text);
		Near(11.5f, P(1).x);
		Near(9, P(1).z);
		Assert.Contains("name=1 value=158", text);
		// Drawn from (9, 11) down first: wall 0's moving end is point 0, and its closing twin follows it.
		text = Play("click 461 179\nclick 461 539\nclick 821 539\nclick 821 179\nclick 470 190\nframes 2\nclick 404 402\nhold LeftControl\nkey A\nunhold LeftControl\ntype \"150\"\nkey Return");
		Assert.DoesNotContain("Exception", text);
		Assert.Equal(new Vector3(9, 1, 10.5f), P(0));
		Assert.Equal(P(0), P(4));
	}

	[Fact]
	public void RightClickOnWallOpensPlanPanelAndTemplateBuildsRoomWithDoor()
	{
		string text = Play(Panel + "screen\nclick \"Добавить дверь\"");
		Assert.Contains("Window (x:0.00, y:59.00, width:188.00", text);
		Assert.Contains("\"Планировка\"", text);
		Assert.Contains("\"Стена\"", text);
		// The wall's window adds a door to the wall clicked (wall 0).
		Assert.Equal(4, G.active_door_room.length);
		Assert.Equal(Vector3.zero, (Vector3)G.active_door_room[3]);
		Play(Panel + "click 84 287");
		Assert.Equal(5, G.active_room3.length);
		Near(8, P(0).x);
		Near(10.5f, P(2).z);
		Assert.Equal(4, Count("_wall"));
		Assert.Equal(4, G.active_door_room.length);
		Assert.Equal(new Vector3(3, 0, 0), (Vector3)G.active_door_room[3]);
		Assert.Equal(1, Count("_door"));
	}

	[Fact]
	public void GoingToTilingTurnsATemplateWithItsDoorOnItsWall()
	{
		// Template 3 runs anticlockwise; its door, dragged 0.6 m along the wall at z = 8, stays there when the outline is turned.
		Play(Panel + "click 84 587\nframes 2\nmove 640 636\npress 640 636\ndrag 680 636\ndrag 770 636\nrelease 770 636\nclick \"Перейти к укладке плитки\"\nframes 30");
		Assert.Equal("3D", Host.LevelName);
		Transform door = Host.Objects.First(o => o.name == "door").transform;
		Near(8, door.parent.position.z);
		Assert.Equal(9.85f, door.position.x, 2);
		// A click on its floor, the wall's window closed, turns it the same way.
		Play(Panel + "click 84 587\nframes 2\nclick 1260 76\nframes 2\nclick 640 360\nframes 2\nclick \"Перейти к укладке плитки\"\nframes 30");
		Near(8, Host.Objects.First(o => o.name == "door").transform.parent.position.z);
	}

	[Fact]
	public void DoorPlacedDraggedEditedInItsDialogAndDeleted()
	{
		const string door = Room + "click \"Установить дверь\"\nclick 640 536\nframes 2\n";
		Play(door);
		Assert.Equal(4, G.active_door_room.length);
		Near(0, ((Vector3)G.active_door_room[0]).x);
		Assert.Equal(1, Count("_door"));
		const string moved = door + "move 640 535\npress 640 535\ndrag 670 535\ndrag 700 535\nrelease 700 535\nmove 700 450\nmove 700 535\nrclick 700 535\nframes 2\n";
		string text = Play(moved);
		Near(1f / 6, ((Vector3)G.active_door_room[0]).x);
		Assert.Contains("Window (x:2.00, y:59.00, width:186.00, height:325.00) \"Дверь\"", text);
		Assert.Contains("tip=\"Удалить дверь\"", text);
		Assert.Contains("\"От угла /см/\"", text);
		// Width 60 → 65 cm, the field emptied first, applied at 103 cm from the wall's start; then one right click opens the dialog again for the style.
		text = Play(moved + "click 147 276\nkey Backspace\nkey Backspace\ntype \"65\"\nclick \"Применить\"\nframes 2\nmove 700 450\nmove 700 535\nrclick 700 535\nframes 2\nclick \"Сменить дверь\"\nclick 80 300");
		Near(0.65f, ((Vector3)G.active_door_room[2]).x);
		Near(-0.5f + (1.03f + 0.325f) / 2, ((Vector3)G.active_door_room[0]).x);
		Assert.Equal("door2", ((Texture)G.active_door_1texture[0]).name);
		Assert.DoesNotContain("Exception", text);
		text = Play(door + "move 640 450\nmove 640 535\nframes 2\nkey Delete");
		Assert.DoesNotContain("Exception", text);
		Assert.Equal(0, G.active_door_room.length);
		Assert.Equal(0, Count("_door"));
	}

	[Fact]
	public void ClosingAOnePointOutlineAndADoorOffAnyWallAreRefused()
	{
		// A click 6 cm from the only point would snap onto it: refused with the message, drawing goes on.
		string text = Play("click 461 539\nclick 472 539\nframes 2\nscreen\nclick 821 539");
		Assert.Contains("Точка слишком близко к первой точке.", text);
		Assert.Equal(2, G.active_room3.length);
		Near(11, P(1).x);
		// The door clicked on the floor: no door, no point; the door stays armed for a wall.
		const string offWall = Room + "click \"Установить дверь\"\nclick 640 400\nframes 2\n";
		Play(offWall);
		Assert.Equal(0, G.active_door_room.length);
		Assert.Equal(5, G.active_room3.length);
		Play(offWall + "click 640 536");
		Assert.Equal(4, G.active_door_room.length);
	}
}
