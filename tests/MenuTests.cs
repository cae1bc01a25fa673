/*
 * xUnit tests that drive MenuScene with newline-separated input lines and check object states,
 * PlayerPrefs values and console output. The constructor captures Console output and clears the
 * static state of PlayerPrefs and the billing stub, because every test builds on that shared
 * state. Run can reuse a scene, so state carries over between calls within one test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
public class MenuTests
{
    StringWriter output = new StringWriter();
    public MenuTests()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        IAPPlugin.instance.paid = false;
    }
    MenuScene Run(string input, MenuScene scene = null)
    {
        scene ??= new MenuScene();
        scene.Run(new StringReader(input));
        return scene;
    }
    /// <summary>
    /// Counts shows in all output captured since the constructor, so the count is cumulative across
    /// Run calls; text with two hits splits into three parts.
    /// </summary>
    int Ads() => output.ToString().Split("interstitial shown").Length - 1;

    [Fact]
    public void OpeningHidesSoldOutStoreButtonsAndResumesTime()
    {
        PlayerPrefs.SetInt("VehiclePack", 2);
        PlayerPrefs.SetInt("LevelNumber", 4);
        Time.timeScale = 0;
        var menu = new MenuScene().menu;
        Assert.False(menu.vehiclesUnlockStoreBtn.activeSelf || menu.levelsUnlockStoreBtn.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void ExitDialogShowsOneAdUntilClosedAndQuits()
    {
        // Two Escapes in one run are expected to show only one ad and leave ExitPanel open.
        var scene = Run("Escape\nEscape\n");
        Assert.True(scene.menu.ExitPanel.activeSelf);
        Assert.Equal(1, Ads());
        Run("ExitNo\n", scene);
        Assert.False(scene.menu.ExitPanel.activeSelf);
        Run("Escape\nExitYes\nPlay\n", scene);
        Assert.Equal(2, Ads());
        Assert.True(Application.quitting);
    }

    [Fact]
    public void PlayShowsAdAndRateUsOpensStorePage()
    {
        Run("Play\nRateUs\n");
        Assert.Contains("interstitial shown " + MediationSettings.interOnSelectionAdUnitId, output.ToString());
        Assert.EndsWith("?id=" + Application.identifier + Environment.NewLine, output.ToString());
    }

    [Theory]
    [InlineData(0, 0)]
    [InlineData(3, 3)]
    [InlineData(5, 0)]
    public void LockUnlockHidesFirstLevelLocks(int levelNumber, int hidden)
    {
        PlayerPrefs.SetInt("LevelNumber", levelNumber);
        var locks = Run("lockUnlock\n").levels.locks;
        Assert.Equal(Enumerable.Range(0, 4).Select(i => i >= hidden), locks.Select(l => l.activeSelf));
    }

    [Theory]
    [InlineData(1, 1)]
    [InlineData(2, 2)]
    [InlineData(3, 0)]
    public void CheckLockUnlockHidesFirstVehicleLocksAndTexts(int vehiclePack, int hidden)
    {
        PlayerPrefs.SetInt("VehiclePack", vehiclePack);
        var vehicles = Run("checkLockUnlock\n").vehicles;
        var expected = Enumerable.Range(0, 2).Select(i => i >= hidden);
        Assert.Equal(expected.Concat(expected), vehicles.locks.Concat(vehicles.texts).Select(o => o.activeSelf));
    }

    [Fact]
    public void RemoveAdsHidesButtonOnlyWhenPaidAndRestores()
    {
        var scene = Run("removeAdsInapp\n\n");
        Assert.True(scene.menu.RemoveAdsButton.activeSelf);
        IAPPlugin.instance.paid = true;
        Run("removeAdsInapp\n\n", scene);
        Assert.False(scene.menu.RemoveAdsButton.activeSelf);
        // Clearing prefs before restore shows that RemoveAds comes back from the products the stub
        // remembered as paid.
        PlayerPrefs.DeleteAll();
        Run("restore\n", scene);
        Assert.Equal(1, PlayerPrefs.GetInt("RemoveAds"));
    }
}
