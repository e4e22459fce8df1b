/*
 * When a collider named BridgeTrigger_1, _2 or _3 enters, sets that bridge script's static start
 * flag, enables its component on the matching object, and plays a sound.
 */
using System;
using UnityEngine;

[Serializable]
public class InitiateBridge : MonoBehaviour
{
	public GameObject bridge;
	public GameObject bridge2;
	public GameObject bridge3;
	public GameObject bridge4;

	public virtual void OnTriggerEnter(Collider chamCollider)
	{
		if (chamCollider.name == "BridgeTrigger_1")
		{
			BridgeEvent.startBridge = true;
			((BridgeEvent) bridge.GetComponent(typeof(BridgeEvent))).enabled = true;
			bridge.audio.Play();
		}
		if (chamCollider.name == "BridgeTrigger_2")
		{
			BridgeEvent_1.startBridge = true;
			((BridgeEvent_1) bridge2.GetComponent(typeof(BridgeEvent_1))).enabled = true;
			bridge2.audio.Play();
		}
		if (chamCollider.name == "BridgeTrigger_3")
		{
			// The third trigger enables BridgeEvent_2 on two objects but plays audio only from
			// bridge4.
			BridgeEvent_2.startBridge = true;
			((BridgeEvent_2) bridge3.GetComponent(typeof(BridgeEvent_2))).enabled = true;
			((BridgeEvent_2) bridge4.GetComponent(typeof(BridgeEvent_2))).enabled = true;
			bridge4.audio.Play();
		}
	}

	public virtual void Main()
	{
	}
}
