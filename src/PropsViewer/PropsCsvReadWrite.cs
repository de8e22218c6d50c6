using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace PropsViewer
{
/// <summary>
/// The props approval sheet, PropsApproval/Props.csv beside the screenshots: a header, then one row per prop
/// with its name, category and an empty approval mark.
/// </summary>
public class PropsCsvReadWrite
{
	private readonly string path = Application.dataPath + "/../PropsApproval/Props.csv";
	private readonly List<string> lines = new List<string> { "Name,Category,Approved" };

	public void AddRow(string name, string category)
	{
		lines.Add(string.Join(",", name, category, string.Empty));
	}

	public void Save()
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllLines(path, lines);
	}
}
}
