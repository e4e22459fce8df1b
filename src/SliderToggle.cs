using UnityEngine;

[System.Serializable]
public class SliderToggle : MonoBehaviour
{
    public bool playedtheredone;
    public bool playedtheblueone;
    public bool playAudio;
    
    /// <summary>
    /// OnTriggerStay fires every physics step during overlap, so the two played flags stop the
    /// opening animations and sounds from restarting each step.
    /// </summary>
    public virtual void OnTriggerStay (Collider sliderCollider)
    {
        // rl is just the constant true that the flags are compared against.
        var rl = true;
        // Reacts only to a collider whose object is named exactly "Chameleon".
        if(sliderCollider.name == "Chameleon")
        {
            GameObject[] BS =null;
            GameObject[] BT =null;
            GameObject[] BB =null;
            GameObject[] YS =null;
            GameObject[] RS =null;
            GameObject[] RT =null;
            GameObject[] RB =null;
            GameObject vara = null;
            GameObject varb = null;
            GameObject varc = null;
            GameObject vard = null;
            GameObject vare = null;
            GameObject varf = null;
            GameObject varg = null;
            GameObject[] BSA =null;
            GameObject varh = null;
            GameObject[] RSA =null;
            GameObject vari = null;
            
            // The tag lookups run on every stay step. BT and BB hold the red top and bottom
            // slides, RT and RB the blue ones, YS the blue slider.
            YS = GameObject.FindGameObjectsWithTag("BlueSliderAnim");
            RS = GameObject.FindGameObjectsWithTag("RedSliderAnim");
            BT = GameObject.FindGameObjectsWithTag("RedTopAnim");
            BB = GameObject.FindGameObjectsWithTag("RedBotAnim");
            RT = GameObject.FindGameObjectsWithTag("BlueTopAnim");
            RB = GameObject.FindGameObjectsWithTag("BlueBotAnim");
            // BSA holds the dynamic lights, recoloured on every step whatever the flags say.
            BSA = GameObject.FindGameObjectsWithTag("dynamicLight");
            BS = GameObject.FindGameObjectsWithTag("BS_Audio");
        
            RSA = GameObject.FindGameObjectsWithTag("RS_Audio");
        
            // If camsColor is neither "red" nor "blue", nothing changes.
            if( ChangeColor.camsColor == "red")
            {
                    
                foreach(var Nav4 in RSA)
                {
                    vari = Nav4;
                        
                        // The red sound plays only on the first stay step after red becomes
                        // active.
                        if(playedtheredone != true)
                        vari.audio.Play();
                    
                }
                    foreach(var Nav3 in BSA)
                    {
                        varh = Nav3;
                        varh.light.color = Color.red;
                    }
                
                // Forward play from time 0 opens each red part once per switch to red.
                foreach(var Nav1 in RS)
                {
                    vara = Nav1;
                    
                        if(playedtheredone != true)
                        {
                        vara.animation["SlideOut"].speed = 1;
                        vara.animation["SlideOut"].time = 0;
                        vara.animation.Play("SlideOut");
                        }
                }
                foreach(var Nav2 in BT)
                {
                    varb = Nav2;
                    if(playedtheredone != true)
                    {
                        varb.animation["OpenTopSlide"].speed = 1;
                        varb.animation["OpenTopSlide"].time = 0;
                        varb.animation.Play("OpenTopSlide");
                    }
                }
                
                foreach(var Nav4 in BB)
                {
                    varc = Nav4;
                    if(playedtheredone != true)
                    {
                        varc.animation["OpenBotSlide"].speed = 1;
                        varc.animation["OpenBotSlide"].time = 0;
                        varc.animation.Play("OpenBotSlide");
                    }
                }
                // Set after all red openings, so later stay steps skip them until the blue branch
                // clears it.
                playedtheredone = true;
                
                foreach(var Nav5 in YS)
                {
                    vard = Nav5;
                    
                    // Playing at speed -1 from the clip's end closes the blue parts, but only if
                    // they were opened.
                    if(playedtheblueone == rl)
                    {
                        vard.animation["SlideOut"].speed = -1;
                        vard.animation["SlideOut"].time = vard.animation["SlideOut"].length;
                        vard.animation.Play("SlideOut");
                    }
                }
                foreach(var Nav6 in RT)
                {
                    vare = Nav6;
                    if(playedtheblueone == rl)
                    {
                        vare.animation["OpenTopSlide"].speed = -1;
                        vare.animation["OpenTopSlide"].time = vare.animation["OpenTopSlide"].length;
                        vare.animation.Play("OpenTopSlide");
                    }
                }
                
                foreach(var Nav8 in RB)
                {
                    varg = Nav8;
                    if(playedtheblueone == rl)
                    {
                        varg.animation["OpenBotSlide"].speed = -1;
                        varg.animation["OpenBotSlide"].time = varg.animation["OpenBotSlide"].length;
                        varg.animation.Play("OpenBotSlide");
                    }
                }
                // Cleared so the next switch to blue opens the blue parts again.
                playedtheblueone = false;
            }
            
            // This mirrors the red branch: the blue parts open, the red ones close only if opened,
            // and the flags swap.
            if( ChangeColor.camsColor == "blue")
            {
                foreach(var Nav4 in BS)
                {
                    varf = Nav4;
                        
                        if(playedtheblueone != true)
                        varf.audio.Play();
                    
                }
                    foreach(var Nav3 in BSA)
                    {
                        varh = Nav3;
                        varh.light.color = Color.blue;
                    }
                
                foreach(var Nav1 in RS)
                {
                    vara = Nav1;
                    
                    if(playedtheredone == rl)
                    {
                        vara.animation["SlideOut"].speed = -1;
                        vara.animation["SlideOut"].time = vara.animation["SlideOut"].length;
                        vara.animation.Play("SlideOut");
                    }
                }
                foreach(var Nav2 in BT)
                {
                    varb = Nav2;
                    if(playedtheredone == rl)
                    {
                        varb.animation["OpenTopSlide"].speed = -1;
                        varb.animation["OpenTopSlide"].time = varb.animation["OpenTopSlide"].length;
                        varb.animation.Play("OpenTopSlide");
                    }
                }
                
                foreach(var Nav4 in BB)
                {
                    varc = Nav4;
                    if(playedtheredone == rl)
                    {
                        varc.animation["OpenBotSlide"].speed = -1;
                        varc.animation["OpenBotSlide"].time = varc.animation["OpenBotSlide"].length;
                        varc.animation.Play("OpenBotSlide");
                    }
                }
                playedtheredone = false;
                
                foreach(var Nav5 in YS)
                {
                    vard = Nav5;
                    
                        if(playedtheblueone != true)
                        {
                        vard.animation["SlideOut"].speed = 1;
                        vard.animation["SlideOut"].time = 0;
                        vard.animation.Play("SlideOut");
                        }
                }
                foreach(var Nav6 in RT)
                {
                    vare = Nav6;
                    if(playedtheblueone != true)
                    {
                        vare.animation["OpenTopSlide"].speed = 1;
                        vare.animation["OpenTopSlide"].time = 0;
                        vare.animation.Play("OpenTopSlide");
                    }
                }
                
                foreach(var Nav8 in RB)
                {
                    varg = Nav8;
                    if(playedtheblueone != true)
                    {
                        varg.animation["OpenBotSlide"].speed = 1;
                        varg.animation["OpenBotSlide"].time = 0;
                        varg.animation.Play("OpenBotSlide");
                    }
                }
                playedtheblueone = true;
            }
        }
    }

    public virtual void Main()
    {
    }
}
