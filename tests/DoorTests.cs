/*
 * Builds small scenes of doors, gates, portals, buttons and boxes around a chameleon tagged
 * Player, drives them with trigger touches, key taps and waits, and checks animations, sounds,
 * lights, positions and static flags. Many mechanisms answer only to the static
 * ChangeColor.camsColor, which Colour and Cham set, and several tests repeat an action to show
 * that a wrong colour or a second use does nothing. Waits within one test add up, so each assert
 * depends on all the time already passed.
 */
using UnityEngine;
using Xunit;

public class DoorTests : Scene
{
	/// <summary>
	/// Its name matches the o state that each Door animation has, which the animation["o"] asserts
	/// read.
	/// </summary>
	static readonly AnimationClip O = new AnimationClip { name = "o" };

	static void Colour(string c) => ChangeColor.camsColor = c;
	/// <summary>
	/// Sets the colour before making the chameleon; null leaves no colour for tests where colour
	/// should not matter.
	/// </summary>
	static GameObject Cham(string colour) { Colour(colour); var c = Make("Chameleon", typeof(Collider)); c.tag = "Player"; return c; }

	static T Add<T>() where T : Component => Add<T>("T", typeof(AudioSource));
	static GameObject Door(string name = "D") => Animated(name, 1, "o");
	static bool On(GameObject o) => o.animation.isPlaying;
	static Light Lamp() => Make("L", typeof(Light)).light;
	static void In(string key, Component t, GameObject c) => TapInside(key, t.gameObject, c);
	static void Stay(Component t, GameObject c) => Touch(t.gameObject, c, "OnTriggerStay");
	static void Enter(Component t, GameObject c) => Touch(t.gameObject, c);

	[Fact]
	public void OpenGate_ColourOpensLeavingCloses()
	{
		var g = Add<OpenGate>();
		GameObject l = g.GateL = Door(), r = g.GateR = Door(), c = Cham("blue");
		g.LAnimation = g.RAnimation = O;
		g.ColorOfTheGate = colorEnum.red;
		// A blue chameleon against a red gate: staying inside must not open it.
		Stay(g, c);
		Assert.False(On(l));
		Colour("red");
		Stay(g, c);
		Assert.True(On(l) && On(r) && g.audio.isPlaying);
		// The gates are idle again by Wait(8); leaving then plays both back at speed -2, seen
		// after one step.
		Wait(8);
		Assert.False(On(l));
		Touch(g.gameObject, c, "OnTriggerExit");
		Engine.Step();
		Assert.True(On(l) && On(r) && l.animation["o"].speed == -2);
	}

	[Fact]
	public void GateTrigger_ShutsAfterTwelveSeconds()
	{
		var g = Add<GateTrigger>();
		GameObject l = g.GateLeft = Animated("L", 1, "LeftGateAnim"), r = g.GateRight = Animated("R", 1, "RightGateAnim"), c = Cham(null);
		Enter(g, c);
		Assert.True(On(l) && On(r) && r.audio.isPlaying);
		// The gates are closing at 12 s, the left at speed -1; an entry at 14 s is ignored and one
		// at 18 s reopens them.
		Wait(12);
		Assert.True(On(r) && l.animation["LeftGateAnim"].speed == -1);
		Wait(2);
		Enter(g, c);
		Assert.False(On(l));
		Wait(4);
		Enter(g, c);
		Assert.True(On(l));
	}

	[Fact]
	public void OpenSlidingDoors_ShutAfterTenSeconds()
	{
		foreach (var t in new[] { typeof(OpenSlidingDoor), typeof(OpenSlidingDoor2) })
		{
			// Both types share field names but no type, so dynamic lets one loop body set them; a
			// wrong field name fails only at run time.
			dynamic s = Make("S", t).GetComponent(t);
			GameObject r = s.RightDoor = Door(), l = s.LeftDoor = Door(), c = Cham(null);
			s.RightDoorAnimation = s.LeftDoorAnimation = O;
			Stay(s, c);
			Assert.True(On(r) && On(l) && r.audio.isPlaying);
			Wait(10);
			Assert.True(On(r) && l.animation["o"].speed == -1);
			Wait(2);
			Stay(s, c);
			Assert.False(On(r));
			Wait(3);
			Stay(s, c);
			Assert.True(On(r));
		}
	}

