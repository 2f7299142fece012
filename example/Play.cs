/*
 * Runs the player in a console loop: each stdin line becomes one frame's input, and the player's
 * position, velocity, facing scale and animator flags are printed after it.
 */
using System.Reflection;
using UnityEngine;

// The engine's part: builds the scene, sends Start, then plays a frame a line.
LayerMask.layers.Add("Platform");
new GameObject { layer = LayerMask.NameToLayer("Platform"), transform = { localScale = new Vector3(20, 1, 1) } };

var body = new Rigidbody2D();
var animator = new Animator();
var controller = new PlayerController();
var player = new GameObject(body, animator, controller, new Test());
var serialized = BindingFlags.Instance | BindingFlags.NonPublic;
typeof(PlayerController).GetField("speed", serialized).SetValue(controller, 3f);
typeof(PlayerController).GetField("jump", serialized).SetValue(controller, 7f);
// Two arguments give the start x and y; otherwise it starts at y 0.75, above the platform's top at
// 0.5.
player.transform.position = args.Length == 2 ? new Vector3(float.Parse(args[0]), float.Parse(args[1]), 0) : new Vector3(0, 0.75f, 0);
player.SendMessage("Start");

while (Console.ReadLine() is { } line)
{
    // 'd' wins over 'a' when a line holds both, giving 1.
    Input.axes["Horizontal"] = line.Contains('d') ? 1 : line.Contains('a') ? -1 : 0;
    Input.keyDown = line.Contains(' ') ? KeyCode.Space : null;
    player.SendMessage(line.Contains('p') ? "TestPunch" : "Update");
    var p = player.transform.position;
    Console.WriteLine($"{p.x} {p.y} {body.velocity.x} {body.velocity.y} {player.transform.localScale.x} {string.Join(" ", animator.bools)}");
}
