/*
 * Once HideFirstBox is false, deactivates this object and its children on the next Update;
 * removeFiks1 makes it happen once.
 */
using UnityEngine;

[System.Serializable]
public class FirstHalfBoxDisable : MonoBehaviour
{
    public bool HideFirstBox = true;

    public bool removeFiks1;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (!HideFirstBox && !removeFiks1)
        {
            gameObject.SetActiveRecursively(false);
            removeFiks1 = true;
        }
    }
}
