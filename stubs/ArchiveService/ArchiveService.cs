// Stand-in for the archive service, which this project does not have; not the real service.
// It keeps files in one folder (the StoreFolder setting), a sub-folder per key location, each file
// named by its id, temp and async files in a further sub-folder per key, and moves them through the
// URL or folder that the client hands it, with System.Net.WebClient. Its links are query strings
// that a download page would read; no such page is here. Left out: the documents service and its
// database behind documentsEndpointAddress, validateWithDB, owners and ownerTypes, which are taken
// as given, and the members that ClientArchive never calls, which throw NotImplementedException.
// Signing and encryption are in ArchiveService.Signing.cs.
using System;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using AlneDex.Archive.Client;

namespace AlneDex.Services.Archive
{
    public partial class ArchiveService : IArchiveService
    {
        private const string FileLocation = "File";
        private const string TempLocation = "Temp";
        private const string PublicLocation = "Public";
        private const string AsyncLocation = "Async";
        private const string LogLocation = "Log";
        private const string NIELocation = "NIE";
        private const string AssemblyLocation = "Assembly";
        private const string BackupLocation = "Backup";
        private const string CorruptLocation = "Corrupt";
        private const string RemovedLocation = "Removed";
        private const string Attachment = "attachment";
        private const string Inline = "inline";

        private static readonly string storeFolder = ConfigurationManager.AppSettings["StoreFolder"];

        private static string PathOf(string keyLocation, string fileId)
        {
            string folder = Path.Combine(storeFolder, keyLocation);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileId);
        }

        /// <summary>
        /// Temp and async files are kept per key: usercode + companycode, or the document identifier.
        /// </summary>
        private static string Keyed(string keyLocation, string key)
        {
            return Path.Combine(keyLocation, key);
        }

        private static string FullPath(string keyLocation, string fileId)
        {
            string path = PathOf(keyLocation, fileId);
            return File.Exists(path) ? Path.GetFullPath(path) : null;
        }

        private static byte[] Read(string keyLocation, string fileId)
        {
            string path = PathOf(keyLocation, fileId);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        /// <summary>
        /// Stores what the URL (ftp:, file: or a plain path) holds; false when it can't be read.
        /// </summary>
        private static bool Fetch(string url, string keyLocation, string fileId)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    File.WriteAllBytes(PathOf(keyLocation, fileId), client.DownloadData(url));
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a stored file to the URL; false when it isn't stored or the transfer fails.
        /// </summary>
        private static bool Send(string keyLocation, string fileId, string url)
        {
            byte[] data = Read(keyLocation, fileId);
            if (data == null)
            {
                return false;
            }
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.UploadData(url, data);
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// Moves a stored file to another location, over any copy there; false when it isn't stored.
        /// </summary>
        private static bool Move(string keyLocation, string fileId, string newKeyLocation)
        {
            string source = PathOf(keyLocation, fileId);
            if (!File.Exists(source))
            {
                return false;
            }
            string target = PathOf(newKeyLocation, fileId);
            File.Delete(target);
            File.Move(source, target);
            return true;
        }

        /// <summary>
        /// Stores data that this service made under the id that ClientArchive would give it.
        /// </summary>
        private static string StoreCopy(string keyLocation, string fileName, byte[] data)
        {
            string fileId = ClientArchive.ComputeFileId(fileName, data);
            File.WriteAllBytes(PathOf(keyLocation, fileId), data);
            return fileId;
        }

        private static string NotFound(string keyLocation, string fileIds)
        {
            return String.Format("Not found in {0}: {1}", keyLocation, fileIds);
        }

        private static string Hex(byte[] digest)
        {
            return BitConverter.ToString(digest).Replace("-", string.Empty);
        }

        /// <summary>
        /// Delivers a temp or async file into a sub-folder of the URL named by its key, made here
        /// when the URL is a folder of this machine.
        /// </summary>
        private static bool SendToKeyFolder(string keyLocation, string key, string fileId, string ftpUrl)
        {
            string url = ftpUrl + key + "/";
            Uri uri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri) || uri.IsFile)
            {
                Directory.CreateDirectory(uri != null ? uri.LocalPath : url);
            }
            return Send(Keyed(keyLocation, key), fileId, url + fileId);
        }

