/*
 * Drives Scene by button names, checking panel status and the lines the stubs print. The
 * constructor points Console at a fresh writer, so each test searches its own log.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class GameControllerTests
{
    StringWriter output = new StringWriter();

    public GameControllerTests()
    {
        Console.SetOut(output);
    }

    [Fact]
    public void StartShowsMenuAndLogsStart()
    {
        Assert.Equal("Menu", new Scene().Status());
        Assert.Contains("Analytics: Start/Start", output.ToString());
    }

    [Fact]
    public void LevelsAndBackSwitchPanels()
    {
        Scene scene = new Scene();
        scene.Press("Levels");
        Assert.Equal("Levels", scene.Status());
        scene.Press("Back");
        Assert.Equal("Menu", scene.Status());
    }

    [Fact]
    public void PlayShowsLoadingWithAdsThenStaysOnMenu()
    {
        Scene scene = new Scene();
        // Expected text at each one-second check after Play; the dots cycle for four checks, then
        // the menu returns.
        string[] texts = { "Loading..", "Loading...", "Loading.", "Loading.." };
        for (int play = 0; play < 2; play++)
        {
            scene.Press("Play");
            for (int second = 0; second < 9; second++)
            {
                Assert.Equal(second < 4 ? "Load " + texts[second] + " " + scene.BackgroundImage.sprite.name : "Menu", scene.Status());
                // Split yields one more piece than there are interstitial prints; the count grows
                // by one every two seconds and stops at two per play, e.g. play 1, second 2 gives
                // 2 + 3/2 = 3 in integer division.
                Assert.Equal(play * 2 + Math.Min(second + 1, 4) / 2, output.ToString().Split("ad type 3").Length - 1);
                scene.Press("");
            }
            Assert.Equal("Loading..", scene.LoadText.text);
        }
        Assert.Contains("ad type 8, key YOUR_APPODEAL_APP_KEY", output.ToString());
        Assert.Contains("Analytics: Load/Load", output.ToString());
    }

    [Fact]
    public void QuitAsksTheApplicationToQuit()
    {
        bool quit = false;
        Application.quitting += delegate { quit = true; };
        new Scene().Press("Quit");
        Assert.True(quit);
    }
}
