// Plays the engine's part for one small scene, built from the scripts of src/ and the engine's
// stand-in in stubs/UnityEngine: it makes the objects, wires the scripts' fields, calls Start,
// plays frames, clicks and touches, runs the coroutines, and prints what it reads back.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Game seconds per frame at a time scale of 1, so a 1.5-second wait comes due on the third frame.
const float frameTime = 0.5f;
// Each name a script field uses, mapped to the GameObject or component that field should get.
var scene = new Dictionary<string, object>();
// Scripts in the order Add made them, which is the order Start and each frame's Update run in.
var scripts = new List<MonoBehaviour>();
var routines = new List<(IEnumerator routine, float wake)>();
// Scaled game time, the sum of every frame's deltaTime; it stands still while the time scale is 0.
var clock = 0f;

// The scene's objects, known by name as the scene file knows them. One scene holds the pause and
// resume buttons of all three kinds of level, on the same two objects.
foreach (var name in ("GameManager Music Camera Player Enemy EnemyLast EnemyDead EnemyGrowl EnemyLastGrowl "
    + "HurtTexture HurtSound DeadScreen Smoke SkeletonZone SkeletonObject Medkit1 Medkit2 Crate OnButton OffButton "
    + "ShootButton Crosshair GunObject LightSwitch1 LightSwitch2 LightA DarkA PauseButton PauseMenu Flashlight1 "
    + "Flashlight2 AmbientLight1 AmbientLight2 Health1 Health2").Split(' '))
    scene[name] = new GameObject(name);
// These names hold Image components, not objects, so only fields typed Image take them, and they
// must never be cast to GameObject as the other names are.
foreach (var name in "Healthbar JoyS1 JoyS2 JoyS3 JoyS4".Split(' ')) scene[name] = new GameObject(name).AddComponent<Image>();
var player = (GameObject)scene["Player"];
var enemy = (GameObject)scene["Enemy"];
var walker = (GameObject)scene["EnemyLast"];
// Both enemy objects share the Enemy tag, so a tag check cannot tell them apart, and only Medkit1
// carries the Medkit tag.
player.tag = "Player";
enemy.tag = walker.tag = "Enemy";
((GameObject)scene["Medkit1"]).tag = "Medkit";
foreach (var name in "EnemyDead HurtTexture HurtSound DeadScreen Smoke ShootButton Crosshair GunObject DarkA PauseMenu".Split(' '))
    ((GameObject)scene[name]).SetActive(false);
// GunON and GunOFF name the same two buttons differently, so these extra names point at the same
// objects.
scene["OnButtonMe"] = scene["OnButton"];
scene["OffButtonMe"] = scene["OffButton"];
scene["flashLightObject"] = player.AddComponent<Light>();
scene["track1"] = new AudioClip();
var source = ((GameObject)scene["Music"]).AddComponent<AudioSource>();
var agent = enemy.AddComponent<NavMeshAgent>();
walker.AddComponent<NavMeshAgent>();
walker.transform.position = new Vector3(0, 0, 14);

// Adds a script to an object and sets each field from the scene object of that name, as the scene file would.
T Add<T>(string on) where T : MonoBehaviour, new()
{
    var script = ((GameObject)scene[on]).AddComponent<T>();
    foreach (var field in typeof(T).GetFields())
    {
        // Fields named after nothing in the scene, such as the spawn timings, keep their defaults
        // and are set after Add.
        if (!scene.TryGetValue(field.Name, out var value)) continue;
        // The scene holds objects, so a Transform field such as Player gets the named object's
        // transform.
        if (field.FieldType == typeof(Transform)) value = ((GameObject)value).transform;
        // An entry of another type is skipped and the field keeps its default; an Image entry
        // never lands in a GameObject field.
        if (field.FieldType.IsInstanceOfType(value)) field.SetValue(script, value);
    }
    scripts.Add(script);
    return script;
}

// Runs a coroutine to its next WaitForSeconds and keeps it until that time has passed.
void Run(IEnumerator routine)
{
    // A finished routine is dropped; otherwise its yield must be a WaitForSeconds or the cast
    // throws, and it wakes at the current clock plus those seconds.
    if (routine.MoveNext()) routines.Add((routine, clock + ((WaitForSeconds)routine.Current).seconds));
}

