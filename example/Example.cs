// Does the engine's part for one script: sets it up as its scene would, calls Start, then OnGUI for layout and repaint at 60 frames a second.
using System;
using System.Globalization;
using UnityEngine;

public class Example
{
    public static void Main(string[] args)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Time.deltaTime = 1f / 60f;
        // The frame at second s of the command line, or none.
        int keyFrame = args.Length > 1 ? (int) Math.Round(float.Parse(args[1]) * 60f) : -1;
        int frame = 0;
        if (args.Length > 0 && args[0] == "FadeInOut")
        {
            FadeInOut overlay = new FadeInOut();
            overlay.fadeOutTexture = new Texture2D { name = "overlay" };
            overlay.Start();
            for (; frame < Math.Max(180, keyFrame + 120); frame++)
            {
                // A script leaving the scene brings the overlay back.
                if (frame == keyFrame)
                {
                    overlay.fadeOut();
                }
                Event.current.type = EventType.Layout;
                overlay.OnGUI();
                Event.current.type = EventType.Repaint;
                overlay.OnGUI();
                Example.Show(frame);
            }
            return;
        }
        FirstScreen intro = new FirstScreen();
        intro.fadeOutTexture = new Texture2D { name = "picture" };
        intro.mother = new Texture2D { name = "mother" };
        intro.ga = new GameObject();
        intro.Start();
        Console.WriteLine("cursor shown: " + Screen.showCursor);
        // The engine leaves the scene once a level is loaded.
        for (; Application.loadedLevel < 0; frame++)
        {
            Input.keysDown.Clear();
            if (frame == keyFrame)
            {
                Input.keysDown.Add(KeyCode.H);
            }
            Event.current.type = EventType.Layout;
            intro.OnGUI();
            Event.current.type = EventType.Repaint;
            intro.OnGUI();
            Example.Show(frame);
        }
        Console.WriteLine("level {0} loaded at {1:0.0}s", Application.loadedLevel, frame / 60f);
    }

    // Every half second: the time, the texture drawn last and its alpha.
    private static void Show(int frame)
    {
        if (frame % 30 == 0)
        {
            Console.WriteLine("{0,5:0.0}s {1} {2:0.00}", frame / 60f, GUI.lastTexture.name, GUI.lastAlpha);
        }
    }
}
