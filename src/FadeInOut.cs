using System;
using Boo.Lang.Runtime;
using UnityEngine;

/// <summary>
/// Full-screen overlay that starts opaque, holds for Wait seconds, then fades the texture away.
/// Drawn every OnGUI call, so it stays on screen even at alpha 0.
/// </summary>
[Serializable]
public class FadeInOut : MonoBehaviour
{
    public Texture2D fadeOutTexture;
    public float fadeSpeed;

    // Alpha value, needed, but not shown too ;) 
    private float alpha;
    // direction of the fading ;) 
    private int fadeDir;
    public float i;
    // The time !! lets count up and down :) 
    public object Wait;

    public FadeInOut()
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
            // Wait is a late-bound object, so it is compared and decremented through Boo runtime
            // operators. The fade only moves once Wait reaches 0 or below.
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", this.Wait, 0)))
            {
                this.Wait = RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.Wait, Time.deltaTime);
            }
            else
            {
                // changing the alpha :) 
                this.alpha += this.fadeDir * this.fadeSpeed * Time.deltaTime;
            }
        }
        // Clamping keeps alpha in 0..1, so a later fadeOut starts from 0 and not from a negative
        // value. At speed 0.9 a full fade takes about 1.1 seconds.
        this.alpha = Mathf.Clamp01(this.alpha);
        Color color = GUI.color;
        color.a = this.alpha;
        GUI.color = color;
        GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), this.fadeOutTexture);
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
        this.alpha = 1f;
        // Holds full black for one second before the fade starts.
        this.Wait = 1;
        this.fadeIn();
    }

    public virtual void Main()
    {
    }
}
