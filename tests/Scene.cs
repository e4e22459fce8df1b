using System;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and the scripts' statics at their first values.</summary>
public abstract class Scene
{
	protected Scene()
	{
		Engine.Clear();
		ChangeColor.camsColor = null;
		TotalProgression.ColorsUnlocked = 0;
		TotalProgression.currentColor = null;
		DeathCounter.deathCount = 0;
		KeyPickup.haveKey = false;
		Progression.mall1Key = Progression.Level1Drarilio = false;
		OpenControlRoomDoor.unlocked = false;
		FinalDoorLevel1King.FinalDoorCanOpen = false;
		OpenSingleJanitorDoor.codeLockMain = false;
		ControlPanelChangeColor.canClick = true;
		BokHylleSkikkelig.bok1 = BokHylleSkikkelig.bok3 = null;
		BokHylleSkikkelig.bok2 = false;
		RotateDoor.slowDown = false;
		RotateDoor.rotate = true;
		BridgeEvent.startBridge = BridgeEvent_1.startBridge = BridgeEvent_2.startBridge = false;
		push2.isPickingUp = push2.grabs = push2.pickedUp = false;
		RedMalingSvinn.ColorVekk = RedMalingSvinn.colorHei = false;
		FadeInOut.greenen = false;
		DarkRoomProgression.checkpointName = null;
	}

	/// <summary>A new object with the given components, in order.</summary>
	protected static GameObject Make(string name, params Type[] components)
	{
		var o = new GameObject(name);
		foreach (var t in components) o.AddComponent(t);
		return o;
	}

	/// <summary>A new object with the given components, then T; returns the T.</summary>
	protected static T Add<T>(string name, params Type[] with) where T : Component
	{
		return (T)Make(name, with).AddComponent(typeof(T));
	}

	/// <summary>An object with an Animation holding clips of the given names, each lasting length.</summary>
	protected static GameObject Animated(string name, float length, params string[] clips)
	{
		var o = Make(name, typeof(Animation), typeof(AudioSource));
		foreach (var clip in clips) o.animation.AddClip(new AnimationClip { name = clip, length = length }, clip);
		return o;
	}

	/// <summary>The player rig as a level holds it: the Chameleon (tagged Player) with its motor, camera
	/// rig and colour switch, its Mesh, the main camera and targetLookAt. Returns the Chameleon.</summary>
	protected static GameObject Rig()
	{
		Make("targetLookAt");
		Make("Mesh", typeof(Renderer), typeof(Animation));
		var camera = Make("Main Camera", typeof(Camera), typeof(TP_Camera), typeof(FadeInOut));
		camera.tag = "MainCamera";
		var chameleon = Make("Chameleon", typeof(CharacterController), typeof(Renderer), typeof(AudioSource),
			typeof(TP_Controller), typeof(TP_Motor), typeof(TP_Animator), typeof(ChangeColor));
		chameleon.tag = "Player";
		((CharacterController)chameleon.collider).isGrounded = true;
		return chameleon;
	}

	protected static void Steps(int frames) { for (var i = 0; i < frames; i++) Engine.Step(); }

	/// <summary>Runs frames of 0.02 s until the given game time has passed (with a frame to spare).</summary>
	protected static void Wait(float seconds)
	{
		var end = Time.time + seconds;
		while (Time.time < end) Engine.Step();
		Engine.Step();
	}

	/// <summary>Presses a key or button for one frame.</summary>
	protected static void Tap(string key)
	{
		Input.Press(key);
		Engine.Step();
		Input.Release(key);
	}

	/// <summary>Presses a key and, in that frame, sends the physics message to target with other's collider.</summary>
	protected static void TapInside(string key, GameObject target, GameObject other, string message = "OnTriggerStay")
	{
		Input.Press(key);
		Engine.Step();
		target.SendMessage(message, other.collider);
		Input.Release(key);
	}

	protected static void Touch(GameObject target, GameObject other, string message = "OnTriggerEnter")
	{
		target.SendMessage(message, other.collider);
	}
}
