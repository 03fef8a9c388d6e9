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
			byte[] array = new byte[10240];
			int num = 0;
			try
			{
				num = this.ioStream.Read(array, 0, 10240);
				this.ioStream.Flush();
			}
			catch (Exception)
			{
			}
			result = this.streamEncoding.GetString(array, 0, num);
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
			int num = bytes.Length;
			try
			{
				this.ioStream.Write(bytes, 0, num);
				this.ioStream.Flush();
			}
			catch (Exception)
			{
				num = 0;
			}
			result = num;
		}
		return result;
	}
}
