// Stand-in for the archive service, which this project does not have; not the real service.
// It keeps files in one folder (the StoreFolder setting), a sub-folder per key location, each file
// named by its id, and moves them through the URL or folder that the client hands it, with
// System.Net.WebClient. Left out: the documents service and its database behind
// documentsEndpointAddress, validateWithDB, owners and ownerTypes, which are taken as given.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using AlneDex.Archive.Client;

namespace AlneDex.Services.Archive
{
    public class ArchiveService : IArchiveService
    {
        private const string FileLocation = "File";

        private static readonly string storeFolder = ConfigurationManager.AppSettings["StoreFolder"];

        private static string PathOf(string keyLocation, string fileId)
        {
            string folder = Path.Combine(storeFolder, keyLocation);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileId);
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

        public bool FileExists(string fileHashName, string keyLocation)
        {
            return File.Exists(PathOf(keyLocation, fileHashName));
        }

        public bool TempFileExists(string fileHashName, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public bool TempFileExistsByDocument(string fileHashName, string docUniqueIdentifier)
        {
            throw new NotImplementedException();
        }

        public bool AppendLogFile(string fileId, byte[] data)
        {
            throw new NotImplementedException();
        }

        public bool StoreLogFile(string fileId, string ftpUrl)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        public bool StoreAssembly(string assemblyFullName, string ftpUrl)
        {
            throw new NotImplementedException();
        }

        public bool StoreTempFile(string fileId, string ftpUrl, string usercode, string companycode, string documentsEndpointAddress, bool validateWithDB)
        {
            throw new NotImplementedException();
        }

        public bool StorePublicFile(string fileId, string ftpUrl, string documentsEndpointAddress, string usercode, bool validateWithDB)
        {
            throw new NotImplementedException();
        }

        public bool StorePublicFileSlim(string fileId, string documentsOrigin, string documentsEndpointAddress, string usercode, bool validateWithDB)
        {
            throw new NotImplementedException();
        }

        public bool StoreBackup(string filename, string ftpUrl)
        {
            throw new NotImplementedException();
        }

        public bool StoreBackupCreateTimestamp(string filename, string table, string contentHash)
        {
            throw new NotImplementedException();
        }

        public bool CopyToLocation(out string errorMessage, long fileObjectId, string fileHashName, string keyLocation, string newKeyLocation, string documentsEndpointAddress, bool validateWithDB)
        {
            throw new NotImplementedException();
        }

        public bool MoveCorruptFile(out string errorMessage, string fileHashName)
        {
            throw new NotImplementedException();
        }

        public bool StoreXMLData(string fileId, string keyLocation, string xmlData)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        public bool RetrieveTempFileByDocument(string fileHashName, string ftpUrl, string docUniqueIdentifier)
        {
            throw new NotImplementedException();
        }

        public string RetrieveTempFilePath(string fileHashName, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public bool RetrieveAsyncFile(string fileHashName, string ftpUrl, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public bool RetrieveAsyncFileByDocument(string fileHashName, string ftpUrl, string docUniqueIdentifier)
        {
            throw new NotImplementedException();
        }

        public bool RetrievePublicFile(string fileHashName, string ftpUrl)
        {
            throw new NotImplementedException();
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
            throw new NotImplementedException();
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
            throw new NotImplementedException();
        }

        public byte[] RetrieveAssemblyData(string assemblyFullName)
        {
            throw new NotImplementedException();
        }

        public byte[] RetrieveFileDataByName(string fileName, string fileHash, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            return Read(FileLocation, ClientArchive.ComputeFileId(fileName, fileHash));
        }

        public string RetrieveFileURIParameters(string fileHashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            throw new NotImplementedException();
        }

        public string ShowFileURIParameters(string fileHashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            throw new NotImplementedException();
        }

        public string RetrieveZIPFileURLParameters(FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public string RetrieveZIPFileURLParametersByDocument(FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier)
        {
            throw new NotImplementedException();
        }

        public string RetrieveZIPAsyncFileURLParametersByDocument(FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier)
        {
            throw new NotImplementedException();
        }

        public string RetrieveZIPFileID(FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public string RetrieveReportURLParameters(string reportPath, string reportLabel, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public string RetrieveFileByNameURIParameters(string hashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes)
        {
            throw new NotImplementedException();
        }

        public byte[] RetrieveTempFileData(string fileHashName, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public string RetrieveTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public string ShowTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode)
        {
            throw new NotImplementedException();
        }

        public bool RetrievePublicFileData(string fileHashName, string ftpUrl)
        {
            throw new NotImplementedException();
        }

        public string RetrievePublicFileURI(string fileHashName, string fileName)
        {
            throw new NotImplementedException();
        }

        public string RetrievePublicFileURICrop(string fileHashName, string fileName, string cropData)
        {
            throw new NotImplementedException();
        }

        public string ShowPublicFileURI(string fileHashName, string fileName)
        {
            throw new NotImplementedException();
        }

        public string GetFileHash(string fileid, SignatureHelperHashType hashType)
        {
            throw new NotImplementedException();
        }

        public string GetFilesHash(string fileid, string keyLocation, SignatureHelperHashType hashType)
        {
            throw new NotImplementedException();
        }

        public SignerThreadData CalculatePDFHash(string fileid, string signatureName, string keyLocation, string xmlChain, string signerThreadId)
        {
            throw new NotImplementedException();
        }

        public SignerThreadData GetPDFHash(string fileId, string signerThreadId)
        {
            throw new NotImplementedException();
        }

        public SignerThreadData SignPDF(string filename, string signerThreadId, string cmsXml, string hash, string originalFileId)
        {
            throw new NotImplementedException();
        }

        public string GetPDFSignatureName(string fileHashName, string signerThreadId)
        {
            throw new NotImplementedException();
        }

        public PDFSignatureResult InteranlSignPDF(string fileHashName, string filename, string keylocation, string signatureName, string tsaURL, string username, string password)
        {
            throw new NotImplementedException();
        }

        public string EncryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, string> EncryptFiles(Dictionary<string, string> fileInfos, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            throw new NotImplementedException();
        }

        public string RSAEncryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            throw new NotImplementedException();
        }

        public string DecryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI)
        {
            throw new NotImplementedException();
        }

        public string RSADecryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI)
        {
            throw new NotImplementedException();
        }

        public SignatureDetail GetSignatureDetail(long signatureId, string endpointURL, bool revalidate)
        {
            throw new NotImplementedException();
        }

        public SignatureDetail GetSignatureDetailForCommunity(long signatureId, string endpointURL, bool revalidate)
        {
            throw new NotImplementedException();
        }

        public SignatureDetail ValidateSignature(string docName, string docFileId, string docFileStorage, bool isPDFSignature, string signatureHash, bool docHasEmbeddedSignature, string docFileHash, string sigName, string sigFileId, string sigStorage, byte[] sigOCSPRequest, string sigOCSPAddress)
        {
            throw new NotImplementedException();
        }

        public bool MarkFilesForRemoval(out string errorMessage, string[] fileIds, bool publicFiles)
        {
            throw new NotImplementedException();
        }

        public bool DeleteAsyncFiles(string fileId, string path)
        {
            throw new NotImplementedException();
        }
    }
}
