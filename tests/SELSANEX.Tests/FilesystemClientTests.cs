/*
 * Exercises FilesystemClient on local paths in a temporary folder that belongs to each test
 * instance. One test walks an archive job through copy, existence check, attribute changes,
 * retrieval, move and deletion. The others check FileNotFound for calls on a missing file,
 * relative paths resolved against the current directory, and the codes DeleteDirectory answers for
 * a missing or non-empty folder.
 */
using System;
using System.IO;
using SELSANEX.Client.COM;
using SELSANEX.Services.Shared;
using Xunit;

namespace SELSANEX.Tests
{
    public class FilesystemClientTests
    {
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "selsanex-fs-" + Guid.NewGuid().ToString("N"))).FullName;

        [Fact]
        public void ArchiveJob_PutsGetsMarksAndDeletes()
        {
            var client = new FilesystemClient();
            string local = Path.Combine(_dir, "beleg.txt");
            string archived = Path.Combine(_dir, "archiv", "2024", "beleg.txt");
            File.WriteAllText(local, "Beleg 1");

            Assert.Equal(StatusCode.Ok, client.PutFile(local, archived).Result);   // kopiert, legt den Ordner an
            Assert.True(File.Exists(local));
            Assert.Equal(StatusCode.Ok, client.FileExists(archived).Result);
            // Attributes are passed as letters. "RH" sets read-only, the only flag checked here,
            // and "R" alone clears it again.
            Assert.Equal(StatusCode.Ok, client.AddAttribute(archived, "RH").Result);
            Assert.Equal(FileAttributes.ReadOnly, File.GetAttributes(archived) & FileAttributes.ReadOnly);
            Assert.Equal(StatusCode.Ok, client.RemoveAttribute(archived, "R").Result);
            Assert.Equal((FileAttributes)0, File.GetAttributes(archived) & FileAttributes.ReadOnly);

            string back = Path.Combine(_dir, "zurueck", "beleg.txt");
            // GetFile also creates the missing zurueck folder of its target.
            Assert.Equal(StatusCode.Ok, client.GetFile(archived, back).Result);
            Assert.Equal("Beleg 1", File.ReadAllText(back));

            string moved = Path.Combine(_dir, "archiv", "2024", "verschoben.txt");
            // With the third argument true, PutFile moves instead of copying, so the source is
            // gone afterward.
            Assert.Equal(StatusCode.Ok, client.PutFile(back, moved, true).Result);
            Assert.False(File.Exists(back));

            Assert.Equal(StatusCode.Ok, client.DeleteFile(archived).Result);
            Assert.Equal(StatusCode.Ok, client.DeleteFile(moved).Result);
            // The folder is empty by now because both files were deleted. DeleteDirectory refuses
            // a folder with contents, as the last test shows.
            Assert.Equal(StatusCode.Ok, client.DeleteDirectory(Path.Combine(_dir, "archiv", "2024")).Result);
            Assert.Equal(StatusCode.DirectoryNotFound, client.DirectoryExists(Path.Combine(_dir, "archiv", "2024")).Result);
        }

        [Theory]
        [InlineData("copy")]
        [InlineData("move")]
        [InlineData("get")]
        [InlineData("exists")]
        [InlineData("delete")]
        [InlineData("attribute")]
        public void MissingFile_AnswersFileNotFound(string call)
        {
            var client = new FilesystemClient();
            string missing = Path.Combine(_dir, "fehlt.txt");
            string target = Path.Combine(_dir, "ziel", "fehlt.txt");
            // Every operation on the missing source answers FileNotFound, even where the target
            // folder ziel is missing as well.
            ComResult result =
                call == "copy" ? client.PutFile(missing, target) :
                call == "move" ? client.PutFile(missing, target, true) :
                call == "get" ? client.GetFile(missing, target) :
                call == "exists" ? client.FileExists(missing) :
                call == "delete" ? client.DeleteFile(missing) :
                client.AddAttribute(missing, "R");
            Assert.Equal(StatusCode.FileNotFound, result.Result);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void PutFile_ToPlainFileName_LandsInCurrentDirectory(bool move)
        {
            string cwd = Directory.GetCurrentDirectory();
            File.WriteAllText(Path.Combine(_dir, "beleg.txt"), "Beleg 1");
            // A plain file name resolves against the current directory, for both source and
            // target. That directory is process-wide, so it is restored in finally to leave the
            // relative paths of other tests unaffected.
            Directory.SetCurrentDirectory(_dir);
            try
            {
                Assert.Equal(StatusCode.Ok, new FilesystemClient().PutFile("beleg.txt", "kopie.txt", move).Result);
                Assert.Equal("Beleg 1", File.ReadAllText(Path.Combine(_dir, "kopie.txt")));
            }
            finally
            {
                Directory.SetCurrentDirectory(cwd);
            }
        }

        [Fact]
        public void DeleteDirectory_OfMissingOrFilledDirectory_AnswersItsCode()
        {
            var client = new FilesystemClient();
            Assert.Equal(StatusCode.DirectoryNotFound, client.DeleteDirectory(Path.Combine(_dir, "gibtsnicht")).Result);
            File.WriteAllText(Path.Combine(_dir, "inhalt.txt"), "x");
            // _dir still holds inhalt.txt, so deleting it answers IOError rather than removing the
            // contents.
            Assert.Equal(StatusCode.IOError, client.DeleteDirectory(_dir).Result);   // nicht leer
        }
    }
}
