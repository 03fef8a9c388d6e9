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
			byte[] array = new byte[fileStream.Length];
			fileStream.Read(array, 0, (int)fileStream.Length);
			fileStream.Close();
			fileStream.Dispose();
			bool flag = Localization.LoadCSV2(array);
			result = flag;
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
			byte[] array = new byte[fileStream.Length];
			fileStream.Read(array, 0, (int)fileStream.Length);
			fileStream.Close();
			fileStream.Dispose();
			bool flag = Localization.LoadCSV(array);
			result = flag;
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
			bool flag = !Localization.LoadDictionary();
			if (flag)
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

	private static bool LoadCSV2(byte[] bytes)
	{
		bool flag = bytes == null;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			ByteReader byteReader = new ByteReader(bytes);
			BetterList<string> betterList = byteReader.ReadCSV();
			// The header needs KEY plus at least one language column.
			bool flag2 = betterList.size < 2;
			if (flag2)
			{
				result = false;
			}
			else
			{
				// Dropping KEY makes header index i the index of cell i + 1 in each row.
				betterList.RemoveAt(0);
				Dictionary<string, int> dictionary = new Dictionary<string, int>();
				for (int i = 0; i < Localization.languages.Length; i++)
				{
					dictionary.Add(Localization.languages[i], i);
				}
				for (;;)
				{
					BetterList<string> betterList2 = byteReader.ReadCSV();
					// Reading stops at the first empty row or end of data, and rows with an empty
					// key are skipped.
					bool flag3 = betterList2 == null || betterList2.size == 0;
					if (flag3)
					{
						break;
					}
					bool flag4 = !string.IsNullOrEmpty(betterList2[0]);
					if (flag4)
					{
						Localization.AddCSV(betterList2, betterList, dictionary);
					}
				}
				result = true;
			}
		}
		return result;
	}

	private static bool HasLanguage(string languageName)
	{
		int num = 0;
		int num2 = Localization.languages.Length;
		while (num < num2)
		{
			bool flag = Localization.languages[num] == languageName;
			if (flag)
			{
				return true;
			}
			num++;
		}
		return false;
	}

	private static bool LoadCSV(byte[] bytes)
	{
		bool flag = bytes == null;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			ByteReader byteReader = new ByteReader(bytes);
			BetterList<string> betterList = byteReader.ReadCSV();
			bool flag2 = betterList.size < 2;
			if (flag2)
			{
				result = false;
			}
			else
			{
				betterList.RemoveAt(0);
				// LoadCSV replaces the whole table. LoadCSV2 only overwrites the keys it reads.
				Localization.dictionary.Clear();
				Localization.languages = new string[betterList.size];
				int i = 0;
				while (i < betterList.size)
				{
					Localization.languages[i] = betterList[i];
					bool flag3 = Localization.languages[i] == Localization.Language;
					if (flag3)
					{
						Localization.languageIndex = i;
					}
					i++;
				}
				Dictionary<string, int> dictionary = new Dictionary<string, int>();
				// A language name repeated in the header makes Dictionary.Add throw.
				for (int j = 0; j < Localization.languages.Length; j++)
				{
					dictionary.Add(Localization.languages[j], j);
				}
				for (;;)
				{
					BetterList<string> betterList2 = byteReader.ReadCSV();
					bool flag4 = betterList2 == null || betterList2.size == 0;
					if (flag4)
					{
						break;
					}
					bool flag5 = !string.IsNullOrEmpty(betterList2[0]);
					if (flag5)
					{
						Localization.AddCSV(betterList2, betterList, dictionary);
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
		bool flag = newValues.size < 2;
		if (!flag)
		{
			string text = newValues[0];
			bool flag2 = string.IsNullOrEmpty(text);
			if (!flag2)
			{
				List<string> list = Localization.ExtractStrings(newValues, header, languageIndices);
				bool flag3 = Localization.dictionary.ContainsKey(text);
				if (flag3)
				{
					Localization.dictionary[text] = list;
				}
				else
				{
					try
					{
						Localization.dictionary.Add(text, list);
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
		bool flag = Localization.dictionary.Count == 0;
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			int num = 0;
			int num2 = Localization.languages.Length;
			while (num < num2)
			{
				bool flag2 = Localization.languages[num] == language;
				if (flag2)
				{
					Localization.languageIndex = num;
					Localization.language = language;
					return true;
				}
				num++;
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
		foreach (KeyValuePair<string, List<string>> keyValuePair in Localization.dictionary)
		{
			text += Localization.Quote(keyValuePair.Key);
			for (int j = 0; j < keyValuePair.Value.Count; j++)
			{
				text = text + "," + Localization.Quote(keyValuePair.Value[j]);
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
		bool flag = Localization.languageIndex != -1;
		if (flag)
		{
			List<string> list;
			bool flag2 = !Localization.dictionary.TryGetValue(key, out list);
			if (flag2)
			{
				list = new List<string>();
				for (int i = 0; i < Localization.languages.Length; i++)
				{
					list.Add(key);
				}
				Localization.dictionary.Add(key, list);
			}
			bool flag3 = Localization.languageIndex < list.Count;
			if (flag3)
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
		bool flag = string.IsNullOrEmpty(key);
		string result;
		if (flag)
		{
			result = "";
		}
		else
		{
			bool flag2 = Localization.languageIndex != -1;
			if (flag2)
			{
				List<string> list;
				bool flag3 = Localization.dictionary.TryGetValue(key, out list);
				if (flag3)
				{
					bool flag4 = Localization.languageIndex < list.Count;
					if (flag4)
					{
						string text = list[Localization.languageIndex];
						bool flag5 = string.IsNullOrEmpty(text);
						if (flag5)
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
