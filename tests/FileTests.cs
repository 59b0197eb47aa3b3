/*
 * Checks ClientArchive's ordinary file calls against the shared hosted service. A file id computed
 * locally matches the one the service returns, and stored bytes come back through every retrieve
 * form. The store-from-bucket call leaves staging untouched, and a refused store raises
 * ArchiveClientException with a message built on the client. Tests use the fixture's folder paths
 * to delete or plant files, so a retrieve has to bring the file back into the repository.
 */
using System.IO;
using System.Text;
using AlneDex.Archive.Client.Exceptions;
using Xunit;

namespace AlneDex.Archive.Client.Tests
{
    [Collection("archive")]
    public class FileTests
    {
        private readonly ArchiveFixture archive;

        public FileTests(ArchiveFixture archive)
        {
            this.archive = archive;
        }

        [Fact]
        public void StoredFileIsFoundAndReadBack()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a stored file");
            string fileId = client.StoreFileFromStream("stored.txt", new MemoryStream(content));

            // The id depends only on the name and the bytes, so the client can predict it before
            // storing.
            Assert.Equal(ClientArchive.ComputeFileId("stored.txt", content), fileId);
            Assert.True(client.FileExists(fileId));
            // With no location the file store is checked; a file stored this way is not found
            // under the "Public" location.
            Assert.False(client.FileExists(fileId, "Public"));
            Assert.Equal(content, client.RetrieveFileData(fileId, null, null));
        }

        [Fact]
        public void StoreFromStringIsStoreOfItsUtf8BytesAndStagesNothingTwice()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("text stored twice ç");
            string fileId = client.StoreFileFromString("twice.txt", "text stored twice ç");
            // Deleting the repository copy shows that the second store writes nothing back. The
            // same name and the same UTF-8 bytes yield the same id, and afterwards neither the
            // bucket nor the repository holds the file.
            File.Delete(archive.Repository + fileId);

            Assert.Equal(fileId, client.StoreFileFromByteArr("twice.txt", content));
            Assert.False(File.Exists(archive.Bucket + fileId));
            Assert.False(File.Exists(archive.Repository + fileId));
        }

        [Fact]
        public void StoredFileIsRetrievedToRepositoryByPathAndByName()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a retrieved file");
            string fileId = client.StoreFileFromByteArr("retrieved.txt", content);
            // Removing the repository copy forces RetrieveFile to bring the file back from the
            // service. The later calls read the same bytes by path, without validation, and by
            // name plus content hash.
            File.Delete(archive.Repository + fileId);

            Assert.True(client.RetrieveFile(fileId, null, null, false));
            Assert.Equal(content, File.ReadAllBytes(archive.Repository + fileId));
            Assert.Equal(content, File.ReadAllBytes(client.RetrieveFilePath(fileId, null, null)));
            Assert.Equal(content, client.RetrieveFileDataWithoutValidation(fileId));
            Assert.Equal(content, client.RetrieveFileDataByName("retrieved.txt", ClientArchive.ComputeHash(content), null, null));
        }

        [Fact]
        public void SlimPathsReadTheBucketAndWriteTheRepository()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a slim file");
            string fileId = ClientArchive.ComputeFileId("slim.txt", content);
            // The file is planted straight in the bucket under its computed id. StoreFile takes it
            // from there, and the asserts show that the bucket copy is kept and that no repository
            // copy appears until RetrieveFile writes one.
            File.WriteAllBytes(archive.Bucket + fileId, content);

            Assert.True(client.StoreFile(0, fileId, false, true));
            Assert.True(File.Exists(archive.Bucket + fileId));
            Assert.False(File.Exists(archive.Repository + fileId));
            Assert.True(client.RetrieveFile(fileId, null, null));
            Assert.Equal(content, File.ReadAllBytes(archive.Repository + fileId));
        }

        [Fact]
        public void RefusedStoreThrowsWithTheMessageTheClientBuilds()
        {
            ClientArchive client = new ClientArchive();

            // The id is not in the bucket, so the service refuses. The expected message shows that
            // the client builds it from the call name, the file name, the TEMP location, the
            // object id passed (7) and the endpoint address.
            ArchiveClientException refusal = Assert.Throws<ArchiveClientException>(() => client.StoreFile(7, "NOT-IN-THE-BUCKET", false, true));

            Assert.Equal("NOT-IN-THE-BUCKET", refusal.FileName);
            Assert.Equal("Archive exception. Unable to StoreFile file \"NOT-IN-THE-BUCKET\" on location TEMP. Validate with DB objectId 7 at endpoint http://127.0.0.1:8732/Documents", refusal.Message);
        }
    }
}
