/*
 * Checks the ClientArchive calls that store logs, NIE data, assemblies, backups and XML, and those
 * that copy, quarantine or remove files, against the shared hosted service. Many inputs are
 * planted in the bucket folder first, because those calls take their file from there. File hashes
 * returned by the service are compared with hashes computed locally. Refusals surface as
 * ArchiveClientException, with a message the client builds from the call, the file name and the
 * location.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using AlneDex.Archive.Client.Exceptions;
using AlneDex.Services.Archive;
using Xunit;

namespace AlneDex.Archive.Client.Tests
{
    [Collection("archive")]
    public class StoreTests
    {
        private readonly ArchiveFixture archive;

        public StoreTests(ArchiveFixture archive)
        {
            this.archive = archive;
        }

        [Fact]
        public void LogsAreAppendedAndStoredFromTheBucket()
        {
            ClientArchive client = new ClientArchive();

            // Appends accumulate in order, so the log's MD5 equals the hash of both chunks joined
            // ("first second").
            Assert.True(client.AppendLogFile("append.log", Encoding.UTF8.GetBytes("first ")));
            Assert.True(client.AppendLogFile("append.log", Encoding.UTF8.GetBytes("second")));
            Assert.Equal(ClientArchive.ComputeHash("first second"), client.GetFileHash("append.log", "Log", SignatureHelperHashType.MD5));

            File.WriteAllText(archive.Bucket + "staged.log", "a staged log");
            // Storing a log consumes the bucket copy, unlike the file stores, which leave it in
            // place.
            Assert.True(client.StoreLogFile("staged.log"));
            Assert.False(File.Exists(archive.Bucket + "staged.log"));
            Assert.Equal(ClientArchive.ComputeHash("a staged log"), client.GetFileHash("staged.log", "Log", SignatureHelperHashType.MD5));
        }

        [Fact]
        public void NieDataIsStoredAndReadBackThroughTheRepository()
        {
            ClientArchive client = new ClientArchive();

            // StoreNIEData returns the key it was given, for text or bytes. Once the repository
            // copies are removed, text is read back as its UTF-8 bytes.
            Assert.Equal("NIE-TEXT", client.StoreNIEData("NIE-TEXT", "nie as text"));
            Assert.Equal("NIE-BYTES", client.StoreNIEData("NIE-BYTES", new byte[] { 1, 2, 3 }));
            File.Delete(archive.Repository + "NIE-TEXT");
            File.Delete(archive.Repository + "NIE-BYTES");

            Assert.Equal(Encoding.UTF8.GetBytes("nie as text"), client.RetrieveNIEData("NIE-TEXT"));
            Assert.Equal(new byte[] { 1, 2, 3 }, client.RetrieveNIEData("NIE-BYTES"));
        }

        [Fact]
        public void NieDataAlreadyStagedIsKept()
        {
            ClientArchive client = new ClientArchive();
            // A file already staged under the key takes precedence: the later store does not
            // overwrite it, so the earlier text is what comes back.
            File.WriteAllText(archive.Bucket + "NIE-STAGED", "staged before");

            client.StoreNIEData("NIE-STAGED", "written later");

            Assert.Equal(Encoding.UTF8.GetBytes("staged before"), client.RetrieveNIEData("NIE-STAGED"));
        }

        [Fact]
        public void AssemblyIsStoredUnderTheHashOfItsNameAndReadBack()
        {
            ClientArchive client = new ClientArchive();
            string name = "Plugin, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null";
            // The assembly bytes are staged under the hash of the full display name, which is the
            // key StoreAssembly looks for.
            File.WriteAllBytes(archive.Bucket + ClientArchive.ComputeHash(name), new byte[] { 77, 90 });

            Assert.True(client.StoreAssembly(name));
            Assert.Equal(new byte[] { 77, 90 }, client.RetrieveAssembly(name));
        }

        [Fact]
        public void BackupIsTimestampedOnlyWhenItsHashMatches()
        {
            ClientArchive client = new ClientArchive();
            File.WriteAllText(archive.Bucket + "backup.bak", "backup rows");

            Assert.True(client.StoreBackup("backup.bak"));
            // The timestamp is created only when the given hash matches the backup's content. A
            // different hash throws, and its message names the BACKUP location without an object
            // id or an endpoint.
            Assert.True(client.StoreBackupCreateTimestamp("backup.bak", "Orders", ClientArchive.ComputeHash("backup rows")));
            ArchiveClientException refusal = Assert.Throws<ArchiveClientException>(() => client.StoreBackupCreateTimestamp("backup.bak", "Orders", ClientArchive.ComputeHash("other rows")));
            Assert.Equal("Archive exception. Unable to StoreBackupCreateTimestamp file \"backup.bak\" on location BACKUP.", refusal.Message);
        }

        [Fact]
        public void XmlDataIsWrittenAsUtf8InTheLocationGiven()
        {
            ClientArchive client = new ClientArchive();

            // The string is written as UTF-8, so the file with the accented character hashes the
            // same as ComputeHash of the string.
            Assert.True(client.StoreXmlData("data.xml", "Public", "<name>José</name>"));
            Assert.Equal(ClientArchive.ComputeHash("<name>José</name>"), client.GetFileHash("data.xml", "Public", SignatureHelperHashType.MD5));
        }

        [Fact]
        public void CopyReachesTheNewLocationAndAMissingSourceThrows()
        {
            ClientArchive client = new ClientArchive();
            string fileId = client.StoreFileFromString("copied.txt", "a copied file");
            string errorMessage;

            // A successful copy leaves the file findable in the target location. A missing source
            // throws rather than returning false, and the message names both locations and the
            // object id passed, 5.
            Assert.True(client.CopyToLocation(0, fileId, "File", "Public", out errorMessage));
            Assert.True(client.FileExists(fileId, "Public"));
            ArchiveClientException refusal = Assert.Throws<ArchiveClientException>(() => client.CopyToLocation(5, "MISSING", "File", "Public", out errorMessage));
            Assert.Equal("Archive exception. Unable to CopyToLocation file \"MISSING\" on location File (to location Public). Validate with DB objectId 5 at endpoint http://127.0.0.1:8732/Documents", refusal.Message);
        }

        [Fact]
        public void CorruptFileLeavesTheFileStore()
        {
            ClientArchive client = new ClientArchive();
            string fileId = client.StoreFileFromString("corrupt.txt", "a corrupt file");
            string errorMessage;

            // The first move takes the file out of the default store into Corrupt. A second move
            // finds nothing, returns false and puts the id in errorMessage.
            Assert.True(client.MoveCorruptFile(fileId, out errorMessage));
            Assert.False(client.FileExists(fileId));
            Assert.True(client.FileExists(fileId, "Corrupt"));
            Assert.False(client.MoveCorruptFile(fileId, out errorMessage));
            Assert.Contains(fileId, errorMessage);
        }

        [Fact]
        public void FilesMarkedForRemovalLeaveTheirStoreAndMissingOnesAreNamed()
        {
            ClientArchive client = new ClientArchive();
            string fileId = client.StoreFileFromString("removed.txt", "a removed file");
            string publicId = client.StorePublicFileFromByteArr("removed.txt", Encoding.UTF8.GetBytes("a removed public file"));
            string errorMessage;

            // With the third argument true, a public file leaves Public. Without it, a list
            // holding one unknown id returns false and names that id in errorMessage, yet the
            // known file still ends up in Removed.
            Assert.True(client.MarkFilesForRemoval(new List<string> { publicId }, out errorMessage, true));
            Assert.False(client.FileExists(publicId, "Public"));
            Assert.False(client.MarkFilesForRemoval(new List<string> { fileId, "MISSING" }, out errorMessage));
            Assert.Contains("MISSING", errorMessage);
            Assert.True(client.FileExists(fileId, "Removed"));
        }

        [Fact]
        public void ServiceHashesAreUppercaseHexInTheAlgorithmAsked()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a hashed file");
            string fileId = client.StoreFileFromByteArr("hashed.txt", content);

            // Service hashes are uppercase hex with no separators, matching BitConverter output
            // with the dashes stripped. The overload that takes a location gives the same result
            // for "File".
            Assert.Equal(System.BitConverter.ToString(SHA256.Create().ComputeHash(content)).Replace("-", ""), client.GetFileHash(fileId, SignatureHelperHashType.SHA256));
            Assert.Equal(System.BitConverter.ToString(SHA1.Create().ComputeHash(content)).Replace("-", ""), client.GetFileHash(fileId, "File", SignatureHelperHashType.SHA1));
        }
    }
}
