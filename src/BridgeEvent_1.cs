/*
 * Raises the object 0.7 units per frame until its height passes 42, while a coroutine started in
 * Start keeps switching it between a black pass-through phase and a red solid phase.
 */
using UnityEngine;

[System.Serializable]
public class BridgeEvent_1 : MonoBehaviour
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
        if( transform.position.y <= 42)
        {
        transform.position += new Vector3(0, 0.7f, 0);
        }
    }
    
    public virtual System.Collections.IEnumerator BridgeColors ()
    {
        while(true)
        {
            renderer.material.color = C_black;
            // With startTime 2 and C_duration 3, each cycle lasts 5 seconds: the collider is solid
            // and red for 3 seconds, then a black trigger for 2.
            yield return new WaitForSeconds (startTime);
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
