using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Xunit;

// The engine stand-in keeps its state in statics, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs bin/Program.exe as a user does, in a fresh temporary working directory, and splits what it
/// prints into one block a command: the start screen first, then each command's lines and screen.
/// </summary>
internal static class Player
{
	internal static string NewDirectory()
	{
		string directory = Path.Combine(Path.GetTempPath(), "program-tests", Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(directory);
		return directory;
	}

	internal static List<string> Run(string scene, params string[] commands)
	{
		return RunIn(NewDirectory(), scene, commands);
	}

	internal static List<string> RunIn(string directory, string scene, params string[] commands)
	{
		string program = typeof(ArabicBidi).Assembly.Location;
		ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + program + "\" " + scene)
		{
			WorkingDirectory = directory,
			UseShellExecute = false,
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			StandardOutputEncoding = new UTF8Encoding(false)
		};
		start.EnvironmentVariables["MONO_IOMAP"] = "all";
		using (Process process = Process.Start(start))
		{
			byte[] input = new UTF8Encoding(false).GetBytes(string.Join("\n", commands) + "\n");
			process.StandardInput.BaseStream.Write(input, 0, input.Length);
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return Blocks(output);
		}
	}

	/// <summary>
	/// The tour map marker's line: it sits where the visitor stands between the scene's Min and Max.
	/// </summary>
	internal static string Marker(string screen)
	{
		return screen.Split('\n').FirstOrDefault(line => line.Contains("tex=btnCircleRed"));
	}

	private static List<string> Blocks(string output)
	{
		List<string> blocks = new List<string>();
		StringBuilder block = new StringBuilder();
		bool inScreen = false;
		foreach (string line in output.Split('\n'))
		{
			if (inScreen && !line.StartsWith("#"))
			{
				blocks.Add(block.ToString());
				block.Clear();
				inScreen = false;
			}
			inScreen |= line.StartsWith("scene ");
			block.Append(line).Append('\n');
		}
		blocks.Add(block.ToString());
		return blocks;
	}
}