	[Fact]
	public void FinalDoorLevel1King_OpensOnceWithKey()
	{
		var h = Make("H", typeof(GUIText), typeof(TextHints)).guiText;
		var f = Add<FinalDoorLevel1King>();
		GameObject l = f.animasjonLeft = Animated("L", 1, "PuzzleDoorLeft"), r = f.animasjonRight = Animated("R", 1, "PuzzleDoorRight"), c = Cham("red");
		f.textHints = h;
		f.SkifteFarge = Make("S", typeof(Renderer));
		f.neiAudio = new AudioClip();
		f.jaAudio = new AudioClip();
		var icon = Make("GUIKey", typeof(GUITexture)).guiTexture;
		In("Use", f, c);
		Assert.Contains("Seems locked", h.text);
		// FinalDoorCanOpen is static, so it stays set for later tests in the same process.
		FinalDoorLevel1King.FinalDoorCanOpen = true;
		Colour("blue");
		In("Use", f, c);
		Assert.False(On(l));
		Colour("red");
		// Only this third use, with the flag set and the colour red, opens the door; oneShots then
		// holds one refusal sound before the opening sound.
		In("Use", f, c);
		Assert.True(On(l) && On(r) && r.audio.isPlaying && !icon.enabled);
		Assert.Equal(Color.gray, f.SkifteFarge.renderer.material.color);
		Assert.Equal(new[] { f.neiAudio, f.jaAudio }, f.audio.oneShots);
		In("Use", f, c);
		Assert.Contains("key just broke", h.text);
	}

	static HiddenDoor Hidden()
	{
		var h = Add<HiddenDoor>();
		h.PointLight = Lamp(); h.PointLight2 = Lamp(); h.PointLight3 = h.PointLight4 = Lamp();
		h.Gate = Door(); h.GateAnimation = O; h.hiddenDoor = Door().animation;
		h.DustStorm = Make("Dust", typeof(ParticleEmitter)).particleEmitter;
		Door("BowTieButtonMAX"); Make("HiddenDoorSound", typeof(AudioSource));
		return h;
	}

	[Fact]
	public void HiddenDoor_OpensDimsRaisesDust()
	{
		var h = Hidden();
		In("e", h, Cham("blue"));
		Assert.True(On(GameObject.Find("BowTieButtonMAX")) && h.hiddenDoor.isPlaying && h.DustStorm.emit && On(h.Gate));
		Assert.True(h.Gate.audio.isPlaying && GameObject.Find("HiddenDoorSound").audio.isPlaying && h.Gate.animation["o"].speed == -1);
		// At 2 s the dust has stopped and the first lamp is down to between -0.1 and 0.
		Wait(2);
		Assert.False(h.DustStorm.emit);
		Assert.InRange(h.PointLight.intensity, -0.1f, 0);
	}

	[Fact]
	public void ElevatorDoors_OpenElevatorSounds()
	{
		var e = Add<ElevatorDoors>();
		e.elevatorDoors = Door().animation;
		e.elevatorDoors2 = Door().animation;
		In("e", e, Cham("blue"));
		Assert.True(e.audio.isPlaying && e.elevatorDoors.isPlaying && e.elevatorDoors2.isPlaying);
		var lift = Add<Elevator>();
		var shaft = Make("S", typeof(Collider));
		// The lift is silent for an untagged shaft and plays once the shaft is tagged Elevator.
		Enter(lift, shaft);
		Assert.False(lift.audio.isPlaying);
		shaft.tag = "Elevator";
		Enter(lift, shaft);
		Assert.True(lift.audio.isPlaying);
	}

	[Fact]
	public void buttonlvl1trapp_OpensStairDoorLater()
	{
		// StengDoor is static and LockedDoors_OpenOnlyWithTheirKey sets it true, so it is cleared
		// here to keep the result independent of test order.
		buttonlvl1trapp.StengDoor = false;
		var b = Add<buttonlvl1trapp>();
		b.PointLight = Lamp();
		var d = Door("hemmeligdoortrapp");
		Input.Press("e");
		Steps(2);
		Stay(b, Cham(null));
		Input.Release("e");
		Assert.True(b.audio.isPlaying && !On(d));
		// The button sounds at once; hemmeligdoortrapp opens, with its own sound, only after a
		// second.
		Wait(1);
		Assert.True(On(d) && d.audio.isPlaying);
	}