// Plays n frames: Update on the enabled scripts of active objects, then the coroutines whose wait is over.
void Frames(int n)
{
    for (var i = 0; i < n; i++)
    {
        // With a time scale of 0, deltaTime is 0: the clock stops and no waiting coroutine comes
        // due, though Update still runs.
        Time.deltaTime = frameTime * Time.timeScale;
        clock += Time.deltaTime;
        // Only the script's own enabled flag and its object's activeSelf gate Update; an enabled
        // NavMeshAI still sets the destination of a disabled agent.
        foreach (var script in scripts.Where(s => s.enabled && s.gameObject.activeSelf))
            script.GetType().GetMethod("Update")?.Invoke(script, null);
        // ToList takes a snapshot because Run adds to routines inside this loop, and changing a
        // list while enumerating it throws.
        foreach (var due in routines.Where(r => r.wake <= clock).ToList())
        {
            // Removed before Run, so the routine's next wait returns as a fresh entry with a later
            // wake time.
            routines.Remove(due);
            Run(due.routine);
        }
        var shown = "Enemy EnemyDead EnemyLast HurtTexture Medkit1 Medkit2".Split(' ').Where(o => ((GameObject)scene[o]).activeSelf);
        Console.WriteLine($"  frame t={clock:0.0}s: volume {source.volume:0.00}, pitch {((GameObject)scene["Camera"]).transform.localEulerAngles.x:0.#}, "
            + $"walker {Vector3.Distance(walker.transform.position, player.transform.position):0.#} from player, "
            + $"agent to {agent.destination}, shown: {string.Join(" ", shown)}");
    }
}

Add<HideCursor>("GameManager");
Add<TimeScale1>("GameManager");
Add<TempSmoke>("GameManager");
var spawn = Add<EnemySPAWN>("GameManager");
spawn.DeadTime = 1;
spawn.AliveTime = 4;
Add<MedkitSPAWN>("GameManager").WaitTime = 3;
Add<AudioFade>("Music");
Add<CameraC>("Camera");
Add<NavMeshAI>("Enemy");
Add<NavMeshAI>("EnemyLast");
Add<EnemyAI>("EnemyLast");
var attack = Add<EnemyAttack>("Player");
attack.EnemyDeath = 1.5f;
var medkit = Add<Medkit>("Player");
var skeleton = Add<SkeletonTrigger>("SkeletonZone");
var gunOn = Add<GunON>("OnButton");
var gunOff = Add<GunOFF>("OffButton");
var light1 = Add<AmbientLighting1>("LightSwitch1");
var light2 = Add<AmbientLighting2>("LightSwitch2");
var noEnemyPause = Add<NoEnemyPause>("PauseButton");
var pause1 = Add<PauseMenu1>("PauseButton");
var pause2 = Add<PauseMenu2>("PauseButton");
var noEnemyResume = Add<NoEnemyResume>("PauseMenu");
var resume1 = Add<ResumeGame1>("PauseMenu");
var resume2 = Add<ResumeGame2>("PauseMenu");

// Stands for a scene that ended paused; while the scale is 0, Frames keeps deltaTime at 0 until
// something sets it back.
Time.timeScale = 0;
AudioListener.pause = true;
Console.WriteLine($"Before the scene starts (the last one ended paused): time scale {Time.timeScale}, sound paused {AudioListener.pause}");
// A void Start makes Invoke return null; a coroutine Start returns an IEnumerator, which goes to
// Run.
foreach (var script in scripts.ToList())
    if (script.GetType().GetMethod("Start")?.Invoke(script, null) is IEnumerator routine) Run(routine);
Console.WriteLine($"Scene start: cursor visible {Cursor.visible}, time scale {Time.timeScale}, sound paused {AudioListener.pause}, "
    + $"smoke shown {((GameObject)scene["Smoke"]).activeSelf}, music clip set {source.clip == scene["track1"]}");

Console.WriteLine("The player looks up (Mouse Y = 1) while the walker comes and the agent follows:");
// The axis keeps this value on every frame until it is set back to 0.
Input.SetAxis("Mouse Y", 1);
Frames(6);
Input.SetAxis("Mouse Y", 0);
// NavMeshAI copies this position into the agent's destination on its next Update, so the frame
// below prints (2, 0, 0) if Enemy and its script are active.
player.transform.position = new Vector3(2, 0, 0);
Console.WriteLine("The player steps to (2, 0, 0):");
Frames(1);

// Both trigger scripts on the player get the same touch from the walker's Enemy-tagged collider,
// as the engine sends it to each.
var claw = walker.AddComponent<Collider>();
// At a time scale of 1 the seven frames so far put the clock at 3.5, so a first wait of 1.5 comes
// due at 5.0, on the third frame below.
Run(attack.OnTriggerEnter(claw));
medkit.OnTriggerEnter(claw);
Console.WriteLine($"The walker hits the player: health {attack.Healthbar.fillAmount}, hurt texture {attack.HurtTexture.activeSelf}, "
    + $"hurt sound {attack.HurtSound.activeSelf}, Enemy shown {enemy.activeSelf}, EnemyLast shown {walker.activeSelf}");
Frames(4);

medkit.OnTriggerEnter(((GameObject)scene["Medkit1"]).AddComponent<Collider>());
Console.WriteLine($"The player picks up a medkit: Medkit1 shown {medkit.Medkit1.activeSelf}, Medkit2 shown {medkit.Medkit2.activeSelf}");
Frames(2);

