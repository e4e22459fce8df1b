/*
 * Exercises timed and colour-dependent mechanisms: spinning boxes and blinking lights that turn
 * passable by colour, bridges started by named triggers, laser rooms, lifts, a rotating door and
 * particle effects. Each test fills the public fields a component needs, sets
 * ChangeColor.camsColor where colour counts, advances with Steps or Wait, and asserts on animation
 * state, isTrigger, light values and positions. Waits within one test add up.
 */
using UnityEngine;
using Xunit;

public class MechanismTests : Scene
{
	[Fact]
	public void SpinboxRoom_LeverPlaysItsBridgeWithRisingPitchOnce()
	{
		var room = Add<SpinboxRoomProgression>("Chameleon");
		room.Lever1 = Animated("Lever 1", 1, "pull");
		room.Lever2 = Animated("Lever 2", 1, "pull");
		var bridge = Animated("Bridge 1 Animation", 5, "rise");
		Animated("Bridge 2 Animation", 5, "rise");
		var lever = Make("Lever 1 Trigger", typeof(Collider));
		// The objects are made under these exact names. Ten steps after the TapInside with Lever 1
		// Trigger, Bridge 1 plays, Lever 1's pitch is 0.35 and Lever 2 is silent.
		TapInside("e", room.gameObject, lever);
		Steps(10);
		Assert.True(bridge.animation.isPlaying);
		Assert.Equal(0.35f, room.Lever1.audio.pitch, 3);
		Assert.False(room.Lever2.audio.isPlaying);
		Wait(1);
		// A second tap a second later must not replay lever 1.
		TapInside("e", room.gameObject, lever);
		Assert.False(room.Lever1.animation.isPlaying);
	}

	static SpotLightPlatform Spot()
	{
		var s = Add<SpotLightPlatform>("Spot");
		s.MyLight = Add<Light>("L1");
		s.MyLight2 = Add<Light>("L2");
		return s;
	}

	static GameObject Box()
	{
		var o = Animated("Box", 1, "Spinbox 1", "Spinbox 2");
		o.AddComponent<Collider>();
		return o;
	}

	[Fact]
	public void RotatingBoxes_TurnOnTimeSolidForTheirColourRedWaitsLightsFlash()
	{
		ChangeColor.camsColor = "red";
		var blue = Box();
		var spot = blue.AddComponent<RotatingBoxBlue>().LightScript = Spot();
		var red = Box();
		red.AddComponent<RotatingBoxRed>().fokk = Spot();
		// The camera colour is red. By 3.1 s the blue box has turned Spinbox 2, gone passable and
		// lit MyLight2 at 8. The red box is still idle and solid at 7.8 s, and turned and passable
		// by 8.1 s.
		Engine.Step();
		Assert.False(blue.collider.isTrigger);
		Assert.Equal(0, spot.MyLight2.intensity);
		Wait(3.1f);
		Assert.True(blue.animation["Spinbox 2"].time > 0);
		Assert.True(blue.collider.isTrigger);
		Assert.Equal(8, spot.MyLight2.intensity);
		Wait(4.7f);
		Assert.False(red.animation.isPlaying || red.collider.isTrigger);
		Wait(0.3f);
		Assert.True(red.animation["Spinbox 1"].time > 0);
		Assert.True(red.collider.isTrigger);
	}

	[Fact]
	public void Light1_BlinkingSwapsColourSolidOnlyForIt()
	{
		ChangeColor.camsColor = "blue";
		var p = Add<Light1>("Blink", typeof(Renderer), typeof(Collider));
		p.TheColor = MyEnum.blinking;
		p.PointLight = Add<Light>("Point");
		var red = Add<Light1>("Red", typeof(Renderer), typeof(Collider));
		red.PointLight = Add<Light>("Point");
		// With the camera blue, the blinking platform is lit blue and solid, while the second
		// platform, its TheColor left as is, is passable. By 3 s the blinking one is red and
		// passable.
		Steps(2);
		Assert.Equal(Color.blue, p.PointLight.color);
		Assert.False(p.collider.isTrigger);
		Assert.True(red.collider.isTrigger);
		Wait(3);
		Assert.Equal(Color.red, p.renderer.material.color);
		Assert.True(p.collider.isTrigger);
	}

