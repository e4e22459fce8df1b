// Does the engine's part once: builds objects, steps frames, presses keys and sends the messages
// that the engine's physics would; the game's scripts do the rest.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Creates the object, which registers itself with the engine, and adds the components in the
	/// order given. Each MonoBehaviour's Awake runs inside AddComponent, so a component listed
	/// later is not there yet when an earlier one wakes.
	/// </summary>
	static GameObject Make(string name, params Type[] components)
	{
		var o = new GameObject(name);
		foreach (var t in components) o.AddComponent(t);
		return o;
	}

	/// <summary>
	/// The name is what the final printout shows for each texture the HUD draws.
	/// </summary>
	static Texture2D Icon(string name) { return new Texture2D(1, 1) { name = name }; }

	static void Main()
	{
		Make("Boot", typeof(TotalProgression));
		// This first Step calls Start on the new behaviour and then Update. If a level is asked
		// for in that frame, EndFrame removes every root object not marked DontDestroyOnLoad.
		Engine.Step();
		Console.WriteLine("Boot: asks for level " + Application.loadedLevelName);

		Make("Menu", typeof(Menu));
		Engine.Step();
		// GUI y runs down from the top, so with a 768-pixel screen, y = 374 becomes GUI y 394,
		// which is 10 pixels below the centre.
		Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2 - 10, 0);
		// Press marks the button down for the next frame, so GetMouseButtonDown and GUI clicks are
		// true only during the following Step.
		Input.Press("mouse 0");
		Engine.Step();
		Input.Release("mouse 0");
		Console.WriteLine("Menu, New Game: asks for level " + Application.loadedLevelName);

		// TP_Camera looks this object up by name every LateUpdate, and Progression gets it below,
		// so it must exist before either runs.
		Make("targetLookAt");
		// ChangeColor finds this object by name and tints its Renderer's material.
		Make("Mesh", typeof(Renderer), typeof(Animation));
		Make("Spawner").transform.position = new Vector3(10, 0, 5);
		var camera = Make("Main Camera", typeof(Camera), typeof(TP_Camera), typeof(FadeInOut));
		camera.tag = "MainCamera";
		var hints = Make("Hint Text", typeof(GUIText), typeof(TextHints));
		var hud = Make("HUD").AddComponent<HUDColor>();
		hud.icon = Icon("red"); hud.icon5 = Icon("red, current");
		hud.icon2 = Icon("blue"); hud.icon6 = Icon("blue, current");
		hud.icon3 = Icon("green"); hud.icon7 = Icon("green, current");
		// CharacterController is listed before TP_Controller so that TP_Controller's Awake can
		// find it. TP_Motor's Update relies on TP_Camera.Instance, which the camera above already
		// set.
		var chameleon = Make("Chameleon", typeof(CharacterController), typeof(AudioSource), typeof(TP_Controller),
			typeof(TP_Motor), typeof(TP_Animator), typeof(ChangeColor));
		chameleon.tag = "Player";
		((CharacterController)chameleon.collider).isGrounded = true;
		var progression = chameleon.AddComponent<Progression>();
		progression.MyAudioListener = Make("Audio Listener");
		progression.MyTargetLookAt = GameObject.Find("targetLookAt");
		progression.FootstepSound = Make("Footsteps", typeof(AudioSource)).audio;
		chameleon.AddComponent<TekstOnKarakter>().textHints = hints.guiText;

		for (var i = 0; i < 10; i++) Engine.Step();
		Console.WriteLine("Level: the chameleon spawns at " + chameleon.transform.position);

		Input.SetAxis("Vertical", 1);
		// 25 frames of 0.02 s make 0.5 s. At MoveSpeed 10 the motor moves 0.2 units a frame, so 5
		// units along the camera's heading, which stays at yaw 0 because Mouse X is never set.
		for (var i = 0; i < 25; i++) Engine.Step();
		Input.SetAxis("Vertical", 0);
		Console.WriteLine("After walking forward for 0.5 s: " + chameleon.transform.position);

		Make("RedFireworks", typeof(ParticleEmitter));
		Make("RedPaintBucketSound", typeof(AudioSource));
		var bucket = Make("RedPaintBucketTrigger", typeof(Collider));
		// With no physics to detect the overlap, the message is sent by hand, and it reaches
		// OnTriggerEnter on each of the chameleon's behaviours that has one.
		chameleon.SendMessage("OnTriggerEnter", bucket.collider);
		Input.Press("1");
		Engine.Step();
		Input.Release("1");
		Console.WriteLine("Red paint bucket picked up, key 1 pressed: camsColor " + ChangeColor.camsColor
			+ ", colours unlocked " + TotalProgression.ColorsUnlocked);
		Console.WriteLine("Hint shown: \"" + hints.guiText.text.Trim() + "\"");
		// GUI.drawn is cleared at the start of every Step, so it lists only the last frame's
		// draws.
		foreach (var d in GUI.drawn)
			Console.WriteLine("HUD drew: " + d.texture.name + " at (" + d.rect.x + ", " + d.rect.y + "), " + d.rect.width + "x" + d.rect.height);
	}
}
