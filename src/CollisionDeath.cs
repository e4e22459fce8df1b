/*
 * When an object named Chameleon enters this trigger while Enabled is set, it counts a death and
 * stops the motor through TP_Animator. After five seconds it moves the chameleon to ReSpawnPoint
 * and restarts the motor.
 */
using UnityEngine;
using System.Collections;

public class CollisionDeath : MonoBehaviour {
	
	public bool Enabled = true;
	public GameObject ReSpawnPoint;
	
	/// <summary>
	/// Because this returns IEnumerator, the message runs as a coroutine, so the five-second wait
	/// does not hold up the frame.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider other) {
		if (other.name == "Chameleon" && Enabled) {
			DeathCounter.deathCount++;
			TP_Animator.Instance.Die();
			yield return new WaitForSeconds(5);
			GameObject.Find("Chameleon").transform.position = ReSpawnPoint.transform.position;
			TP_Animator.Instance.Reset();
		}
	}
}
