namespace AlneDex.Services.Archive {
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using AlneDex.Services.Archive;
    using Fenlalio.CommonLibrary.Helpers;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SignatureHelper.HashType", Namespace="http://schemas.datacontract.org/2004/07/AlneDex.Services.Archive")]
    public enum SignatureHelperHashType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MD5 = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SHA1 = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SHA256 = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SHA512 = 3,
    }
}
