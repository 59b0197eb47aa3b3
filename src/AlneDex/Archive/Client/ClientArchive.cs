/*
 * Wraps calls to an archive service and manages the local files those calls depend on. Store
 * methods write content into a staging folder, the "magic bucket", under an id derived from an MD5
 * of the content and the name, then usually move it into a repository folder and ask the service
 * to take it from there using the FTP download URL. Retrieve methods ask the service to place
 * files in the repository or to return bytes, paths or URI parameter strings. Every call opens its
 * own ArchiveServiceClient inside a using block, so no connection state is kept between calls;
 * only the configuration fields are shared. Many store methods turn a false result from the
 * service into an ArchiveClientException, while most lookups return the raw result.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Threading;
using AlneDex.Archive.Client.Exceptions;

namespace AlneDex.Archive.Client
{
    public class ClientArchive
    {
        #region "Vars Configuration - static"

        /// <summary>
        /// Passed to the service by the repository-based store and retrieve calls; read from
        /// AppSettings when the instance is constructed.
        /// </summary>
        private string ftpDownloadUrl = ConfigurationManager.AppSettings["FTPDownloadURL"];
        /// <summary>
        /// Staging folder prefix. It is joined to file ids by plain string concatenation, so the
        /// configured value needs its trailing path separator or files land beside the folder under
        /// a merged name.
        /// </summary>
        private string magicBucket = ConfigurationManager.AppSettings["MagicBucket"];
        /// <summary>
        /// Repository folder prefix, also joined by concatenation. Store methods move staged files
        /// here before calling the service, and RetrieveNIEData and RetrievePublicFileData read the
        /// retrieved files from here.
        /// </summary>
        private string repository = ConfigurationManager.AppSettings["Repository"];
        /// <summary>
        /// Sent with most file, signature and copy calls, and also recorded in several
        /// ArchiveClientException instances.
        /// </summary>
        private string documentsEndpointURL = ConfigurationManager.AppSettings["DocumentsEndpointURL"];

        /// <summary>
        /// A missing or empty setting gives false. Any other value goes through bool.Parse, which
        /// accepts only "true" or "false" in any letter case and throws FormatException otherwise,
        /// so a bad value makes constructing ClientArchive fail.
        /// </summary>
        private bool documentSlimUploadActive = !string.IsNullOrEmpty(ConfigurationManager.AppSettings["DocumentSlimUploadActive"]) ?
            bool.Parse(ConfigurationManager.AppSettings["DocumentSlimUploadActive"]) : false;

        #endregion

        #region "Store"

        #region "FILE"

        /// <summary>
        /// Spools the stream to disk instead of holding it in memory, then hashes the spooled file
        /// to get the id, replaces any staged file with that id, and hands it to StoreFile on its
        /// non-slim path. Both the caller's stream and the spool file are consumed. Returns the
        /// 64-character id from ComputeFileId.
        /// </summary>
        public string StoreFileFromStream(string fileName, Stream inputStream)
        {
            // A random GUID name means two concurrent calls never write the same spool file, even
            // when their content is the same.
            string tempFile = String.Format("{0}.stream", Guid.NewGuid());
            using (FileStream outputStream = new FileStream(magicBucket + tempFile, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                // Copies in 65000-byte chunks until Read returns 0. A stream that yields 150000
                // bytes takes three reads: 65000, 65000 and 20000.
                byte[] buffer = new byte[65000];
                int read;
                while ((read = inputStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    outputStream.Write(buffer, 0, read);
                }
                outputStream.Close();
                // The caller's stream is closed here, so it cannot be read again after this
                // method.
                inputStream.Close();
            }
            // The whole spooled file is read back into memory, so peak memory still grows with
            // file size during hashing.
            string fileId = ComputeFileId(fileName, File.ReadAllBytes(magicBucket + tempFile));
            // File.Move throws if the destination exists, so an older staged file with the same id
            // is removed first.
            if (File.Exists(magicBucket + fileId))
            {
                File.Delete(magicBucket + fileId);
            }
            File.Move(magicBucket + tempFile, magicBucket + fileId);
            // fromArchiveDispatcher stays false, so this always takes the path that moves the file
            // into the repository and sends ftpDownloadUrl, whatever the slim setting is.
            bool ok = StoreFile(0, fileId, false);
            if (!ok)
            {
                throw new ArchiveClientException(fileName, "FILE", "StoreFileFromStream");
            }
            return fileId;
        }

        /// <summary>
        /// Deduplicates by id. If the service already reports the id under key location "File",
        /// nothing is written and the existing id is returned. Otherwise the bytes are staged and
        /// StoreFile moves and registers them. Equal content under equal names always maps to the
        /// same id.
        /// </summary>
        public string StoreFileFromByteArr(string fileName, byte[] fileContent)
        {
            string fileId = ComputeFileId(fileName, fileContent);
            if (!FileExists(fileId))
            {
                // File.Create overwrites any staged leftover with the same id.
                FileStream fs = File.Create(magicBucket + fileId);
                fs.Write(fileContent, 0, fileContent.Length);
                fs.Close();
                bool ok = StoreFile(0, fileId, false);
                if (!ok)
                {
                    throw new ArchiveClientException(fileName, "FILE", "StoreFileFromByteArr");
                }
            }
            return fileId;
        }

        /// <summary>
        /// The text is encoded as UTF-8 with no byte-order mark, so the id hashes exactly those
        /// bytes. The same string therefore always gives the same id as a byte-array call with its
        /// UTF-8 bytes.
        /// </summary>
        public string StoreFileFromString(string fileName, string fileContent)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(fileContent);
            return StoreFileFromByteArr(fileName, bytes);
        }

        /// <summary>
        /// Asks the service only; the local bucket and repository are not checked. Key location
        /// defaults to "File", the location StoreFileFromByteArr checks against.
        /// </summary>
        public bool FileExists(string fileId, string keyLocation = "File")
        {
            bool fileExists = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                fileExists = client.FileExists(fileId, keyLocation);

            }
            return fileExists;
        }

        #endregion

        #region "TEMP"

        /// <summary>
        /// Temp-file lookup scoped by document identifier rather than by user and company.
        /// </summary>
        public bool TempFileExists(string fileId, string docUniqueIdentifier)
        {
            bool fileExists = false;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                fileExists = client.TempFileExistsByDocument(fileId, docUniqueIdentifier);
            }

            return fileExists;
        }

        /// <summary>
        /// Temp-file lookup scoped by user code and company code; StoreTempFileFromByteArr uses
        /// this to skip files that already exist.
        /// </summary>
        public bool TempFileExists(string fileId, string usercode, string companycode)
        {
            bool fileExists = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                fileExists = client.TempFileExists(fileId, usercode, companycode);
            }
            return fileExists;
        }

        #endregion

        #region "LOG"

        /// <summary>
        /// Sends the bytes straight to the service; no local file is written or moved.
        /// </summary>
        public bool AppendLogFile(string fileId, byte[] data)
        {
            bool appendOk = false;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                appendOk = client.AppendLogFile(fileId, data);
            }

            return appendOk;
        }

        /// <summary>
        /// Expects the log file to be already staged in the bucket under fileId. A non-empty
        /// repository copy is left as it is; otherwise the staged file is moved in. If neither file
        /// exists, File.Move throws FileNotFoundException before the service is called. Returns the
        /// service result without throwing.
        /// </summary>
        public bool StoreLogFile(string fileId)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                // FileExistsFromPath also deletes a zero-length repository file, so an empty
                // leftover is replaced by the move rather than blocking it.
                if (!FileExistsFromPath(repository + fileId))
                {
                    File.Move(magicBucket + fileId, repository + fileId);
                }

                ok = client.StoreLogFile(fileId, ftpDownloadUrl);
            }
            return ok;
        }

        #endregion

        #region "NIE"

        /// <summary>
        /// Stages the UTF-8 bytes under the identifier itself, not a computed hash, so the caller
        /// owns uniqueness. A non-empty staged or repository copy is reused as it is, and the new
        /// content is then not written. Returns the identifier on success and throws otherwise.
        /// </summary>
        public string StoreNIEData(string NIEIdentifier, string content)
        {
            string fileId = string.Empty;

            bool ok = false;

            UTF8Encoding encoding = new UTF8Encoding();
            byte[] bytes = encoding.GetBytes(content);
            // An existing non-empty staged file keeps its content; a zero-length one is deleted by
            // the check and rewritten.
            if (!FileExistsFromPath(magicBucket + NIEIdentifier))
            {
                FileStream fs = File.Create(magicBucket + NIEIdentifier);
                fs.Write(bytes, 0, bytes.Length);
                fs.Close();
            }
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                // When the repository already has a non-empty copy, the staged file is not moved
                // and stays in the bucket.
                if (!FileExistsFromPath(repository + NIEIdentifier))
                    File.Move(magicBucket + NIEIdentifier, repository + NIEIdentifier);

                ok = client.StoreNIE(NIEIdentifier, ftpDownloadUrl);
            }

            // The exception records location "TEMP", and the method text names this overload.
            if (ok)
                fileId = NIEIdentifier;
            else
                throw new ArchiveClientException(NIEIdentifier, "TEMP", "StoreNIEData(string content)");


            return fileId;
        }

        /// <summary>
        /// Same flow as the string overload but writes the bytes as given, with no encoding step.
        /// </summary>
        public string StoreNIEData(string NIEIdentifier, byte[] content)
        {
            string fileId = string.Empty;

            bool ok = false;
            if (!FileExistsFromPath(magicBucket + NIEIdentifier))
            {
                FileStream fs = File.Create(magicBucket + NIEIdentifier);
                fs.Write(content, 0, content.Length);
                fs.Close();
            }
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                if (!FileExistsFromPath(repository + NIEIdentifier))
                    File.Move(magicBucket + NIEIdentifier, repository + NIEIdentifier);
                ok = client.StoreNIE(NIEIdentifier, ftpDownloadUrl);
            }

            if (ok)
                fileId = NIEIdentifier;
            else
                throw new ArchiveClientException(NIEIdentifier, "TEMP", "StoreNIEData(byte[] content)");


            return fileId;
        }


        #endregion

        #region "Other Store"

        /// <summary>
        /// Registers a staged file with the service and returns true, or throws. Slim mode applies
        /// only when the configuration flag is on and the caller sets fromArchiveDispatcher; then
        /// the service receives the bucket path and the file is not moved locally. Otherwise the
        /// file is moved into the repository and the service receives ftpDownloadUrl.
        /// validateWithDB defaults to true here but the FILE helpers above pass false.
        /// </summary>
        public bool StoreFile(long fileObjectId, string fileId, bool validateWithDB = true, bool fromArchiveDispatcher = false)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                if (documentSlimUploadActive && fromArchiveDispatcher)
                {
                    ok = client.StoreFileSlim(fileObjectId, fileId, magicBucket, documentsEndpointURL, validateWithDB);
                }
                else
                {
                    // A non-empty repository copy with the same id is kept as it is, and the
                    // staged copy then stays in the bucket.
                    if (!FileExistsFromPath(repository + fileId))
                    {
                        File.Move(magicBucket + fileId, repository + fileId);
                    }

                    ok = client.StoreFile(fileObjectId, fileId, ftpDownloadUrl, documentsEndpointURL, validateWithDB);
                }
            }

            if (!ok)
            {
                // The exception carries the object id and endpoint so the failing store can be
                // identified.
                throw new ArchiveClientException(fileId, "TEMP", "StoreFile", null, fileObjectId, documentsEndpointURL);
            }
            return ok;
        }

        /// <summary>
        /// The staged file must already be in the bucket under the MD5 hex of the UTF-8
        /// assembly-qualified name, the same 32-character upper-case form ComputeHash produces.
        /// Unlike the other store methods it copies with overwrite and then deletes, so a
        /// repository copy is always replaced. Throws if the service returns false.
        /// </summary>
        public bool StoreAssembly(string assemblyQualifiedName)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                // Hashes the name with the same steps as ComputeHash(string), so this equals
                // ComputeHash(assemblyQualifiedName).
                string assemblyQualifiedNameHash = BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(assemblyQualifiedName))).Replace("-", "");
                File.Copy(magicBucket + assemblyQualifiedNameHash, repository + assemblyQualifiedNameHash, true);
                File.Delete(magicBucket + assemblyQualifiedNameHash);

                ok = client.StoreAssembly(assemblyQualifiedName, ftpDownloadUrl);
            }
            if (!ok)
            {
                throw new ArchiveClientException(assemblyQualifiedName, "AssemblyStorage", "StoreAssembly");
            }
            return ok;
        }


        #endregion

        #region "Temp Store"

        /// <summary>
        /// Content-addressed like StoreFileFromByteArr, but the existence check and the store are
        /// scoped by user code and company code. An existing temp file returns its id without any
        /// write.
        /// </summary>
        public string StoreTempFileFromByteArr(string fileName, byte[] fileContent, string usercode, string companycode)
        {
            string fileId = ComputeFileId(fileName, fileContent);
            if (!TempFileExists(fileId, usercode, companycode))
            {
                FileStream fs = File.Create(magicBucket + fileId);
                fs.Write(fileContent, 0, fileContent.Length);
                fs.Close();

                bool ok = StoreTempFile(fileId, usercode, companycode);
                if (!ok)
                {
                    // The fourth exception argument is user code, company code and a backslash
                    // joined, for example "U1" and "C9" give "U1C9\".
                    throw new ArchiveClientException(fileId, "TEMP", "StoreTempFileFromByteArr", usercode + companycode + "\\");
                }
            }
            return fileId;

        }

        /// <summary>
        /// Same move-then-register order as StoreFile, sending user and company codes. Returns true
        /// or throws, so callers never see false. validateWithDB defaults to false.
        /// </summary>
        public bool StoreTempFile(string fileId, string usercode, string companycode, bool validateWithDB = false)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {

                if (!FileExistsFromPath(repository + fileId))
                {
                    File.Move(magicBucket + fileId, repository + fileId);
                }

                ok = client.StoreTempFile(fileId, ftpDownloadUrl, usercode, companycode, documentsEndpointURL, validateWithDB);
            }

            if (!ok)
            {
                throw new ArchiveClientException(fileId, "TEMP", "StoreTempFile", usercode + companycode + "\\", 0, documentsEndpointURL);
            }

            return ok;
        }


        #endregion

        #region "Public Store"

        /// <summary>
        /// Public counterpart of StoreFile with the same slim rule: slim only when the flag is on
        /// and fromArchiveDispatcher is true, otherwise move into the repository and send
        /// ftpDownloadUrl. Returns true or throws.
        /// </summary>
        public bool StorePublicFile(string fileId, string usercode, bool validateWithDB = false, bool fromArchiveDispatcher = false)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                if (documentSlimUploadActive && fromArchiveDispatcher)
                {
                    ok = client.StorePublicFileSlim(fileId, magicBucket, documentsEndpointURL, usercode, validateWithDB);
                }
                else
                {
                    if (!FileExistsFromPath(repository + fileId))
                    {
                        File.Move(magicBucket + fileId, repository + fileId);
                    }

                    ok = client.StorePublicFile(fileId, ftpDownloadUrl, documentsEndpointURL, usercode, validateWithDB);
                }

            }

            if (!ok)
            {
                throw new ArchiveClientException(fileId, "PUBLIC", "StorePublicFile", null, 0, documentsEndpointURL);
            }

            return ok;

        }

        /// <summary>
        /// Computes the id, stages the bytes with one retry on IO contention, then registers the
        /// file as public with an empty user code. There is no service-side existence check here,
        /// unlike StoreFileFromByteArr.
        /// </summary>
        public string StorePublicFileFromByteArr(string fileName, byte[] fileContent)
        {
            string fileId = ComputeFileId(fileName, fileContent);
            bool ok = TryCreatingFile(magicBucket + fileId, fileContent, 0);
            if (!ok || !StorePublicFile(fileId, ""))
            {
                throw new ArchiveClientException(fileId, "PUBLIC", "StorePublicFileFromByteArr");
            }
            return fileId;
        }

        /// <summary>
        /// Writes the file only if no non-empty file is already at the path, and reports true in
        /// both cases. On the first IOException it waits 100 ms and tries once more; a second
        /// IOException returns false. Exceptions other than IOException propagate. Called with
        /// numberOfTries 0, so at most two attempts are made.
        /// </summary>
        private bool TryCreatingFile(string filePath, byte[] fileContent, int numberOfTries)
        {
            bool ok = false;
            try
            {
                // An existing zero-length file is deleted by this check and then written afresh.
                if (!FileExistsFromPath(filePath))
                    using (FileStream fs = new FileStream(filePath, FileMode.Create))
                    {
                        fs.Write(fileContent, 0, fileContent.Length);
                    }
                ok = true;
            }
            //We will get an IOException if we try to write to a file that is being used by another thread.
            catch (IOException)
            {
                // Only the first attempt retries, so the recursion depth is at most one.
                if (numberOfTries == 0)
                {
                    Thread.Sleep(100);
                    ok = TryCreatingFile(filePath, fileContent, numberOfTries + 1);
                }
            }

            return ok;
        }
        #endregion

        #region "Backup Store"

        /// <summary>
        /// Same move-then-register order as StoreLogFile, but throws when the service returns
        /// false.
        /// </summary>
        public bool StoreBackup(string filename)
        {
            bool ok = false;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                if (!FileExistsFromPath(repository + filename))
                {
                    File.Move(magicBucket + filename, repository + filename);
                }

                ok = client.StoreBackup(filename, ftpDownloadUrl);
            }

            if (!ok)
            {
                throw new ArchiveClientException(filename, "BACKUP", "StoreBackup");
            }

            return ok;
        }

        /// <summary>
        /// Service-only call with the table name and hash; no local files are touched. Throws on a
        /// false result.
        /// </summary>
        public bool StoreBackupCreateTimestamp(string filename, string table, string hash)
        {
            bool ok = false;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                ok = client.StoreBackupCreateTimestamp(filename, table, hash);
            }

            if (!ok)
            {
                throw new ArchiveClientException(filename, "BACKUP", "StoreBackupCreateTimestamp");
            }

            return ok;
        }


        #endregion

        #region "XML Store"

        /// <summary>
        /// Passes the XML text straight to the service and returns its result without throwing.
        /// </summary>
        public bool StoreXmlData(string fileId, string keyLocation, string xmlData)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                ok = client.StoreXMLData(fileId, keyLocation, xmlData);
            }
            return ok;
        }

        #endregion

        #region "Copy "

        /// <summary>
        /// The service fills errorMessage and the result. On false this throws, and the exception
        /// names the location as "&lt;keyLocation&gt; (to location &lt;newKeyLocation&gt;)".
        /// </summary>
        public bool CopyToLocation(long fileObjectId, string fileHashName, string keyLocation, string newKeyLocation, out string errorMessage, bool validateWithDB = false)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                ok = client.CopyToLocation(out errorMessage, fileObjectId, fileHashName, keyLocation, newKeyLocation, documentsEndpointURL, validateWithDB);
            }

            if (!ok)
            {
                throw new ArchiveClientException(fileHashName, keyLocation + " (to location " + newKeyLocation + ")", "CopyToLocation", null, fileObjectId, documentsEndpointURL);
            }

            return ok;
        }

        #endregion

        #region "Corrupt Files"

        /// <summary>
        /// Returns the service result and message without throwing, so callers must check the bool.
        /// </summary>
        public bool MoveCorruptFile(string fileHashName, out string errorMessage)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                ok = client.MoveCorruptFile(out errorMessage, fileHashName);
            }

            return ok;
        }

        #endregion

        #endregion

        #region "Retrieve"

        #region "Retrieve FILE to Repository"

        /// <summary>
        /// Asks the service to bring a file into the repository, checked against the given owners.
        /// The slim call receives the local repository path, the other receives ftpDownloadUrl.
        /// fromRetrieveFileController defaults to true, so slim is used whenever the flag is on
        /// unless the caller passes false. Returns the result without throwing.
        /// </summary>
        public bool RetrieveFile(string fileHashName, string[] owners, string[] ownerTypes, bool fromRetrieveFileController = true)
        {
            bool ok = false;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                if (documentSlimUploadActive && fromRetrieveFileController)
                {
                    ok = client.RetrieveFileSlim(fileHashName, repository, documentsEndpointURL, owners, ownerTypes);
                }
                else
                {
                    ok = client.RetrieveFile(fileHashName, ftpDownloadUrl, documentsEndpointURL, owners, ownerTypes);
                }
            }

            return ok;
        }


        /// <summary>
        /// Service-side lookup; the returned path string comes from the service as it is.
        /// </summary>
        public string RetrieveFilePath(string fileHashName, string[] owners, string[] ownerTypes)
        {
            string resultFullPath = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultFullPath = client.RetrieveFilePath(fileHashName, documentsEndpointURL, owners, ownerTypes);
            }
            return resultFullPath;
        }

        /// <summary>
        /// Bytes come straight from the service and are checked against the owners; no local file
        /// is read.
        /// </summary>
        public byte[] RetrieveFileData(string fileHashName, string[] owners, string[] ownerTypes)
        {
            byte[] binaryBytes = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                binaryBytes = client.RetrieveFileData(fileHashName, documentsEndpointURL, owners, ownerTypes);
            }
            return binaryBytes;
        }

        /// <summary>
        /// Same as RetrieveFileData without owner arguments or the endpoint URL.
        /// </summary>
        public byte[] RetrieveFileDataWithoutValidation(string fileHashName)
        {
            byte[] binaryBytes = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                binaryBytes = client.RetrieveFileDataWithoutValidation(fileHashName);
            }
            return binaryBytes;
        }

        #endregion

        #region "Retrieve NIE to Repository"

        /// <summary>
        /// Two steps: the service places the file in the repository under the identifier, then the
        /// bytes are read locally. Returns null when the service reports false, when the file is
        /// absent, or when it is longer than Int32.MaxValue bytes.
        /// </summary>
        public byte[] RetrieveNIEData(string NIEIdentifier)
        {
            byte[] binaryBytes = null;
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                ok = client.RetrieveNIEData(NIEIdentifier, ftpDownloadUrl);
            }

            if (ok)
            {
                FileInfo fIn = new FileInfo(repository + NIEIdentifier);
                // The length cap matches the largest size a single byte array read can hold here;
                // a bigger file gives null instead of an exception.
                if (fIn.Exists && fIn.Length <= Int32.MaxValue)
                {
                    // File.ReadAllBytes reads until the whole file is in the array.
                    binaryBytes = File.ReadAllBytes(fIn.FullName);
                }
            }
            return binaryBytes;
        }

        #endregion

        #region "Retrieve Assembly to Repository"

        /// <summary>
        /// Unlike RetrieveNIEData, the bytes come straight from the service and no repository file
        /// is read.
        /// </summary>
        public byte[] RetrieveAssembly(string assemblyFullName)
        {
            byte[] binaryBytes = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                binaryBytes = client.RetrieveAssemblyData(assemblyFullName);
            }

            return binaryBytes;
        }

        #endregion

        #region "Retrieve File Content and URI"

        /// <summary>
        /// Looks up by file name plus hash, checked against owners.
        /// </summary>
        public byte[] RetrieveFileDataByName(string fileName, string fileHash, string[] owners, string[] ownerTypes)
        {
            byte[] binaryBytes = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                binaryBytes = client.RetrieveFileDataByName(fileName, fileHash, documentsEndpointURL, owners, ownerTypes);
            }
            return binaryBytes;
        }


        /// <summary>
        /// Returns the service's parameter string unchanged; building the final URI is up to the
        /// caller.
        /// </summary>
        public string RetrieveFileURIParameters(string fileHashName, string fileName, string[] owners, string[] ownerTypes)
        {
            string resultString = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.RetrieveFileURIParameters(fileHashName, fileName, documentsEndpointURL, owners, ownerTypes);
            }
            return resultString;
        }

        /// <summary>
        /// Same inputs as RetrieveFileURIParameters but calls the service's Show variant.
        /// </summary>
        public string ShowFileURIParameters(string fileHashName, string fileName, string[] owners, string[] ownerTypes)
        {
            string resultString = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.ShowFileURIParameters(fileHashName, fileName, documentsEndpointURL, owners, ownerTypes);
            }
            return resultString;
        }

        /// <summary>
        /// Name-based variant of the URI parameter lookup, taking the hash first.
        /// </summary>
        public string RetrieveFileByNameURIParameters(string filehash, string fileName, string[] owners, string[] ownerTypes)
        {
            string resultString = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.RetrieveFileByNameURIParameters(filehash, fileName, documentsEndpointURL, owners, ownerTypes);
            }
            return resultString;
        }

        #endregion

        #region "Retrieve ZIP URL Link"

        /// <summary>
        /// Picks the scope: a non-empty docUniqueIdentifier selects the by-document call and
        /// ignores the codes; null or empty falls back to user and company codes.
        /// </summary>
        private string RetrieveZIPFileURLParameters(Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string userCode, string companyCode, string docUniqueIdentifier)
        {
            string resultString = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                if (!string.IsNullOrEmpty(docUniqueIdentifier))
                {
                    resultString = client.RetrieveZIPFileURLParametersByDocument(fileList, ZIPFileName, docUniqueIdentifier);
                }
                else
                {
                    resultString = client.RetrieveZIPFileURLParameters(fileList, ZIPFileName, userCode, companyCode);
                }
            }
            return resultString;
        }

        public string RetrieveZIPFileURLParameters(Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string userCode, string companyCode)
        {
            // Passes null for the document identifier, so the user and company branch is always
            // taken.
            return RetrieveZIPFileURLParameters(fileList, ZIPFileName, userCode, companyCode, null);
        }

        public string RetrieveZIPFileURLParameters(Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier)
        {
            // Passes null codes; an empty docUniqueIdentifier would still fall to the code branch
            // with those nulls.
            return RetrieveZIPFileURLParameters(fileList, ZIPFileName, null, null, docUniqueIdentifier);
        }

        /// <summary>
        /// Returns an id for the ZIP rather than URL parameters, scoped by user and company.
        /// </summary>
        public string RetrieveZIPFileID(Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode)
        {
            string resultString = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.RetrieveZIPFileID(fileList, ZIPFileName, usercode, companycode);
            }
            return resultString;
        }

        /// <summary>
        /// Document-scoped asynchronous ZIP request; the result string comes from the service as it
        /// is.
        /// </summary>
        public string RetrieveZIPAsyncFileURLParametersByDocument(Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier)
        {
            string resultString = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.RetrieveZIPAsyncFileURLParametersByDocument(fileList, ZIPFileName, docUniqueIdentifier);
            }
            return resultString;
        }

        #endregion

        #region "Retrieve Report URL Link"

        /// <summary>
        /// Returns report URL parameters from the service, scoped by user and company.
        /// </summary>
        public string RetrieveReportURLParameters(string reportPath, string reportLabel, string usercode, string companycode)
        {
            string resultString = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.RetrieveReportURLParameters(reportPath, reportLabel, usercode, companycode);
            }
            return resultString;
        }

        #endregion

        #region "Retrieve TEMP to Repository"

        /// <summary>
        /// Retrieve Temp File to Repository, usercode and companycode are used to create a subdir in repository (backup users use same files)
        /// </summary>
        /// <param name="fileHashName"></param>
        /// <param name="userCode"></param>
        /// <param name="companyCode"></param>
        /// <param name="docUniqueIdentifier"></param>
        /// <returns></returns>
        private bool RetrieveTempFile(string fileHashName, string userCode, string companyCode, string docUniqueIdentifier)
        {
            // The same empty-string rule as the ZIP helper applies: only a non-empty
            // docUniqueIdentifier selects the by-document call.
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                if (!string.IsNullOrEmpty(docUniqueIdentifier))
                {
                    ok = client.RetrieveTempFileByDocument(fileHashName, ftpDownloadUrl, docUniqueIdentifier);
                }
                else
                {
                    ok = client.RetrieveTempFile(fileHashName, ftpDownloadUrl, userCode, companyCode);
                }
            }
            return ok;
        }

        /// <summary>
        /// User and company overload; the document identifier is null.
        /// </summary>
        public bool RetrieveTempFile(string fileHashName, string usercode, string companycode)
        {
            return RetrieveTempFile(fileHashName, usercode, companycode, null);
        }

        /// <summary>
        /// Document overload; null codes are sent if the identifier is empty.
        /// </summary>
        public bool RetrieveTempFile(string fileHashName, string docUniqueIdentifier)
        {
            return RetrieveTempFile(fileHashName, null, null, docUniqueIdentifier);
        }

        /// <summary>
        /// Path comes from the service; nothing is checked locally.
        /// </summary>
        public string RetrieveTempFilePath(string fileHashName, string usercode, string companycode)
        {
            string resultFullPath = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultFullPath = client.RetrieveTempFilePath(fileHashName, usercode, companycode);
            }
            return resultFullPath;
        }

        /// <summary>
        /// Bytes come straight from the service, with no repository read.
        /// </summary>
        public byte[] RetrieveTempFileData(string fileHashName, string usercode, string companycode)
        {
            byte[] binaryBytes = null;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                binaryBytes = client.RetrieveTempFileData(fileHashName, usercode, companycode);
            }
            return binaryBytes;
        }

        /// <summary>
        /// Returns the service's temp-file URI parameters unchanged.
        /// </summary>
        public string RetrieveTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode)
        {
            String resultUriParameters = "";
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultUriParameters = client.RetrieveTempFileURIParameters(fileHashName, fileName, usercode, companycode);
            }
            return resultUriParameters;
        }

        /// <summary>
        /// Show variant of the temp-file URI parameters.
        /// </summary>
        public string ShowTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode)
        {
            String resultUriParameters = "";
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultUriParameters = client.ShowTempFileURIParameters(fileHashName, fileName, usercode, companycode);
            }
            return resultUriParameters;
        }

        #endregion

        #region "Retrieve ASYNC TEMP to Repository"

        /// <summary>
        /// Retrieve Async File to Repository, either by user and company code or by document identifier
        /// </summary>
        /// <param name="fileHashName"></param>
        /// <param name="userCode"></param>
        /// <param name="companyCode"></param>
        /// <param name="docUniqueIdentifier"></param>
        /// <returns></returns>
        private bool RetrieveAsyncFile(string fileHashName, string userCode, string companyCode, string docUniqueIdentifier)
        {
            // A non-empty docUniqueIdentifier selects the by-document call; otherwise user and
            // company codes are sent. Returns the result without throwing.
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                if (!string.IsNullOrEmpty(docUniqueIdentifier))
                {
                    ok = client.RetrieveAsyncFileByDocument(fileHashName, ftpDownloadUrl, docUniqueIdentifier);
                }
                else
                {
                    ok = client.RetrieveAsyncFile(fileHashName, ftpDownloadUrl, userCode, companyCode);
                }
            }
            return ok;
        }

        /// <summary>
        /// Code-scoped overload.
        /// </summary>
        public bool RetrieveAsyncFile(string fileHashName, string usercode, string companycode)
        {
            return RetrieveAsyncFile(fileHashName, usercode, companycode, null);
        }

        /// <summary>
        /// Document-scoped overload.
        /// </summary>
        public bool RetrieveAsyncFile(string fileHashName, string docUniqueIdentifier)
        {
            return RetrieveAsyncFile(fileHashName, null, null, docUniqueIdentifier);
        }

        #endregion

        #region "Retrieve PUBLIC to Repository"

        /// <summary>
        /// Asks the service to place a public file in the repository, with no owner checks, and
        /// returns its result.
        /// </summary>
        public bool RetrievePublicFile(string fileHashName)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                ok = client.RetrievePublicFile(fileHashName, ftpDownloadUrl);
            }
            return ok;
        }

        /// <summary>
        /// Path comes from the service.
        /// </summary>
        public string RetrievePublicFilePath(string fileHashName)
        {
            string fullpath = "";
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                fullpath = client.RetrievePublicFilePath(fileHashName);
            }
            return fullpath;
        }

        public byte[] RetrievePublicFileData(string fileHashName)
        {
            byte[] binaryBytes = null;
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                // The service is expected to leave the file in the repository under fileHashName,
                // which the next step reads.
                ok = client.RetrievePublicFileData(fileHashName, ftpDownloadUrl);
            }

            if (ok)
            {
                FileInfo fIn = new FileInfo(repository + fileHashName);
                // Same rules as RetrieveNIEData: null for a missing or too-large file, else the
                // whole file.
                if (fIn.Exists && fIn.Length <= Int32.MaxValue)
                {
                    binaryBytes = File.ReadAllBytes(fIn.FullName);
                }
            }
            return binaryBytes;
        }

        /// <summary>
        /// URI for a public file under the given display name.
        /// </summary>
        public string RetrievePublicFileURI(string fileHashName, string fileName)
        {
            string resultString = "";
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.RetrievePublicFileURI(fileHashName, fileName);
            }
            return resultString;
        }

        /// <summary>
        /// Same as RetrievePublicFileURI with crop data passed through unchanged.
        /// </summary>
        public string RetrievePublicFileURICrop(string fileHashName, string fileName, string cropData)
        {
            string resultString = "";
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.RetrievePublicFileURICrop(fileHashName, fileName, cropData);
            }
            return resultString;
        }

        /// <summary>
        /// Show variant of the public URI.
        /// </summary>
        public string ShowPublicFileURI(string fileHashName, string fileName)
        {
            string resultString = "";
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                resultString = client.ShowPublicFileURI(fileHashName, fileName);
            }
            return resultString;
        }
        #endregion
        #endregion

        #region "Signature" 

        #region "PDF"

        /// <summary>
        /// CalculatePDFHash, GetPDFHash and SignPDF all take a signerThreadId and return
        /// SignerThreadData from the service. This class keeps no state between them, so callers
        /// carry the id from one call to the next.
        /// </summary>
        public Services.Archive.SignerThreadData CalculatePDFHash(string fileid, string signatureName, string keyLocation, string xmlChain, string signerThreadId)
        {
            Services.Archive.SignerThreadData result = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.CalculatePDFHash(fileid, signatureName, keyLocation, xmlChain, signerThreadId);
            }

            return result;
        }

        /// <summary>
        /// Reads the SignerThreadData the service holds for this file and signer thread.
        /// </summary>
        public Services.Archive.SignerThreadData GetPDFHash(string fileId, string signerThreadId)
        {
            Services.Archive.SignerThreadData result = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.GetPDFHash(fileId, signerThreadId);
            }

            return result;
        }

        /// <summary>
        /// Sends the CMS XML and hash back with the original file id; the returned SignerThreadData
        /// comes from the service as it is.
        /// </summary>
        public Services.Archive.SignerThreadData SignPDF(string filename, string signerThreadId, string cmsXml, string hash, string originalFileId)
        {
            Services.Archive.SignerThreadData result = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.SignPDF(filename, signerThreadId, cmsXml, hash, originalFileId);
            }

            return result;
        }

        #endregion  

        /// <summary>
        /// Passes the TSA URL and credentials through unchanged to the service's InteranlSignPDF
        /// call.
        /// </summary>
        public Services.Archive.PDFSignatureResult InternalSignPDF(string fileHashName, string filename, string keylocation, string signatureName, string tsaURL, string username, string password)
        {
            Services.Archive.PDFSignatureResult result = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.InteranlSignPDF(fileHashName, filename, keylocation, signatureName, tsaURL, username, password);
            }

            return result;
        }

        /// <summary>
        /// signerThreadId is optional and sent as null when omitted.
        /// </summary>
        public string GetPDFSignatureName(string fileHashName, string signerThreadId = null)
        {
            string result = "";
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.GetPDFSignatureName(fileHashName, signerThreadId);
            }
            return result;
        }

        /// <summary>
        /// revalidate is passed to the service along with the documents endpoint.
        /// </summary>
        public Services.Archive.SignatureDetail GetSignatureDetail(long signatureId, bool revalidate)
        {
            Services.Archive.SignatureDetail result = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.GetSignatureDetail(signatureId, documentsEndpointURL, revalidate);
            }

            return result;
        }

        /// <summary>
        /// Same as GetSignatureDetail but calls the service's community variant.
        /// </summary>
        public Services.Archive.SignatureDetail GetSignatureDetailForCommunity(long signatureId, bool revalidate)
        {
            Services.Archive.SignatureDetail result = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.GetSignatureDetailForCommunity(signatureId, documentsEndpointURL, revalidate);
            }

            return result;
        }

        /// <summary>
        /// All arguments, including the OCSP request bytes, are forwarded in the same order; no
        /// local validation is done.
        /// </summary>
        public Services.Archive.SignatureDetail ValidateSignature(string docName, string docFileId, string docFileStorage, bool isPDFSignature, string signatureHash,bool docHasEmbeddedSignature, string docFileHash,
                string sigName, string sigFileId, string sigStorage, byte[] sigOCSPRequest, string sigOCSPAddress)
        {
            Services.Archive.SignatureDetail result = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.ValidateSignature(docName, docFileId, docFileStorage, isPDFSignature, signatureHash, docHasEmbeddedSignature, docFileHash, sigName,
                    sigFileId, sigStorage, sigOCSPRequest, sigOCSPAddress);
            }

            return result;
        }

        #endregion

        #region "Encryption"

        /// <summary>
        /// Service-side encryption of a stored file; the string result is returned unchanged.
        /// </summary>
        public string EncryptFile(string fileId, string filename, string procedureRequestUID,
                                    string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            string result = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.EncryptFile(fileId, filename, procedureRequestUID, userCode, companyCode, buyerPPI, supplierPPI, replyUID, replyClassName);
            }

            return result;
        }

        /// <summary>
        /// Batch form taking a dictionary of file entries; the service's dictionary is returned, or
        /// null if it returns none.
        /// </summary>
        public Dictionary<string, string> EncryptFiles(Dictionary<string, string> fileInfos, string procedureRequestUID,
                                    string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            Dictionary<string, string> result = null;

            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.EncryptFiles(fileInfos, procedureRequestUID, userCode, companyCode, buyerPPI, supplierPPI, replyUID, replyClassName);
            }

            return result;
        }

        /// <summary>
        /// Same arguments as EncryptFile, sent to the service's RSA variant.
        /// </summary>
        public string RSAEncryptFile(string fileId, string filename, string procedureRequestUID,
                                    string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            string result = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.RSAEncryptFile(fileId, filename, procedureRequestUID, userCode, companyCode, buyerPPI, supplierPPI, replyUID, replyClassName);
            }

            return result;
        }

        /// <summary>
        /// Service-side decryption; takes only the buyer identifier, with no supplier or reply
        /// arguments.
        /// </summary>
        public string DecryptFile(string fileId, string filename, string procedureRequestUID,
                                string userCode, string companyCode, string buyerPPI)
        {
            string result = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.DecryptFile(fileId, filename, procedureRequestUID, userCode, companyCode, buyerPPI);
            }

            return result;
        }

        /// <summary>
        /// RSA counterpart of DecryptFile.
        /// </summary>
        public string RSADecryptFile(string fileId, string filename, string procedureRequestUID,
                                string userCode, string companyCode, string buyerPPI)
        {
            string result = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.RSADecryptFile(fileId, filename, procedureRequestUID, userCode, companyCode, buyerPPI);
            }

            return result;
        }

        /// <summary>
        /// UTF-8 bytes of the text, hashed with MD5. A null value throws from GetBytes.
        /// </summary>
        public static string ComputeHash(string value)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(value);
            return ComputeHash(data);
        }

        public static string ComputeHash(byte[] value)
        {
            // MD5 gives 16 bytes. BitConverter.ToString writes them as upper-case pairs joined by
            // dashes, 47 characters, and removing the dashes leaves 32 hex characters.
            return BitConverter.ToString(MD5.Create().ComputeHash(value)).Replace("-", string.Empty);
        }

        /// <summary>
        /// Hashes from the stream's current position to its end, so the caller must rewind for a
        /// whole-stream hash.
        /// </summary>
        public static string ComputeHash(Stream inputStream)
        {
            return BitConverter.ToString(MD5.Create().ComputeHash(inputStream)).Replace("-", string.Empty);
        }

        public static string ComputeHashFromFilePath(string filePath)
        {
            // FileMode.Open throws FileNotFoundException for a missing path.
            FileStream fs = new FileStream(filePath, System.IO.FileMode.Open);
            string checksum = ClientArchive.ComputeHash(fs);

            fs.Close();

            return checksum;
        }

        /// <summary>
        /// The id is the 32-character content hash followed by the 32-character name hash, 64
        /// characters in all. The same bytes stored under two names share the first 32 characters
        /// but differ in the rest, so they get different ids.
        /// </summary>
        public static string ComputeFileId(string filename, byte[] content)
        {
            return ClientArchive.ComputeHash(content) + ClientArchive.ComputeHash(filename);
        }

        /// <summary>
        /// For a precomputed content hash. It must be in ComputeHash's upper-case 32-character
        /// form, or the id will not match the byte-array overload.
        /// </summary>
        public static string ComputeFileId(string filename, string contentHash)
        {
            return contentHash + ClientArchive.ComputeHash(filename);
        }

        #endregion

        #region "Assinatura Qualificada - eIDAS"

        /// <summary>
        /// The service computes the hash with the requested algorithm type; nothing is hashed
        /// locally.
        /// </summary>
        public string GetFileHash(string fileid, Services.Archive.SignatureHelperHashType hashType)
        {
            string result = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.GetFileHash(fileid, hashType);
            }

            return result;
        }

        /// <summary>
        /// Adds a key location and calls the service's GetFilesHash rather than GetFileHash.
        /// </summary>
        public string GetFileHash(string fileid, string keyLocation, Services.Archive.SignatureHelperHashType hashType)
        {
            string result = string.Empty;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                result = client.GetFilesHash(fileid, keyLocation, hashType);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Converts the list to an array for the call, so fileIds must not be null. publicFiles
        /// defaults to false.
        /// </summary>
        public bool MarkFilesForRemoval(List<String> fileIds, out string errorMessage, bool publicFiles = false)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                ok = client.MarkFilesForRemoval(out errorMessage, fileIds.ToArray(), publicFiles);
            }

            return ok;
        }

        /// <summary>
        /// Sends the id and path to the service; no local files are deleted here.
        /// </summary>
        public bool DeleteAsyncFiles(string fileId, string path)
        {
            bool ok = false;
            using (ArchiveServiceClient client = new ArchiveServiceClient())
            {
                ok = client.DeleteAsyncFiles(fileId, path);
            }

            return ok;
        }

        #region "Util"

        /// <summary>
        /// Returns true only when sslPolicyErrors is None; any name, chain or availability error
        /// gives false.
        /// </summary>
        public bool AcceptAllCertifications(object sender, X509Certificate2 certification,
                                            X509Chain chain,
                                            SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Returns true only for an existing non-empty file and deletes a zero-length one as a side
        /// effect. The store methods depend on this: a zero-length leftover in the repository is
        /// removed, so the following File.Move can place the staged file.
        /// </summary>
        public static bool FileExistsFromPath(string path)
        {
            bool fileExist = false;
            FileInfo fi = new FileInfo(path);
            if (fi.Exists)
            {
                if (fi.Length > 0)
                { fileExist = true; }
                else
                {
                    fi.Delete();
                }
            }
            return fileExist;
        }

        /// <summary>
        /// Stricter check that also requires the size to equal originalSize. Any existing file that
        /// is empty or of a different size is deleted and false is returned, for example an
        /// existing 900-byte file checked against 1000 is removed.
        /// </summary>
        public static bool FileExistsFromPath(string path, long originalSize)
        {
            bool fileExist = false;
            FileInfo fi = new FileInfo(path);
            if (fi.Exists)
            {
                if (fi.Length > 0 && fi.Length == originalSize)
                {
                    fileExist = true;
                }
                else
                {
                    fi.Delete();
                }
            }
            return fileExist;
        }
        #endregion
    }
}
