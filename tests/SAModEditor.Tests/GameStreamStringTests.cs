/*
 * Connects a named pipe server and client inside one process and wraps the server end in
 * GameStreamString. ReadString must return the bytes the client wrote. WriteString must send its
 * text and return the count it wrote, 4 for "pong".
 */
using System.IO.Pipes;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace SAModEditor.Tests
{
    public class GameStreamStringTests
    {
        [Fact]
        public async Task ReadsWhatTheClientWritesAndWritesBack()
        {
            // A GUID in the pipe name keeps it from clashing with other runs or leftover pipes.
            string name = "SAModEditorTest" + System.Guid.NewGuid().ToString("N");
            using (NamedPipeServerStream server = new NamedPipeServerStream(name, PipeDirection.InOut))
            using (NamedPipeClientStream client = new NamedPipeClientStream(".", name, PipeDirection.InOut))
            {
                // WaitForConnection blocks until a client arrives, so it runs on another task
                // while the client connects, with a 5-second timeout.
                Task connect = Task.Run(() => server.WaitForConnection());
                client.Connect(5000);
                await connect;
                GameStreamString stream = new GameStreamString(server);

                byte[] hello = Encoding.ASCII.GetBytes("hello");
                client.Write(hello, 0, hello.Length);
                Assert.Equal("hello", stream.ReadString());

                Assert.Equal(4, stream.WriteString("pong"));
                byte[] buffer = new byte[4];
                client.Read(buffer, 0, 4);
                Assert.Equal("pong", Encoding.ASCII.GetString(buffer));
            }
        }
    }
}
