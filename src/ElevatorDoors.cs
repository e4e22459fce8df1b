using UnityEngine;

[System.Serializable]
public class ElevatorDoors : MonoBehaviour
{
    public Animation elevatorDoors;
    public Animation elevatorDoors2;

    private bool pressed;

    public virtual void OnTriggerStay(Collider theCollider)
    {
        // E must be held during a physics step in which the collider stays inside. The doors open
        // only once.
        if (theCollider.name == "Chameleon" && Input.GetKey("e") && ChangeColor.camsColor == "blue" && !pressed)
        {
            audio.Play();
            elevatorDoors.animation.Play();
            if (elevatorDoors2 != null) elevatorDoors2.animation.Play();
            pressed = true;
        }
    }
}
