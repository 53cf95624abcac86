// Plays the engine's part for one scene.
using System;

using UnityEngine;
using Undying;
using Undying.Enums;
using Undying.Service;
using static SceneLoader;

// The player's saved data from an earlier play.
foreach (var arg in args) {
    // Each argument is read as name=value; a value that is not an int makes int.Parse throw.
    var pair = arg.Split('=');
    PlayerPrefs.SetInt(pair[0], int.Parse(pair[1]));
}

// The Halloween object starts inactive and the normal one active, so the printed activeSelf values
// show what the activators switched.
var halloweenObject = new GameObject();
halloweenObject.SetActive(false);
var normalObject = new GameObject();
var stairsObject = new GameObject();
stairsObject.SetActive(false);

var manager = Load<DLCManager>(("defaultEnable_halloween", true));
MonoBehaviour[] scene = {
    manager,
    Load<DLCObjectActivator>(("targetDlc", FestivalDlc.Halloween), ("EnableObjects", new[] { halloweenObject }), ("DisableObjects", new[] { normalObject })),
    Load<UserStatusCheckerObjectActivator>(("recordDataId", "Stairs"), ("EnableObjects", new[] { stairsObject })),
};
// Every Awake runs before any Start, as the engine orders them; Call skips a script that has no
// such method.
foreach (var script in scene) {
    Call(script, "Awake");
}
foreach (var script in scene) {
    Call(script, "Start");
}

// The scene is entered again.
var secondManager = Load<DLCManager>(("defaultEnable_halloween", true));
// A second manager is woken while the first still exists; its destroyed flag is printed below.
Call(secondManager, "Awake");

// Read before the change so the two printed values compare before and after.
var halloweenEnabled = DLCService.CheckFesDlcEnable(FestivalDlc.Halloween);
DLCService.ChangeFesDlcEnableSave(FestivalDlc.Halloween, true);

Console.WriteLine($"HaveAnyDlc={manager.HaveAnyDlc}");
Console.WriteLine($"HalloweenEnabled={halloweenEnabled}");
Console.WriteLine($"HalloweenObject={halloweenObject.activeSelf}");
Console.WriteLine($"NormalObject={normalObject.activeSelf}");
Console.WriteLine($"StairsObject={stairsObject.activeSelf}");
Console.WriteLine($"SecondManagerDestroyed={secondManager.gameObject.destroyed}");
Console.WriteLine($"HalloweenEnabledAfterChange={DLCService.CheckFesDlcEnable(FestivalDlc.Halloween)}");
