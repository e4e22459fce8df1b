/*
 * Stops emission after half the emitter's minimum particle lifetime, leaving one short burst.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class OneShotParticles : MonoBehaviour {

	IEnumerator Start () {
		yield return new WaitForSeconds(particleEmitter.minEnergy/2);
		particleEmitter.emit=false;
	}
}
