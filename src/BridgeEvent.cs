using UnityEngine;

[System.Serializable]
public class BridgeEvent : MonoBehaviour
{
    public Color C_red = Color.red;
    public Color C_black = Color.black;
    [System.NonSerialized]
    public static bool startBridge;
    public float C_duration;
    public float startTime;
    
    public virtual void Start ()
    {
        StartCoroutine(BridgeColors());
    }
    
    public virtual void Update ()
    {
        // Rises one unit per frame while at or below 45.24212, so speed depends on frame rate; the
        // sound starts when it is not already playing.
        if(transform.position.y <= 45.24212f)
        {
        transform.position += new Vector3(0, 1, 0);
        if (!audio.isPlaying) audio.Play();
        }
    }
    
    public virtual System.Collections.IEnumerator BridgeColors ()
    {
        // The cycle runs forever: black for startTime, solid and red for C_duration, then passable
        // and black again.
        while(true)
        {
            renderer.material.color = C_black;
            yield return new WaitForSeconds (startTime);
            // A non-trigger collider is solid, so the bridge can be stood on only during its red
            // phase.
            collider.isTrigger = false;
            renderer.material.color = C_red;
            yield return new WaitForSeconds (C_duration);
            collider.isTrigger = true;
            renderer.material.color = C_black;
        }
    }

    public virtual void Main()
    {
    }
}
