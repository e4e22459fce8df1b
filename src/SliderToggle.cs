/*
 * While an object named Chameleon stays in this trigger, reacts to the static
 * ChangeColor.camsColor. It opens the slider, top and bottom pieces tagged for that colour, plays
 * that colour's sounds, tints every dynamic light and closes the pieces of the other colour. Two
 * flags record which colour is open, so each opening, closing and sound runs once per colour
 * change rather than on every physics step. A camsColor other than red or blue changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class SliderToggle : MonoBehaviour
{
    /// <summary>
    /// Set while the red pieces are open: the red branch sets it and the blue branch clears it.
    /// </summary>
    public bool playedtheredone;
    /// <summary>
    /// The blue counterpart, set by the blue branch and cleared by the red one.
    /// </summary>
    public bool playedtheblueone;
    public bool playAudio;
    
    public virtual void OnTriggerStay (Collider sliderCollider)
    {
        // The name check ignores other colliders, so only the object with this exact name drives
        // the sliders.
        if(sliderCollider.name == "Chameleon")
        {
            // The tag lookups run on every stay step.
            GameObject[] blueSliders = GameObject.FindGameObjectsWithTag("BlueSliderAnim");
            GameObject[] redSliders = GameObject.FindGameObjectsWithTag("RedSliderAnim");
            GameObject[] redTops = GameObject.FindGameObjectsWithTag("RedTopAnim");
            GameObject[] redBottoms = GameObject.FindGameObjectsWithTag("RedBotAnim");
            GameObject[] blueTops = GameObject.FindGameObjectsWithTag("BlueTopAnim");
            GameObject[] blueBottoms = GameObject.FindGameObjectsWithTag("BlueBotAnim");
            // The dynamic lights are recoloured on every step whatever the flags say.
            GameObject[] dynamicLights = GameObject.FindGameObjectsWithTag("dynamicLight");
            GameObject[] blueSounds = GameObject.FindGameObjectsWithTag("BS_Audio");
        
            GameObject[] redSounds = GameObject.FindGameObjectsWithTag("RS_Audio");
        
            if( ChangeColor.camsColor == "red")
            {
                    
                foreach(var sound in redSounds)
                {
                        
                        // The sound plays only on the first step after the colour turns red,
                        // because the flag stays false until all the red loops have finished.
                        if(playedtheredone != true)
                        sound.audio.Play();
                    
                }
                    foreach(var dynamicLight in dynamicLights)
                    {
                        dynamicLight.light.color = Color.red;
                    }
                
                foreach(var slider in redSliders)
                {
                    
                        if(playedtheredone != true)
                        {
                        // Speed 1 from time 0 plays the opening clip forwards from its start.
                        slider.animation["SlideOut"].speed = 1;
                        slider.animation["SlideOut"].time = 0;
                        slider.animation.Play("SlideOut");
                        }
                }
                foreach(var top in redTops)
                {
                    if(playedtheredone != true)
                    {
                        top.animation["OpenTopSlide"].speed = 1;
                        top.animation["OpenTopSlide"].time = 0;
                        top.animation.Play("OpenTopSlide");
                    }
                }
                
                foreach(var bottom in redBottoms)
                {
                    if(playedtheredone != true)
                    {
                        bottom.animation["OpenBotSlide"].speed = 1;
                        bottom.animation["OpenBotSlide"].time = 0;
                        bottom.animation.Play("OpenBotSlide");
                    }
                }
                // Setting the flag only after all three red loops lets each loop see the same
                // false value; if it were set earlier, the tops and bottoms would not open.
                playedtheredone = true;
                
                foreach(var slider in blueSliders)
                {
                    
                    // Blue pieces close only if an earlier blue step opened them, so a first red
                    // step leaves them alone.
                    if(playedtheblueone)
                    {
                        slider.animation["SlideOut"].speed = -1;
                        // Speed -1 with time set to the clip length plays the same clip backwards
                        // from its end, closing what it opened.
                        slider.animation["SlideOut"].time = slider.animation["SlideOut"].length;
                        slider.animation.Play("SlideOut");
                    }
                }
                foreach(var top in blueTops)
                {
                    if(playedtheblueone)
                    {
                        top.animation["OpenTopSlide"].speed = -1;
                        top.animation["OpenTopSlide"].time = top.animation["OpenTopSlide"].length;
                        top.animation.Play("OpenTopSlide");
                    }
                }
                
                foreach(var bottom in blueBottoms)
                {
                    if(playedtheblueone)
                    {
                        bottom.animation["OpenBotSlide"].speed = -1;
                        bottom.animation["OpenBotSlide"].time = bottom.animation["OpenBotSlide"].length;
                        bottom.animation.Play("OpenBotSlide");
                    }
                }
                // Clearing the flag means a later switch to blue reopens the blue pieces.
                playedtheblueone = false;
            }
            
            // Mirrors the red branch. Switching from red to blue plays the blue sounds, closes the
            // red pieces because playedtheredone is true, clears that flag and opens the blue
            // pieces. It then sets playedtheblueone, so later steps only recolour the lights.
            if( ChangeColor.camsColor == "blue")
            {
                foreach(var sound in blueSounds)
                {
                        
                        if(playedtheblueone != true)
                        sound.audio.Play();
                    
                }
                    foreach(var dynamicLight in dynamicLights)
                    {
                        dynamicLight.light.color = Color.blue;
                    }
                
                foreach(var slider in redSliders)
                {
                    
                    if(playedtheredone)
                    {
                        slider.animation["SlideOut"].speed = -1;
                        slider.animation["SlideOut"].time = slider.animation["SlideOut"].length;
                        slider.animation.Play("SlideOut");
                    }
                }
                foreach(var top in redTops)
                {
                    if(playedtheredone)
                    {
                        top.animation["OpenTopSlide"].speed = -1;
                        top.animation["OpenTopSlide"].time = top.animation["OpenTopSlide"].length;
                        top.animation.Play("OpenTopSlide");
                    }
                }
                
                foreach(var bottom in redBottoms)
                {
                    if(playedtheredone)
                    {
                        bottom.animation["OpenBotSlide"].speed = -1;
                        bottom.animation["OpenBotSlide"].time = bottom.animation["OpenBotSlide"].length;
                        bottom.animation.Play("OpenBotSlide");
                    }
                }
                // Cleared after the closing loops so they all see it true, just as the red branch
                // clears the blue flag last.
                playedtheredone = false;
                
                foreach(var slider in blueSliders)
                {
                    
                        if(playedtheblueone != true)
                        {
                        slider.animation["SlideOut"].speed = 1;
                        slider.animation["SlideOut"].time = 0;
                        slider.animation.Play("SlideOut");
                        }
                }
                foreach(var top in blueTops)
                {
                    if(playedtheblueone != true)
                    {
                        top.animation["OpenTopSlide"].speed = 1;
                        top.animation["OpenTopSlide"].time = 0;
                        top.animation.Play("OpenTopSlide");
                    }
                }
                
                foreach(var bottom in blueBottoms)
                {
                    if(playedtheblueone != true)
                    {
                        bottom.animation["OpenBotSlide"].speed = 1;
                        bottom.animation["OpenBotSlide"].time = 0;
                        bottom.animation.Play("OpenBotSlide");
                    }
                }
                // Set last so that every blue sound and opening loop on this step saw it false.
                playedtheblueone = true;
            }
        }
    }

    public virtual void Main()
    {
    }
}
