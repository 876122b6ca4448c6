/*
 * Exercises the game end to end through the Engine host, running each level as a player would.
 * Each test first calls Play to rebuild one level and clear GameManager's static instance. It then
 * taps with SendMessage, drags with the mouse, holds the back key or lets frames run. It checks
 * positions, sprite names, audio state, the loaded level and lines printed to the console. Engine
 * and GameManager state is static and shared between tests, so Play must come before any Find.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	static readonly string StorePage = "https://play.google.com/store/apps/details?id=com.example.newborn.baby.care";

	/// <summary>Starts the level afresh, GameManager included, and runs its first frame.</summary>
	static void Play (int level)
	{
		// Reflection reaches the private static field named instance and sets it to null before
		// Engine.Start, so the level's scripts find it null when they start on the next frame.
		typeof(GameManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Engine.Start(level);
		// This first frame calls Start on each new script of an active object and then Update
		// once, so a test begins with every script already set up.
		Engine.Frame();
	}

	static GameObject Find (string name)
	{
		// Only active objects, children included, are found. An inactive or destroyed one gives
		// null, so Send, Drag and Sprite throw a NullReferenceException on it.
		return GameObject.Find(name);
	}

	/// <summary>A tap: the message lands, then a frame runs.</summary>
	static void Send (string target, string message, object value = null)
	{
		// The value reaches a script's method only if that method takes a parameter. A script with
		// no method of that name is skipped.
		Find(target).SendMessage(message, value);
		Engine.Frame();
	}

	static void Drag (string target, float x, float y, int frames)
	{
		// Press moves the pointer onto the object and sends OnMouseDown. The pointer then jumps
		// straight to x, y, so each following frame sends one OnMouseDrag at that point.
		Engine.Press(Find(target));
		Engine.MovePointer(x, y);
		for (int i = 0; i < frames; i++)
			Engine.Frame();
		// OnMouseUp goes out after the frames, so with frames set to 0 the object sees a press and
		// a release but no drag.
		Engine.Release();
	}

	static tk2dSprite Sprite (string name)
	{
		// GetComponent adds a blank tk2dSprite when the object has none, so this never returns
		// null for an object that exists. Its spriteName stays null until a sprite is set.
		return Find(name).GetComponent<tk2dSprite>();
	}

	static string Printed (Action action)
	{
		// The real writer is put back in finally, so a failing action cannot leave later tests
		// printing into a discarded StringWriter.
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return printed.ToString();
	}

	[Fact]
	public void MenuButtonsOpenSelectionAndStorePages ()
	{
		Play(0);
		Assert.Contains("URL opened: " + StorePage, Printed(() => Send("MainMenu", "OnButtonClick", 2)));
		Assert.Contains("URL opened: https://play.google.com/store/apps/developer?id=Example+Studio", Printed(() => Send("MainMenu", "OnButtonClick", 3)));
		Send("MainMenu", "OnButtonClick", 1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void BackKeyShowsExitDialogThatBlocksButtonsUntilNoAndQuitsOnYes ()
	{
		Play(0);
		Engine.HoldKey(KeyCode.Escape);
		Send("MainMenu", "OnButtonClick", 1);
		Assert.DoesNotContain("URL", Printed(() => Send("MainMenu", "OnButtonClick", 2)));
		Assert.Equal(0, Application.loadedLevel);
		Send("ExitDialog", "NoBtn");
		Engine.Run(1);
		// Run(1) is 60 frames, which is enough for a one-second tween to end exactly on its
		// target. The last argument compares to 3 decimal places.
		Assert.Equal(-10f, Find("ExitDialog").transform.position.x, 3);
		Engine.HoldKey(KeyCode.Escape);
		Engine.Run(1);
		Assert.Equal(0f, Find("ExitDialog").transform.position.x, 3);
		Send("ExitDialog", "NoBtn");
		Send("MainMenu", "OnButtonClick", 1);
		Assert.Equal(1, Application.loadedLevel);
		Play(0);
		Send("ExitDialog", "YesBtn");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PlayButtonSwingsBackAndForth ()
	{
		Play(0);
		Assert.Equal(20f, Find("Play").transform.eulerAngles.z, 3);
		Engine.Run(0.5f);
		// Run(0.5f) rounds 0.5 × 60 to 30 frames, so each check falls half a second after the one
		// before it.
		Assert.Equal(-20f, Find("Play").transform.eulerAngles.z, 3);
		Engine.Run(0.5f);
		Assert.Equal(20f, Find("Play").transform.eulerAngles.z, 3);
	}

	[Fact]
	public void MusicKeepsPlayingAcrossLevelLoads ()
	{
		Play(0);
		AudioSource music = Find("Sound").audio;
		Send("MainMenu", "OnButtonClick", 1);
		Assert.Same(music, Find("Sound").audio);
		Assert.True(music.isPlaying);
	}

	[Fact]
	public void BabySelectionOpensTheBathWithTheChosenLook ()
	{
		Play(1);
		Send("Selection", "BabySelection", 3);
		Assert.Equal(3, GameManager.Instance.babySelect);
		Assert.True(Find("sound").audio.isPlaying);
		// 1.4 s is 84 frames and the level is still 1. The 12 frames of Run(0.2f) plus one more
		// let the pending LoadLevel apply at the end of a frame.
		Engine.Run(1.4f);
		Assert.Equal(1, Application.loadedLevel);
		Engine.Run(0.2f);
		Engine.Frame();
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal("baby-girl-white", Sprite("boy").spriteName);
		Assert.Equal("bath-background-girl", Sprite("bg").spriteName);
		Assert.Equal("baby-girl-tub", Sprite("tub").spriteName);
	}

	[Fact]
	public void BathSoapsRinsesAndDriesTheBaby ()
	{
		Play(2);
		Engine.Run(1.1f);
		Drag("soap", 3, 3, 60);
		Assert.Equal(0f, Sprite("buble").color.a);
		Assert.Equal(2.2f, Find("soap").transform.position.x, 3);
		Engine.Run(2);
		Assert.Equal(0f, Find("shawer").transform.position.x);

		Drag("soap", 0, 0, 60);
		Assert.True(Sprite("buble").color.a >= 1 && Sprite("buble2").color.a >= 1);
		Assert.True(Screen.showCursor);
		Engine.Run(2.1f);
		Assert.Equal(-3.7f, Find("shawer").transform.position.x, 3);

		Drag("shawer", 0, 0, 60);
		Assert.True(Sprite("buble").color.a <= 0 && Sprite("drop2").color.a >= 1);
		Engine.Run(2.1f);
		Assert.Equal(-2.1f, Find("towel").transform.position.x, 3);

		Drag("towel", 0, 0, 60);
		Assert.True(Sprite("drop").color.a <= 0);
		Engine.Run(1.1f);
		Assert.Equal(2.5f, Find("NextArrow").transform.position.x, 3);
		Send("BathScene", "NextScreenCall");
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void DragEventsReachASubscriber ()
	{
		Play(2);
		string seen = "";
		Drag soap = Find("soap").GetComponent<Drag>();
		soap.ActionDownEvent += () => seen += "down ";
		soap.ActionMoveEvent += () => seen += "move ";
		soap.ActionUpEvent += () => seen += "up";
		Drag("soap", 3, 3, 1);
		Assert.Equal("down move up", seen);
	}

	/// <summary>Pours the bottle so its drop grows, spreads the drop on the baby, and lets the mask fade.</summary>
	static void PourAndSpread (string message, string drop, string mask)
	{
		Send("CareScene", message);
		Engine.Run(8);
		Assert.Equal(1f, Find(drop).transform.localScale.x, 3);
		Drag(drop, 0, 0, 60);
		Assert.True(Sprite(mask).color.a > 0.5f);
		Engine.Run(4);
		Assert.True(Sprite(mask).color.a <= 0);
		// A destroyed drop has left the object list, so Find returns null for it.
		Assert.Null(Find(drop));
	}

	[Fact]
	public void CareOilsLotionsPowdersAndFeedsTheBaby ()
	{
		Play(3);
		Engine.Run(1.1f);
		Assert.Equal(0f, Find("OilDrop").transform.localScale.x);
		PourAndSpread("oilDrop", "OilDrop", "OilMask");
		Assert.Equal(2.1f, Find("baby-lotion").transform.position.x, 3);
		PourAndSpread("lotionDrop", "lotionDrop", "lotionMask");
		Assert.Equal(2.1f, Find("baby-Powder").transform.position.x, 3);

		// The powder is held for 130 frames, a little over two seconds of OnMouseDrag calls.
		Drag("baby-Powder", 0, 0, 130);
		Assert.True(GameManager.Instance.b_IsPowderCompleted);
		Engine.Run(3.1f);
		Assert.Equal(2.1f, Find("baby-feeder").transform.position.x, 3);

		Drag("baby-feeder", 0, 0, 5);
		Assert.Equal("feeder", Sprite("baby-feeder").spriteName);
		Assert.True(Find("MilkSound").audio.isPlaying);
		Engine.Run(7.1f);
		Assert.False(Find("MilkSound").audio.isPlaying);
		Assert.Equal(2.27f, Find("NextCall").transform.position.x, 3);
		Send("CareScene", "NextCall");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void DressUpChoicesShowOnTheFinalScreen ()
	{
		Play(4);
		Send("DressScene", "selectDressType", 1);
		Send("DressScene", "selectDressType", 2);
		Engine.Run(1.1f);
		Assert.Equal(8f, Find("trousertScreen").transform.position.y, 3);
		Send("DressScene", "selectDressType", 1);
		Engine.Run(1.1f);
		Assert.Equal(8f, Find("shirtScreen").transform.position.y, 3);
		Assert.Equal(0f, Find("trousertScreen").transform.position.y, 3);

		Send("DressScene", "trouser", 3);
		Send("DressScene", "shirt", 4);
		Send("DressScene", "Cap", 5);
		Send("DressScene", "socks", 6);
		Assert.Equal("sock-6", Sprite("sock").spriteName);
		Assert.Equal(6, GameManager.Instance.sockSelect);
		Send("DressScene", "trouser", 7);
		Engine.Run(1.1f);
		Assert.Equal(8f, Find("trousertScreen").transform.position.y, 3);
		GameManager.Instance.dressSelect = 1;
		Send("DressScene", "switching");
		Engine.Run(1.1f);
		Assert.Equal(0f, Find("trousertScreen").transform.position.y, 3);

		Send("DressScene", "nextCall");
		Engine.Frame();
		Assert.Equal(5, Application.loadedLevel);
		Assert.Equal(new[] { "trouser-3", "shirt-4", "cap-5", "sock-6" },
			new[] { Sprite("trouser").spriteName, Sprite("shirt").spriteName, Sprite("cap").spriteName, Sprite("sock").spriteName });
	}

	[Fact]
	public void FinalScreenButtonsGoHomeRestartAndRate ()
	{
		Play(5);
		Assert.Contains("URL opened: " + StorePage, Printed(() => Send("FinalScene", "rate")));
		Send("FinalScene", "homeScreen");
		Assert.Equal(0, Application.loadedLevel);
		Play(5);
		Send("FinalScene", "restart");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void HeldBackKeyOpensOnlyTheLevelBefore ()
	{
		for (int level = 1; level <= 4; level++) {
			Play(level);
			// The key is held for five frames, but GetKeyDown is true only on the first. A test
			// passing here means one level back, not five.
			Engine.HoldKey(KeyCode.Escape, 5);
			Assert.Equal(level - 1, Application.loadedLevel);
		}
	}
}
