/*
 * Exercises the room and hazard scripts: hint triggers, a colour trap, lasers and death zones, the
 * control panel, the water switch, the dark room, the psychedelic room and its platforms, and an
 * emission fader. Builders such as Panel, Water and Dark create the rig and the script under test.
 * They store the wired pieces in the fields so that later asserts can reach them. Most of these
 * scripts act only when ChangeColor.camsColor holds the right colour. The tests therefore set it
 * before Touch or TapInside and usually check both a refused colour and an action that happens
 * only once.
 */
using UnityEngine;
using Xunit;

public class RoomTests : Scene
{
	/// <summary>
	/// Filled by the builders; xUnit creates a new instance for each test, so these values never
	/// carry over between tests.
	/// </summary>
	GameObject cham, a, b;
	CollisionDeath z1, z2;

	/// <summary>
	/// The hint text starts disabled so that a test can see whether a script switches it on.
	/// </summary>
	static GUIText Hud()
	{
		var h = Make("Hints", typeof(GUIText), typeof(TextHints)).guiText;
		h.enabled = false;
		return h;
	}

	static Color Col(GameObject o, string p = "_Color") { return o.renderer.material.GetColor(p); }

	/// <summary>
	/// Places the respawn point at x on the x axis, so a respawn can be checked from position.x
	/// alone.
	/// </summary>
	static CollisionDeath Zone(float x = 0)
	{
		var z = Add<CollisionDeath>("Zone", typeof(Collider));
		z.ReSpawnPoint = Make("Spawn");
		z.ReSpawnPoint.transform.position = new Vector3(x, 0, 0);
		return z;
	}

	[Fact]
	public void Hints_PlaceHintOnceKeyFlagAndHiddenAfterFourSeconds()
	{
		var hint = Hud();
		cham = Make("Chameleon", typeof(Collider));
		cham.AddComponent<TekstOnKarakter>().textHints = hint;
		var place = Make("darkroomTekst", typeof(Collider));
		var key = Make("Key", typeof(Collider));
		key.tag = "Level2Mall1Key";
		// One step lets the scripts start before any trigger is sent.
		Engine.Step();
		Touch(cham, place);
		Assert.Equal("   Try pressing your '1' key", hint.text);
		// The hint stays shown until the 4 s mark and then hides, and touching the same place
		// again does not bring it back.
		Wait(3.9f);
		Assert.True(hint.enabled);
		Wait(0.1f);
		Assert.False(hint.enabled);
		Touch(cham, place);
		Assert.False(hint.enabled);
		Touch(cham, key);
		Assert.True(Progression.mall1Key);
	}

	[Fact]
	public void ChangeColorOnObjects_WarnsOnceAndTurnsTwoObjectsRed()
	{
		var hint = Hud();
		var t = Add<ChangeColorOnObjects>("Trap", typeof(AudioSource), typeof(Collider));
		t.textHints = hint;
		t.changeColor = Make("A", typeof(Renderer));
		t.changeColor2 = Make("B", typeof(Renderer));
		cham = Make("Chameleon", typeof(Collider));
		cham.tag = "Player";
		// The first touch by the Player-tagged collider shows the warning, turns both objects red
		// and plays the sound.
		Touch(t.gameObject, cham);
		Assert.Equal("I don't think this is a good idea...", hint.text);
		Assert.Equal(Color.red, Col(t.changeColor));
		Assert.Equal(Color.red, Col(t.changeColor2));
		Assert.True(t.audio.isPlaying);
		// Resetting the object to white and touching again checks that the trap fires only once.
		t.changeColor.renderer.material.color = Color.white;
		Touch(t.gameObject, cham);
		Assert.Equal(Color.white, Col(t.changeColor));
	}

	[Fact]
	public void Deaths_LaserOfAnotherColourKillsOnceAndRespawns()
	{
		cham = Rig();
		Make("LaserSpawnPoint").transform.position = new Vector3(7, 0, 0);
		var counter = Make("Deaths", typeof(GUIText), typeof(DeathCounter));
		var laser = Add<LaserHitTest>("Laser", typeof(Collider)).gameObject;
		ChangeColor.camsColor = "blue";
		Engine.Step();
		// Two touches in the same frame still count only one death.
		Touch(laser, cham);
		Touch(laser, cham);
		Engine.Step();
		Assert.Equal("Deaths: 1", counter.guiText.text);
		Assert.False(TP_Motor.Instance.enabled);
		// By 5.5 s a fade is being drawn; three seconds later the rig stands at the
		// LaserSpawnPoint x of 7 and its motor is back on.
		Wait(5.5f);
		Assert.NotEmpty(GUI.drawn);
		Wait(3);
		Assert.Equal(7, cham.transform.position.x);
		Assert.True(TP_Motor.Instance.enabled);
	}

