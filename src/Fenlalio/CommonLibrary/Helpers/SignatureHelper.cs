using System.Runtime.Serialization;

namespace Fenlalio.CommonLibrary.Helpers 
{
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SignatureHelper.SignatureType", Namespace = "http://schemas.datacontract.org/2004/07/Fenlalio.CommonLibrary.Helpers")]
    public enum SignatureHelperSignatureType : int
    {
        [EnumMember]
        XMLDSig = 0,
        
        [EnumMember]
        XAdES = 1,
        
        [EnumMember]
        XAdESX = 2,
        
        [EnumMember]
        PDFEmbeddedSignature = 3,
        
        [EnumMember]
        NotSignature = 4
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CertificateHelper.Validation", Namespace = "http://schemas.datacontract.org/2004/07/Fenlalio.CommonLibrary.Helpers")]
    public enum CertificateHelperValidation : int
    {
        [EnumMember]
        Valid = 0,
        
        [EnumMember]
        Revoked = 1,
        
        [EnumMember]
        Expired = 2,
        
        [EnumMember]
        Unknown = 3
    }

    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SignatureHelper.Validation", Namespace = "http://schemas.datacontract.org/2004/07/Fenlalio.CommonLibrary.Helpers")]
    public enum SignatureHelperValidation : int
    {
        [EnumMember]
        Valid = 0,
        
        [EnumMember]
        SignatureInvalid = 1,
        
        [EnumMember]
        CertificateExpired = 2,
        
        [EnumMember]
        CertificateUnknown = 3,
        
        [EnumMember]
        CertificateRevoked = 4,

        [EnumMember]
        TimeStampInvalid = 5,
        
        [EnumMember]
        ValidationError = 6,

        [EnumMember]
        NotSignature = 7
    }
}
