using System;
using System.IO.Pipes;
using System.Text;

public class GameStreamString
{
	private NamedPipeServerStream ioStream;

	private ASCIIEncoding streamEncoding;

	public GameStreamString(NamedPipeServerStream ioStream)
	{
		this.ioStream = ioStream;
		this.streamEncoding = new ASCIIEncoding();
	}

	public string ReadString()
	{
		string result;
		if (!this.ioStream.CanRead)
		{
			result = "";
		}
		else
		{
			// A single Read of up to 10240 bytes. Only the bytes read are decoded, so a failed
			// read returns "".
			byte[] buffer = new byte[10240];
			int count = 0;
			try
			{
				count = this.ioStream.Read(buffer, 0, buffer.Length);
				this.ioStream.Flush();
			}
			catch (Exception)
			{
			}
			result = this.streamEncoding.GetString(buffer, 0, count);
		}
		return result;
	}

	/// <summary>
	/// Non-ASCII characters are encoded as '?'. A failed Write returns 0.
	/// </summary>
	public int WriteString(string outString)
	{
		int result;
		if (!this.ioStream.CanWrite)
		{
			result = 0;
		}
		else
		{
			byte[] bytes = this.streamEncoding.GetBytes(outString);
			int count = bytes.Length;
			try
			{
				this.ioStream.Write(bytes, 0, count);
				this.ioStream.Flush();
			}
			catch (Exception)
			{
				count = 0;
			}
			result = count;
		}
		return result;
	}
}
