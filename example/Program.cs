// The start: plays Unity's part for the scene.
using System;
using System.Linq;
using System.Threading;
using UnityEngine;

// A missing or non-numeric first argument gives a 60-second run.
var seconds = int.TryParse(args.FirstOrDefault(), out var given) ? given : 60;
if (args.Contains("android")) Application.platform = RuntimePlatform.Android;
// Each frame is 0.1 s of game time, matching the 100 ms sleep below, so ten frames make one
// second.
Time.deltaTime = 0.1f;
var scene = new Scene();
for (var frame = 1; frame <= seconds * 10 && !Application.quitCalled; frame++)
{
    // Keys are read only from an interactive console, and only names that parse as a KeyCode are
    // held; Time.Step clears them at the frame's end.
    while (!Console.IsInputRedirected && Console.KeyAvailable)
        if (Enum.TryParse(Console.ReadKey(true).Key.ToString(), out KeyCode key)) Input.held.Add(key);
    scene.Frame();
    if (frame % 10 == 0)
        Console.WriteLine($"{scene.system.guiText.text}  {scene.chara.transform.position}  {scene.Playing}  {scene.Face}  fish {scene.fish.transform.position.x:0.0}");
    Thread.Sleep(100);
}
if (Application.quitCalled) Console.WriteLine("Application.Quit called");

public class Scene
{
    public Systemscript system;
    public animationFanction faces;
    public movechara chara;
    public ramdomove fish = new GameObject().AddComponent<ramdomove>();

    public Scene()
    {
        var clock = new GameObject();
        clock.AddComponent<GUIText>();
        system = clock.AddComponent<Systemscript>();
        var character = new GameObject();
        character.AddComponent<CharacterController>();
        var animation = character.AddComponent<Animation>();
        foreach (var clip in new[] { "idle", "run", "swim", "walk", "wave" }) animation.AddClip(clip);
        faces = character.AddComponent<animationFanction>();
        faces.facemat = new Material();
        faces.Tex1 = new Texture("Tex1");
        faces.Tex2 = new Texture("Tex2");
        faces.Tex3 = new Texture("Tex3");
        chara = character.AddComponent<movechara>();
        chara.Target2 = new GameObject();
        // Start runs last, once the clips, material, textures and movechara component are in
        // place.
        faces.Start();
    }

    public string Playing => string.Join(" ", from AnimationState state in faces.animation where state.enabled select state.name);

    public string Face => faces.facemat["_MainTex"].name;

    // A frame, where leaving the tank is a collision.
    public void Frame()
    {
        // This is read before anything moves, so the check after the frame knows where the
        // character began.
        var inside = Inside(chara.transform.position);
        system.Update();
        faces.Update();
        chara.Update();
        fish.Update();
        Time.Step();
        // Only a frame that carries the character from inside to outside starts OnCollisionEnter,
        // e.g. x 19.8 to 20.1; staying outside does not start it again.
        if (inside && !Inside(chara.transform.position)) chara.StartCoroutine(chara.OnCollisionEnter(new Collision()));
    }

    /// <summary>
    /// Inside means no coordinate is over 20 in absolute value, a cube around the origin; exactly
    /// 20 still counts.
    /// </summary>
    static bool Inside(Vector3 p) => new[] { p.x, p.y, p.z }.Max(Math.Abs) <= 20;
}