        private static string Query(params string[] namesAndValues)
        {
            StringBuilder query = new StringBuilder();
            for (int i = 0; i < namesAndValues.Length; i += 2)
            {
                query.Append(i == 0 ? "" : "&").Append(namesAndValues[i]).Append('=').Append(Uri.EscapeDataString(namesAndValues[i + 1] ?? ""));
            }
            return query.ToString();
        }

        /// <summary>
        /// The link parameters of a stored file: its store, id and download name; empty when it
        /// isn't stored.
        /// </summary>
        private static string Link(string keyLocation, string fileId, string fileName, string disposition, params string[] more)
        {
            if (!File.Exists(PathOf(keyLocation, fileId)))
            {
                return string.Empty;
            }
            return Query(new[] { "location", keyLocation, "id", fileId, "name", fileName, "disposition", disposition }.Concat(more).ToArray());
        }

        /// <summary>
        /// Keeps a zip of the listed stored files, each named FolderPath + OriginalName, under its
        /// id in keyLocation; null when one of them isn't stored.
        /// </summary>
        private static string StoreZip(FileToZIPInfo[] fileList, string ZIPFileName, string keyLocation)
        {
            using (MemoryStream zip = new MemoryStream())
            {
                using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
                {
                    foreach (FileToZIPInfo file in fileList)
                    {
                        byte[] data = Read(file.KeyLocation, file.FileHash);
                        if (data == null)
                        {
                            return null;
                        }
                        using (Stream entry = archive.CreateEntry(file.FolderPath + file.OriginalName).Open())
                        {
                            entry.Write(data, 0, data.Length);
                        }
                    }
                }
                return StoreCopy(keyLocation, ZIPFileName, zip.ToArray());
            }
        }

        private static string ZipLink(FileToZIPInfo[] fileList, string ZIPFileName, string keyLocation)
        {
            string zipId = StoreZip(fileList, ZIPFileName, keyLocation);
            return zipId == null ? string.Empty : Link(keyLocation, zipId, ZIPFileName, Attachment);
        }

        public bool FileExists(string fileHashName, string keyLocation)
        {
            return File.Exists(PathOf(keyLocation, fileHashName));
        }

        public bool TempFileExists(string fileHashName, string usercode, string companycode)
        {
            return File.Exists(PathOf(Keyed(TempLocation, usercode + companycode), fileHashName));
        }

        public bool TempFileExistsByDocument(string fileHashName, string docUniqueIdentifier)
        {
            return File.Exists(PathOf(Keyed(TempLocation, docUniqueIdentifier), fileHashName));
        }

        public bool AppendLogFile(string fileId, byte[] data)
        {
            using (FileStream log = new FileStream(PathOf(LogLocation, fileId), FileMode.Append))
            {
                log.Write(data, 0, data.Length);
            }
            return true;
        }

        public bool StoreLogFile(string fileId, string ftpUrl)
        {
            return Fetch(ftpUrl + fileId, LogLocation, fileId);
        }

        public bool StoreFile(long fileObjectId, string fileId, string ftpUrl, string documentsEndpointAddress, bool validateWithDB)
        {
            return Fetch(ftpUrl + fileId, FileLocation, fileId);
        }

        public bool StoreFileSlim(long fileObjectId, string fileId, string documentsOrigin, string documentsEndpointAddress, bool validateWithDB)
        {
            return Fetch(documentsOrigin + fileId, FileLocation, fileId);
        }

        public bool StoreNIE(string NIEIdentifier, string ftpUrl)
        {
            return Fetch(ftpUrl + NIEIdentifier, NIELocation, NIEIdentifier);
        }

        public bool StoreAssembly(string assemblyFullName, string ftpUrl)
        {
            string assemblyFullNameHash = ClientArchive.ComputeHash(assemblyFullName);
            return Fetch(ftpUrl + assemblyFullNameHash, AssemblyLocation, assemblyFullNameHash);
        }

        public bool StoreTempFile(string fileId, string ftpUrl, string usercode, string companycode, string documentsEndpointAddress, bool validateWithDB)
        {
            return Fetch(ftpUrl + fileId, Keyed(TempLocation, usercode + companycode), fileId);
        }

