/*
 * Drives the player-side scripts and checks what they visibly do: level exits, camera-relative
 * walking, gravity and death, colour keys and HUDs, spawning and key flags, paint buckets, the
 * timer, the screen fade and cloth gathering. Each test builds only the objects it needs with
 * Make, Rig or Prog. It advances time with Engine.Step, Steps or Wait, and fakes input and physics
 * with Input, Tap and Touch. The Scene base constructor clears the engine and resets the shared
 * statics, so flags such as ColorsUnlocked or haveKey start cleared in every test.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
	/// <summary>
	/// Reads the tint of the object named Mesh that Rig creates; the colour tests check the switch
	/// through it.
	/// </summary>
	static Color Mesh() => GameObject.Find("Mesh").renderer.material.color;

	static Progression Prog(GameObject c)
	{
		// Supplies the listener, the footstep AudioSource and a GUIKey texture; GUIKey is later
		// found by name, so it is made but not kept.
		var p = c.AddComponent<Progression>();
		p.MyAudioListener = Make("Listener");
		p.FootstepSound = Make("Steps", typeof(AudioSource)).audio;
		Make("GUIKey", typeof(GUITexture));
		return p;
	}

	[Fact]
	public void LevelExit_FadesThenLoadsAndSaves()
	{
		var c = Rig();
		var exit = Make("Exit", typeof(Collider), typeof(LoadLevel));
		exit.GetComponent<LoadLevel>().LevelToLoad = 4;
		// Touch sends OnTriggerEnter directly with the Chameleon's collider, so no physics step is
		// involved.
		Touch(exit, c);
		// At 1.9 s the fade overlay is drawn once and level 0 is still loaded; the next 0.1 s
		// crosses 2 s, when level 4 loads and is saved under PlayerLevel.
		Wait(1.9f);
		Assert.Single(GUI.drawn);
		Assert.Equal(0, Application.loadedLevel);
		Wait(0.1f);
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(4, PlayerPrefs.GetInt("PlayerLevel"));
	}

	[Fact]
	public void LevelExit_PrefabWaitsSixSecondsByNameOthersIgnored()
	{
		Rig();
		var exit = Make("Exit", typeof(Collider), typeof(LoadLevel));
		exit.GetComponent<LoadLevel>().LoadByName = "Level2";
		// The Box entering is ignored; only the ChameleonPrefab touch starts the six-second wait.
		Touch(exit, Make("Box", typeof(Collider)));
		Touch(exit, Make("ChameleonPrefab", typeof(Collider)));
		Wait(5.9f);
		Assert.Null(Application.loadedLevelName);
		Wait(0.1f);
		Assert.Equal("Level2", Application.loadedLevelName);
		Assert.False(PlayerPrefs.HasKey("PlayerLevel"));
	}

	[Fact]
	public void PlayerRig_WalksWhereTheCameraLooks()
	{
		var c = Rig();
		// The mouse axes are set for one frame and then zeroed, so the camera turns only once.
		Input.SetAxis("Mouse X", 90);
		Input.SetAxis("Mouse Y", 30);
		Engine.Step();
		Input.SetAxis("Mouse X", 0);
		Input.SetAxis("Mouse Y", 0);
		var cam = Camera.main.transform.position;
		Assert.Equal(-4.33f, cam.x, 2);
		Assert.Equal(2.5f, cam.y, 2);
		// With the view yawed by the mouse, forward input moves the Chameleon 0.2 along x and not
		// along z.
		Input.SetAxis("Vertical", 1);
		Engine.Step();
		Assert.Equal(0.2f, c.transform.position.x, 3);
		Assert.Equal(0f, c.transform.position.z, 3);
	}

	[Fact]
	public void PlayerRig_GravityAndDieUntilReset()
	{
		var c = Rig();
		((CharacterController)c.collider).isGrounded = false;
		// Ungrounded for five frames, the rig drops below 0.
		Steps(5);
		Assert.True(c.transform.position.y < 0);
		TP_Motor.Instance.Gravity = -21;
		Steps(20);
		Assert.True(c.transform.position.y > 0);
		// After Die, horizontal input over five frames leaves the position unchanged; Reset lets
		// the next frame move it again.
		TP_Animator.Instance.Die();
		var at = c.transform.position;
		Input.SetAxis("Horizontal", 1);
		Steps(5);
		Assert.Equal(at, c.transform.position);
		TP_Animator.Instance.Reset();
		Engine.Step();
		Assert.True(c.transform.position.x > at.x);
	}

	[Fact]
	public void ColourSwitch_KeysChooseUnlockedColours()
	{
		Rig();
		// With three colours unlocked, keys 1 to 3 are live; the colour name is stored in lower
		// case.
		TotalProgression.ColorsUnlocked = 3;
		Tap("3");
		Assert.Equal(Color.green, Mesh());
		Tap("2");
		Assert.Equal(Color.blue, Mesh());
		Assert.Equal("blue", TotalProgression.currentColor);
	}

	[Fact]
	public void ColourSwitch_LockedColoursRefused()
	{
		Rig();
		// Only key 1 is live here, so keys 2 and 3 leave camsColor null and the mesh white.
		TotalProgression.ColorsUnlocked = 1;
		Tap("2");
		Tap("3");
		Assert.Null(ChangeColor.camsColor);
		Assert.Equal(Color.white, Mesh());
		Tap("1");
		Assert.Equal(Color.red, Mesh());
	}

	[Fact]
	public void ColourHud_HudColorSlotPerUnlockedColourCurrentHighlighted()
	{
		var h = Make("HUD", typeof(HUDColor)).GetComponent<HUDColor>();
		h.icon = new Texture2D();
		h.icon6 = new Texture2D();
		h.icon3 = new Texture2D();
		TotalProgression.ColorsUnlocked = 2;
		ChangeColor.camsColor = "blue";
		Engine.Step();
		// Two unlocked colours give two slots, and with blue current the second slot draws icon6
		// instead of icon.
		Assert.Equal(new Texture[] { h.icon, h.icon6 }, GUI.drawn.ConvertAll(d => d.texture));
		Assert.Equal(105f, GUI.drawn[1].rect.x); // 107 less 1024 / 400
	}

	[Fact]
	public void ColourHud_GuiMainKeyOrClickSelects()
	{
		var g = Make("HUD", typeof(GuiMain)).GetComponent<GuiMain>();
		g.icon = new Texture2D();
		g.icon5 = new Texture2D();
		g.icon6 = new Texture2D();
		Tap("2");
		// GuiMain stores a capitalised name, unlike camsColor, and the next frame puts the plain
		// icon back in buttonOne.
		Assert.Equal("Blue", g.theColor);
		Assert.Same(g.icon6, g.buttonTwo);
		Engine.Step();
		Assert.Same(g.icon, g.buttonOne);
		// Input.mousePosition counts from the bottom of the screen and GUI rects count from the
		// top, so Screen.height - 700 lies 700 down in GUI terms.
		Input.mousePosition = new Vector3(500, Screen.height - 700, 0);
		Tap("mouse 0");
		Assert.Equal("Red", g.theColor);
		Assert.Same(g.icon5, g.buttonOne);
	}

	[Fact]
	public void PlayerProgression_SpawnsKeyAndFootsteps()
	{
		var c = Rig();
		var p = Prog(c);
		p.CameraSpawnAngle = 45;
		Make("Spawner").transform.position = new Vector3(3, 0, 4);
		// After 0.1 s the rig stands on the Spawner, the camera yaw equals CameraSpawnAngle and
		// the Spawner is gone.
		Wait(0.1f);
		Assert.Equal(new Vector3(3, 0, 4), c.transform.position);
		Assert.Equal(45f, TP_Camera.Instance.mouseX);
		Assert.Null(GameObject.Find("Spawner"));
		Assert.False(GameObject.Find("GUIKey").guiTexture.enabled);
		// The two key flags together unlock the control-room door and show the GUIKey texture.
		KeyPickup.haveKey = Progression.mall1Key = true;
		Engine.Step();
		Assert.True(OpenControlRoomDoor.unlocked);
		Assert.True(GameObject.Find("GUIKey").guiTexture.enabled);
		Input.Press("w");
		Engine.Step();
		Assert.True(p.FootstepSound.isPlaying);
		Input.Release("w");
		Engine.Step();
		Assert.False(p.FootstepSound.isPlaying);
	}

	[Fact]
	public void PlayerProgression_DoorFlagsNeedTheKey()
	{
		Prog(Rig());
		// mall1Key without haveKey opens nothing, even with Level1Drarilio set.
		Progression.mall1Key = Progression.Level1Drarilio = true;
		Steps(2);
		Assert.False(OpenControlRoomDoor.unlocked || FinalDoorLevel1King.FinalDoorCanOpen);
		Progression.mall1Key = false;
		// haveKey with Level1Drarilio opens the final door and is used up, and the control-room
		// door stays locked.
		KeyPickup.haveKey = true;
		Engine.Step();
		Assert.True(FinalDoorLevel1King.FinalDoorCanOpen);
		Assert.False(OpenControlRoomDoor.unlocked || KeyPickup.haveKey);
	}

	[Fact]
	public void PlayerProgression_PaintBucketsSetColours()
	{
		var c = Rig();
		Prog(c);
		foreach (var n in new[] { "RedFireworks", "GreenFireworks" }) Make(n, typeof(ParticleEmitter));
		foreach (var n in new[] { "RedPaintBucketSound", "GreenPaintBucketSound" }) Make(n, typeof(AudioSource));
		Make("GreenPaintBucket");
		// Each bucket trigger raises ColorsUnlocked by one: red to 1, the blue pickup to 2 and
		// green to 3.
		Touch(c, Make("RedPaintBucketTrigger", typeof(Collider)));
		Assert.Equal(Color.red, Mesh());
		Assert.Equal(1, TotalProgression.ColorsUnlocked);
		Assert.True(GameObject.Find("RedPaintBucketSound").audio.isPlaying);
		Touch(c, Make("PickupBucketTrigger", typeof(Collider)));
		Assert.Equal("blue", TotalProgression.currentColor);
		Assert.Equal(2, TotalProgression.ColorsUnlocked);
		Touch(c, Make("GreenPaintBucketTrigger", typeof(Collider)));
		Assert.Equal(Color.green, Mesh());
		Assert.Equal(3, TotalProgression.ColorsUnlocked);
		Assert.True(GameObject.Find("GreenFireworks").particleEmitter.emit);
		Wait(2);
		Assert.Null(GameObject.Find("RedFireworks"));
		Assert.Null(GameObject.Find("GreenPaintBucket"));
	}

	[Fact]
	public void Timer_ShowsStartTimePlusSecondsAcrossLoads()
	{
		var t = Make("Timer", typeof(GUIText), typeof(GuiTmer));
		t.GetComponent<GuiTmer>().startTime = 60;
		// The level is loaded before stepping to show that the timer keeps counting across the
		// load.
		Application.LoadLevel(2);
		Engine.Step(5);
		Engine.Step(0.25f);
		// A start of 60 s plus 5.25 s is 65.25 s, shown as 1 minute, 5 seconds and 2 from the .25
		// fraction.
		Assert.Equal("1:5:2", t.guiText.text);
	}

	[Fact]
	public void ScreenFade_FadesOutGreenAndBackIn()
	{
		var cam = Make("Cam", typeof(FadeInOut));
		cam.SendMessage("fadeOut");
		// Fifty 0.02 s frames make one second and bring alpha to half; one more second makes the
		// full-screen overlay opaque black.
		Steps(50);
		Assert.Equal(0.5f, GUI.drawn[0].color.a, 2);
		Wait(1);
		Assert.Equal(new Color(0, 0, 0, 1), GUI.drawn[0].color);
		Assert.Equal(new Rect(0, 0, 1024, 768), GUI.drawn[0].rect);
		Assert.Same(Texture2D.whiteTexture, GUI.drawn[0].texture);
		// With greenen set, fading in tints the overlay green, and two seconds later nothing is
		// drawn.
		FadeInOut.greenen = true;
		cam.SendMessage("fadeIn");
		Engine.Step();
		Assert.Equal(1f, GUI.drawn[0].color.g);
		Wait(2);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void Cloths_InGameGuiGathersTagged()
	{
		// The chained assignment tags both objects, and inGameGUI gathers them after one frame.
		Make("Cloth").tag = Make("Cloth2").tag = "Cloth";
		var g = Make("GUI", typeof(inGameGUI)).GetComponent<inGameGUI>();
		Engine.Step();
		Assert.Equal(2, g.cloths.Length);
	}
}