	[Fact]
	public void ColourPresses_WrongColourAndOnce()
	{
		var k = Add<KickBox>();
		k.moveableBox = Door();
		var e = Add<ElevatorDoors>();
		e.elevatorDoors = Door().animation;
		var s = Add<KeyStoreButtonPress>();
		s.gitterSpill1 = Door();
		s.PointLight = Lamp();
		var h = Hidden();
		var c = Cham(null);
		// The cast gives the array the element type (Component, GameObject, string, string);
		// without it the four component types have no best common type and the array does not
		// compile.
		foreach (var (t, d, key, colour) in new[] { (k, k.moveableBox, "e", "red"), (e, e.elevatorDoors.gameObject, "e", "blue"),
			(s, s.gitterSpill1, "Use", "blue"), ((Component)h, h.hiddenDoor.gameObject, "e", "blue") })
		{
			Colour("green");
			In(key, t, c);
			Assert.False(On(d));
			Colour(colour);
			In(key, t, c);
			Assert.True(On(d));
			// Stopped so that a repeat would show: a third press that fired again would set it
			// playing.
			d.animation.Stop();
			In(key, t, c);
			Assert.False(On(d));
		}
	}

	[Fact]
	public void LockedDoors_OpenOnlyWithTheirKey()
	{
		var h = Make("H", typeof(GUIText), typeof(TextHints)).guiText;
		var k = Add<KeyPickup>();
		var d = Add<OpenControlRoomDoor>();
		var j = Add<OpenSingleJanitorDoor>();
		var b = Add<buttonlvl1trapp>();
		GameObject c = Cham(null), key = k.Keyen = Make("Key"), dd = d.Door = Door(), jd = j.Door = Door();
		var icon = Make("GUIKey", typeof(GUITexture)).guiTexture;
		var ks = Make("KeySound", typeof(AudioSource)).audio;
		buttonlvl1trapp.StengDoor = true;
		Engine.Step();
		In("e", d, c);
		Assert.Contains("key store", h.text);
		// The refusal also sounds the door; it is stopped so the next asserts catch any further
		// sound.
		d.audio.Stop();
		In("e", d, c);
		In("r", j, c);
		In("e", b, c);
		Assert.False(d.audio.isPlaying || On(dd) || On(jd) || b.audio.isPlaying);
		// A second later the door sounds again, so its refusal rests briefly rather than locking
		// for good.
		Wait(1);
		In("e", d, c);
		Assert.True(d.audio.isPlaying);
		// One step after touching the key, the static haveKey is set, the key object is gone and
		// KeySound is playing.
		Enter(k, c);
		Engine.Step();
		Assert.True(KeyPickup.haveKey && key == null && ks.isPlaying);
		// The static unlock flags are set by hand; both doors then open and the key icon is
		// switched off.
		OpenControlRoomDoor.unlocked = OpenSingleJanitorDoor.codeLockMain = true;
		In("e", d, c);
		In("r", j, c);
		Assert.True(On(dd) && On(jd) && !icon.enabled);
		dd.animation.Stop();
		In("e", d, c);
		Assert.False(On(dd));
	}

	[Fact]
	public void BookPuzzle_ShelfOpensWithAllBooks()
	{
		var s = Make("S").AddComponent<BokHylleSkikkelig>();
		GameObject p1 = s.bokpuzzle1 = Make("P"), p3 = s.bokpuzzle3 = Make("P"), b1 = Door("bok1"), b3 = Door("bok3"), shelf = Door("bokhylle"), c = Cham(null);
		p1.active = p3.active = false;
		Enter(Add<bokPuzzleMain1>(), c);
		Enter(Add<bokPuzzleMain2>(), c);
		Engine.Step();
		Assert.True(On(b1) && p1.active);
		Assert.False(On(shelf) || p3.active);
		// The shelf and bokpuzzle3 wait for the third trigger.
		Enter(Add<bokPuzzleMain3>(), c);
		Engine.Step();
		Assert.True(On(b3) && p3.active && On(shelf));
	}