	[Fact]
	public void Bridges_StartByTriggerNameRiseCycleRedChildrenFollow()
	{
		ChangeColor.camsColor = "red";
		var init = Add<InitiateBridge>("Chameleon");
		// BridgeEvent_2 is listed twice, so the last two bridges share a script.
		var events = new[] { typeof(BridgeEvent), typeof(BridgeEvent_1), typeof(BridgeEvent_2), typeof(BridgeEvent_2) };
		var kids = new[] { typeof(bridgechildren), typeof(bridgechildren_1), typeof(bridgechildren_2) };
		var b = new GameObject[4];
		var k = new GameObject[3];
		for (var i = 0; i < 4; i++)
		{
			b[i] = Make("Bridge", typeof(AudioSource), typeof(Renderer), typeof(Collider));
			b[i].transform.position = new Vector3(0, 40, 0);
			b[i].collider.isTrigger = true;
			// dynamic sets the shared field names on four unrelated types; each event starts
			// disabled with startTime and C_duration of 1.
			dynamic e = b[i].AddComponent(events[i]);
			e.enabled = false;
			e.startTime = e.C_duration = 1f;
			// The break leaves the fourth bridge without a child, so k has three entries.
			if (i == 3) break;
			k[i] = Make("Child", typeof(Renderer), typeof(Collider));
			dynamic c = k[i].AddComponent(kids[i]);
			c.mainBridge = b[i];
			c.waitTimer = 0.5f;
			c.bridgecolor = Color.green;
			c.platformColor = "red";
		}
		init.bridge = b[0];
		init.bridge2 = b[1];
		init.bridge3 = b[2];
		init.bridge4 = b[3];
		// Triggers are told apart by object name; BridgeTrigger_1 must leave the second bridge at
		// y 40.
		Touch(init.gameObject, Make("BridgeTrigger_1", typeof(Collider)));
		Steps(2);
		Assert.Equal(40, b[1].transform.position.y);
		Touch(init.gameObject, Make("BridgeTrigger_2", typeof(Collider)));
		Touch(init.gameObject, Make("BridgeTrigger_3", typeof(Collider)));
		Assert.True(b[1].audio.isPlaying && b[3].audio.isPlaying);
		// Counting from the last trigger: at 1.7 s the bridges are red and solid and the children
		// green; at 2.8 s the bridges are black and passable and the children hidden and passable;
		// at 5.3 s each child sits 0 to 0.31 above its bridge.
		Wait(1.7f);
		foreach (var o in b) Assert.Equal((Color.red, false), (o.renderer.material.color, o.collider.isTrigger));
		foreach (var o in k) Assert.Equal(Color.green, o.renderer.material.color);
		Wait(1.1f);
		foreach (var o in b) Assert.Equal((Color.black, true), (o.renderer.material.color, o.collider.isTrigger));
		foreach (var o in k) Assert.Equal((false, true), (o.renderer.enabled, o.collider.isTrigger));
		Wait(2.5f);
		for (var i = 0; i < 3; i++) Assert.InRange(k[i].transform.position.y - b[i].transform.position.y, 0, 0.31f);
	}

	static GameObject Beam()
	{
		var o = Animated("Main", 99, "beam");
		o.animation.Play();
		return o;
	}

	static LaserControll LaserRoom(out GameObject cham)
	{
		cham = Make("Chameleon", typeof(Collider));
		Make("LaserRoomButtonTop");
		var r = Add<LaserControll>("Button", typeof(AudioSource));
		r.PointLight = Add<Light>("Lamp");
		r.laser1 = Make("L");
		r.laser2 = Make("L");
		r.laser3 = Make("L");
		r.laser4 = Make("L");
		r.laserMain1 = Beam();
		r.laserMain2 = Beam();
		r.laserMain3 = Beam();
		r.laserMain4 = Beam();
		return r;
	}

	[Fact]
	public void LaserControll_BlueUseRemovesLasersStopsMainsFadesLight()
	{
		var r = LaserRoom(out var cham);
		ChangeColor.camsColor = "blue";
		// After a step the four lasers are destroyed and the mains stopped; by 2 s the lamp is at
		// 0.9 to 1 and the button top at y 0 to 0.01.
		TapInside("Use", r.gameObject, cham);
		Engine.Step();
		Assert.All(new[] { r.laser1, r.laser2, r.laser3, r.laser4 }, l => Assert.True(l == null));
		Assert.All(new[] { r.laserMain1, r.laserMain2, r.laserMain3, r.laserMain4 }, l => Assert.False(l.animation.isPlaying));
		Assert.True(r.audio.isPlaying);
		Wait(2);
		Assert.InRange(r.PointLight.intensity, 0.9f, 1);
		Assert.InRange(GameObject.Find("LaserRoomButtonTop").transform.position.y, 0, 0.01f);
	}

