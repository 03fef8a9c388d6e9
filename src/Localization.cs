using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// Translation table. Each key maps to its strings in the order of the header's language columns,
/// with the KEY column removed.
/// </summary>
public static class Localization
{
	private static string[] languages = null;

	private static Dictionary<string, List<string>> dictionary = new Dictionary<string, List<string>>();

	private static int languageIndex = -1;

	private static string language = "Chinese";

	public static string[] Languages
	{
		get
		{
			return Localization.languages;
		}
	}

	public static string Language
	{
		get
		{
			// The getter gives the last language selected, "Chinese" until then, and LoadCSV
			// preselects the column with that header. The setter reloads ./Localization.txt and then
			// selects the given column.
			return Localization.language;
		}
		set
		{
			Localization.LoadAndSelect(value);
		}
	}

	/// <summary>
	/// Merges a second file into the current table. languages must already be set by a load of
	/// ./Localization.txt. While it is null, the loop throws and the catch returns false. The file
	/// is opened read-write, so a read-only file also yields false.
	/// </summary>
	public static bool LoadDictionary(string path)
	{
		bool result;
		try
		{
			FileStream fileStream = System.IO.File.Open(path, FileMode.Open, FileAccess.ReadWrite);
			byte[] bytes = new byte[fileStream.Length];
			fileStream.Read(bytes, 0, (int)fileStream.Length);
			fileStream.Close();
			fileStream.Dispose();
			result = Localization.MergeCSV(bytes);
		}
		catch (Exception)
		{
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Like the public overload, a missing or read-only ./Localization.txt yields false.
	/// </summary>
	private static bool LoadDictionary()
	{
		bool result;
		try
		{
			FileStream fileStream = System.IO.File.Open("./Localization.txt", FileMode.Open, FileAccess.ReadWrite);
			byte[] bytes = new byte[fileStream.Length];
			fileStream.Read(bytes, 0, (int)fileStream.Length);
			fileStream.Close();
			fileStream.Dispose();
			result = Localization.LoadCSV(bytes);
		}
		catch (Exception)
		{
			result = false;
		}
		return result;
	}

	private static bool LoadAndSelect(string value)
	{
		bool result;
		if (!string.IsNullOrEmpty(value))
		{
			if (!Localization.LoadDictionary())
			{
				result = false;
			}
			else
			{
				Localization.SelectLanguage(value);
				result = true;
			}
		}
		else
		{
			result = false;
		}
		return result;
	}

	private static bool MergeCSV(byte[] bytes)
	{
		bool result;
		if (bytes == null)
		{
			result = false;
		}
		else
		{
			ByteReader byteReader = new ByteReader(bytes);
			BetterList<string> header = byteReader.ReadCSV();
			// The header needs KEY plus at least one language column.
			if (header.size < 2)
			{
				result = false;
			}
			else
			{
				// Dropping KEY makes header index i the index of cell i + 1 in each row.
				header.RemoveAt(0);
				Dictionary<string, int> languageIndices = new Dictionary<string, int>();
				for (int i = 0; i < Localization.languages.Length; i++)
				{
					languageIndices.Add(Localization.languages[i], i);
				}
				for (;;)
				{
					BetterList<string> row = byteReader.ReadCSV();
					// Reading stops at the first empty row or end of data, and rows with an empty
					// key are skipped.
					if (row == null || row.size == 0)
					{
						break;
					}
					if (!string.IsNullOrEmpty(row[0]))
					{
						Localization.AddCSV(row, header, languageIndices);
					}
				}
				result = true;
			}
		}
		return result;
	}

	private static bool HasLanguage(string languageName)
	{
		int i = 0;
		int count = Localization.languages.Length;
		while (i < count)
		{
			if (Localization.languages[i] == languageName)
			{
				return true;
			}
			i++;
		}
		return false;
	}

	private static bool LoadCSV(byte[] bytes)
	{
		bool result;
		if (bytes == null)
		{
			result = false;
		}
		else
		{
			ByteReader byteReader = new ByteReader(bytes);
			BetterList<string> header = byteReader.ReadCSV();
			if (header.size < 2)
			{
				result = false;
			}
			else
			{
				header.RemoveAt(0);
				// LoadCSV replaces the whole table. MergeCSV only overwrites the keys it reads.
				Localization.dictionary.Clear();
				Localization.languages = new string[header.size];
				int i = 0;
				while (i < header.size)
				{
					Localization.languages[i] = header[i];
					if (Localization.languages[i] == Localization.Language)
					{
						Localization.languageIndex = i;
					}
					i++;
				}
				Dictionary<string, int> languageIndices = new Dictionary<string, int>();
				// A language name repeated in the header makes Dictionary.Add throw.
				for (int j = 0; j < Localization.languages.Length; j++)
				{
					languageIndices.Add(Localization.languages[j], j);
				}
				for (;;)
				{
					BetterList<string> row = byteReader.ReadCSV();
					if (row == null || row.size == 0)
					{
						break;
					}
					if (!string.IsNullOrEmpty(row[0]))
					{
						Localization.AddCSV(row, header, languageIndices);
					}
				}
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Rows holding only a key are ignored. A later row with the same key replaces the earlier one.
	/// </summary>
	private static void AddCSV(BetterList<string> newValues, BetterList<string> header, Dictionary<string, int> languageIndices)
	{
		if (newValues.size >= 2)
		{
			string key = newValues[0];
			if (!string.IsNullOrEmpty(key))
			{
				List<string> list = Localization.ExtractStrings(newValues, header, languageIndices);
				if (Localization.dictionary.ContainsKey(key))
				{
					Localization.dictionary[key] = list;
				}
				else
				{
					try
					{
						Localization.dictionary.Add(key, list);
					}
					catch (Exception)
					{
					}
				}
			}
		}
	}

	/// <summary>
	/// Puts each cell after the key at the index of the language that heads its column in the
	/// file's own header, so a merged file may order its columns differently. Languages that it
	/// lacks before one that it has get the key. A row shorter than the header yields a shorter
	/// list, which Get and Set guard against, and cells past the header are dropped.
	/// </summary>
	private static List<string> ExtractStrings(BetterList<string> added, BetterList<string> header, Dictionary<string, int> languageIndices)
	{
		List<string> list = new List<string>();
		int index;
		for (int i = 1; i < added.size && i <= header.size; i++)
		{
			if (languageIndices.TryGetValue(header[i - 1], out index))
			{
				while (list.Count <= index)
				{
					list.Add(added[0]);
				}
				list[index] = added[i];
			}
		}
		return list;
	}

	private static bool SelectLanguage(string language)
	{
		// Reset first, so an empty table or an unknown name leaves Get returning keys as-is and
		// Set doing nothing.
		Localization.languageIndex = -1;
		bool result;
		if (Localization.dictionary.Count == 0)
		{
			result = false;
		}
		else
		{
			int i = 0;
			int count = Localization.languages.Length;
			while (i < count)
			{
				if (Localization.languages[i] == language)
				{
					Localization.languageIndex = i;
					Localization.language = language;
					return true;
				}
				i++;
			}
			result = false;
		}
		return result;
	}

	/// <summary>
	/// Rewrites ./Localization.txt as UTF-8 with a byte order mark. Rows follow dictionary
	/// enumeration order and cells are joined with commas, quoted where ReadCSV needs it.
	/// </summary>
	public static void Save()
	{
		string text = "KEY";
		for (int i = 0; i < Localization.languages.Length; i++)
		{
			text = text + "," + Localization.Quote(Localization.languages[i]);
		}
		text += "\r\n";
		foreach (KeyValuePair<string, List<string>> entry in Localization.dictionary)
		{
			text += Localization.Quote(entry.Key);
			for (int j = 0; j < entry.Value.Count; j++)
			{
				text = text + "," + Localization.Quote(entry.Value[j]);
			}
			text += "\r\n";
		}
		File.WriteAllText("./Localization.txt", text, Encoding.UTF8);
	}

	/// <summary>
	/// Puts a cell holding a comma, a quote or a line break in quotes, with each quote doubled.
	/// </summary>
	private static string Quote(string cell)
	{
		return cell.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? cell : "\"" + cell.Replace("\"", "\"\"") + "\"";
	}

	/// <summary>
	/// Does nothing while no language is selected. An unknown key first gets a row with the key in
	/// every column. The value is stored only if the row reaches the selected column.
	/// </summary>
	public static void Set(string key, string value)
	{
		if (Localization.languageIndex != -1)
		{
			List<string> list;
			if (!Localization.dictionary.TryGetValue(key, out list))
			{
				list = new List<string>();
				for (int i = 0; i < Localization.languages.Length; i++)
				{
					list.Add(key);
				}
				Localization.dictionary.Add(key, list);
			}
			if (Localization.languageIndex < list.Count)
			{
				list[Localization.languageIndex] = value;
			}
		}
	}

	/// <summary>
	/// Returns "" for an empty key and the key itself while no language is selected. An empty cell
	/// falls back to column 0.
	/// </summary>
	public static string Get(string key)
	{
		string result;
		if (string.IsNullOrEmpty(key))
		{
			result = "";
		}
		else
		{
			if (Localization.languageIndex != -1)
			{
				List<string> list;
				if (Localization.dictionary.TryGetValue(key, out list))
				{
					if (Localization.languageIndex < list.Count)
					{
						string text = list[Localization.languageIndex];
						if (string.IsNullOrEmpty(text))
						{
							text = list[0];
						}
						result = text;
						return result;
					}
					// The row is too short for the selected column, so one cell holding the key is
					// appended. With 2 cells and index 3, the row grows to 3 cells and the key is
					// returned.
					list.Add(key);
					result = key;
				}
				else
				{
					// Missing keys are added with the key in every column, so the next Save writes
					// them out.
					list = new List<string>();
					for (int i = 0; i < Localization.languages.Length; i++)
					{
						list.Add(key);
					}
					Localization.dictionary.Add(key, list);
					result = key;
				}
			}
			else
			{
				result = key;
			}
		}
		return result;
	}
}
