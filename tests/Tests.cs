/*
 * These xUnit tests drive the scripts through SceneLoader the way the engine would, then check
 * saved keys, object activity and the manager's singleton state. PlayerPrefs, the platform store
 * and DLCManager.Instance are static, and xUnit builds a new instance before each test, so the
 * constructor clearing all three keeps one test's saves, install marks or manager from leaking
 * into the next.
 */
using Platform;
using UnityEngine;
using Undying;
using Undying.Enums;
using Undying.Service;
using Xunit;
using static SceneLoader;

// The scripts share static state, so every test lives here and starts clean.
public class Tests {

    const string key = "DLCEnable_Halloween";

    public Tests() {
        PlayerPrefs.DeleteAll();
        PlatformStore.SetInstalled(FestivalDlc.Halloween, false);
        DLCManager.Instance = null;
    }

    /// <summary>
    /// Only Awake is called, with the default-enable flag set to true; no Start runs here.
    /// </summary>
    static DLCManager Wake() {
        var manager = Load<DLCManager>(("defaultEnable_halloween", true));
        Call(manager, "Awake");
        return manager;
    }

    [Fact]
    public void InstalledSeedsKeyAndKeepsTheChoiceAcrossRestarts() {
        PlatformStore.SetInstalled(FestivalDlc.Halloween, true);
        Assert.True(Wake().HaveAnyDlc);
        Assert.True(DLCService.CheckFesDlcEnable(FestivalDlc.Halloween));

        DLCService.ChangeFesDlcEnableSave(FestivalDlc.Halloween, false);
        // Clearing Instance plays a restart, since SecondManagerDestroysItself expects a manager
        // woken while Instance is set to destroy itself.
        DLCManager.Instance = null;
        Wake();
        Assert.False(DLCService.CheckFesDlcEnable(FestivalDlc.Halloween));
    }

    [Fact]
    public void NotInstalledResetsStaleKeyAndCreatesNone() {
        // A leftover enable value of 1 while the add-on is not installed is expected to be reset
        // to 0 by Awake.
        PlayerPrefs.SetInt(key, 1);
        Assert.False(Wake().HaveAnyDlc);
        Assert.Equal(0, PlayerPrefs.GetInt(key));
        Assert.False(DLCService.CheckFesDlcEnable(FestivalDlc.Halloween));

        // With the key wiped, a change made while not installed is expected to write no key at
        // all.
        PlayerPrefs.DeleteAll();
        DLCService.ChangeFesDlcEnableSave(FestivalDlc.Halloween, true);
        Assert.False(PlayerPrefs.HasKey(key));
    }

    [Fact]
    public void SecondManagerDestroysItself() {
        var first = Wake();
        var second = Wake();
        Assert.Same(first, DLCManager.Instance);
        Assert.True(first.gameObject.keptOnLoad);
        Assert.False(first.gameObject.destroyed);
        Assert.True(second.gameObject.destroyed);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ObjectsSwitchOnlyWhenEnabled(bool installed) {
        PlatformStore.SetInstalled(FestivalDlc.Halloween, installed);
        Wake();
        var enableObject = new GameObject();
        enableObject.SetActive(false);
        var disableObject = new GameObject();
        // The activator gets Start only, after the manager's Awake in Wake.
        Call(Load<DLCObjectActivator>(("targetDlc", FestivalDlc.Halloween), ("EnableObjects", new[] { enableObject }), ("DisableObjects", new[] { disableObject })), "Start");
        Assert.Equal(installed, enableObject.activeSelf);
        Assert.Equal(!installed, disableObject.activeSelf);
    }

    /// <summary>
    /// A record of 5 shows the objects, 4 does not, and no saved record does not either, even
    /// though GetInt would read 0.
    /// </summary>
    [Theory]
    [InlineData(5, true)]
    [InlineData(4, false)]
    [InlineData(null, false)]
    public void RecordAtThresholdShowsObjects(int? record, bool shown) {
        if (record.HasValue) {
            PlayerPrefs.SetInt("Stairs", record.Value);
        }
        var stairsObject = new GameObject();
        stairsObject.SetActive(false);
        Call(Load<UserStatusCheckerObjectActivator>(("recordDataId", "Stairs"), ("EnableObjects", new[] { stairsObject })), "Start");
        Assert.Equal(shown, stairsObject.activeSelf);
    }
}