        public bool StorePublicFile(string fileId, string ftpUrl, string documentsEndpointAddress, string usercode, bool validateWithDB)
        {
            return Fetch(ftpUrl + fileId, PublicLocation, fileId);
        }

        public bool StorePublicFileSlim(string fileId, string documentsOrigin, string documentsEndpointAddress, string usercode, bool validateWithDB)
        {
            return Fetch(documentsOrigin + fileId, PublicLocation, fileId);
        }

        public bool StoreBackup(string filename, string ftpUrl)
        {
            return Fetch(ftpUrl + filename, BackupLocation, filename);
        }

        public bool StoreBackupCreateTimestamp(string filename, string table, string contentHash)
        {
            byte[] backup = Read(BackupLocation, filename);
            if (backup == null || ClientArchive.ComputeHash(backup) != contentHash)
            {
                return false;
            }
            File.WriteAllLines(PathOf(BackupLocation, filename + ".timestamp"), new[] { table, contentHash, DateTime.UtcNow.ToString("o") });
            return true;
        }

        public bool CopyToLocation(out string errorMessage, long fileObjectId, string fileHashName, string keyLocation, string newKeyLocation, string documentsEndpointAddress, bool validateWithDB)
        {
            string source = PathOf(keyLocation, fileHashName);
            bool found = File.Exists(source);
            if (found)
            {
                File.Copy(source, PathOf(newKeyLocation, fileHashName), true);
            }
            errorMessage = found ? string.Empty : NotFound(keyLocation, fileHashName);
            return found;
        }

        public bool MoveCorruptFile(out string errorMessage, string fileHashName)
        {
            bool found = Move(FileLocation, fileHashName, CorruptLocation);
            errorMessage = found ? string.Empty : NotFound(FileLocation, fileHashName);
            return found;
        }

        public bool StoreXMLData(string fileId, string keyLocation, string xmlData)
        {
            File.WriteAllText(PathOf(keyLocation, fileId), xmlData, new UTF8Encoding(false));
            return true;
        }

        public bool RetrieveFile(string fileHashName, string ftpUrl, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return Send(FileLocation, fileHashName, ftpUrl + fileHashName);
        }

        public bool RetrieveFileSlim(string fileHashName, string downloadPath, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return Send(FileLocation, fileHashName, downloadPath + fileHashName);
        }

        public string RetrieveFilePath(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return FullPath(FileLocation, fileHashName);
        }

        public bool RetrieveTempFile(string fileHashName, string ftpUrl, string usercode, string companycode)
        {
            return SendToKeyFolder(TempLocation, usercode + companycode, fileHashName, ftpUrl);
        }

        public bool RetrieveTempFileByDocument(string fileHashName, string ftpUrl, string docUniqueIdentifier)
        {
            return SendToKeyFolder(TempLocation, docUniqueIdentifier, fileHashName, ftpUrl);
        }

        public string RetrieveTempFilePath(string fileHashName, string usercode, string companycode)
        {
            return FullPath(Keyed(TempLocation, usercode + companycode), fileHashName);
        }

        public bool RetrieveAsyncFile(string fileHashName, string ftpUrl, string usercode, string companycode)
        {
            return SendToKeyFolder(AsyncLocation, usercode + companycode, fileHashName, ftpUrl);
        }

        public bool RetrieveAsyncFileByDocument(string fileHashName, string ftpUrl, string docUniqueIdentifier)
        {
            return SendToKeyFolder(AsyncLocation, docUniqueIdentifier, fileHashName, ftpUrl);
        }

        public bool RetrievePublicFile(string fileHashName, string ftpUrl)
        {
            return Send(PublicLocation, fileHashName, ftpUrl + fileHashName);
        }

        public bool RetrieveBackupFile(string fileHashName, string ftpUrl)
        {
            throw new NotImplementedException();
        }

        public string RetrieveBackupFilePath(string fileHashName)
        {
            throw new NotImplementedException();
        }

        public string RetrievePublicFilePath(string fileHashName)
        {
            return FullPath(PublicLocation, fileHashName);
        }

        public byte[] RetrieveFileData(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return Read(FileLocation, fileHashName);
        }

        public byte[] RetrieveFileDataFenlalioConnect(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            throw new NotImplementedException();
        }

        public byte[] RetrieveFileDataWithoutValidation(string fileHashName)
        {
            return Read(FileLocation, fileHashName);
        }

