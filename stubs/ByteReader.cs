// Stand-in for the outside ByteReader helper: reads UTF-8 text a CSV row at a time, with only the
// members that Localization calls.
using System.Text;

public class ByteReader
{
	private byte[] buffer;

	private int offset = 0;

	public ByteReader(byte[] bytes)
	{
		this.buffer = bytes;
	}

	/// <summary>
	/// Returns the next line without its line break, or null past the end of the data.
	/// </summary>
	private string ReadLine()
	{
		if (this.offset >= this.buffer.Length)
		{
			return null;
		}
		int end = this.offset;
		while (end < this.buffer.Length && this.buffer[end] != '\n')
		{
			end++;
		}
		string line = Encoding.UTF8.GetString(this.buffer, this.offset, end - this.offset);
		this.offset = end + 1;
		return line.EndsWith("\r") ? line.Substring(0, line.Length - 1) : line;
	}

	/// <summary>
	/// Splits the next row on commas. A cell in double quotes may hold commas and line breaks, and
	/// "" in it stands for one quote. An empty line gives an empty list; past the end, null.
	/// </summary>
	public BetterList<string> ReadCSV()
	{
		string line = this.ReadLine();
		if (line == null)
		{
			return null;
		}
		BetterList<string> list = new BetterList<string>();
		if (line.Length == 0)
		{
			return list;
		}
		StringBuilder cell = new StringBuilder();
		bool quoted = false;
		for (int i = 0; ; i++)
		{
			if (i == line.Length)
			{
				string next = quoted ? this.ReadLine() : null;
				if (next == null)
				{
					break;
				}
				cell.Append('\n');
				line = next;
				i = -1;
				continue;
			}
			char c = line[i];
			if (quoted && c == '"' && i + 1 < line.Length && line[i + 1] == '"')
			{
				cell.Append('"');
				i++;
			}
			else if (c == '"')
			{
				quoted = !quoted;
			}
			else if (c == ',' && !quoted)
			{
				list.Add(cell.ToString());
				cell.Length = 0;
			}
			else
			{
				cell.Append(c);
			}
		}
		list.Add(cell.ToString());
		return list;
	}
}
