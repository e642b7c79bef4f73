using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Intro sequence: picture 0 fades in, holds, fades out, then the mother picture does the same,
/// then level 1 loads. Key H skips to level 1.
/// </summary>
[Serializable]
public class FirstScreen : MonoBehaviour
{
    // ... and the pics in here. lol.
    public Texture2D fadeOutTexture;
    public Texture2D mother;
    public float fadeSpeed;
    public GameObject ga;
    public GameObject mus;

    // Alpha value, needed, but not shown too ;) 
    private float alpha;
    // direction of the fading ;) 
    private int fadeDir;
    // i counts the pictures shown before the level is loaded ^^ 
    public float i;
    // if show=false then it the interface wont be shown ;) 
    public bool show;
    public bool hide;
    public object level;
    // The time !! lets count up and down :) 
    public object Wait;

    public FirstScreen()
    {
        this.fadeSpeed = 0.9f;
        this.alpha = 1f;
        this.fadeDir = -1;
    }

    public virtual void OnGUI()
    {

        // Time moves on repaint only: OnGUI also runs for layout and input.
        if (Event.current.type == EventType.Repaint)
        {
            // The time!! let it count down. yeah. now lets count backwards
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", this.Wait, 0)))
            {
                this.Wait = RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.Wait, Time.deltaTime);
            }
            else
            {
                // fadeDir 1 raises alpha (the picture appears), -1 lowers it.
                this.alpha += this.fadeDir * this.fadeSpeed * Time.deltaTime;
                // if the alpha value is 1 or more... 
                if (this.alpha >= 1f)
                {
                    // Wait is neccersary to wait with loading the next scene. if we wont wait there is no black image. WTF? :D 
                    this.Wait = 8;
                    // if it is the first picture wait longer
                    if (this.i == 0f)
                    {
                        this.Wait = 10;
                    }
                    else
                    {
                        this.ga.transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                    // hide all from pics.
                    this.show = false;
                    this.fadeIn();
                }
                // faded out completely: show the next picture or load the level
                if (this.alpha <= 0f)
                {
                    // lets load a level! but which? miracle! 
                    if (this.i == 1f)
                    {
                        // Both pictures are done; level 1 is the first game scene.
                        Application.LoadLevel(1);
                    }
                    else
                    {
                        this.i = 1f;
                    }
                    // normal speed 
                    this.fadeSpeed = 0.2f;
                    // Wait 0 lets the next picture start fading up at once.
                    this.Wait = 0;
                    this.show = true;
                    this.fadeOut();
                    // Alpha is set just above 0 so the alpha <= 0 check does not fire again on the
                    // next frame before the fade has moved it up.
                    this.alpha = 0.001f;
                }
            }
        }
        // Skip key, checked every frame, even while Wait is counting down.
        if (Input.GetKeyDown(KeyCode.H))
        {
            Application.LoadLevel(1);
        }
        Color color = GUI.color;
        color.a = this.alpha;
        GUI.color = color;
        // start the first picture ... 
        if (this.i == 0f)
        {
            // i chooses the texture: 0 is the first picture, 1 is mother. Any other value draws
            // nothing.
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.fadeOutTexture);
        }

        // then the mother picture
        if (this.i == 1f)
        {
            GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.mother);
        }
    }

    // if the fading in is activate ... 
    public virtual void fadeIn()
    {
        this.fadeDir = -1;
    }

    // will fade out 
    public virtual void fadeOut()
    {
        this.fadeDir = 1;
    }

    public virtual void Start()
    {
        this.ga.transform.localScale = new Vector3(1f, 1f, 1f);
        // Starting just above 0 with fadeOut makes the first picture fade in, not trigger the
        // picture change at once.
        this.alpha = 0.001f;
        // we wanna see it if the scene is loaded. so enable it :D 
        this.show = true;
        this.Wait = 0;
        this.i = 0f;
        this.fadeOut();
        // Hides the cursor for the whole intro.
        Screen.showCursor = false;
    }

    public virtual void Main()
    {
    }
}
