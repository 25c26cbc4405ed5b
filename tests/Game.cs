using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

// Starts the built example in a temporary folder of its own, types commands to it and returns what it printed.
public class Game
{
	public readonly string Folder = Directory.CreateTempSubdirectory("game").FullName;
	public string Url;

	// Saved progress as a restart finds it: that level, with the question at that index of the data file.
	public static Game At(int level, int question, int coins = 200)
	{
		Game game = new Game();
		File.WriteAllLines(game.Prefs, new[] { "First_time=1", "Sound=1", "Level=" + level, "Coin_cnt=" + coins,
			"usedNumbers=-0-" + (question == 0 ? "" : "-" + question + "-") });
		return game;
	}

	public string Prefs { get { return Path.Combine(Folder, "PlayerPrefs.txt"); } }

	public string Run(params string[] commands)
	{
		ProcessStartInfo info = new ProcessStartInfo("dotnet") { WorkingDirectory = Folder, RedirectStandardInput = true,
			RedirectStandardOutput = true, StandardInputEncoding = new UTF8Encoding(false), StandardOutputEncoding = Encoding.UTF8 };
		info.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		if (Url != null) info.ArgumentList.Add(Url);
		using (Process process = Process.Start(info))
		{
			process.StandardInput.Write(string.Join("\n", commands) + "\n");
			process.StandardInput.Close();
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}

	// The taps that type the answer of the question at that index, upper-cased as the game does.
	public static string[] Taps(int question)
	{
		string json = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Resources", "Xml", "Sorular.json"));
		string answer = JsonDocument.Parse(json).RootElement.GetProperty("words")[question].GetProperty("a_key").GetString();
		return answer.ToUpper(new CultureInfo("tr-TR")).Select(c => "tap " + c).ToArray();
	}

	// The last line that show printed for that object.
	public static string Line(string output, string name)
	{
		return output.Split('\n').Last(line => line.StartsWith(name + " "));
	}

	public static string Text(string output, string name)
	{
		string line = Line(output, name);
		return line.Substring(line.IndexOf(" text=") + 6);
	}

	// The letters of the shown letter buttons, in order.
	public static string ShownLetters(string output)
	{
		return string.Concat(Enumerable.Range(0, 12).Where(i => Line(output, "Letter_Button" + i).Contains(" shown "))
			.Select(i => Text(output, "Harf_" + i + "_txt")).OrderBy(c => c, StringComparer.Ordinal));
	}

	public static string Sorted(string letters)
	{
		return string.Concat(letters.OrderBy(c => c));
	}
}
