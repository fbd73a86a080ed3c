using System;
using System.IO;
using System.Text;
using System.Threading;
using NordeTia.FileTransfer;
using NordeTia.PipeLib;
using Xunit;

namespace NordeTia.Tests
{
    public class FileTransferTests : IDisposable
    {
        private const string Pipe = @"\\.\pipe\kyoceradocumentsolutions\filetransfer";

        /// <summary>
        /// xUnit makes a new instance for each test, so the singleton host is started before and
        /// stopped after every test.
        /// </summary>
        public FileTransferTests()
        {
            Directory.CreateDirectory(GARTEDORPipeFileTransferHost.TransferFolder);
            GARTEDORPipeFileTransferHost.Singleton.Start(Pipe);
        }

        public void Dispose()
        {
            GARTEDORPipeFileTransferHost.Singleton.Stop();
            foreach (string file in Directory.GetFiles(GARTEDORPipeFileTransferHost.TransferFolder, "tests-*"))
                File.Delete(file);
        }

        /// <summary>
        /// Polls for up to 100 × 100 ms = 10 s. If the file never appears, ReadAllText throws and
        /// the test fails.
        /// </summary>
        private static string Transfer(string message, string fileName)
        {
            Assert.True(new AutoClosingPipeSender(Pipe).SendMessage(Encoding.UTF8.GetBytes(message)));
            string path = Path.Combine(GARTEDORPipeFileTransferHost.TransferFolder, fileName);
            for (int i = 0; i < 100 && !File.Exists(path); i++)
                Thread.Sleep(100);
            return File.ReadAllText(path);
        }

        [Fact]
        public void FileWrittenToThePipeIsStoredUnderItsName()
        {
            // The name runs up to the first line break. The content keeps its own "\r\n" and "\n"
            // unchanged.
            Assert.Equal("line 1\r\nline \u00e9 2\n", Transfer("tests-report.txt\r\nline 1\r\nline \u00e9 2\n", "tests-report.txt"));
        }

        [Theory]
        [InlineData(@"..\..\tests-up.txt", "tests-up.txt")]
        [InlineData("/tmp/sub/tests-sub.txt", "tests-sub.txt")]
        public void FolderOfTheGivenNameIsDropped(string givenName, string storedName)
        {
            // Only the last part of the name is kept, whether the folders are split by backslashes
            // or slashes.
            Assert.Equal("x", Transfer(givenName + "\nx", storedName));
        }

        [Theory]
        [InlineData("\nno name")]
        [InlineData("..\nno name")]
        public void MessageWithoutAFileNameStoresNothing(string message)
        {
            int before = Directory.GetFiles(GARTEDORPipeFileTransferHost.TransferFolder).Length;
            Assert.True(new AutoClosingPipeSender(Pipe).SendMessage(Encoding.UTF8.GetBytes(message)));
            Transfer("tests-after.txt\n", "tests-after.txt");
            // Only tests-after.txt may be added. Dispose removes only tests-* files.
            Assert.Equal(before + 1, Directory.GetFiles(GARTEDORPipeFileTransferHost.TransferFolder).Length);
        }
    }
}