	[Fact]
	public void Laser_SparesItsOwnColourAndWhenTurnedOff()
	{
		cham = Rig();
		var laser = Add<LaserHitTest>("Laser", typeof(Collider));
		// A red chameleon passes a red laser unharmed, and a laser with turnedOn false kills no
		// colour.
		ChangeColor.camsColor = "red";
		Touch(laser.gameObject, cham);
		ChangeColor.camsColor = "blue";
		laser.turnedOn = false;
		Touch(laser.gameObject, cham);
		Assert.Equal(0, DeathCounter.deathCount);
		Assert.True(TP_Motor.Instance.enabled);
	}

	[Fact]
	public void Deaths_ZoneKillsAndRespawns()
	{
		cham = Rig();
		// Zone(3) puts the respawn point at x = 3, which is checked after five seconds.
		Touch(Zone(3).gameObject, cham);
		Assert.Equal(1, DeathCounter.deathCount);
		Assert.False(TP_Motor.Instance.enabled);
		Wait(5);
		Assert.Equal(3, cham.transform.position.x);
		Assert.True(TP_Motor.Instance.enabled);
	}

	ControlPanelChangeColor Panel()
	{
		cham = Rig();
		var p = Add<ControlPanelChangeColor>("Panel", typeof(Renderer), typeof(AudioSource), typeof(Collider));
		// After the first step, zone 1 is off and zone 2 is on.
		p.DeathLevel1 = (z1 = Zone()).gameObject;
		p.DeathLevel2 = (z2 = Zone()).gameObject;
		// Each clip lasts one second, and the fan has both an Idle and a VifteGo clip.
		p.viften = a = Animated("Fan", 1, "Idle", "VifteGo");
		p.BoxFlytte = b = Animated("Box", 1, "Move");
		Engine.Step();
		return p;
	}

	[Fact]
	public void DeathZones_RedUseSwapsZonesAndMovesFanAndBox()
	{
		var p = Panel();
		Assert.False(z1.Enabled);
		Assert.True(z2.Enabled);
		ChangeColor.camsColor = "red";
		// TapInside holds Use down in the frame in which OnTriggerStay arrives.
		TapInside("Use", p.gameObject, cham);
		Engine.Step();
		Assert.True(z1.Enabled);
		Assert.False(z2.Enabled);
		// A red Use swaps the zones, turns the panel grey, advances VifteGo and starts the box
		// animation and both sounds.
		Assert.Equal(Color.gray, Col(p.gameObject));
		Assert.True(a.animation["VifteGo"].time > 0);
		Assert.True(a.audio.isPlaying && b.animation.isPlaying && b.audio.isPlaying);
	}

	[Fact]
	public void ControlPanel_RefusesOtherColoursAndWorksOnce()
	{
		var p = Panel();
		ChangeColor.camsColor = "blue";
		TapInside("Use", p.gameObject, cham);
		Assert.False(z1.Enabled);
		ChangeColor.camsColor = "red";
		TapInside("Use", p.gameObject, cham);
		Engine.Step();
		// canClick is static and Scene resets it; after one use, turning zone 1 off and pressing
		// again leaves it off.
		z1.Enabled = false;
		TapInside("Use", p.gameObject, cham);
		Assert.False(z1.Enabled);
	}

	TurnOffElectricWater Water()
	{
		cham = Rig();
		var w = Add<TurnOffElectricWater>("Switch", typeof(AudioSource), typeof(Collider));
		w.someThing1 = a = Make("Spark");
		w.someThing2 = Make("S2");
		w.someThing3 = Make("S3");
		w.vannDeath = (z1 = Zone()).gameObject;
		// The Pull clip lasts half a second.
		w.Lever = b = Animated("Lever", 0.5f, "Pull");
		Engine.Step();
		return w;
	}

	[Fact]
	public void DeathZones_RedEStopsTheWaterKilling()
	{
		var w = Water();
		ChangeColor.camsColor = "red";
		TapInside("e", w.gameObject, cham);
		Steps(3);
		// Unity's overloaded == reports a destroyed object as null, so this shows that Spark was
		// removed.
		Assert.True(a == null);
		Assert.True(b.animation.isPlaying);
		// A lowered pitch and a zone that no longer counts a death show that the water has been
		// switched off.
		Assert.True(w.audio.pitch < 1);
		Touch(z1.gameObject, cham);
		Assert.Equal(0, DeathCounter.deathCount);
	}

