/*
 * Tints the object while the cursor is over it and, on a click, moves it with the cursor until the
 * left button is released.
 */
using UnityEngine;

[System.Serializable]
public class DragTransform : MonoBehaviour
{
    public Color mouseOverColor = Color.blue;
    private Color originalColor;

    public virtual void  Start ()
    {
        originalColor = renderer.sharedMaterial.color;
    }
    
    public virtual void  OnMouseEnter ()
    {
        renderer.material.color = mouseOverColor;
    }
    
    public virtual void  OnMouseExit ()
    {
        renderer.material.color = originalColor;
    }
    
    public virtual System.Collections.IEnumerator OnMouseDown ()
    {
        var screenSpace = Camera.main.WorldToScreenPoint (transform.position);
        // The offset keeps the grabbed point under the cursor, and reusing screenSpace.z keeps the
        // object at its starting depth from the main camera.
        var offset = transform.position - Camera.main.ScreenToWorldPoint( new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenSpace.z));
        while(Input.GetMouseButton(0)) {
            var curScreenSpace = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenSpace.z);
            var curPosition = Camera.main.ScreenToWorldPoint(curScreenSpace) + offset;
            transform.position = curPosition;
            // Yielding null resumes the loop on the next frame.
            yield return null;
        }
    }

    public virtual void Main()
    {
    }
}