skeleton.OnTriggerEnter(player.AddComponent<Collider>());
Console.WriteLine($"The player enters the skeleton's zone with Enemy shown {enemy.activeSelf}: skeleton shown {skeleton.SkeletonObject.activeSelf}");
var crate = ((GameObject)scene["Crate"]).AddComponent<Collider>();
Run(attack.OnTriggerEnter(crate));
medkit.OnTriggerEnter(crate);
Console.WriteLine($"An untagged crate touches the player, which changes nothing: health {attack.Healthbar.fillAmount}, "
    + $"hurt texture {attack.HurtTexture.activeSelf}, Medkit1 shown {medkit.Medkit1.activeSelf}");

gunOn.OnMouseDown();
Console.WriteLine($"Gun drawn: on button {gunOn.OnButtonMe.activeSelf}, off button {gunOn.OffButton.activeSelf}, "
    + $"shoot {gunOn.ShootButton.activeSelf}, crosshair {gunOn.Crosshair.activeSelf}, gun {gunOn.GunObject.activeSelf}");
gunOff.OnMouseDown();
Console.WriteLine($"Gun holstered: on button {gunOff.OnButton.activeSelf}, off button {gunOff.OffButtonMe.activeSelf}, "
    + $"shoot {gunOff.ShootButton.activeSelf}, crosshair {gunOff.Crosshair.activeSelf}, gun {gunOff.GunObject.activeSelf}");

light1.OnMouseDown();
Console.WriteLine($"Light switch 1: ambient {RenderSettings.ambientIntensity}, LightA {light1.LightA.activeSelf}, DarkA {light1.DarkA.activeSelf}");
light2.OnMouseDown();
Console.WriteLine($"Light switch 2: ambient {RenderSettings.ambientIntensity}, LightA {light2.LightA.activeSelf}, DarkA {light2.DarkA.activeSelf}");

noEnemyPause.OnMouseDown();
Console.WriteLine($"Pause (no enemies): time scale {Time.timeScale}, sound paused {AudioListener.pause}, joystick {noEnemyPause.JoyS1.enabled}, "
    + $"pause button {noEnemyPause.PauseButton.activeSelf}, menu {noEnemyPause.PauseMenu.activeSelf}; two frames pass:");
// If the pause set the scale to 0, as JobTests expects, these frames move neither the clock nor
// any waiting coroutine.
Frames(2);
noEnemyResume.OnMouseDown();
Console.WriteLine($"Resume: time scale {Time.timeScale}, sound paused {AudioListener.pause}, joystick {noEnemyResume.JoyS1.enabled}, "
    + $"pause button {noEnemyResume.PauseButton.activeSelf}, menu {noEnemyResume.PauseMenu.activeSelf}");
Frames(1);

pause1.OnMouseDown();
Console.WriteLine($"Pause (lights): ambient {RenderSettings.ambientIntensity}, flashlight {pause1.flashLightObject.enabled}, "
    + $"flashlights shown {pause1.Flashlight1.activeSelf}, ambient lights shown {pause1.AmbientLight1.activeSelf}, menu {pause1.PauseMenu.activeSelf}");
resume1.OnMouseDown();
Console.WriteLine($"Resume: time scale {Time.timeScale}, menu {resume1.PauseMenu.activeSelf}, pause button {resume1.PauseButton.activeSelf}, "
    + $"joystick {resume1.JoyS1.enabled}, flashlights shown {resume1.Flashlight1.activeSelf}");

pause2.OnMouseDown();
Console.WriteLine($"Pause (enemies): Enemy agent {agent.enabled}, Enemy navigation {enemy.GetComponent<NavMeshAI>().enabled}, "
    + $"EnemyLast shown {walker.activeSelf} and its navigation left {walker.GetComponent<NavMeshAI>().enabled}, growl {pause2.EnemyGrowl.activeSelf}, "
    + $"health {pause2.Health1.activeSelf}, ambient lights {pause2.AmbientLight1.activeSelf}, menu {pause2.PauseMenu.activeSelf}");
// If the pause turned off Enemy's NavMeshAI, Frames skips its Update and the printed destination
// keeps the old position.
player.transform.position = new Vector3(4, 0, 0);
Console.WriteLine("The player steps to (4, 0, 0) while paused:");
Frames(1);
// Once Enemy's navigation is enabled again and Enemy is active, the next frame copies (4, 0, 0)
// into the destination.
resume2.OnMouseDown();
Console.WriteLine($"Resume: Enemy agent {agent.enabled}, Enemy navigation {enemy.GetComponent<NavMeshAI>().enabled}, growl {resume2.EnemyGrowl.activeSelf}, "
    + $"health {resume2.Health1.activeSelf}, ambient lights {resume2.AmbientLight1.activeSelf}/{resume2.AmbientLight2.activeSelf}, menu {resume2.PauseMenu.activeSelf}");
Frames(1);
