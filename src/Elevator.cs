/*
 * Plays this object's audio whenever a collider tagged Elevator enters its trigger.
 */
using UnityEngine;

[System.Serializable]
public class Elevator : MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnTriggerEnter(Collider trigger)
    {
        if (trigger.tag == "Elevator") audio.Play();
    }
}
