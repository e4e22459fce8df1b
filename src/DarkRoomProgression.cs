/*
 * Runs the dark-room sequence for the chameleon. After a cooldown, pressing 1 turns its red tint
 * black, fades the red back in, and sends a scan light out from the player. Entering the bucket
 * trigger stops this input. It also starts a coroutine that blends the chameleon from red to blue,
 * sweeps a sound's pitch and destroys the blue bucket. Staying in the gate trigger while
 * ChangeColor.camsColor is blue opens both gates once.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class DarkRoomProgression : MonoBehaviour
{
    public GameObject Chameleon;
    public Light ScanLight;
    public float ScanLightInterval = 4;
    public GameObject LightWrapping;
    public GameObject RightGate;
    public GameObject LeftGate;

    private GameObject Spawner;

    private bool pressed = false;
    private float red = 1;

    private Color chameleonColor = new Color(1, 0, 0);
    private Vector3 direction;

    private float timePassed;
    private float localScanLightInterval = 4;

    private bool checkpoint7;

    private float Timer;

    private bool pickedUpBucket;
    private bool playBucketEffects;

    private AudioSource aweSound;

    private bool changeAwePitch = false;

    private Light bigBucketLight;
    private Light gateLight;

    /// <summary>
    /// Static, so every instance shares it; it holds the name of the last trigger entered.
    /// </summary>
    [System.NonSerialized]
    public static string checkpointName;

    private bool openedGate = false;

    public virtual void  Start()
    {
        if (GameObject.Find("SkyCover") != null) GameObject.Find("SkyCover").renderer.enabled = false;

        bigBucketLight = GameObject.Find("BigBucketLight").light;

        aweSound = GameObject.Find("PaintBucketSound").audio;

        gateLight = GameObject.Find("GateLight").light;

        LightWrapping.SetActiveRecursively(true);
            
        GameObject.Find("targetLookAt").transform.rotation = transform.rotation;
        ScanLight.enabled = false;
        localScanLightInterval = ScanLightInterval;
    }

    public virtual void  Update()
    {
        // HandleChameleonColor must run first, because both methods test the same cooldown and
        // HandleScanLight moves timePassed forward when 1 is pressed.
        HandleChameleonColor();
        HandleScanLight();

        // This starts every frame, but only the first run after a pickup sees playBucketEffects
        // set, and it clears the flag.
        StartCoroutine(BlueBucketPickup());
    }

    public virtual void  HandleChameleonColor()
    {
        if (!pickedUpBucket)
        {

            if (timePassed < Time.time && Input.GetKeyDown("1"))
            {
                pressed = true;
                red = 0;
            }

            // pressed is never cleared, so red rises 0.06 a frame and passes 1 after 17 frames
            // (1.02).
            if (pressed) red += 0.06f;

            chameleonColor = new Color(red, 0, 0);
            Chameleon.renderer.material.color = chameleonColor;
        }
    }

    public virtual void  HandleScanLight()
    {
        if (!pickedUpBucket && timePassed < Time.time && Input.GetKeyDown("1"))
        {
            ScanLight.transform.forward = TP_Camera.Instance.transform.right;
            ScanLight.enabled = true;

            ScanLight.transform.position = transform.position;
            direction = TP_Camera.Instance.transform.forward;

            ScanLight.audio.Play();

            // A press at Time.time 10 with an interval of 4 blocks the next press until after 14.
            timePassed = Time.time + localScanLightInterval;
        }

        // While the last trigger entered is Checkpoint7, the cooldown is zeroed every frame.
        if (checkpointName == "Checkpoint7") timePassed = 0;
            

        if (pressed)
        {
            // The light steps along the camera forward saved at the press, and its height stays 5
            // above the player.
            ScanLight.transform.position += direction;
            ScanLight.transform.position = new Vector3(ScanLight.transform.position.x,
                transform.position.y+5, ScanLight.transform.position.z);
        }
    }

    public virtual void  OnTriggerEnter(Collider other)
    {
        checkpointName = other.name;

        if (other.name == "Checkpoint7") checkpoint7 = true;

        if (other.name == "PickupBucketTrigger" && !pickedUpBucket)
        {
            other.audio.Play();
            playBucketEffects = true;
            pickedUpBucket = true;
        }
    }

    public virtual void  OnTriggerStay(Collider other)
    {
        // This is tested every physics step inside the trigger, so the gate opens once the color
        // turns blue.
        if (other.name == "Gate Trigger" && ChangeColor.camsColor == "blue" && !openedGate)
        {
            other.audio.Play();
            LeftGate.animation.Play();
            RightGate.animation.Play();
            openedGate = true;
        }
    }

    public virtual void  OnTriggerExit(Collider other)
    {
        if (other.name == "Checkpoint7") checkpoint7 = false;
    }

    public virtual IEnumerator BlueBucketPickup()
    {
        if (playBucketEffects)
        {
            playBucketEffects = false;

            aweSound.audio.Play();

            // There are 500 steps, enough for the pitch to climb to 2.8 and fall back to 1.3. Only the
            // rising-pitch steps wait 0.01 s.
            for (float i = 0; i < 1; i += 0.002f)
            {
                Color chameleonBlue = new Color(0, 0, i);

                Chameleon.renderer.material.color = Color.Lerp(Color.red, chameleonBlue, i);

                if (!changeAwePitch)
                {
                    aweSound.pitch += 0.005f;
                    // If pitch starts at 1, about 360 rising steps reach 2.8, leaving about 140
                    // steps to fall and stop.
                    if (aweSound.pitch >= 2.8f) changeAwePitch = true;

                    yield return new WaitForSeconds(0.01f);
                }
                else
                {
                    if (aweSound.pitch > 1.3f) aweSound.pitch -= 0.02f;
                    else
                    {
                        aweSound.Stop();
                        aweSound.pitch = 1;

                        Destroy(GameObject.Find("PickupBucketBlue"));
                    }
                }
            }
        }
    }
}
