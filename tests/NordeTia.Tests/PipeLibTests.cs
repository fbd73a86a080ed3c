using System.Text;
using System.Threading;
using NordeTia.PipeLib;
using Xunit;

namespace NordeTia.Tests
{
    public class PipeLibTests
    {
        [Fact]
        public void PipeServerReceivesWhatPipeSenderSends()
        {
            string received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            AsyncPipeServer server = new AsyncPipeServer(@"\\.\pipe\nordetia_tests\pipelib");
            server.OnMessageReceived += m => { received = m; done.Set(); };
            server.Start();
            try
            {
                Assert.True(new AutoClosingPipeSender(@"\\.\pipe\nordetia_tests\pipelib").SendMessage(Encoding.UTF8.GetBytes("<a>h\u00e9llo</a>")));
                Assert.True(done.WaitOne(10000));
                Assert.Equal("<a>h\u00e9llo</a>", received);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void PipeSenderFailsWhenNoServerListens()
        {
            Assert.False(new AutoClosingPipeSender(@"\\.\pipe\nordetia_tests\nobody").SendMessage(Encoding.UTF8.GetBytes("<a/>")));
        }
    }
}
