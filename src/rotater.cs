/*
 * Spins the object in place about world axes at set speeds. When manual is set, it turns only
 * while the Horizontal or Vertical input axis is non-zero.
 */
using UnityEngine;

[System.Serializable]
public class rotater : MonoBehaviour
{
    public float xSpeed;
    public float ySpeed;
    public float zSpeed;
    public bool manual;
    
    public rotater ()
    {
        xSpeed = 1;
        ySpeed = 1;
        zSpeed = 1;
    }
    
    public virtual void Update ()
    {
        if(!(manual))
        {
            // ySpeed drives the turn about the right axis and xSpeed the turn about up; manual
            // mode pairs them the same way.
            transform.RotateAround(transform.position,Vector3.right,ySpeed * Time.deltaTime);
            transform.RotateAround(transform.position,Vector3.up,xSpeed * Time.deltaTime);
            transform.RotateAround(transform.position,Vector3.forward,zSpeed * Time.deltaTime);
        }
        else
        {
            if(Input.GetAxis("Horizontal") != 0)
                transform.RotateAround(transform.position,Vector3.up,Input.GetAxis("Horizontal") * xSpeed * Time.deltaTime);
            if(Input.GetAxis("Vertical") != 0)
                transform.RotateAround(transform.position,Vector3.right,Input.GetAxis("Vertical") * ySpeed * Time.deltaTime);
        }
    }

    public virtual void Main()
    {
    }
}
