// Tests of the two scripts: Start, then OnGUI a frame at a time, as the engine calls them.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The stand-ins keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    public ScriptTests()
    {
        // Each Play iteration is then one frame of 1/60 s, so 3600 frames are 60 s.
        Time.deltaTime = 1f / 60f;
        Input.keysDown.Clear();
        Application.loadedLevel = -1;
        Screen.showCursor = true;
        GUI.color = new Color(1f, 1f, 1f, 1f);
        GUI.lastTexture = null;
    }

    // Calls onGUI for layout and repaint each frame until a level is loaded or the frames run out; gives each frame's texture and alpha.
    private static List<(string name, float alpha)> Play(Action onGUI, int frames)
    {
        List<(string name, float alpha)> drawn = new List<(string name, float alpha)>();
        // One entry is added per frame, so drawn.Count is the number of frames played, capped by
        // frames even if no level ever loads.
        while (Application.loadedLevel < 0 && drawn.Count < frames)
        {
            Event.current.type = EventType.Layout;
            onGUI();
            // Only the texture and alpha left after the repaint pass are recorded.
            Event.current.type = EventType.Repaint;
            onGUI();
            drawn.Add((GUI.lastTexture.name, GUI.lastAlpha));
        }
        return drawn;
    }

    private static FirstScreen StartIntro()
    {
        FirstScreen intro = new FirstScreen();
        intro.fadeOutTexture = new Texture2D { name = "picture" };
        intro.mother = new Texture2D { name = "mother" };
        intro.ga = new GameObject();
        // Set to 2 so that the assertion below shows Start resetting the scale to 1.
        intro.ga.transform.localScale = new Vector3(2f, 2f, 2f);
        intro.Start();
        return intro;
    }

    private static FadeInOut StartOverlay()
    {
        FadeInOut overlay = new FadeInOut();
        overlay.fadeOutTexture = new Texture2D { name = "overlay" };
        overlay.Start();
        return overlay;
    }

    // The intro

    [Fact]
    public void IntroShowsPictureThenMotherThenLoadsLevel1()
    {
        FirstScreen intro = ScriptTests.StartIntro();
        Assert.False(Screen.showCursor);
        Assert.Equal(new Vector3(1f, 1f, 1f), intro.ga.transform.localScale);
        List<(string name, float alpha)> drawn = ScriptTests.Play(intro.OnGUI, 3600);
        Assert.Equal(new[] { "picture", "mother" }, drawn.Select(d => d.name).Distinct());
        Assert.Equal(1, Application.loadedLevel);
        // 1740 to 1860 frames, about 30 s at 60 frames a second.
        Assert.InRange(drawn.Count, 29 * 60, 31 * 60);
    }

    [Fact]
    public void KeyHLoadsLevel1InTheFrameItIsDown()
    {
        FirstScreen intro = ScriptTests.StartIntro();
        // 300 frames are 5 s with no key down, which must not load a level.
        ScriptTests.Play(intro.OnGUI, 300);
        Assert.Equal(-1, Application.loadedLevel);
        Input.keysDown.Add(KeyCode.H);
        // Event.current.type is still Repaint from Play's last frame, so this single call is a
        // repaint.
        intro.OnGUI();
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void FirstPictureHoldsLongerThanMother()
    {
        List<(string name, float alpha)> drawn = ScriptTests.Play(ScriptTests.StartIntro().OnGUI, 3600);
        int pictureHeld = drawn.Count(d => d.name == "picture" && d.alpha >= 1f);
        int motherHeld = drawn.Count(d => d.name == "mother" && d.alpha >= 1f);
        // Counts frames at full alpha: 100 to 140 frames is the first picture holding about 1.7 to
        // 2.3 s longer.
        Assert.InRange(pictureHeld - motherHeld, 100, 140);
    }

    // The overlay

    [Fact]
    public void OverlayHoldsOneSecondThenFadesAwayAndStaysDrawn()
    {
        List<(string name, float alpha)> drawn = ScriptTests.Play(ScriptTests.StartOverlay().OnGUI, 180);
        Assert.All(drawn.Take(60), d => Assert.Equal(1f, d.alpha));
        // The first fully transparent frame comes at 2 to 2.25 s.
        Assert.InRange(drawn.FindIndex(d => d.alpha == 0f), 120, 135);
        Assert.Equal(("overlay", 0f), drawn[179]);
    }

    [Fact]
    public void OverlayFadeOutBringsItBackToOpaqueOnly()
    {
        FadeInOut overlay = ScriptTests.StartOverlay();
        // 180 frames let the overlay fade to zero before fadeOut is called.
        ScriptTests.Play(overlay.OnGUI, 180);
        overlay.fadeOut();
        List<(string name, float alpha)> drawn = ScriptTests.Play(overlay.OnGUI, 120);
        // Full alpha is reached 60 to 70 frames, about one second, after fadeOut.
        Assert.InRange(drawn.FindIndex(d => d.alpha == 1f), 60, 70);
        Assert.Equal(1f, drawn[119].alpha);
    }
}