        public bool RetrieveNIEData(string NIEIdentifier, string ftpUrl)
        {
            return Send(NIELocation, NIEIdentifier, ftpUrl + NIEIdentifier);
        }

        public byte[] RetrieveAssemblyData(string assemblyFullName)
        {
            return Read(AssemblyLocation, ClientArchive.ComputeHash(assemblyFullName));
        }

        public byte[] RetrieveFileDataByName(string fileName, string fileHash, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return Read(FileLocation, ClientArchive.ComputeFileId(fileName, fileHash));
        }

        public string RetrieveFileURIParameters(string fileHashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return Link(FileLocation, fileHashName, fileName, Attachment);
        }

        public string ShowFileURIParameters(string fileHashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return Link(FileLocation, fileHashName, fileName, Inline);
        }

        public string RetrieveZIPFileURLParameters(FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode)
        {
            return ZipLink(fileList, ZIPFileName, Keyed(TempLocation, usercode + companycode));
        }

        public string RetrieveZIPFileURLParametersByDocument(FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier)
        {
            return ZipLink(fileList, ZIPFileName, Keyed(TempLocation, docUniqueIdentifier));
        }

        public string RetrieveZIPAsyncFileURLParametersByDocument(FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier)
        {
            return ZipLink(fileList, ZIPFileName, Keyed(AsyncLocation, docUniqueIdentifier));
        }

        public string RetrieveZIPFileID(FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode)
        {
            return StoreZip(fileList, ZIPFileName, Keyed(TempLocation, usercode + companycode));
        }

        public string RetrieveReportURLParameters(string reportPath, string reportLabel, string usercode, string companycode)
        {
            return Query("report", reportPath, "label", reportLabel, "user", usercode, "company", companycode);
        }

        public string RetrieveFileByNameURIParameters(string hashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return Link(FileLocation, ClientArchive.ComputeFileId(fileName, hashName), fileName, Attachment);
        }

        public byte[] RetrieveTempFileData(string fileHashName, string usercode, string companycode)
        {
            return Read(Keyed(TempLocation, usercode + companycode), fileHashName);
        }

        public string RetrieveTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode)
        {
            return Link(Keyed(TempLocation, usercode + companycode), fileHashName, fileName, Attachment);
        }

        public string ShowTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode)
        {
            return Link(Keyed(TempLocation, usercode + companycode), fileHashName, fileName, Inline);
        }

        public bool RetrievePublicFileData(string fileHashName, string ftpUrl)
        {
            return Send(PublicLocation, fileHashName, ftpUrl + fileHashName);
        }

        public string RetrievePublicFileURI(string fileHashName, string fileName)
        {
            return Link(PublicLocation, fileHashName, fileName, Attachment);
        }

        public string RetrievePublicFileURICrop(string fileHashName, string fileName, string cropData)
        {
            return Link(PublicLocation, fileHashName, fileName, Attachment, "crop", cropData);
        }

        public string ShowPublicFileURI(string fileHashName, string fileName)
        {
            return Link(PublicLocation, fileHashName, fileName, Inline);
        }

        public string GetFileHash(string fileid, SignatureHelperHashType hashType)
        {
            return GetFilesHash(fileid, FileLocation, hashType);
        }

        public string GetFilesHash(string fileid, string keyLocation, SignatureHelperHashType hashType)
        {
            byte[] data = Read(keyLocation, fileid);
            return data == null ? null : Hex(HashAlgorithm.Create(hashType.ToString()).ComputeHash(data));
        }

        public bool MarkFilesForRemoval(out string errorMessage, string[] fileIds, bool publicFiles)
        {
            string keyLocation = publicFiles ? PublicLocation : FileLocation;
            string[] missing = fileIds.Where(fileId => !Move(keyLocation, fileId, RemovedLocation)).ToArray();
            errorMessage = missing.Length == 0 ? string.Empty : NotFound(keyLocation, String.Join(", ", missing));
            return missing.Length == 0;
        }

        public bool DeleteAsyncFiles(string fileId, string path)
        {
            string stored = PathOf(Keyed(AsyncLocation, path), fileId);
            if (!File.Exists(stored))
            {
                return false;
            }
            File.Delete(stored);
            return true;
        }
    }
}
