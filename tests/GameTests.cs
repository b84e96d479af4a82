/*
 * Plays the scene main4 through the example host's lines and checks the game by positions, active
 * states, logged lines and component fields. The constructor sends console output to a fresh
 * StringWriter and reloads the scene, which empties Engine.all, so each test starts with new
 * objects. Engine, input and console are static and shared, which is why parallel runs are
 * switched off. Waits run 60 frames a second, so wait 0.5 gives 30 frames, enough for any
 * ten-frame quarter turn.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test builds main4 afresh and plays it through the example host's lines.
public class GameTests
{
	readonly StringWriter log = new();

	public GameTests()
	{
		Console.SetOut(log);
		Host.Load();
	}

	static void Play(params string[] lines)
	{
		foreach (var line in lines) Host.Run(line);
	}

	static T Get<T>(string name) => Host.Find(name).GetComponent<T>();
	static bool On(string name) => Host.Find(name).activeInHierarchy;
	static Vector3 At(string name) => Host.Find(name).transform.position;
	/// <summary>
	/// Snapshots each piece with its position at call time, since Vector3 is a struct.
	/// </summary>
	static (GameObject, Vector3)[] Pieces() => Engine.all.Where(o => o.name.StartsWith("Group")).Select(o => (o, o.transform.position)).ToArray();
	static void Near(Vector3 want, Vector3 got) => Assert.True(Vector3.Distance(want, got) < 1e-3f, $"{want} but {got}");
	string[] Logged() => log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);

	[Fact]
	public void DragLogsItsDirectionWithinSixtyDegreesOfVertical()
	{
		foreach (var name in new[] { "drag", "check" })
		{
			Play("mouse 100 100", $"send {name} OnMouseDown");
			// From one point to the next the mouse moves by (4, 0), (10, 10), (20, -9), (-10, -15)
			// and (-20, 8).
			foreach (var to in new[] { "104 100", "114 110", "134 101", "124 86", "104 94" })
				Play("mouse " + to, $"send {name} OnMouseDrag");
		}
		string[] turns = { "No movement", "Up", "Right", "Down", "Left" };
		// Expects click once, then the five results twice over.
		Assert.Equal(turns.Prepend("click").Concat(turns), Logged());
	}

	[Fact]
	public void CubeButtonsTurnTheWholeCubeAQuarter()
	{
		Play("send ButtonUp OnClick", "wait 0.5");
		// blu4 is the sticker toward the camera, at (0, 0, -1.5); a +90 degree turn about x
		// carries it to (0, 1.5, 0) and brings giallo4 from below to the front, and Left then
		// takes giallo4 to (-1.5, 0, 0).
		Near(new(0, 1.5f, 0), At("blu4"));
		Play("send ButtonLeft OnClick", "wait 0.5");
		Near(new(-1.5f, 0, 0), At("giallo4"));
		var cubo = Get<SwipeDetector>("cubo");
		Assert.False(cubo.timerActiveCubo || cubo.RuotaCuboUp || cubo.RuotaCuboLeft);
	}

	[Fact]
	public void MaskShufflesByTheDrawnNumberOfTurns()
	{
		Play("send start OnClick", "send mask activemask", "wait 0.3");
		Assert.True(Get<SwipeDetector>("cubo").timerActiveCubo);
		Play("wait 9");
		var mischia = Get<MischiaCubo>("mischia");
		Assert.InRange(mischia.howmuchrotate, 20, 29);
		Assert.Equal(mischia.howmuchrotate, mischia.index);
		Assert.False(mischia.timerActive || Get<SwipeDetector>("cubo").timerActiveCubo);
		foreach (var (_, p) in Pieces())
			Near(new(MathF.Round(p.x), MathF.Round(p.y), MathF.Round(p.z)), p);
		Assert.True(On("conta3") && !On("mask"));
	}

	[Fact]
	public void StartDressesTheStickersWithItsSetAndShowsMaskAndPin()
	{
		Get<ButtonStartGame>("start").index = 1;
		Play("send start OnClick");
		// Dropping the last character strips the single-digit index, so giallo3 must wear
		// set1-giallo.
		Assert.All(Engine.all.Where(o => o.tag == "face"), f => Assert.Equal("set1-" + f.name[..^1], f.GetComponent<Renderer>().material.name));
		Assert.True(On("mask") && On("pin") && !On("pout"));
	}

	[Fact]
	public void LiberaStopsATurnAndTheNextOneRunsWhole()
	{
		Play("send ButtonUp OnClick", "wait 0.05", "send libera OnClick", "wait 0.5");
		// Three frames of 9 degrees turn blu4 27 degrees up before libera; the next Down then runs
		// its full 90, ending at 27 - 90 = -63.
		Assert.Equal(1.5f * MathF.Sin(27 * MathF.PI / 180), At("blu4").y, 3);
		Play("send ButtonDown OnClick", "wait 0.5");
		Assert.Equal(-1.5f * MathF.Sin(63 * MathF.PI / 180), At("blu4").y, 3);
	}

	[Fact]
	public void HoverThenRotateButtonTurnsThatRowOnly()
	{
		var before = Pieces();
		Play("send Group24 OnHover true", "wait 0.05", "send rotateleft OnClick", "wait 0.5");
		foreach (var (g, p) in before)
			Near(p.y == 1 ? new(p.z, 1, -p.x) : p, g.transform.position);
		Assert.Empty(Get<CercaCubi>("riga2").cubi);
		Assert.False(Get<BoxCollider>("riga2").enabled);
	}

	[Fact]
	public void SwipeTurnsTheHoveredColumnAndNothingWithoutHover()
	{
		var before = Pieces();
		// With no hover Swipeyes stays false, so the 50-pixel upward drag starts nothing; wait
		// 0.02 is one frame.
		Play("mouse 100 100 down", "wait 0.05", "mouse 100 150 up", "wait 0.02");
		Assert.False(Get<SwipeScript>("swipe").timerActive);
		Play("send Group24 OnHover true", "mouse 100 100 down", "wait 0.05", "mouse 100 150 up", "wait 0.5");
		foreach (var (g, p) in before)
			Near(p.x == 1 ? new(1, -p.z, p.y) : p, g.transform.position);
	}

	[Fact]
	public void InstructionButtonsSwapThePanelsAndOtherTypecallsDoNothing()
	{
		Play("send istruzioni1 OnClick");
		Assert.True(On("panelin") && !On("panelout"));
		// A typecall of 3 must leave both panels as they were.
		Get<ButtonInstructions>("istruzioni2").typecall = 3;
		Play("send istruzioni2 OnClick");
		Assert.True(On("panelin") && !On("panelout"));
		Get<ButtonInstructions>("istruzioni2").typecall = 2;
		Play("send istruzioni2 OnClick");
		Assert.True(!On("panelin") && On("panelout"));
	}

	[Fact]
	public void RestartBuildsTheSceneAfresh()
	{
		var cubo = Host.Find("cubo");
		Play("send ButtonUp OnClick", "wait 0.5", "send restart OnClick");
		Assert.NotSame(cubo, Host.Find("cubo"));
		Assert.Single(Engine.all, o => o.name == "cubo");
		// blu4 back at its built place shows that the turn made before restart is gone.
		Near(new(0, 0, -1.5f), At("blu4"));
	}

	[Fact]
	public void SolvedFacesShowAndLightTheirOwnTargetFrameAfterFrame()
	{
		Play("wait 0.2");
		foreach (var c in new[] { "bianco", "giallo", "arancio", "rosso", "blu", "verde" })
			Assert.True(On("on" + c) && !On("off" + c) && On("target" + c), c);
		// A checker switched off holds no piece: its face shows off until it sees its piece again.
		Host.Find("checkerbianco0").SetActive(false);
		Play("wait 0.05");
		Assert.True(On("offbianco") && !On("onbianco"));
		Host.Find("checkerbianco0").SetActive(true);
		Play("wait 0.05");
		Assert.True(On("onbianco"));
		// Checkers switched off and on see the pieces anew: the cube turned up brings nine pieces of
		// another colour under them, and turned back its own.
		foreach (var turn in new[] { "ButtonUp", "ButtonDown" })
		{
			Play($"send {turn} OnClick", "wait 0.5");
			Host.Find("gestorebianco").SetActive(false);
			Play("wait 0.02");
			Host.Find("gestorebianco").SetActive(true);
			Play("wait 0.1");
			Assert.Equal(turn == "ButtonUp", On("offbianco"));
		}
	}

	[Fact]
	public void AShakePushesEveryPieceAndASmallTiltNone()
	{
		// A tilt of 1 must push nothing, and one of 3 must push every piece.
		Play("tilt 0 0 0", "wait 0.02", "tilt 1 0 0", "wait 0.02");
		Assert.Equal(Vector3.zero, Get<Rigidbody>("pezzo0").force);
		Play("tilt 3 0 0", "wait 0.02");
		Assert.All(Get<Cshake>("shake").cubi, c => Assert.InRange(c.GetComponent<Rigidbody>().force.x, 100, 299));
	}

	[Fact]
	public void SwapAtStartTradesPlacesAmongCornersAndAmongCentresAndCanMoveTheLast()
	{
		var scambia = Get<scambiacubo>("scambia");
		Vector3[] Places() => scambia.angoli.Concat(scambia.centri).Select(o => o.transform.position).ToArray();
		var before = Places();
		var edges = scambia.lati.Select(o => o.transform.position).ToArray();
		Play("wait 0.02");
		Assert.NotEqual(before, Places());
		// Sorted by text, the places match as a whole: pieces traded places, but none left the
		// set.
		Assert.Equal(before.OrderBy(p => p.ToString()), Places().OrderBy(p => p.ToString()));
		Assert.Equal(edges, scambia.lati.Select(o => o.transform.position));
		bool cornerMoved = false, centreMoved = false;
		for (int i = 0; i < 20; i++)
		{
			scambia.mischiacubo();
			// before[7] is the last corner's start, since the eight corners come before the six
			// centres.
			cornerMoved |= Vector3.Distance(before[7], scambia.angoli[^1].transform.position) > .5f;
			centreMoved |= Vector3.Distance(before[^1], scambia.centri[^1].transform.position) > .5f;
		}
		Assert.True(cornerMoved && centreMoved);
	}

	[Fact]
	public void RotationtimerHidesItsObjectAfterItsTime()
	{
		// 1.9 s is 114 frames and 2.1 s is 126, on either side of the 120 frames that timerMax 2
		// spans at 1/60 s each.
		Play("wait 1.9");
		Assert.True(On("rotazione"));
		Play("wait 0.2");
		Assert.False(On("rotazione"));
	}

	[Fact]
	public void CountdownStartsTheClockThatStopsAtItsHour()
	{
		Play("wait 0.1", "send start OnClick", "send mask activemask", "send conta3 OnFinished");
		Assert.True(On("conta2") && !On("conta3"));
		Play("send conta2 OnFinished", "send conta1 OnFinished", "wait 2.5");
		Assert.False(On("conta1") || On("plane"));
		var clock = Get<gametimer>("gametime");
		Assert.Equal("00:00:02", Get<UILabel>("Label-timer").text);
		clock.timer = 3599.99f;
		Play("wait 0.1");
		// 3599.99 plus six frames of 1/60 s passes 3600, and the clock must read exactly one hour
		// and stop.
		Assert.Equal("01:00:00", clock.GetTimer());
		Assert.Equal(3600000, clock.GetTimermillisec());
		Assert.True(clock.timerEnd && !clock.timerActive);
	}

	[Fact]
	public void ArrowKeysSwitchTheCameraAndWrapBothWays()
	{
		Play("wait 0.02", "key DownArrow", "wait 0.02");
		// Down from camera 0 wraps to 2; two Ups then go 2, 0, 1.
		Assert.Equal(2, Get<gestorecamera>("camere").indexcamera);
		Play("key UpArrow", "wait 0.02", "key UpArrow", "wait 0.02");
		Assert.True(On("camera1") && !On("camera0") && !On("camera2"));
	}

	[Fact]
	public void SoundPlaysOneOfItsClipsAtStart()
	{
		Play("wait 0.02");
		Assert.True(Get<AudioSource>("suono").isPlaying);
		Assert.Contains(Get<AudioSource>("suono").clip, Get<makerndsound>("suono").clips);
	}
}
