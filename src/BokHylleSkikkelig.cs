/*
 * Reacts to static flags set by the book trigger scripts. Once bok1 or bok3 holds a boxed true, it
 * shows that puzzle object and plays the matching book's animation and sound. When all three flags
 * are set, it plays the bookshelf animation. The lock fields make each of these reactions fire
 * only once.
 */
using UnityEngine;

public class BokHylleSkikkelig : MonoBehaviour {
	
	[System.NonSerialized]
	public static object bok1;
	[System.NonSerialized]
	public static bool bok2;
	[System.NonSerialized]
	public static object bok3;
	public bool lock1;
	public bool lock2 = true;
	public bool lock3;
	public bool lock4;

	public GameObject bokpuzzle1;
	public GameObject bokpuzzle2;
	public GameObject bokpuzzle3;
	// Update is called once per frame
	public void Update () 
{
	if (object.Equals(bok1, true) && (!lock1))
	{
	lock1 = true;
	bokMain1();
	}
	// No lock guards this branch, so while bok2 stays true bokMain2 runs and lock2 is cleared on
	// every frame.
	if (bok2)
	{
	bokMain2();
	lock2 = false;
	}
	
	if (object.Equals(bok3, true) && (!lock3))
	{
	lock3 = true;
	bokMain3();
	}

	if (object.Equals(bok1, true) && bok2 && object.Equals(bok3, true) && (!lock4))
	{
	lock4 = true;
	bokhylleOpen();	
	}
	

}

public void bokMain1(){
	bokpuzzle1.active = true;
	GameObject.Find("bok1").animation.Play();
	GameObject.Find ("bok1").audio.Play();


}
public void bokMain2()
{
}

public void bokMain3()
{
	bokpuzzle3.active = true;
	GameObject.Find("bok3").animation.Play();
	GameObject.Find("bok3").audio.Play();
}

public void bokhylleOpen()
{
	GameObject.Find ("bokhylle").animation.Play();
}

	
}
