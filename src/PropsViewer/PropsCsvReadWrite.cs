using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

namespace PropsViewer
{
/// <summary>
/// The props approval sheet, PropsApproval/Props.csv beside the screenshots: one row per prop with
/// its name, category and approval mark. Rows already in the file are read back on creation, so a
/// new export keeps the marks given earlier.
/// </summary>
public class PropsCsvReadWrite
{
	private static readonly string[] Header = { "Name", "Category", "Approved" };

	private readonly string path = Application.dataPath + "/../PropsApproval/Props.csv";
	private readonly List<string[]> rows = new List<string[]>();

	public PropsCsvReadWrite()
	{
		if (!File.Exists(path))
			return;

		string[] lines = File.ReadAllLines(path);
		// The first line is the header.
		for (int i = 1; i < lines.Length; i++)
		{
			if (lines[i].Length > 0)
				rows.Add(ReadLine(lines[i]).ToArray());
		}
	}

	/// <summary>
	/// A prop already listed under the same category keeps its row and approval mark.
	/// </summary>
	public void AddRow(string name, string category)
	{
		if (rows.Exists(r => r.Length > 1 && r[0] == name && r[1] == category))
			return;
		rows.Add(new[] { name, category, string.Empty });
	}

	public void Save()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		var lines = new List<string> { WriteLine(Header) };
		foreach (string[] row in rows)
			lines.Add(WriteLine(row));
		File.WriteAllLines(path, lines);
	}

	/// <summary>
	/// Fields holding a comma, a quote or a line break are quoted, with quotes doubled.
	/// </summary>
	private static string WriteLine(string[] fields)
	{
		var line = new StringBuilder();
		for (int i = 0; i < fields.Length; i++)
		{
			if (i > 0)
				line.Append(',');
			string field = fields[i] ?? string.Empty;
			if (field.IndexOfAny(new[] { ',', '"', '\n', '\r' }) >= 0)
				field = "\"" + field.Replace("\"", "\"\"") + "\"";
			line.Append(field);
		}
		return line.ToString();
	}

	private static List<string> ReadLine(string line)
	{
		var fields = new List<string>();
		var field = new StringBuilder();
		bool quoted = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (quoted)
			{
				if (c == '"' && i + 1 < line.Length && line[i + 1] == '"')
				{
					field.Append('"');
					i++;
				}
				else if (c == '"')
					quoted = false;
				else
					field.Append(c);
			}
			else if (c == '"')
				quoted = true;
			else if (c == ',')
			{
				fields.Add(field.ToString());
				field.Clear();
			}
			else
				field.Append(c);
		}
		fields.Add(field.ToString());
		return fields;
	}
}
}
