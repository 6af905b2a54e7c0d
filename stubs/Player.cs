// The host's part, in place of the Unity player: starts a scene on a 1280x720 screen, runs frames,
// takes one typed command a line from standard input and prints the screen after each.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public static class Player
{
	public static int Main(string[] args)
	{
		Console.OutputEncoding = new UTF8Encoding(false);
		TextReader input = new StreamReader(Console.OpenStandardInput(), new UTF8Encoding(false));
		if (!Engine.LoadScene(args.Length > 0 ? args[0] : "MainMenu"))
		{
			return 1;
		}
		Frames(1);
		PrintScreen();
		string line;
		while (!Engine.quitRequested && (line = input.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0)
			{
				continue;
			}
			if (line == "quit")
			{
				break;
			}
			try
			{
				Run(line);
			}
			catch (Exception exception) when (exception is FormatException || exception is ArgumentException || exception is IndexOutOfRangeException)
			{
				Console.WriteLine("error: " + line + ": " + exception.Message);
			}
			if (!Engine.quitRequested)
			{
				PrintScreen();
			}
		}
		Engine.Quit();
		return 0;
	}

	private static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	private static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quitRequested; i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// X and Y in pixels from the top left; the engine keeps y from the bottom.
	/// </summary>
	private static void MoveMouse(string[] words)
	{
		float x, y;
		if (words.Length > 2)
		{
			x = Number(words[1]);
			y = Number(words[2]);
		}
		else
		{
			Rect rect = GUI.controls[int.Parse(words[1])].rect;
			x = rect.x + rect.width / 2f;
			y = rect.y + rect.height / 2f;
		}
		Vector3 position = new Vector3(x, Screen.height - y, 0f);
		Input.mouseDelta = new Vector2(position.x - Input.mousePosition.x, position.y - Input.mousePosition.y);
		Input.mousePosition = position;
		Frames(1);
	}

	private static void HoldKey(KeyCode key, int frames)
	{
		Input.held.Add(key);
		Input.pressed.Add(key);
		// Only a KeyDown event is queued; releasing the key after the held frames queues no KeyUp
		// event, unlike Unity, which sends KeyUp when a key is let go.
		Engine.events.Add(new Event(EventType.KeyDown) { keyCode = key });
		Frames(Math.Max(1, frames));
		Input.held.Remove(key);
	}

	private static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
		case "wait":
			Frames((int)Math.Round(Number(words[1]) * 50f));
			break;
		case "click":
			MoveMouse(words);
			Engine.events.Add(new Event(EventType.MouseDown));
			Engine.events.Add(new Event(EventType.MouseUp));
			Frames(1);
			break;
		case "point":
			MoveMouse(words);
			break;
		case "press":
			HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]), 1);
			break;
		case "hold":
			HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]), (int)Math.Round(Number(words[2]) * 50f));
			break;
		case "type":
			Input.typed = line.Length > "type ".Length ? line.Substring("type ".Length) : string.Empty;
			Frames(1);
			break;
		case "scroll":
			Input.scrollWheel = Number(words[1]);
			Engine.events.Add(new Event(EventType.ScrollWheel));
			Frames(1);
			break;
		case "show":
			break;
		default:
			Console.WriteLine("error: unknown command: " + line);
			break;
		}
	}

	/// <summary>
	/// A texture without a name (one made in code) shows as its width x height.
	/// </summary>
	private static string TextureName(Texture texture)
	{
		return texture.name.Length > 0 ? texture.name : texture.width + "x" + texture.height;
	}

	private static void PrintScreen()
	{
		StringBuilder screen = new StringBuilder();
		screen.AppendFormat(CultureInfo.InvariantCulture, "scene {0} t={1:0.00}\n", Application.loadedLevelName, Time.time);
		for (int i = 0; i < GUI.controls.Count; i++)
		{
			GUI.Control control = GUI.controls[i];
			screen.AppendFormat(CultureInfo.InvariantCulture, "#{0} {1} {2},{3},{4},{5} \"{6}\"", i, control.kind,
				Math.Round(control.rect.x), Math.Round(control.rect.y), Math.Round(control.rect.width), Math.Round(control.rect.height),
				(control.text ?? string.Empty).Replace("\n", "\\n"));
			if (!string.IsNullOrEmpty(control.tooltip))
			{
				screen.Append(" tip=").Append(control.tooltip);
			}
			if (control.texture != null)
			{
				screen.Append(" tex=").Append(TextureName(control.texture));
			}
			screen.Append('\n');
		}
		Console.Write(screen.ToString());
	}
}
