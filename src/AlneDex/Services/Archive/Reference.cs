namespace AlneDex.Services.Archive {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FileToZIPInfo", Namespace="http://schemas.datacontract.org/2004/07/AlneDex.Services.Archive")]
    public partial class FileToZIPInfo : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FileHashField;
        
        private string FolderPathField;
        
        private string KeyLocationField;
        
        private string OriginalNameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileHash {
            get {
                return this.FileHashField;
            }
            set {
                if ((object.ReferenceEquals(this.FileHashField, value) != true)) {
                    this.FileHashField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderPath {
            get {
                return this.FolderPathField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderPathField, value) != true)) {
                    this.FolderPathField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyLocation {
            get {
                return this.KeyLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyLocationField, value) != true)) {
                    this.KeyLocationField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OriginalName {
            get {
                return this.OriginalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalNameField, value) != true)) {
                    this.OriginalNameField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SignerThreadData", Namespace="http://schemas.datacontract.org/2004/07/AlneDex.Services.Archive")]
    public partial class SignerThreadData : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private long EndRangek__BackingFieldField;
        
        private string Filenamek__BackingFieldField;
        
        private string FinalFileIdk__BackingFieldField;
        
        private string Hashk__BackingFieldField;
        
        private bool IsPDFSignaturek__BackingFieldField;
        
        private string KeyLocationk__BackingFieldField;
        
        private string OriginalFileIdk__BackingFieldField;
        
        private string PDFHashk__BackingFieldField;
        
        private System.DateTime SignatureDatek__BackingFieldField;
        
        private string SignatureNamek__BackingFieldField;
        
        private string Signaturek__BackingFieldField;
        
        private string SignerThreadk__BackingFieldField;
        
        private long StartRangek__BackingFieldField;
        
        private string XmlChaink__BackingFieldField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<EndRange>k__BackingField", IsRequired=true)]
        public long EndRangek__BackingField {
            get {
                return this.EndRangek__BackingFieldField;
            }
            set {
                if ((this.EndRangek__BackingFieldField.Equals(value) != true)) {
                    this.EndRangek__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Filename>k__BackingField", IsRequired=true)]
        public string Filenamek__BackingField {
            get {
                return this.Filenamek__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.Filenamek__BackingFieldField, value) != true)) {
                    this.Filenamek__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<FinalFileId>k__BackingField", IsRequired=true)]
        public string FinalFileIdk__BackingField {
            get {
                return this.FinalFileIdk__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.FinalFileIdk__BackingFieldField, value) != true)) {
                    this.FinalFileIdk__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Hash>k__BackingField", IsRequired=true)]
        public string Hashk__BackingField {
            get {
                return this.Hashk__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.Hashk__BackingFieldField, value) != true)) {
                    this.Hashk__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<IsPDFSignature>k__BackingField", IsRequired=true)]
        public bool IsPDFSignaturek__BackingField {
            get {
                return this.IsPDFSignaturek__BackingFieldField;
            }
            set {
                if ((this.IsPDFSignaturek__BackingFieldField.Equals(value) != true)) {
                    this.IsPDFSignaturek__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<KeyLocation>k__BackingField", IsRequired=true)]
        public string KeyLocationk__BackingField {
            get {
                return this.KeyLocationk__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyLocationk__BackingFieldField, value) != true)) {
                    this.KeyLocationk__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<OriginalFileId>k__BackingField", IsRequired=true)]
        public string OriginalFileIdk__BackingField {
            get {
                return this.OriginalFileIdk__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.OriginalFileIdk__BackingFieldField, value) != true)) {
                    this.OriginalFileIdk__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<PDFHash>k__BackingField", IsRequired=true)]
        public string PDFHashk__BackingField {
            get {
                return this.PDFHashk__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.PDFHashk__BackingFieldField, value) != true)) {
                    this.PDFHashk__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<SignatureDate>k__BackingField", IsRequired=true)]
        public System.DateTime SignatureDatek__BackingField {
            get {
                return this.SignatureDatek__BackingFieldField;
            }
            set {
                if ((this.SignatureDatek__BackingFieldField.Equals(value) != true)) {
                    this.SignatureDatek__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<SignatureName>k__BackingField", IsRequired=true)]
        public string SignatureNamek__BackingField {
            get {
                return this.SignatureNamek__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.SignatureNamek__BackingFieldField, value) != true)) {
                    this.SignatureNamek__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<Signature>k__BackingField", IsRequired=true)]
        public string Signaturek__BackingField {
            get {
                return this.Signaturek__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.Signaturek__BackingFieldField, value) != true)) {
                    this.Signaturek__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<SignerThread>k__BackingField", IsRequired=true)]
        public string SignerThreadk__BackingField {
            get {
                return this.SignerThreadk__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.SignerThreadk__BackingFieldField, value) != true)) {
                    this.SignerThreadk__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<StartRange>k__BackingField", IsRequired=true)]
        public long StartRangek__BackingField {
            get {
                return this.StartRangek__BackingFieldField;
            }
            set {
                if ((this.StartRangek__BackingFieldField.Equals(value) != true)) {
                    this.StartRangek__BackingFieldField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="<XmlChain>k__BackingField", IsRequired=true)]
        public string XmlChaink__BackingField {
            get {
                return this.XmlChaink__BackingFieldField;
            }
            set {
                if ((object.ReferenceEquals(this.XmlChaink__BackingFieldField, value) != true)) {
                    this.XmlChaink__BackingFieldField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PDFSignatureResult", Namespace="http://schemas.datacontract.org/2004/07/AlneDex.Services.Archive")]
    public partial class PDFSignatureResult : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string FileHashField;
        
        private string FileHashSha1Field;
        
        private string FileIdField;
        
        private System.DateTime GeneratedTimeField;
        
        private string SignatureNameField;
        
        private byte[] TimestampTokenField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileHash {
            get {
                return this.FileHashField;
            }
            set {
                if ((object.ReferenceEquals(this.FileHashField, value) != true)) {
                    this.FileHashField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileHashSha1 {
            get {
                return this.FileHashSha1Field;
            }
            set {
                if ((object.ReferenceEquals(this.FileHashSha1Field, value) != true)) {
                    this.FileHashSha1Field = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileId {
            get {
                return this.FileIdField;
            }
            set {
                if ((object.ReferenceEquals(this.FileIdField, value) != true)) {
                    this.FileIdField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime GeneratedTime {
            get {
                return this.GeneratedTimeField;
            }
            set {
                if ((this.GeneratedTimeField.Equals(value) != true)) {
                    this.GeneratedTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignatureName {
            get {
                return this.SignatureNameField;
            }
            set {
                if ((object.ReferenceEquals(this.SignatureNameField, value) != true)) {
                    this.SignatureNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] TimestampToken {
            get {
                return this.TimestampTokenField;
            }
            set {
                if ((object.ReferenceEquals(this.TimestampTokenField, value) != true)) {
                    this.TimestampTokenField = value;
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SignatureDetail", Namespace="http://schemas.datacontract.org/2004/07/AlneDex.Services.Archive")]
    public partial class SignatureDetail : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private byte[] CertificateDataField;
        
        private string CertificateIssuedToField;
        
        private string CertificateIssuerField;
        
        private string CertificateSerialNumberField;
        
        private System.DateTime CertificateValidFromField;
        
        private System.DateTime CertificateValidUntilField;
        
        private Fenlalio.CommonLibrary.Helpers.CertificateHelperValidation CertificateValidityField;
        
        private string DocumentDescriptionField;
        
        private string DocumentHashField;
        
        private string DocumentHashSha1Field;
        
        private bool DocumentModifiedField;
        
        private string DocumentNameField;
        
        private string OCSPAddressField;
        
        private byte[] OCSPRequestField;
        
        private bool OtherValidationField;
        
        private string SignatureDataField;
        
        private System.DateTime SignatureDateField;
        
        private Fenlalio.CommonLibrary.Helpers.SignatureHelperSignatureType SignatureTypeField;
        
        private string SignatureUniqueIdentifierField;
        
        private Fenlalio.CommonLibrary.Helpers.SignatureHelperValidation SignatureValidationField;
        
        private System.DateTime SignatureValidationDateField;
        
        private System.Nullable<bool> TimestampIsValidField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] CertificateData {
            get {
                return this.CertificateDataField;
            }
            set {
                if ((object.ReferenceEquals(this.CertificateDataField, value) != true)) {
                    this.CertificateDataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertificateIssuedTo {
            get {
                return this.CertificateIssuedToField;
            }
            set {
                if ((object.ReferenceEquals(this.CertificateIssuedToField, value) != true)) {
                    this.CertificateIssuedToField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertificateIssuer {
            get {
                return this.CertificateIssuerField;
            }
            set {
                if ((object.ReferenceEquals(this.CertificateIssuerField, value) != true)) {
                    this.CertificateIssuerField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CertificateSerialNumber {
            get {
                return this.CertificateSerialNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CertificateSerialNumberField, value) != true)) {
                    this.CertificateSerialNumberField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CertificateValidFrom {
            get {
                return this.CertificateValidFromField;
            }
            set {
                if ((this.CertificateValidFromField.Equals(value) != true)) {
                    this.CertificateValidFromField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CertificateValidUntil {
            get {
                return this.CertificateValidUntilField;
            }
            set {
                if ((this.CertificateValidUntilField.Equals(value) != true)) {
                    this.CertificateValidUntilField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenlalio.CommonLibrary.Helpers.CertificateHelperValidation CertificateValidity {
            get {
                return this.CertificateValidityField;
            }
            set {
                if ((this.CertificateValidityField.Equals(value) != true)) {
                    this.CertificateValidityField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentDescription {
            get {
                return this.DocumentDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentDescriptionField, value) != true)) {
                    this.DocumentDescriptionField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentHash {
            get {
                return this.DocumentHashField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentHashField, value) != true)) {
                    this.DocumentHashField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentHashSha1 {
            get {
                return this.DocumentHashSha1Field;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentHashSha1Field, value) != true)) {
                    this.DocumentHashSha1Field = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DocumentModified {
            get {
                return this.DocumentModifiedField;
            }
            set {
                if ((this.DocumentModifiedField.Equals(value) != true)) {
                    this.DocumentModifiedField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentName {
            get {
                return this.DocumentNameField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentNameField, value) != true)) {
                    this.DocumentNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OCSPAddress {
            get {
                return this.OCSPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.OCSPAddressField, value) != true)) {
                    this.OCSPAddressField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public byte[] OCSPRequest {
            get {
                return this.OCSPRequestField;
            }
            set {
                if ((object.ReferenceEquals(this.OCSPRequestField, value) != true)) {
                    this.OCSPRequestField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OtherValidation {
            get {
                return this.OtherValidationField;
            }
            set {
                if ((this.OtherValidationField.Equals(value) != true)) {
                    this.OtherValidationField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignatureData {
            get {
                return this.SignatureDataField;
            }
            set {
                if ((object.ReferenceEquals(this.SignatureDataField, value) != true)) {
                    this.SignatureDataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SignatureDate {
            get {
                return this.SignatureDateField;
            }
            set {
                if ((this.SignatureDateField.Equals(value) != true)) {
                    this.SignatureDateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenlalio.CommonLibrary.Helpers.SignatureHelperSignatureType SignatureType {
            get {
                return this.SignatureTypeField;
            }
            set {
                if ((this.SignatureTypeField.Equals(value) != true)) {
                    this.SignatureTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SignatureUniqueIdentifier {
            get {
                return this.SignatureUniqueIdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.SignatureUniqueIdentifierField, value) != true)) {
                    this.SignatureUniqueIdentifierField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenlalio.CommonLibrary.Helpers.SignatureHelperValidation SignatureValidation {
            get {
                return this.SignatureValidationField;
            }
            set {
                if ((this.SignatureValidationField.Equals(value) != true)) {
                    this.SignatureValidationField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime SignatureValidationDate {
            get {
                return this.SignatureValidationDateField;
            }
            set {
                if ((this.SignatureValidationDateField.Equals(value) != true)) {
                    this.SignatureValidationDateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> TimestampIsValid {
            get {
                return this.TimestampIsValidField;
            }
            set {
                if ((this.TimestampIsValidField.Equals(value) != true)) {
                    this.TimestampIsValidField = value;
                }
            }
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
public partial class ArchiveServiceClient : System.ServiceModel.ClientBase<IArchiveService>, IArchiveService, System.IDisposable {
    public ArchiveServiceClient() {
    }
    public ArchiveServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    public ArchiveServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    public ArchiveServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    public ArchiveServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    public bool FileExists(string fileHashName, string keyLocation) {
        return base.Channel.FileExists(fileHashName, keyLocation);
    }
    public bool TempFileExists(string fileHashName, string usercode, string companycode) {
        return base.Channel.TempFileExists(fileHashName, usercode, companycode);
    }
    public bool TempFileExistsByDocument(string fileHashName, string docUniqueIdentifier) {
        return base.Channel.TempFileExistsByDocument(fileHashName, docUniqueIdentifier);
    }
    public bool AppendLogFile(string fileId, byte[] data) {
        return base.Channel.AppendLogFile(fileId, data);
    }
    public bool StoreLogFile(string fileId, string ftpUrl) {
        return base.Channel.StoreLogFile(fileId, ftpUrl);
    }
    public bool StoreFile(long fileObjectId, string fileId, string ftpUrl, string documentsEndpointAddress, bool validateWithDB) {
        return base.Channel.StoreFile(fileObjectId, fileId, ftpUrl, documentsEndpointAddress, validateWithDB);
    }
    public bool StoreFileSlim(long fileObjectId, string fileId, string documentsOrigin, string documentsEndpointAddress, bool validateWithDB) {
        return base.Channel.StoreFileSlim(fileObjectId, fileId, documentsOrigin, documentsEndpointAddress, validateWithDB);
    }
    public bool StoreNIE(string NIEIdentifier, string ftpUrl) {
        return base.Channel.StoreNIE(NIEIdentifier, ftpUrl);
    }
    public bool StoreAssembly(string assemblyFullName, string ftpUrl) {
        return base.Channel.StoreAssembly(assemblyFullName, ftpUrl);
    }
    public bool StoreTempFile(string fileId, string ftpUrl, string usercode, string companycode, string documentsEndpointAddress, bool validateWithDB) {
        return base.Channel.StoreTempFile(fileId, ftpUrl, usercode, companycode, documentsEndpointAddress, validateWithDB);
    }
    public bool StorePublicFile(string fileId, string ftpUrl, string documentsEndpointAddress, string usercode, bool validateWithDB) {
        return base.Channel.StorePublicFile(fileId, ftpUrl, documentsEndpointAddress, usercode, validateWithDB);
    }
    public bool StorePublicFileSlim(string fileId, string documentsOrigin, string documentsEndpointAddress, string usercode, bool validateWithDB) {
        return base.Channel.StorePublicFileSlim(fileId, documentsOrigin, documentsEndpointAddress, usercode, validateWithDB);
    }
    public bool StoreBackup(string filename, string ftpUrl) {
        return base.Channel.StoreBackup(filename, ftpUrl);
    }
    public bool StoreBackupCreateTimestamp(string filename, string table, string contentHash) {
        return base.Channel.StoreBackupCreateTimestamp(filename, table, contentHash);
    }
    public bool CopyToLocation(out string errorMessage, long fileObjectId, string fileHashName, string keyLocation, string newKeyLocation, string documentsEndpointAddress, bool validateWithDB) {
        return base.Channel.CopyToLocation(out errorMessage, fileObjectId, fileHashName, keyLocation, newKeyLocation, documentsEndpointAddress, validateWithDB);
    }
    public bool MoveCorruptFile(out string errorMessage, string fileHashName) {
        return base.Channel.MoveCorruptFile(out errorMessage, fileHashName);
    }
    public bool StoreXMLData(string fileId, string keyLocation, string xmlData) {
        return base.Channel.StoreXMLData(fileId, keyLocation, xmlData);
    }
    public bool RetrieveFile(string fileHashName, string ftpUrl, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.RetrieveFile(fileHashName, ftpUrl, documentsEndpointAddress, owners, ownerTypes);
    }
    public bool RetrieveFileSlim(string fileHashName, string downloadPath, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.RetrieveFileSlim(fileHashName, downloadPath, documentsEndpointAddress, owners, ownerTypes);
    }
    public string RetrieveFilePath(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.RetrieveFilePath(fileHashName, documentsEndpointAddress, owners, ownerTypes);
    }
    public bool RetrieveTempFile(string fileHashName, string ftpUrl, string usercode, string companycode) {
        return base.Channel.RetrieveTempFile(fileHashName, ftpUrl, usercode, companycode);
    }
    public bool RetrieveTempFileByDocument(string fileHashName, string ftpUrl, string docUniqueIdentifier) {
        return base.Channel.RetrieveTempFileByDocument(fileHashName, ftpUrl, docUniqueIdentifier);
    }
    public string RetrieveTempFilePath(string fileHashName, string usercode, string companycode) {
        return base.Channel.RetrieveTempFilePath(fileHashName, usercode, companycode);
    }
    public bool RetrieveAsyncFile(string fileHashName, string ftpUrl, string usercode, string companycode) {
        return base.Channel.RetrieveAsyncFile(fileHashName, ftpUrl, usercode, companycode);
    }
    public bool RetrieveAsyncFileByDocument(string fileHashName, string ftpUrl, string docUniqueIdentifier) {
        return base.Channel.RetrieveAsyncFileByDocument(fileHashName, ftpUrl, docUniqueIdentifier);
    }
    public bool RetrievePublicFile(string fileHashName, string ftpUrl) {
        return base.Channel.RetrievePublicFile(fileHashName, ftpUrl);
    }
    public bool RetrieveBackupFile(string fileHashName, string ftpUrl) {
        return base.Channel.RetrieveBackupFile(fileHashName, ftpUrl);
    }
    public string RetrieveBackupFilePath(string fileHashName) {
        return base.Channel.RetrieveBackupFilePath(fileHashName);
    }
    public string RetrievePublicFilePath(string fileHashName) {
        return base.Channel.RetrievePublicFilePath(fileHashName);
    }
    public byte[] RetrieveFileData(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.RetrieveFileData(fileHashName, documentsEndpointAddress, owners, ownerTypes);
    }
    public byte[] RetrieveFileDataFenlalioConnect(string fileHashName, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.RetrieveFileDataFenlalioConnect(fileHashName, documentsEndpointAddress, owners, ownerTypes);
    }
    public byte[] RetrieveFileDataWithoutValidation(string fileHashName) {
        return base.Channel.RetrieveFileDataWithoutValidation(fileHashName);
    }
    public bool RetrieveNIEData(string NIEIdentifier, string ftpUrl) {
        return base.Channel.RetrieveNIEData(NIEIdentifier, ftpUrl);
    }
    public byte[] RetrieveAssemblyData(string assemblyFullName) {
        return base.Channel.RetrieveAssemblyData(assemblyFullName);
    }
    public byte[] RetrieveFileDataByName(string fileName, string fileHash, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.RetrieveFileDataByName(fileName, fileHash, documentsEndpointAddress, owners, ownerTypes);
    }
    public string RetrieveFileURIParameters(string fileHashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.RetrieveFileURIParameters(fileHashName, fileName, documentsEndpointAddress, owners, ownerTypes);
    }
    public string ShowFileURIParameters(string fileHashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.ShowFileURIParameters(fileHashName, fileName, documentsEndpointAddress, owners, ownerTypes);
    }
    public string RetrieveZIPFileURLParameters(AlneDex.Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode) {
        return base.Channel.RetrieveZIPFileURLParameters(fileList, ZIPFileName, usercode, companycode);
    }
    public string RetrieveZIPFileURLParametersByDocument(AlneDex.Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier) {
        return base.Channel.RetrieveZIPFileURLParametersByDocument(fileList, ZIPFileName, docUniqueIdentifier);
    }
    public string RetrieveZIPAsyncFileURLParametersByDocument(AlneDex.Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string docUniqueIdentifier) {
        return base.Channel.RetrieveZIPAsyncFileURLParametersByDocument(fileList, ZIPFileName, docUniqueIdentifier);
    }
    public string RetrieveZIPFileID(AlneDex.Services.Archive.FileToZIPInfo[] fileList, string ZIPFileName, string usercode, string companycode) {
        return base.Channel.RetrieveZIPFileID(fileList, ZIPFileName, usercode, companycode);
    }
    public string RetrieveReportURLParameters(string reportPath, string reportLabel, string usercode, string companycode) {
        return base.Channel.RetrieveReportURLParameters(reportPath, reportLabel, usercode, companycode);
    }
    public string RetrieveFileByNameURIParameters(string hashName, string fileName, string documentsEndpointAddress, string[] owners, string[] ownerTypes) {
        return base.Channel.RetrieveFileByNameURIParameters(hashName, fileName, documentsEndpointAddress, owners, ownerTypes);
    }
    public byte[] RetrieveTempFileData(string fileHashName, string usercode, string companycode) {
        return base.Channel.RetrieveTempFileData(fileHashName, usercode, companycode);
    }
    public string RetrieveTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode) {
        return base.Channel.RetrieveTempFileURIParameters(fileHashName, fileName, usercode, companycode);
    }
    public string ShowTempFileURIParameters(string fileHashName, string fileName, string usercode, string companycode) {
        return base.Channel.ShowTempFileURIParameters(fileHashName, fileName, usercode, companycode);
    }
    public bool RetrievePublicFileData(string fileHashName, string ftpUrl) {
        return base.Channel.RetrievePublicFileData(fileHashName, ftpUrl);
    }
    public string RetrievePublicFileURI(string fileHashName, string fileName) {
        return base.Channel.RetrievePublicFileURI(fileHashName, fileName);
    }
    public string RetrievePublicFileURICrop(string fileHashName, string fileName, string cropData) {
        return base.Channel.RetrievePublicFileURICrop(fileHashName, fileName, cropData);
    }
    public string ShowPublicFileURI(string fileHashName, string fileName) {
        return base.Channel.ShowPublicFileURI(fileHashName, fileName);
    }
    public string GetFileHash(string fileid, AlneDex.Services.Archive.SignatureHelperHashType hashType) {
        return base.Channel.GetFileHash(fileid, hashType);
    }
    public string GetFilesHash(string fileid, string keyLocation, AlneDex.Services.Archive.SignatureHelperHashType hashType) {
        return base.Channel.GetFilesHash(fileid, keyLocation, hashType);
    }
    public AlneDex.Services.Archive.SignerThreadData CalculatePDFHash(string fileid, string signatureName, string keyLocation, string xmlChain, string signerThreadId) {
        return base.Channel.CalculatePDFHash(fileid, signatureName, keyLocation, xmlChain, signerThreadId);
    }
    public AlneDex.Services.Archive.SignerThreadData GetPDFHash(string fileId, string signerThreadId) {
        return base.Channel.GetPDFHash(fileId, signerThreadId);
    }
    public AlneDex.Services.Archive.SignerThreadData SignPDF(string filename, string signerThreadId, string cmsXml, string hash, string originalFileId) {
        return base.Channel.SignPDF(filename, signerThreadId, cmsXml, hash, originalFileId);
    }
    public string GetPDFSignatureName(string fileHashName, string signerThreadId) {
        return base.Channel.GetPDFSignatureName(fileHashName, signerThreadId);
    }
    public AlneDex.Services.Archive.PDFSignatureResult InteranlSignPDF(string fileHashName, string filename, string keylocation, string signatureName, string tsaURL, string username, string password) {
        return base.Channel.InteranlSignPDF(fileHashName, filename, keylocation, signatureName, tsaURL, username, password);
    }
    public string EncryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName) {
        return base.Channel.EncryptFile(fileId, filename, procedureRequestUID, userCode, companyCode, buyerPPI, supplierPPI, replyUID, replyClassName);
    }
    public System.Collections.Generic.Dictionary<string, string> EncryptFiles(System.Collections.Generic.Dictionary<string, string> fileInfos, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName) {
        return base.Channel.EncryptFiles(fileInfos, procedureRequestUID, userCode, companyCode, buyerPPI, supplierPPI, replyUID, replyClassName);
    }
    public string RSAEncryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName) {
        return base.Channel.RSAEncryptFile(fileId, filename, procedureRequestUID, userCode, companyCode, buyerPPI, supplierPPI, replyUID, replyClassName);
    }
    public string DecryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI) {
        return base.Channel.DecryptFile(fileId, filename, procedureRequestUID, userCode, companyCode, buyerPPI);
    }
    public string RSADecryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI) {
        return base.Channel.RSADecryptFile(fileId, filename, procedureRequestUID, userCode, companyCode, buyerPPI);
    }
    public AlneDex.Services.Archive.SignatureDetail GetSignatureDetail(long signatureId, string endpointURL, bool revalidate) {
        return base.Channel.GetSignatureDetail(signatureId, endpointURL, revalidate);
    }
    public AlneDex.Services.Archive.SignatureDetail GetSignatureDetailForCommunity(long signatureId, string endpointURL, bool revalidate) {
        return base.Channel.GetSignatureDetailForCommunity(signatureId, endpointURL, revalidate);
    }
    public AlneDex.Services.Archive.SignatureDetail ValidateSignature(string docName, string docFileId, string docFileStorage, bool isPDFSignature, string signatureHash, bool docHasEmbeddedSignature, string docFileHash, string sigName, string sigFileId, string sigStorage, byte[] sigOCSPRequest, string sigOCSPAddress) {
        return base.Channel.ValidateSignature(docName, docFileId, docFileStorage, isPDFSignature, signatureHash, docHasEmbeddedSignature, docFileHash, sigName, sigFileId, sigStorage, sigOCSPRequest, sigOCSPAddress);
    }
    public bool MarkFilesForRemoval(out string errorMessage, string[] fileIds, bool publicFiles) {
        return base.Channel.MarkFilesForRemoval(out errorMessage, fileIds, publicFiles);
    }
    public bool DeleteAsyncFiles(string fileId, string path) {
        return base.Channel.DeleteAsyncFiles(fileId, path);
    }
    void System.IDisposable.Dispose() {
        bool closed = false;
        try {
            if ((this.State == System.ServiceModel.CommunicationState.Faulted)) {
                this.Abort();
            }
            else {
                this.Close();
            }
            closed = true;
        }
        finally {
            if ((closed != true)) {
                this.Abort();
            }
        }
    }
}
