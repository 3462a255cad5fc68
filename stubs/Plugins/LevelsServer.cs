// Stand-in for the game's levels server (user-created levels: publish, download by code, top list,
// play counts), kept in-process and backed by a folder: the LEVELS_SERVER_DIR environment variable, or
// "levels_server" under the working directory. Each level is CODE.xml (its XML as published, which
// holds its sky and distance in skyno) plus a line "code<TAB>plays<TAB>author" in index.txt, in the order
// first published. A code is letters, digits, '_' or '-'.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

public static class LevelsServer
{
	public class Level
	{
		public string code;
		public string author;
		public int plays;
	}

	public static string Folder
	{
		get { return Environment.GetEnvironmentVariable("LEVELS_SERVER_DIR") ?? Path.Combine(Directory.GetCurrentDirectory(), "levels_server"); }
	}

	/// Stores (or replaces) the level under its code; a level published again keeps its play count.
	/// False when the code is not valid or the folder cannot be written.
	public static bool Publish(string code, string xml, string author)
	{
		if (!Valid(code))
			return false;
		try
		{
			Directory.CreateDirectory(Folder);
			File.WriteAllText(Path.Combine(Folder, code + ".xml"), xml);
			List<Level> index = Read();
			Level level = index.Find(l => l.code == code);
			if (level == null)
				index.Add(level = new Level { code = code });
			level.author = (author ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
			Write(index);
			return true;
		}
		catch (IOException)
		{
			return false;
		}
		catch (UnauthorizedAccessException)
		{
			return false;
		}
	}

	/// The level's XML, or null when no level has that code.
	public static string Download(string code)
	{
		string path = Valid(code) ? Path.Combine(Folder, code + ".xml") : null;
		return path != null && File.Exists(path) ? File.ReadAllText(path) : null;
	}

	/// Every stored level, most played first (ties in the order first published).
	public static List<Level> TopLevels()
	{
		return Read().OrderByDescending(l => l.plays).ToList();
	}

	/// Adds one play to the level and returns its new count, or -1 when no level has that code.
	public static int CountPlay(string code)
	{
		List<Level> index = Read();
		Level level = index.Find(l => l.code == code);
		if (level == null)
			return -1;
		level.plays++;
		Write(index);
		return level.plays;
	}

	static bool Valid(string code)
	{
		return !string.IsNullOrEmpty(code) && code.All(c => char.IsLetterOrDigit(c) || c == '_' || c == '-');
	}

	static List<Level> Read()
	{
		string path = Path.Combine(Folder, "index.txt");
		if (!File.Exists(path))
			return new List<Level>();
		return File.ReadAllLines(path).Where(line => line.Length > 0).Select(line => line.Split(new[] { '\t' }, 3))
			.Select(p => new Level { code = p[0], plays = int.Parse(p[1]), author = p.Length > 2 ? p[2] : "" }).ToList();
	}

	static void Write(List<Level> index)
	{
		File.WriteAllLines(Path.Combine(Folder, "index.txt"), index.Select(l => l.code + "\t" + l.plays + "\t" + l.author));
	}
}