	[Fact]
	public void BooklevelDrarilio_BookFanThenRoof()
	{
		var b = Add<BooklevelDrarilio>();
		GameObject fan = b.vifteA = Door(), l = b.takALeft = Door(), r = b.takARight = Door(), c = Cham("blue");
		var book = (b.questBok = Make("Q", typeof(Renderer), typeof(AudioSource))).renderer;
		b.bowTie = Make("B", typeof(Renderer));
		// A blue use leaves the book shown; a red use hides it and the bow tie with a sound, the
		// fan runs at 1 s, and the roof opens at 2 s and sets the static bok2.
		In("Use", b, c);
		Assert.True(book.enabled);
		Colour("red");
		In("Use", b, c);
		Assert.True(book.audio.isPlaying && !book.enabled && !b.bowTie.renderer.enabled);
		Wait(1);
		Assert.True(On(fan) && !On(l));
		Wait(1);
		Assert.True(On(l) && On(r) && r.audio.isPlaying && BokHylleSkikkelig.bok2);
	}

	[Fact]
	public void Skar_Exit_HidesThenOpensDoor()
	{
		var x = Make("X", typeof(Renderer), typeof(AudioSource)).AddComponent<Skar_Exit>();
		x.bowTie = Make("B", typeof(Renderer));
		x.questBok = Make("Q");
		var d = Door("exitDoor");
		Enter(x, Cham(null));
		// Equals(object, object) compares by value, so this holds whether bok3 is a bool or a
		// boxed bool.
		Assert.True(x.audio.isPlaying && Equals(BokHylleSkikkelig.bok3, true) && !On(d) && !x.renderer.enabled && !x.bowTie.renderer.enabled);
		Wait(1);
		Assert.True(On(d) && d.audio.isPlaying && x.questBok == null);
	}

	/// <summary>
	/// The portal types share no base type, so their fields are set by reflection: Portal2 calls
	/// its target pointA and the others call it pointB. GetField sees only public fields, so a
	/// renamed field gives null and a NullReferenceException, and time must be a float to accept
	/// 1f.
	/// </summary>
	static Component Portal(System.Type t)
	{
		var p = Make("P", typeof(AudioSource), t).GetComponent(t);
		var to = Make("To").transform;
		to.position = new Vector3(10, 0, 0);
		t.GetField("time").SetValue(p, 1f);
		t.GetField(t == typeof(Portal2) ? "pointA" : "pointB").SetValue(p, to);
		return p;
	}

	[Fact]
	public void Portals_FlyTheChameleonWhileTheirColourHolds()
	{
		var c = Cham(null);
		foreach (var (t, colour) in new[] { (typeof(Portal1), "blue"), (typeof(Portal2), "red"), (typeof(portalGreen), "green") })
		{
			var p = Portal(t);
			c.transform.position = Vector3.zero;
			Colour("gray");
			Enter(p, c);
			Assert.Equal(0, c.transform.position.x);
			Colour(colour);
			Enter(p, c);
			Wait(0.5f);
			// Going gray halfway freezes x for the next second; re-entering in colour ends exactly
			// at x 10 within the one-second time.
			Colour("gray");
			var x = c.transform.position.x;
			Wait(1);
			Assert.Equal(x, c.transform.position.x);
			Colour(colour);
			Enter(p, c);
			Wait(1);
			Assert.Equal(10, c.transform.position.x);
		}
	}

	[Fact]
	public void push2_CarriesAndDrops()
	{
		var g = Make("G", typeof(push2));
		var box = Make("Box", typeof(Collider));
		box.tag = "Grab";
		Touch(g, box, "OnTriggerStay");
		Tap("Use");
		// After Use, the Grab-tagged box follows the grabber to z 3; a second Use clears its
		// parent.
		g.transform.position = new Vector3(0, 0, 3);
		Assert.Equal(3, box.transform.position.z);
		Tap("Use");
		Assert.Null(box.transform.parent);
	}

