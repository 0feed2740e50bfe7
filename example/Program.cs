/*
 * Reads commands from standard input and drives the game through the Host. Main registers the
 * scenes, loads Menu, runs pending Starts, then passes each line to Run. Run splits the line into
 * words, hands them to Command, prints any failure and runs Starts again. Command handles wait,
 * axis, touch, move and show itself. Any other word of the form Type.Method calls a method by
 * reflection on the first active component of that game type.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Scenes.Register();
		Host.LoadScene("Menu");
		Host.RunStarts();
		string line;
		// ReadLine gives null at end of input, which ends the loop.
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	public static void Run(string line)
	{
		// Repeated spaces give no empty words, and a blank line gives no words at all and is
		// ignored.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try
		{
			Command(words);
		}
		catch (Exception e)
		{
			// Reflection wraps a called method's exception as InnerException, so that message is
			// shown; too few words or an unparsable number also end up here.
			Console.WriteLine("Failed: " + line + ": " + (e.InnerException ?? e).Message);
		}
		// This runs even after a failure, so components the command created or enabled get Start
		// before the next line.
		Host.RunStarts();
	}

	static void Command(string[] words)
	{
		switch (words[0])
		{
			case "wait":
				// For example, wait 1 steps 50 frames of 0.02 seconds.
				Host.Step(Number(words[1]));
				return;
			case "axis":
				Host.SetAxis(words[1], Number(words[2]));
				return;
			case "touch":
				// Only an object tagged Player counts as the ball; the second word names the
				// object it touches.
				GameObject ball = GameObject.FindWithTag("Player");
				if (!ball)
					Console.WriteLine("No ball in this scene");
				else if (Lookup(words[1]) is GameObject other && other)
					Host.Touch(ball, other);
				return;
			case "move":
				GameObject moved = Lookup(words[1]);
				if (moved)
					moved.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
				return;
			case "show":
				if (words.Length > 1)
					ShowObjects(words[1]);
				else
					Show();
				return;
		}
		string[] call = words[0].Split('.');
		// Only an exact Type.Method split is tried. The type is looked up in the assembly that
		// holds GameManager, so only the game's own types are found.
		Type type = call.Length == 2 ? typeof(GameManager).Assembly.GetType(call[0]) : null;
		if (type == null)
		{
			Console.WriteLine("Unknown command: " + words[0]);
			return;
		}
		// The c => c test uses Unity's object truth check to skip objects that lack the component.
		Component target = Host.Objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent(type)).FirstOrDefault(c => c);
		// The method is matched by name and by a parameter count equal to the number of argument
		// words.
		MethodInfo method = type.GetMethods().FirstOrDefault(m => m.Name == call[1] && m.GetParameters().Length == words.Length - 1);
		if (!target || method == null)
		{
			Console.WriteLine("No active " + call[0] + " with a method " + call[1] + " taking " + (words.Length - 1) + " argument(s)");
			return;
		}
		// Words are converted with the invariant culture; one that cannot convert throws and is
		// reported by Run.
		object[] args = method.GetParameters().Select(p => Convert.ChangeType(words[1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		method.Invoke(target, args);
	}

	static void Show()
	{
		Console.WriteLine("scene " + Host.SceneName + ", timeScale " + Time.timeScale);
		foreach (GameObject g in Host.Objects.Where(g => g.activeInHierarchy && g.GetComponent<Text>()))
			Console.WriteLine(g.name + ": " + g.GetComponent<Text>().text.Replace("\n", " "));
		GameObject ball = GameObject.Find("Ball"), camera = GameObject.FindWithTag("MainCamera");
		if (ball)
			Console.WriteLine("ball at " + ball.transform.position + ", material " + ball.GetComponent<Renderer>().material);
		if (camera)
			Console.WriteLine("camera at " + camera.transform.position);
	}

	static void ShowObjects(string name)
	{
		// Lookup here only prints the not-found message; every object with the name, active or
		// not, is listed below.
		if (!Lookup(name))
			return;
		foreach (GameObject g in Host.Objects.Where(g => g.name == name))
		{
			Transform parent = g.transform.parent;
			string line = (parent ? parent.name + "/" : "") + g.name + ": active " + g.activeInHierarchy + ", position " + g.transform.position + ", rotation " + g.transform.eulerAngles + ", scale " + g.transform.localScale;
			Rigidbody body = g.GetComponent<Rigidbody>();
			if (body)
				line += ", isKinematic " + body.isKinematic;
			Renderer renderer = g.GetComponent<Renderer>();
			// Objects without a renderer or material count as a zero offset, and a zero offset is
			// not printed.
			Vector2 offset = renderer && renderer.material ? renderer.material.GetTextureOffset("_MainTex") : Vector2.zero;
			if (!offset.Equals(Vector2.zero))
				line += $", texture offset ({offset.x:0.00}, {offset.y:0.00})";
			Console.WriteLine(line);
		}
	}

	static GameObject Lookup(string name)
	{
		// Ordering by !activeInHierarchy puts active objects first, since false sorts before true,
		// so an active object wins over an inactive one of the same name.
		GameObject found = Host.Objects.OrderBy(g => !g.activeInHierarchy).FirstOrDefault(g => g.name == name);
		if (!found)
			Console.WriteLine("No object named " + name);
		return found;
	}

	/// <summary>
	/// The invariant culture makes a dot the decimal mark on every machine; bad input throws
	/// FormatException, which Run reports.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);
}
