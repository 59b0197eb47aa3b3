/*
 * Exercises the ClientArchive calls that need no service: the hash and file id helpers, the local
 * file existence check and the certificate callback. These tests are not in the archive
 * collection, so they run without the hosted service.
 */
using System.IO;
using System.Net.Security;
using System.Text;
using Xunit;

namespace AlneDex.Archive.Client.Tests
{
    public class LocalTests
    {
        [Fact]
        public void HashesAreUppercaseMd5AndIdsJoinContentAndNameHashes()
        {
            byte[] content = Encoding.UTF8.GetBytes("abc");
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, content);

            // Every hash overload (bytes, string, stream or file path) gives the same uppercase
            // hex digest. A file id is the content hash followed by the hash of the name.
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", ClientArchive.ComputeHash(content));
            Assert.Equal(ClientArchive.ComputeHash(content), ClientArchive.ComputeHash("abc"));
            Assert.Equal(ClientArchive.ComputeHash(content), ClientArchive.ComputeHash(new MemoryStream(content)));
            Assert.Equal(ClientArchive.ComputeHash(content), ClientArchive.ComputeHashFromFilePath(path));
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72" + ClientArchive.ComputeHash("a.txt"), ClientArchive.ComputeFileId("a.txt", content));
            Assert.Equal(ClientArchive.ComputeFileId("a.txt", content), ClientArchive.ComputeFileId("a.txt", ClientArchive.ComputeHash(content)));
        }

        [Fact]
        public void EmptyOrMissizedFilesCountAsAbsentAndAreDeleted()
        {
            string path = Path.GetTempFileName();
            // GetTempFileName creates an empty file. The check treats a zero-length file as absent
            // and deletes it, and it does the same with a file whose length differs from the
            // expected one (4 bytes checked against 5).
            Assert.False(ClientArchive.FileExistsFromPath(path));
            Assert.False(File.Exists(path));

            File.WriteAllText(path, "four");
            Assert.True(ClientArchive.FileExistsFromPath(path));
            Assert.True(ClientArchive.FileExistsFromPath(path, 4));
            Assert.False(ClientArchive.FileExistsFromPath(path, 5));
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void OnlyCertificatesWithoutPolicyErrorsAreAccepted()
        {
            ClientArchive client = new ClientArchive();

            // A certificate is accepted only when SslPolicyErrors is None; a chain error is
            // refused.
            Assert.True(client.AcceptAllCertifications(null, null, null, SslPolicyErrors.None));
            Assert.False(client.AcceptAllCertifications(null, null, null, SslPolicyErrors.RemoteCertificateChainErrors));
        }
    }
}
