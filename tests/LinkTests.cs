/*
 * Checks the link parameter strings that ClientArchive builds, and the storage of temp, public,
 * zip and document-scoped files behind them, against the shared hosted service. A link is a query
 * fragment: location, id, URL-escaped name, then a disposition that is attachment for retrieve
 * links and inline for show links. Temp locations are scoped either by user plus company or by a
 * document id. The zip tests build FileToZIPInfo entries from stored files, then read the zip back
 * as a temp file to check its entry paths and contents.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using AlneDex.Services.Archive;
using Xunit;

namespace AlneDex.Archive.Client.Tests
{
    [Collection("archive")]
    public class LinkTests
    {
        private readonly ArchiveFixture archive;

        public LinkTests(ArchiveFixture archive)
        {
            this.archive = archive;
        }

        /// <summary>
        /// Takes everything after "id=" up to the next "&amp;". When the link holds no id the group
        /// does not match, so the result is an empty string.
        /// </summary>
        private static string IdOf(string link)
        {
            return Regex.Match(link, "id=([^&]*)").Groups[1].Value;
        }

        [Fact]
        public void FileLinksNameStoreIdAndDownloadName()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a linked file");
            string fileId = client.StoreFileFromByteArr("linked file.txt", content);

            string retrieve = client.RetrieveFileURIParameters(fileId, "linked file.txt", null, null);
            // The space in the name is escaped as %20. An id is the content hash followed by the
            // name hash, so the by-name form with the same hash and name yields the identical
            // link.
            Assert.Equal("location=File&id=" + fileId + "&name=linked%20file.txt&disposition=attachment", retrieve);
            Assert.Equal(retrieve.Replace("attachment", "inline"), client.ShowFileURIParameters(fileId, "linked file.txt", null, null));
            Assert.Equal(retrieve, client.RetrieveFileByNameURIParameters(ClientArchive.ComputeHash(content), "linked file.txt", null, null));
        }

        [Fact]
        public void TempFilesAreKeptAndRetrievedPerUserAndCompany()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a temp file");
            // Temp files are kept per user and company, so the other user's lookup fails. The
            // retrieved copy lands in a repository subfolder named by the user and company joined
            // with no separator ("ann" and "acme" give "annacme/").
            string fileId = client.StoreTempFileFromByteArr("temp.txt", content, "ann", "acme");

            Assert.True(client.TempFileExists(fileId, "ann", "acme"));
            Assert.False(client.TempFileExists(fileId, "bob", "acme"));
            Assert.True(client.RetrieveTempFile(fileId, "ann", "acme"));
            Assert.Equal(content, File.ReadAllBytes(archive.Repository + "annacme/" + fileId));
            Assert.Equal(content, File.ReadAllBytes(client.RetrieveTempFilePath(fileId, "ann", "acme")));
            Assert.Equal(content, client.RetrieveTempFileData(fileId, "ann", "acme"));
            // The temp location is "Temp/" plus that user-company folder, with the slash escaped
            // as %2F.
            Assert.Equal("location=Temp%2Fannacme&id=" + fileId + "&name=temp.txt&disposition=attachment", client.RetrieveTempFileURIParameters(fileId, "temp.txt", "ann", "acme"));
            Assert.EndsWith("disposition=inline", client.ShowTempFileURIParameters(fileId, "temp.txt", "ann", "acme"));
        }

        [Fact]
        public void SameTempBytesStoredForTwoUsersAreFoundForEach()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a shared temp file");

            string first = client.StoreTempFileFromByteArr("shared.txt", content, "ann", "acme");
            string second = client.StoreTempFileFromByteArr("shared.txt", content, "bob", "acme");

            // The id depends only on the name and the bytes, so both stores return the same id,
            // and each user's lookup finds the file.
            Assert.Equal(first, second);
            Assert.True(client.TempFileExists(first, "ann", "acme"));
            Assert.True(client.TempFileExists(first, "bob", "acme"));
        }

        [Fact]
        public void PublicFilesAreStoredRetrievedAndLinked()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a public file");
            string fileId = client.StorePublicFileFromByteArr("public.txt", content);
            // Deleting the repository copy makes each later read go through the service. It is
            // deleted again before RetrievePublicFile, so that call must write it back.
            File.Delete(archive.Repository + fileId);

            Assert.True(client.FileExists(fileId, "Public"));
            Assert.Equal(content, client.RetrievePublicFileData(fileId));
            File.Delete(archive.Repository + fileId);
            Assert.True(client.RetrievePublicFile(fileId));
            Assert.Equal(content, File.ReadAllBytes(archive.Repository + fileId));
            Assert.Equal(content, File.ReadAllBytes(client.RetrievePublicFilePath(fileId)));
            Assert.Equal("location=Public&id=" + fileId + "&name=public.txt&disposition=attachment", client.RetrievePublicFileURI(fileId, "public.txt"));
            // The crop value follows the disposition and is URL-escaped, so its commas become %2C.
            Assert.EndsWith("disposition=attachment&crop=0%2C0%2C10%2C10", client.RetrievePublicFileURICrop(fileId, "public.txt", "0,0,10,10"));
            Assert.EndsWith("disposition=inline", client.ShowPublicFileURI(fileId, "public.txt"));
            // Prefixing a character gives an id the service never stored; the data call returns
            // null for it rather than throwing.
            Assert.Null(client.RetrievePublicFileData("0" + fileId));
        }

        [Fact]
        public void SlimPublicStoreReadsTheBucket()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("a slim public file");
            string fileId = ClientArchive.ComputeFileId("slim-public.txt", content);
            File.WriteAllBytes(archive.Bucket + fileId, content);

            // As with the plain slim store, the public file is read from the bucket under its
            // computed id. The bucket copy stays, and no repository copy is made.
            Assert.True(client.StorePublicFile(fileId, "ann", false, true));
            Assert.True(File.Exists(archive.Bucket + fileId));
            Assert.False(File.Exists(archive.Repository + fileId));
            Assert.True(client.FileExists(fileId, "Public"));
        }

        [Fact]
        public void ZipOfStoredFilesIsATempFileOfTheUser()
        {
            ClientArchive client = new ClientArchive();
            // Each entry names a stored file by id, its location, the folder it goes under inside
            // the zip and its entry name, so "first" becomes first/first.txt.
            FileToZIPInfo[] files = new[] { "first", "second" }.Select(name => new FileToZIPInfo
            {
                FileHash = client.StoreFileFromString(name + ".txt", "zipped " + name),
                KeyLocation = "File",
                FolderPath = name + "/",
                OriginalName = name + ".txt",
            }).ToArray();

            // The zip is created as a temp file of the given user and company, then read back as
            // bytes for inspection.
            string zipId = client.RetrieveZIPFileID(files, "both.zip", "ann", "acme");
            using (ZipArchive zip = new ZipArchive(new MemoryStream(client.RetrieveTempFileData(zipId, "ann", "acme"))))
            {
                Assert.Equal(new[] { "first/first.txt", "second/second.txt" }, zip.Entries.Select(entry => entry.FullName));
                // The entries keep the order of the input array, so index 1 holds the second file.
                Assert.Equal("zipped second", new StreamReader(zip.Entries[1].Open()).ReadToEnd());
            }
            // The link form returns a temp link whose id the same user can look up as a temp file.
            string link = client.RetrieveZIPFileURLParameters(files, "both.zip", "ann", "acme");
            Assert.StartsWith("location=Temp%2Fannacme&id=", link);
            Assert.True(client.TempFileExists(IdOf(link), "ann", "acme"));
        }

        [Fact]
        public void DocumentZipsAreKeptUnderTheDocumentAndAsyncOnesDeletedByIt()
        {
            ClientArchive client = new ClientArchive();
            FileToZIPInfo[] files = { new FileToZIPInfo { FileHash = client.StoreFileFromString("doc.txt", "a document file"), KeyLocation = "File", FolderPath = "", OriginalName = "doc.txt" } };

            // When only a document id is given, the zip is kept under that document. A temp lookup
            // finds it, and retrieval writes it to a repository folder named by the document.
            string zipId = IdOf(client.RetrieveZIPFileURLParameters(files, "doc.zip", "DOC-1"));
            Assert.True(client.TempFileExists(zipId, "DOC-1"));
            Assert.True(client.RetrieveTempFile(zipId, "DOC-1"));
            Assert.True(File.Exists(archive.Repository + "DOC-1/" + zipId));

            // Async zips under the same document are not temp files and are fetched with
            // RetrieveAsyncFile. After DeleteAsyncFiles, both a retrieve and a second delete
            // report false.
            string asyncId = IdOf(client.RetrieveZIPAsyncFileURLParametersByDocument(files, "async.zip", "DOC-1"));
            Assert.False(client.TempFileExists(asyncId, "DOC-1"));
            Assert.True(client.RetrieveAsyncFile(asyncId, "DOC-1"));
            Assert.True(File.Exists(archive.Repository + "DOC-1/" + asyncId));
            Assert.True(client.DeleteAsyncFiles(asyncId, "DOC-1"));
            Assert.False(client.RetrieveAsyncFile(asyncId, "DOC-1"));
            Assert.False(client.DeleteAsyncFiles(asyncId, "DOC-1"));
        }

        [Fact]
        public void ReportLinkNamesPathLabelUserAndCompany()
        {
            // The slashes and the space in the report path are escaped as %2F and %20; label, user
            // and company follow in that order.
            Assert.Equal("report=%2Freports%2Fmonthly%20sales&label=Sales&user=ann&company=acme",
                new ClientArchive().RetrieveReportURLParameters("/reports/monthly sales", "Sales", "ann", "acme"));
        }
    }
}