	[Fact]
	public void Push3_PushesLooseBodies()
	{
		var p = Make("C", typeof(Push3));
		var box = Make("Box", typeof(Collider), typeof(Rigidbody)).rigidbody;
		void Hit(float x, float y) => p.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = box.collider, moveDirection = new Vector3(x, y, 0) });
		// A downward move (y -0.5) pushes nothing. A move of (1, 0.2) expects velocity (2, 0, 0),
		// twice the x part with y dropped. A kinematic body keeps its velocity.
		Hit(1, -0.5f);
		Assert.Equal(Vector3.zero, box.velocity);
		Hit(1, 0.2f);
		Assert.Equal(new Vector3(2, 0, 0), box.velocity);
		box.isKinematic = true;
		Hit(-1, 0);
		Assert.Equal(2, box.velocity.x);
	}

	[Fact]
	public void DragTransform_TintsAndDrags()
	{
		Make("Cam", typeof(Camera)).tag = "MainCamera";
		var b = Make("B", typeof(Renderer), typeof(DragTransform));
		b.renderer.sharedMaterial.color = Color.red;
		Engine.Step();
		b.SendMessage("OnMouseEnter");
		Assert.Equal(Color.blue, b.renderer.material.color);
		b.SendMessage("OnMouseExit");
		Assert.Equal(Color.red, b.renderer.material.color);
		Input.mousePosition = new Vector3(5, 5, 0);
		Input.Press("mouse 0");
		b.SendMessage("OnMouseDown");
		// A held drag of (3, 4) in mouse position moves the object by (3, 4) from the origin.
		Input.mousePosition = new Vector3(8, 9, 0);
		Engine.Step();
		Assert.Equal(new Vector3(3, 4, 0), b.transform.position);
	}

	[Fact]
	public void FirstHalfBoxDisable_ObjectEnabla_HideAndShow()
	{
		var box = Make("Box", typeof(FirstHalfBoxDisable));
		var shown = Make("S", typeof(ObjectEnabla));
		GameObject part = Make("P"), hid = Make("H");
		part.transform.parent = box.transform;
		hid.transform.parent = shown.transform;
		hid.active = false;
		Engine.Step();
		Assert.True(box.active && !hid.active);
		// Clearing HideFirstBox deactivates the box and its child; setting removeO activates the
		// hidden child.
		box.GetComponent<FirstHalfBoxDisable>().HideFirstBox = false;
		shown.GetComponent<ObjectEnabla>().removeO = true;
		Engine.Step();
		Assert.True(!box.active && !part.active && hid.active);
	}

	[Fact]
	public void SliderToggle_SwapsSlides()
	{
		GameObject Tagged(string tag) { var o = Animated(tag, 1, "SlideOut"); o.tag = tag; return o; }
		var s = Add<SliderToggle>();
		GameObject red = Tagged("RedSliderAnim"), blue = Tagged("BlueSliderAnim"), rs = Tagged("RS_Audio"), c = Cham("red");
		var lamp = Tagged("dynamicLight").AddComponent<Light>();
		Stay(s, c);
		Assert.True(On(red) && !On(blue) && rs.audio.isPlaying && lamp.color.Equals(Color.red));
		// Five steps on, a second red stay must not restart the slide, whose time reads 0.1.
		Steps(5);
		Stay(s, c);
		Assert.Equal(0.1f, red.animation["SlideOut"].time, 3);
		// Blue starts the blue slide, reverses the red one at speed -1 and turns the lamp blue.
		Colour("blue");
		Stay(s, c);
		Assert.True(On(red) && On(blue) && red.animation["SlideOut"].speed == -1 && lamp.color.Equals(Color.blue));
	}

	[Fact]
	public void HiddenNumbers_LitForItsColour()
	{
		var h = Add<HiddenNumbers>();
		var n = (h.hiddenText = Make("N", typeof(Light))).light;
		// The light follows the colour on each step: off for green, on for red.
		Colour("green");
		Engine.Step();
		Assert.False(n.enabled);
		Colour("red");
		Engine.Step();
		Assert.True(n.enabled);
	}

	[Fact]
	public void RedMalingSvinn_BucketMovesOnce()
	{
		var m = Add<RedMalingSvinn>();
		var bucket = (m.malingSpann = Make("B")).transform;
		m.transform.position = new Vector3(1, 2, 3);
		// One step with the static ColorVekk set moves the bucket to the component's (1, 2, 3);
		// once put back at 0, it stays there.
		RedMalingSvinn.ColorVekk = true;
		Engine.Step();
		Assert.Equal(m.transform.position, bucket.position);
		bucket.position = Vector3.zero;
		Engine.Step();
		Assert.Equal(0, bucket.position.x);
	}
}
