/*
 * Fades the _Emission colour of two renderer groups in step, each through its own colour list.
 * Each colour is held for a random interval and then blended into the next list entry over
 * fadeTime seconds.
 */
using UnityEngine;

[System.Serializable]
public class ColorFun : MonoBehaviour
{
    private Color startColor1;
    private Color endColor1;
    private Color startColor2;
    private Color endColor2;
    public Color[] colors1;
    public Color[] colors2;
    public Renderer[] renderers1;
    public Renderer[] renderers2;
    public float fadeTime;
    public float baseTransitionTime;
    public float transitionTimeVariance;
    private int i;
    private float nextTransition;
    
    public virtual void Start ()
    {
        startColor1 = colors1[0];
        startColor2 = colors2[0];
        endColor1 = colors1[1];
        endColor2 = colors2[1];
        i = 1;
        // The first fade starts between baseTransitionTime and baseTransitionTime plus
        // transitionTimeVariance seconds from now.
        nextTransition = Time.time + baseTransitionTime + Random.value * transitionTimeVariance;
    }
    
    public virtual void Update ()
    {
        foreach(var fadingRenderer in renderers1)
        {
        
        // Color.Lerp clamps its factor, so the start colour holds before nextTransition and the
        // end colour holds once fadeTime has passed.
        fadingRenderer.material.SetColor("_Emission", Color.Lerp(startColor1, endColor1, ((Time.time-nextTransition)/fadeTime)));
        }
        foreach(var fadingRenderer in renderers2)
        {
        
        fadingRenderer.material.SetColor("_Emission", Color.Lerp(startColor2, endColor2, ((Time.time-nextTransition)/fadeTime)));
        }
        
        if (Time.time > nextTransition + fadeTime) {
            startColor1 = colors1[i];
            startColor2 = colors2[i];
            i++;
            // i wraps on colors1's length but also indexes colors2, so colors2 needs at least as
            // many entries; with three colours the fade targets run 1, 2, 0, 1.
            if (i >= colors1.Length)
                i = 0;
            endColor1 = colors1[i];
            endColor2 = colors2[i];
            nextTransition = Time.time + baseTransitionTime + Random.value * transitionTimeVariance;
        }
    }

    public virtual void Main()
    {
    }
}
