/*
 * Reads files into byte arrays, hands them to a callback, and turns strings into numbers,
 * returning null or false instead of throwing when a file is missing or a string is empty or
 * invalid. LoadRes is a synchronous wrapper over the whole-file ReadFile, and the ranged ReadFile
 * opens the file the same way before it checks the range. The seventeen tab-string constants
 * shrink from seventeen tabs in Index1 to one in Index17.
 */
using System;
using System.IO;

internal class GameDefine
{
	public delegate void loadCallback(byte[] bytes, bool err);

	/// <summary>
	/// Tab is character 9 and sorts below printable text, so in an ordinal sort a name with more
	/// leading tabs comes before one with fewer.
	/// </summary>
	public const string Index1 = "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";

	public const string Index2 = "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";

	public const string Index3 = "\t\t\t\t\t\t\t\t\t\t\t\t\t\t\t";

	public const string Index4 = "\t\t\t\t\t\t\t\t\t\t\t\t\t\t";

	public const string Index5 = "\t\t\t\t\t\t\t\t\t\t\t\t\t";

	public const string Index6 = "\t\t\t\t\t\t\t\t\t\t\t\t";

	public const string Index7 = "\t\t\t\t\t\t\t\t\t\t\t";

	public const string Index8 = "\t\t\t\t\t\t\t\t\t\t";

	public const string Index9 = "\t\t\t\t\t\t\t\t\t";

	public const string Index10 = "\t\t\t\t\t\t\t\t";

	public const string Index11 = "\t\t\t\t\t\t\t";

	public const string Index12 = "\t\t\t\t\t\t";

	public const string Index13 = "\t\t\t\t\t";

	public const string Index14 = "\t\t\t\t";

	public const string Index15 = "\t\t\t";

	public const string Index16 = "\t\t";

	public const string Index17 = "\t";

	public const int INVALID_ID = -1;

	/// <summary>
	/// The callback runs before LoadRes returns, and err is true exactly when ReadFile gave null.
	/// </summary>
	public static void LoadRes(string path, loadCallback cb)
	{
		byte[] bytes = GameDefine.ReadFile(path);
		cb(bytes, bytes == null);
	}

	public static byte[] ReadFile(string path)
	{
		byte[] result;
		// The Exists check does not stop File.Open from failing, for instance on a locked file, so
		// the catch below also yields null.
		if (!File.Exists(path))
		{
			result = null;
		}
		else
		{
			FileStream fileStream = null;
			try
			{
				fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch (Exception)
			{
				result = null;
				return result;
			}
			int length = (int)fileStream.Length;
			byte[] bytes = new byte[length];
			fileStream.Read(bytes, 0, length);
			fileStream.Close();
			fileStream.Dispose();
			result = bytes;
		}
		return result;
	}

	public static byte[] ReadFile(string path, int pos, int len)
	{
		byte[] result;
		if (!File.Exists(path))
		{
			result = null;
		}
		else
		{
			FileStream fileStream = null;
			try
			{
				fileStream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			}
			catch (Exception)
			{
				result = null;
				return result;
			}
			int length = (int)fileStream.Length;
			// A position that is zero, negative or at or past the end leaves the stream at the
			// start.
			if (pos > 0 && pos < length)
			{
				fileStream.Seek(pos, SeekOrigin.Begin);
			}
			// A len of zero or less means the whole file length, so with a positive pos the check
			// below fails: a 100-byte file with pos 10 and len 0 gives 110 > 100 and returns null.
			int count = (len > 0) ? len : length;
			// For a 100-byte file, pos 90 and len 10 gives 100 <= 100 and reads the last ten
			// bytes, while len 11 returns null.
			if (count + pos <= length)
			{
				byte[] bytes = new byte[count];
				fileStream.Read(bytes, 0, count);
				fileStream.Close();
				fileStream.Dispose();
				result = bytes;
			}
			else
			{
				fileStream.Close();
				fileStream.Dispose();
				result = null;
			}
		}
		return result;
	}

	public static bool ParseShort(string str, out short s)
	{
		// The out value is set first so it holds 0 on empty input, and a failed TryParse also
		// leaves it 0.
		s = 0;
		return !string.IsNullOrEmpty(str) && short.TryParse(str, out s);
	}

	public static bool ParseUShort(string str, out ushort s)
	{
		s = 0;
		return !string.IsNullOrEmpty(str) && ushort.TryParse(str, out s);
	}

	/// <summary>
	/// Parses as uint and then rejects anything above 255, so "300", "-1" and "a" return false.
	/// </summary>
	public static bool ParseByte(string str, out byte b)
	{
		b = 0;
		bool result;
		if (string.IsNullOrEmpty(str))
		{
			result = false;
		}
		else
		{
			uint value = 0u;
			if (!uint.TryParse(str, out value) || value > 255u)
			{
				result = false;
			}
			else
			{
				// The check above keeps value at most 255, so the cast cannot truncate.
				b = (byte)value;
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Parses as int and accepts only -128 to 127, so "a" returns false.
	/// </summary>
	public static bool ParseSByte(string str, out sbyte b)
	{
		b = 0;
		bool result;
		if (string.IsNullOrEmpty(str))
		{
			result = false;
		}
		else
		{
			int value = 0;
			if (!int.TryParse(str, out value) || value > 127 || value < -128)
			{
				result = false;
			}
			else
			{
				b = (sbyte)value;
				result = true;
			}
		}
		return result;
	}

	public static bool ParseInt(string str, out int n)
	{
		n = 0;
		return !string.IsNullOrEmpty(str) && int.TryParse(str, out n);
	}

	public static bool ParseFloat(string str, out float n)
	{
		n = 0f;
		// This TryParse overload uses the current culture, so whether "1.5" or "1,5" parses
		// depends on the machine's settings.
		return !string.IsNullOrEmpty(str) && float.TryParse(str, out n);
	}

	public static bool ParseUInt(string str, out uint n)
	{
		n = 0u;
		return !string.IsNullOrEmpty(str) && uint.TryParse(str, out n);
	}

	public static bool ParseString(string str, out string n)
	{
		// Empty or null input gives "" and false, and any other input is passed through unchanged.
		n = "";
		bool result;
		if (string.IsNullOrEmpty(str))
		{
			result = false;
		}
		else
		{
			n = str;
			result = true;
		}
		return result;
	}
}