	[Fact]
	public void ElectricWater_RefusesBlueAndPullsOnce()
	{
		var w = Water();
		ChangeColor.camsColor = "blue";
		TapInside("e", w.gameObject, cham);
		Assert.True(z1.Enabled);
		ChangeColor.camsColor = "red";
		TapInside("e", w.gameObject, cham);
		// After one second the half-second Pull has ended, so a second red press that does not
		// replay it shows the lever works once.
		Wait(1);
		TapInside("e", w.gameObject, cham);
		Assert.False(b.animation.isPlaying);
	}

	DarkRoomProgression Dark()
	{
		cham = Rig();
		// These three objects are created only by name and never assigned to the script.
		Make("BigBucketLight", typeof(Light));
		Make("PaintBucketSound", typeof(AudioSource));
		Make("GateLight", typeof(Light));
		var d = cham.AddComponent<DarkRoomProgression>();
		d.Chameleon = cham;
		d.ScanLight = Make("Scan", typeof(Light), typeof(AudioSource)).light;
		d.LightWrapping = Make("Wrap");
		d.LeftGate = a = Animated("L", 1, "Open");
		d.RightGate = b = Animated("R", 1, "Open");
		Engine.Step();
		return d;
	}

	[Fact]
	public void DarkRoom_ScanFlashesRedBucketTurnsBlueBlueOpensGate()
	{
		var d = Dark();
		Assert.False(d.ScanLight.enabled);
		// Key 1 turns on the scan light and its sound and drops the red channel below 0.1; twenty
		// frames later red overshoots 1.
		Tap("1");
		Assert.True(d.ScanLight.enabled && d.ScanLight.audio.isPlaying);
		Assert.True(Col(cham).r < 0.1f);
		Steps(20);
		Assert.True(Col(cham).r > 1);
		var bucket = Make("PickupBucketTrigger", typeof(Collider), typeof(AudioSource));
		var big = Make("PickupBucketBlue");
		var awe = GameObject.Find("PaintBucketSound").audio;
		Touch(cham, bucket);
		// Four seconds after the blue pickup its sound plays above pitch 1.9 and the big bucket
		// still exists; four more seconds turn the chameleon blue, stop that sound, reset its
		// pitch and remove the big bucket.
		Wait(4);
		Assert.True(awe.isPlaying && awe.pitch > 1.9f && big != null);
		Wait(4);
		var c = Col(cham);
		Assert.True(c.b > 0.9f && c.r < 0.1f && bucket.audio.isPlaying);
		Assert.True(!awe.isPlaying && awe.pitch == 1 && big == null);
		// Once the chameleon is blue, key 1 no longer changes its colour.
		Tap("1");
		Assert.Equal(c, Col(cham));
		ChangeColor.camsColor = "blue";
		Touch(cham, Make("Gate Trigger", typeof(Collider), typeof(AudioSource)), "OnTriggerStay");
		Assert.True(a.animation.isPlaying && b.animation.isPlaying);
	}

	[Fact]
	public void DarkRoom_ScanCooldownLiftedAtCheckpoint7()
	{
		Dark();
		Tap("1");
		Steps(10);
		// A second scan ten frames later is refused and red stays above 0.5; after Checkpoint7 a
		// scan darkens the chameleon at once.
		Tap("1");
		Assert.True(Col(cham).r > 0.5f);
		Touch(cham, Make("Checkpoint7", typeof(Collider)));
		Engine.Step();
		Tap("1");
		Assert.True(Col(cham).r < 0.1f);
	}

	[Fact]
	public void DarkRoom_GateRefusesRedAndOpensOnce()
	{
		Dark();
		var gate = Make("Gate Trigger", typeof(Collider), typeof(AudioSource));
		ChangeColor.camsColor = "red";
		Touch(cham, gate, "OnTriggerStay");
		Assert.False(a.animation.isPlaying);
		ChangeColor.camsColor = "blue";
		Touch(cham, gate, "OnTriggerStay");
		// Stopping the animation and staying in the trigger again checks that the gate opens only
		// once.
		a.animation.Stop();
		Touch(cham, gate, "OnTriggerStay");
		Assert.False(a.animation.isPlaying);
	}

