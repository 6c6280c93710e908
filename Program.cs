// The start: it does the engine's part and no more, loading the scene with the scripts' [SerializeField] fields and running frames.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static void Main(string[] args)
	{
		var debugText = Load();
		Run(int.Parse(args[0]), args[1..]);
		foreach (var o in Engine.Scene)
		{
			Console.WriteLine(o.name + " " + o.transform.localPosition);
		}
		Console.WriteLine(debugText.text);
	}

	// Loads the scene; returns the InputManager's Text.
	public static Text Load()
	{
		var player = new Player();
		var debugText = new Text();
		Engine.Scene.Clear();
		Engine.Scene.AddRange(new[]
		{
			new GameObject("Ground"),
			new GameObject("Player", player),
			new GameObject("GameSystem", Serialize(new GameSystem(), ("stage1Prefab", new GameObject("Stage1")), ("stage2Prefab", new GameObject("Stage2")), ("player", player))),
			new GameObject("InputManager", Serialize(new InputManager(), ("sakura", new GameObject("Sakura", new Sakura())), ("debugTest", debugText))),
			new GameObject("EnemyManager", new EnemyManager()),
		});
		return debugText;
	}

	// Runs the frames while the touches, each X,Y in screen pixels, are held.
	public static void Run(int frames, params string[] touches)
	{
		Input.touches = touches.Select(t => t.Split(',')).Select((p, i) => new Touch { fingerId = i, position = new Vector2 { x = float.Parse(p[0]), y = float.Parse(p[1]) } }).ToArray();
		for (int i = 0; i < frames; i++)
		{
			Engine.Frame();
		}
	}

	private static MonoBehaviour Serialize(MonoBehaviour script, params (string name, object value)[] fields)
	{
		foreach (var (name, value) in fields)
		{
			script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
		}
		return script;
	}
}