	[Fact]
	public void LaserControll_RefusesOtherColoursAndWorksOnce()
	{
		var r = LaserRoom(out var cham);
		ChangeColor.camsColor = "red";
		// A red use changes nothing; after a blue use and 2 s, another use must not bring the lamp
		// to 2.
		TapInside("Use", r.gameObject, cham);
		Engine.Step();
		Assert.True(r.laser1 && r.laserMain1.animation.isPlaying);
		ChangeColor.camsColor = "blue";
		TapInside("Use", r.gameObject, cham);
		Wait(2);
		TapInside("Use", r.gameObject, cham);
		Assert.True(r.PointLight.intensity < 2);
	}

	[Fact]
	public void LaserMain_PlaysOnceOtherLaserPassesOneSecond()
	{
		var one = Animated("Laser", 3, "sweep");
		var main = Animated("Main", 3, "beam").AddComponent<LaserMain>();
		main.theLaserOne = one;
		main.laserAnimasjon = new AnimationClip { name = "sweep" };
		one.animation.Play();
		// The main beam is idle 0.9 s after the other laser starts and playing by 1.1 s.
		Wait(0.9f);
		Assert.False(main.animation.isPlaying);
		Wait(0.2f);
		Assert.True(main.animation.isPlaying);
	}

	[Fact]
	public void Laserwall_SweepsHitsEveryQuarterSecondAndRespawns()
	{
		var cham = Make("Chameleon", typeof(Collider));
		cham.transform.position = new Vector3(1.6f, 0, 5);
		cham.transform.localScale = new Vector3(4, 1, 1);
		var wall = Add<Laserwall>("Laser");
		wall.hitEffect = Make("Spark");
		// The template is tagged Spark too, and the count of four at 1 s covers all Spark-tagged
		// objects.
		wall.hitEffect.tag = "Spark";
		wall.ReSpawnPoint = Make("Respawn");
		Wait(1);
		Assert.InRange(wall.transform.position.x, 0.1f, 3.2f);
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("Spark").Length);
		Assert.Equal(4.5f, GameObject.Find("Spark(Clone)").transform.position.z);
		// A stay inside the wall moves the chameleon to the respawn point at the origin.
		Touch(wall.gameObject, cham, "OnTriggerStay");
		Assert.Equal(Vector3.zero, cham.transform.position);
	}

	[Fact]
	public void RotateDoor_StopsInBandOnlyAfterSlowDownAndSparksOnlyWhileSpinning()
	{
		var door = Add<RotateDoor>("Door");
		door.transform.rotation = Quaternion.Euler(-90, 0, 0);
		door.TheCollider = Add<Collider>("Gap");
		door.Audio1 = Add<AudioSource>("A1");
		door.Audio2 = Add<AudioSource>("A2");
		door.Audio1.Play();
		door.Audio2.Play();
		var sparks = Add<SparkLooper>("Sparks", typeof(AudioSource));
		sparks.Particles = Add<ParticleEmitter>("Emitter");
		Engine.Step();
		Assert.True(sparks.Particles.emit && sparks.audio.isPlaying);
		// Twenty seconds of spinning keep the gap solid; setting the static slowDown then brings
		// the door to rest within 40 s, with the gap passable and both sounds stopped.
		Wait(20);
		Assert.False(door.TheCollider.isTrigger);
		RotateDoor.slowDown = true;
		Wait(40);
		Assert.False(RotateDoor.rotate);
		Assert.True(door.TheCollider.isTrigger);
		Assert.False(door.Audio1.isPlaying || door.Audio2.isPlaying);
		// If the door's rotation stays Euler(-90, a, 0), y is 0.707·sin(a/2), so this band means a
		// of about 119 to 134 degrees, or 226 to 241.
		Assert.InRange(System.Math.Abs(door.transform.rotation.y), 0.61f, 0.65f);
		// With the door at rest, the looper must not restart the sound stopped here.
		sparks.audio.Stop();
		Wait(3.1f);
		Assert.False(sparks.audio.isPlaying);
	}

	static Transform Lift(System.Type type, float height)
	{
		dynamic lift = Make("Lift", typeof(Rigidbody)).AddComponent(type);
		lift.speed = 5f;
		lift.height = height;
		return lift.transform;
	}

	[Fact]
	public void Lifts_TravelWaitAndReturn()
	{
		var x = Lift(typeof(LiftDownPlatform), 5);
		var z = Lift(typeof(LiftSideZ), 5);
		// With speed and height 5, both lifts are at the far end by 1.2 s, still there at 3.7 s
		// and back near 0 by 5.7 s; x moves positive and z negative.
		Wait(1.2f);
		Assert.InRange(x.position.x, 5, 5.3f);
		Assert.InRange(z.position.z, -5.3f, -5);
		Wait(2.5f);
		Assert.InRange(x.position.x, 5, 5.3f);
		Assert.InRange(z.position.z, -5.3f, -5);
		Wait(2);
		Assert.InRange(x.position.x, -0.3f, 0);
		Assert.InRange(z.position.z, 0, 0.3f);
	}

	[Fact]
	public void OneShotParticles_StopEmittingAfterHalfMinEnergy()
	{
		var e = Add<ParticleEmitter>("Burst");
		e.minEnergy = 2;
		e.emit = true;
		e.gameObject.AddComponent<OneShotParticles>();
		// With minEnergy 2, it is still emitting at 0.9 s and stopped by 1.1 s, about half of
		// minEnergy.
		Wait(0.9f);
		Assert.True(e.emit);
		Wait(0.2f);
		Assert.False(e.emit);
	}

	[Fact]
	public void WaterSplash_EmitsUnderChameleonWhileInside()
	{
		var cham = Make("Chameleon", typeof(Collider));
		cham.transform.position = new Vector3(3, 5, 7);
		var w = Add<WaterSplash>("Water");
		w.Chameleon = cham;
		w.SurfaceSplash = Add<ParticleEmitter>("Splash");
		w.SurfaceSplash.emit = true;
		Engine.Step();
		Assert.False(w.SurfaceSplash.emit);
		Touch(w.gameObject, cham);
		Touch(w.gameObject, cham, "OnTriggerStay");
		Assert.True(w.SurfaceSplash.emit);
		// The splash sits at the chameleon's x and z with y 0, while the chameleon is at y 5.
		Assert.Equal(new Vector3(3, 0, 7), w.SurfaceSplash.transform.position);
		Touch(w.gameObject, cham, "OnTriggerExit");
		Assert.False(w.SurfaceSplash.emit);
	}

	[Fact]
	public void findcollideparticles_BurstsEnergeticParticlesIntoExplosions()
	{
		var f = Add<findcollideparticles>("Sparks", typeof(ParticleEmitter));
		f.explosionObject = Make("Boom").transform;
		f.particleEmitter.particles = new[] { new Particle { energy = 20, position = new Vector3(1, 2, 3) }, new Particle { energy = 5 } };
		// Only the energy-20 particle is removed, and a Boom clone appears at its position.
		Engine.Step();
		Assert.Equal(5, Assert.Single(f.particleEmitter.particles).energy);
		Assert.Equal(new Vector3(1, 2, 3), GameObject.Find("Boom(Clone)").transform.position);
	}

	[Fact]
	public void trigger_PlaysSoundAndParticlesThenRestsSevenSeconds()
	{
		var t = Add<trigger>("Geyser", typeof(AudioSource));
		t.Sound = new AudioClip();
		t.ParticleEffect = Add<ParticleSystem>("Steam");
		var cham = Make("Chameleon", typeof(Collider));
		Engine.Step();
		Touch(t.gameObject, cham);
		Assert.Same(t.Sound, t.audio.clip);
		Assert.True(t.audio.isPlaying && t.ParticleEffect.isPlaying);
		// Stopped by hand so that only new plays count: a touch at 6.5 s is ignored and one at 7.1
		// s plays.
		t.audio.Stop();
		Wait(6.5f);
		Touch(t.gameObject, cham);
		Assert.False(t.audio.isPlaying);
		Wait(0.6f);
		Touch(t.gameObject, cham);
		Assert.True(t.audio.isPlaying);
	}

	[Fact]
	public void Rotaters_TurnAboutTheirAxes()
	{
		var s = Add<RotateSimple>("Gear");
		var r = Add<rotater>("Wheel");
		r.xSpeed = r.zSpeed = 0;
		r.ySpeed = 90;
		Steps(50);
		var e = s.transform.localEulerAngles;
		// eulerAngles adds 360 to negative angles, so an x just below zero reads above 359.99.
		Assert.True(e.x < 0.01f || e.x > 359.99f);
		Assert.InRange(e.y, 1, 22);
		Assert.InRange(e.z, 1, 22);
		// A forward y of -1 means the wheel's forward axis ends up pointing straight down.
		Assert.Equal(-1, r.transform.forward.y, 3);
	}
}