	[Fact]
	public void PsychedelicRoom_ThreeColoursHalfTimeFloatingAndMusicFade()
	{
		var hint = Hud();
		cham = Rig();
		var music = Make("Music", typeof(AudioSource)).audio;
		cham.AddComponent<PsychedelicRoomProgression>();
		FadeInOut.greenen = true;
		Engine.Step();
		// Entering the room halves time and shows a hint that contains ACID.
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Contains("ACID", hint.text);
		Tap("3");
		Assert.Equal("green", ChangeColor.camsColor);
		Wait(5);
		// greenen was set beforehand so that the room can be seen clearing it within five seconds.
		Assert.False(FadeInOut.greenen);
		Touch(cham, Make("FloatingTrigger", typeof(Collider)));
		var y = cham.transform.position.y;
		Steps(10);
		Assert.True(cham.transform.position.y > y);
		Touch(cham, Make("LoadOut", typeof(Collider)));
		Engine.Step();
		// LoadOut restores normal time and turns the music down.
		Assert.Equal(1f, Time.timeScale);
		Assert.True(music.volume < 1);
	}

	[Fact]
	public void PsychedelicPlatforms_TintSpeedMoversHintOnceUndoneOnLeaving()
	{
		var hint = Hud();
		cham = Make("Chameleon", typeof(Collider));
		var music = Make("Music", typeof(AudioSource)).audio;
		Make("PlatformSound", typeof(AudioSource));
		var pillars = Make("Long Pillars", typeof(SmoothRandomPosition));
		pillars.transform.position = new Vector3(0, 10, 0);
		var movers = new[] { pillars, Make("FloatingParticles", typeof(SmoothRandomPosition)) };
		// The movers start disabled, so any movement must come from the platform turning them on.
		foreach (var m in movers) m.GetComponent<SmoothRandomPosition>().enabled = false;
		var p = Add<PsychedelicPlatforms>("Platform", typeof(Collider));
		p.Parent = Make("Parent", typeof(Renderer));
		p.MyMesh = Make("MyMesh", typeof(Renderer));
		p.MyMesh.renderer.material.color = Color.green;
		p.Hint = "Jump";
		// Time starts at half speed so that a change to 1 on entry and back to 0.5 on exit can
		// both be seen.
		Time.timeScale = 0.5f;
		Engine.Step();
		Touch(p.gameObject, cham);
		Touch(p.gameObject, cham, "OnTriggerStay");
		// Enter followed by stay shows the hint, gives the parent MyMesh's green, sets time to 1
		// and raises the music pitch to 3.
		Assert.Equal("Jump", hint.text);
		Assert.Equal(Color.green, Col(p.Parent));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3f, music.pitch);
		Steps(50);
		var at = pillars.transform.position;
		// After 50 frames the pillars have drifted from y = 10 but stay within 1 of it, and after
		// leaving they hold still.
		Assert.NotEqual(10, at.y);
		Assert.InRange(at.y, 9, 11);
		Touch(p.gameObject, cham, "OnTriggerExit");
		Steps(5);
		Assert.Equal(at, pillars.transform.position);
		Assert.Equal(Color.white, Col(p.Parent));
		Assert.Equal(0.5f, Time.timeScale);
		Assert.Equal(1f, music.pitch);
		// Clearing the hint and entering again checks that the hint is given only once.
		hint.text = "";
		Touch(p.gameObject, cham);
		Assert.Equal("", hint.text);
	}

	[Fact]
	public void ColorFun_EmissionFadesThroughTheColoursInTurn()
	{
		var f = Make("Fun", typeof(ColorFun)).GetComponent<ColorFun>();
		a = Make("A", typeof(Renderer));
		b = Make("B", typeof(Renderer));
		f.renderers1 = new[] { a.renderer };
		f.renderers2 = new[] { b.renderer };
		f.colors1 = new[] { Color.red, Color.green, Color.blue };
		f.colors2 = new[] { Color.black, Color.white, Color.black };
		// The checkpoints fit a 1 s hold followed by a 2 s fade: half red to green at 2 s, green
		// at 3.5 s, half green to blue at 5 s and half blue back to red at 8 s. b's black and
		// white list runs on the same clock.
		f.fadeTime = 2;
		f.baseTransitionTime = 1;
		Engine.Step();
		Assert.Equal(Color.red, Col(a, "_Emission"));
		Wait(2);
		// Precision to one decimal absorbs the spare frame that each Wait adds.
		Assert.Equal(0.5f, Col(a, "_Emission").g, 1);
		Assert.Equal(0.5f, Col(b, "_Emission").r, 1);
		Wait(1.5f);
		Assert.Equal(Color.green, Col(a, "_Emission"));
		Wait(1.5f);
		Assert.Equal(0.5f, Col(a, "_Emission").b, 1);
		Wait(3);
		Assert.Equal(0.5f, Col(a, "_Emission").r, 1);
	}
}
