using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using AlneDex.Services.Archive;
using Fenlalio.CommonLibrary.Helpers;


[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(ConfigurationName="IArchiveService")]
public interface IArchiveService
{
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/FileExists", ReplyAction="http://tempuri.org/IArchiveService/FileExistsResponse")]
    bool FileExists(string fileHashName, string keyLocation);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/TempFileExists", ReplyAction="http://tempuri.org/IArchiveService/TempFileExistsResponse")]
    bool TempFileExists(string fileHashName, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/TempFileExistsByDocument", ReplyAction="http://tempuri.org/IArchiveService/TempFileExistsByDocumentResponse")]
    bool TempFileExistsByDocument(string fileHashName, string docUniqueIdentifier);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/AppendLogFile", ReplyAction="http://tempuri.org/IArchiveService/AppendLogFileResponse")]
    bool AppendLogFile(string fileId, byte[] data);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreLogFile", ReplyAction="http://tempuri.org/IArchiveService/StoreLogFileResponse")]
    bool StoreLogFile(string fileId, string ftpUrl);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreFile", ReplyAction="http://tempuri.org/IArchiveService/StoreFileResponse")]
    bool StoreFile(long fileObjectId, string fileId, string ftpUrl, string documentsEndpointAddress, bool validateWithDB);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreFileSlim", ReplyAction="http://tempuri.org/IArchiveService/StoreFileSlimResponse")]
    bool StoreFileSlim(long fileObjectId, string fileId, string documentsOrigin, string documentsEndpointAddress, bool validateWithDB);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreNIE", ReplyAction="http://tempuri.org/IArchiveService/StoreNIEResponse")]
    bool StoreNIE(string NIEIdentifier, string ftpUrl);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreAssembly", ReplyAction="http://tempuri.org/IArchiveService/StoreAssemblyResponse")]
    bool StoreAssembly(string assemblyFullName, string ftpUrl);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreTempFile", ReplyAction="http://tempuri.org/IArchiveService/StoreTempFileResponse")]
    bool StoreTempFile(string fileId, string ftpUrl, string usercode, string companycode, string documentsEndpointAddress, bool validateWithDB);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StorePublicFile", ReplyAction="http://tempuri.org/IArchiveService/StorePublicFileResponse")]
    bool StorePublicFile(string fileId, string ftpUrl, string documentsEndpointAddress, string usercode, bool validateWithDB);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StorePublicFileSlim", ReplyAction="http://tempuri.org/IArchiveService/StorePublicFileSlimResponse")]
    bool StorePublicFileSlim(string fileId, string documentsOrigin, string documentsEndpointAddress, string usercode, bool validateWithDB);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreBackup", ReplyAction="http://tempuri.org/IArchiveService/StoreBackupResponse")]
    bool StoreBackup(string filename, string ftpUrl);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreBackupCreateTimestamp", ReplyAction="http://tempuri.org/IArchiveService/StoreBackupCreateTimestampResponse")]
    bool StoreBackupCreateTimestamp(string filename, string table, string contentHash);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/CopyToLocation", ReplyAction="http://tempuri.org/IArchiveService/CopyToLocationResponse")]
    bool CopyToLocation(out string errorMessage, long fileObjectId, string fileHashName, string keyLocation, string newKeyLocation, string documentsEndpointAddress, bool validateWithDB);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/MoveCorruptFile", ReplyAction="http://tempuri.org/IArchiveService/MoveCorruptFileResponse")]
    bool MoveCorruptFile(out string errorMessage, string fileHashName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/StoreXMLData", ReplyAction="http://tempuri.org/IArchiveService/StoreXMLDataResponse")]
    bool StoreXMLData(string fileId, string keyLocation, string xmlData);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFile", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFileResponse")]
    bool RetrieveFile(string fileHashName, string ftpUrl, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFileSlim", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFileSlimResponse")]
    bool RetrieveFileSlim(string fileHashName, string downloadPath, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFilePath", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFilePathResponse")]
    string RetrieveFilePath(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveTempFile", ReplyAction="http://tempuri.org/IArchiveService/RetrieveTempFileResponse")]
    bool RetrieveTempFile(string fileHashName, string ftpUrl, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveTempFileByDocument", ReplyAction="http://tempuri.org/IArchiveService/RetrieveTempFileByDocumentResponse")]
    bool RetrieveTempFileByDocument(string fileHashName, string ftpUrl, string docUniqueIdentifier);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveTempFilePath", ReplyAction="http://tempuri.org/IArchiveService/RetrieveTempFilePathResponse")]
    string RetrieveTempFilePath(string fileHashName, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveAsyncFile", ReplyAction="http://tempuri.org/IArchiveService/RetrieveAsyncFileResponse")]
    bool RetrieveAsyncFile(string fileHashName, string ftpUrl, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveAsyncFileByDocument", ReplyAction="http://tempuri.org/IArchiveService/RetrieveAsyncFileByDocumentResponse")]
    bool RetrieveAsyncFileByDocument(string fileHashName, string ftpUrl, string docUniqueIdentifier);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrievePublicFile", ReplyAction="http://tempuri.org/IArchiveService/RetrievePublicFileResponse")]
    bool RetrievePublicFile(string fileHashName, string ftpUrl);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveBackupFile", ReplyAction="http://tempuri.org/IArchiveService/RetrieveBackupFileResponse")]
    bool RetrieveBackupFile(string fileHashName, string ftpUrl);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveBackupFilePath", ReplyAction="http://tempuri.org/IArchiveService/RetrieveBackupFilePathResponse")]
    string RetrieveBackupFilePath(string fileHashName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrievePublicFilePath", ReplyAction="http://tempuri.org/IArchiveService/RetrievePublicFilePathResponse")]
    string RetrievePublicFilePath(string fileHashName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFileData", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFileDataResponse")]
    byte[] RetrieveFileData(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFileDataFenlalioConnect", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFileDataFenlalioConnectResponse")]
    byte[] RetrieveFileDataFenlalioConnect(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFileDataWithoutValidation", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFileDataWithoutValidationResponse")]
    byte[] RetrieveFileDataWithoutValidation(string fileHashName);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveNIEData", ReplyAction="http://tempuri.org/IArchiveService/RetrieveNIEDataResponse")]
    bool RetrieveNIEData(string NIEIdentifier, string ftpUrl);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveAssemblyData", ReplyAction="http://tempuri.org/IArchiveService/RetrieveAssemblyDataResponse")]
    byte[] RetrieveAssemblyData(string assemblyFullName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFileDataByName", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFileDataByNameResponse")]
    byte[] RetrieveFileDataByName(string fileName, string fileHash, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFileURIParameters", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFileURIParametersResponse")]
    string RetrieveFileURIParameters(string fileHashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/ShowFileURIParameters", ReplyAction="http://tempuri.org/IArchiveService/ShowFileURIParametersResponse")]
    string ShowFileURIParameters(string fileHashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveZIPFileURLParameters", ReplyAction="http://tempuri.org/IArchiveService/RetrieveZIPFileURLParametersResponse")]
    string RetrieveZIPFileURLParameters(FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveZIPFileURLParametersByDocument", ReplyAction="http://tempuri.org/IArchiveService/RetrieveZIPFileURLParametersByDocumentResponse")]
    string RetrieveZIPFileURLParametersByDocument(FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveZIPAsyncFileURLParametersByDocument", ReplyAction="http://tempuri.org/IArchiveService/RetrieveZIPAsyncFileURLParametersByDocumentRespo" +
        "nse")]
    string RetrieveZIPAsyncFileURLParametersByDocument(FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveZIPFileID", ReplyAction="http://tempuri.org/IArchiveService/RetrieveZIPFileIDResponse")]
    string RetrieveZIPFileID(FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveReportURLParameters", ReplyAction="http://tempuri.org/IArchiveService/RetrieveReportURLParametersResponse")]
    string RetrieveReportURLParameters(string reportPath, string reportLabel, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveFileByNameURIParameters", ReplyAction="http://tempuri.org/IArchiveService/RetrieveFileByNameURIParametersResponse")]
    string RetrieveFileByNameURIParameters(string hashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveTempFileData", ReplyAction="http://tempuri.org/IArchiveService/RetrieveTempFileDataResponse")]
    byte[] RetrieveTempFileData(string fileHashName, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrieveTempFileURIParameters", ReplyAction="http://tempuri.org/IArchiveService/RetrieveTempFileURIParametersResponse")]
    string RetrieveTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/ShowTempFileURIParameters", ReplyAction="http://tempuri.org/IArchiveService/ShowTempFileURIParametersResponse")]
    string ShowTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrievePublicFileData", ReplyAction="http://tempuri.org/IArchiveService/RetrievePublicFileDataResponse")]
    bool RetrievePublicFileData(string fileHashName, string ftpUrl);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RetrievePublicFileURI", ReplyAction="http://tempuri.org/IArchiveService/RetrievePublicFileURIResponse")]
    string RetrievePublicFileURI(string fileHashName, string fileName);

    [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IArchiveService/RetrievePublicFileURICrop", ReplyAction = "http://tempuri.org/IArchiveService/RetrievePublicFileURICropResponse")]
    string RetrievePublicFileURICrop(string fileHashName, string fileName, string cropData);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/ShowPublicFileURI", ReplyAction="http://tempuri.org/IArchiveService/ShowPublicFileURIResponse")]
    string ShowPublicFileURI(string fileHashName, string fileName);

    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/GetFileHash", ReplyAction="http://tempuri.org/IArchiveService/GetFileHashResponse")]
    string GetFileHash(string fileid, AlneDex.Services.Archive.SignatureHelperHashType hashType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/GetFilesHash", ReplyAction="http://tempuri.org/IArchiveService/GetFilesHashResponse")]
    string GetFilesHash(string fileid, string keyLocation, AlneDex.Services.Archive.SignatureHelperHashType hashType);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/CalculatePDFHash", ReplyAction="http://tempuri.org/IArchiveService/CalculatePDFHashResponse")]
    AlneDex.Services.Archive.SignerThreadData CalculatePDFHash(string fileid, string signatureName, string keyLocation, string xmlChain, string signerThreadId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/GetPDFHash", ReplyAction="http://tempuri.org/IArchiveService/GetPDFHashResponse")]
    AlneDex.Services.Archive.SignerThreadData GetPDFHash(string fileId, string signerThreadId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/SignPDF", ReplyAction="http://tempuri.org/IArchiveService/SignPDFResponse")]
    AlneDex.Services.Archive.SignerThreadData SignPDF(string filename, string signerThreadId, string cmsXml, string hash, string originalFileId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/GetPDFSignatureName", ReplyAction="http://tempuri.org/IArchiveService/GetPDFSignatureNameResponse")]
    string GetPDFSignatureName(string fileHashName, string signerThreadId);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/InteranlSignPDF", ReplyAction="http://tempuri.org/IArchiveService/InteranlSignPDFResponse")]
    AlneDex.Services.Archive.PDFSignatureResult InteranlSignPDF(string fileHashName, string filename, string keylocation, string signatureName, string tsaURL, string username, string password);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/EncryptFile", ReplyAction="http://tempuri.org/IArchiveService/EncryptFileResponse")]
    string EncryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/EncryptFiles", ReplyAction="http://tempuri.org/IArchiveService/EncryptFilesResponse")]
    System.Collections.Generic.Dictionary<string, string> EncryptFiles(System.Collections.Generic.Dictionary<string, string> fileInfos, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RSAEncryptFile", ReplyAction="http://tempuri.org/IArchiveService/RSAEncryptFileResponse")]
    string RSAEncryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/DecryptFile", ReplyAction="http://tempuri.org/IArchiveService/DecryptFileResponse")]
    string DecryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/RSADecryptFile", ReplyAction="http://tempuri.org/IArchiveService/RSADecryptFileResponse")]
    string RSADecryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/GetSignatureDetail", ReplyAction="http://tempuri.org/IArchiveService/GetSignatureDetailResponse")]
    AlneDex.Services.Archive.SignatureDetail GetSignatureDetail(long signatureId, string endpointURL, bool revalidate);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/GetSignatureDetailForCommunity", ReplyAction="http://tempuri.org/IArchiveService/GetSignatureDetailForCommunityResponse")]
    AlneDex.Services.Archive.SignatureDetail GetSignatureDetailForCommunity(long signatureId, string endpointURL, bool revalidate);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/ValidateSignature", ReplyAction="http://tempuri.org/IArchiveService/ValidateSignatureResponse")]
    AlneDex.Services.Archive.SignatureDetail ValidateSignature(string docName, string docFileId, string docFileStorage, bool isPDFSignature, string signatureHash, bool docHasEmbeddedSignature, string docFileHash, string sigName, string sigFileId, string sigStorage, byte[] sigOCSPRequest, string sigOCSPAddress);

    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/MarkFilesForRemoval", ReplyAction="http://tempuri.org/IArchiveService/MarkFilesForRemovalResponse")]
    bool MarkFilesForRemoval(out string errorMessage, string[] fileIds, bool publicFiles);
    
    [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IArchiveService/DeleteAsyncFiles", ReplyAction="http://tempuri.org/IArchiveService/DeleteAsyncFilesResponse")]
    bool DeleteAsyncFiles(string fileId, string path);
}
