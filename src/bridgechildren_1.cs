/*
 * Copies the main bridge's solid or pass-through state onto this piece waitTimer seconds later,
 * while BridgeEvent_1.startBridge is set. A solid bridge shows and colours the piece, which is
 * solid only for the matching camsColor. A trigger bridge hides it. Each run raises it 0.3 until
 * it passes the bridge.
 */
using UnityEngine;

[System.Serializable]
public class bridgechildren_1 : MonoBehaviour
{
    public GameObject mainBridge;
    public float waitTimer;
    public Color bridgecolor;
    public string platformColor;
    
    public virtual void Update ()
    {
        if(BridgeEvent_1.startBridge)
        {
            StartCoroutine(ChildrenColors());
        }
    }
    
    public virtual System.Collections.IEnumerator ChildrenColors ()
    {
        // The bridge's state is read when the run starts, before the wait, so the piece reflects
        // the bridge as it was waitTimer seconds earlier.
        if(!(mainBridge.collider.isTrigger))
        {
            yield return new WaitForSeconds (waitTimer);
            renderer.enabled = true;
            renderer.material.color = bridgecolor;
            if(ChangeColor.camsColor == platformColor)
                collider.isTrigger = false;
            else
                collider.isTrigger = true;
        }
        else
        {
            yield return new WaitForSeconds (waitTimer);
            renderer.enabled = false;
            
            if(ChangeColor.camsColor == platformColor && renderer.enabled == false)
                collider.isTrigger = true;
        }
            
        if(transform.position.y <= mainBridge.transform.position.y)
            transform.position = (transform.position + new Vector3(0,0.3f,0));
        
    
    }

    public virtual void Main()
    {
    }
}
