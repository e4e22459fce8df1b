/*
 * Shows the static deathCount in this object's GUIText each frame. DontDestroyOnLoad keeps the
 * object alive across scene loads.
 */
using UnityEngine;

[System.Serializable]
public class DeathCounter : MonoBehaviour
{
    [System.NonSerialized]
    public static int deathCount;

    public virtual void Start()
    {
    }

    public virtual void Awake()
    {
        DontDestroyOnLoad(this);
    }

    public virtual void Update()
    {
        guiText.text = "Deaths: " + deathCount;
    }
}
