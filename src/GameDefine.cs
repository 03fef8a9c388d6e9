using System;
using System.IO;

internal class GameDefine
{
	public delegate void loadCallback(byte[] bytes, bool err);

	/// <summary>
	/// Index1 holds seventeen tabs and each later constant one tab fewer. A label prefixed with a
	/// lower IndexN therefore sorts ahead of one prefixed with a higher N when names are ordered
	/// alphabetically, as a property grid orders categories.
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
	/// Runs the callback synchronously. err is true exactly when ReadFile returned null, meaning
	/// the file is missing or could not be opened.
	/// </summary>
	public static void LoadRes(string path, loadCallback cb)
	{
		byte[] obj = GameDefine.ReadFile(path);
		cb(obj, obj == null);
	}

	/// <summary>
	/// Returns the whole file, or null if it is missing or File.Open throws. FileShare.Read lets
	/// other readers keep the file open meanwhile.
	/// </summary>
	public static byte[] ReadFile(string path)
	{
		bool flag = !File.Exists(path);
		byte[] result;
		if (flag)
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
			int num = (int)fileStream.Length;
			byte[] array = new byte[num];
			fileStream.Read(array, 0, num);
			fileStream.Close();
			fileStream.Dispose();
			result = array;
		}
		return result;
	}

	/// <summary>
	/// Reads len bytes starting at pos, or null when the range does not fit inside the file.
	/// </summary>
	public static byte[] ReadFile(string path, int pos, int len)
	{
		bool flag = !File.Exists(path);
		byte[] result;
		if (flag)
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
			int num = (int)fileStream.Length;
			// A pos of zero, a negative pos or a pos at or past the end leaves the stream at
			// offset 0.
			bool flag2 = pos > 0 && pos < num;
			if (flag2)
			{
				fileStream.Seek((long)pos, SeekOrigin.Begin);
			}
			// A len of zero or less means the file length, so a nonzero pos with len 0 always
			// fails the bounds check. For a 100-byte file, pos 40 and len 0 give 140 > 100, so the
			// result is null. pos 40 and len 60 read bytes 40 to 99.
			int num2 = (len > 0) ? len : num;
			bool flag3 = num2 + pos <= num;
			if (flag3)
			{
				byte[] array = new byte[num2];
				fileStream.Read(array, 0, num2);
				fileStream.Close();
				fileStream.Dispose();
				result = array;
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

	/// <summary>
	/// Every Parse helper sets the out value to its default and returns false for null or "".
	/// </summary>
	public static bool ParseShort(string str, out short s)
	{
		s = 0;
		bool flag = str == null || str == "";
		return !flag && short.TryParse(str, out s);
	}

	public static bool ParseUShort(string str, out ushort s)
	{
		s = 0;
		bool flag = str == null || str == "";
		return !flag && ushort.TryParse(str, out s);
	}

	/// <summary>
	/// Parses as uint and then rejects anything above 255, so "300", "-1" and "a" return false.
	/// </summary>
	public static bool ParseByte(string str, out byte b)
	{
		b = 0;
		bool flag = str == null || str == "";
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			uint num = 0u;
			bool flag2 = !uint.TryParse(str, out num) || num > 255u;
			if (flag2)
			{
				result = false;
			}
			else
			{
				b = (byte)num;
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
		bool flag = str == null || str == "";
		bool result;
		if (flag)
		{
			result = false;
		}
		else
		{
			int num = 0;
			bool flag2 = !int.TryParse(str, out num) || num > 127 || num < -128;
			if (flag2)
			{
				result = false;
			}
			else
			{
				b = (sbyte)num;
				result = true;
			}
		}
		return result;
	}

	public static bool ParseInt(string str, out int n)
	{
		n = 0;
		bool flag = str == null || str == "";
		return !flag && int.TryParse(str, out n);
	}

	public static bool ParseFloat(string str, out float n)
	{
		n = 0f;
		bool flag = str == null || str == "";
		return !flag && float.TryParse(str, out n);
	}

	public static bool ParseUInt(string str, out uint n)
	{
		n = 0u;
		bool flag = str == null || str == "";
		return !flag && uint.TryParse(str, out n);
	}

	public static bool ParseString(string str, out string n)
	{
		n = "";
		bool flag = str == null || str == "";
		bool result;
		if (flag)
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
