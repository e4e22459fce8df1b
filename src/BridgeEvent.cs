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
        var a_out_x0 = transform.position.y + 1;
        var a_out_x1 = transform.position;
        a_out_x1.y = a_out_x0;
        var a = a_out_x1;
        transform.position = a;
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
            string platformColor = "red";
            yield return new WaitForSeconds (C_duration);
            collider.isTrigger = true;
            renderer.material.color = C_black;
            platformColor = "black";
        }
    }

    public virtual void Main()
    {
    }
}
