// Plain stand-ins for the archive service's PDF signing, signature validation and encryption; not
// the real ones. They use the framework's own SHA-256, SHA-1, AES and RSA on the stored bytes and
// keep what they made in memory: no PDF is parsed, no certificate is checked and no timestamp or
// OCSP server is called. A signed copy is the stored bytes followed by the signature; hashes are
// SHA-256 in uppercase hex; an encrypted file is AES with a key drawn from the procedure and the
// buyer, the RSA calls putting that key, wrapped with an RSA key kept per buyer, in front.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using Fenlalio.CommonLibrary.Helpers;

namespace AlneDex.Services.Archive
{
    public partial class ArchiveService
    {
        private static readonly ConcurrentDictionary<string, SignerThreadData> signerThreads = new ConcurrentDictionary<string, SignerThreadData>();
        private static readonly ConcurrentDictionary<long, SignatureDetail> signatureDetails = new ConcurrentDictionary<long, SignatureDetail>();
        private static readonly ConcurrentDictionary<long, Func<SignatureDetail>> signatureChecks = new ConcurrentDictionary<long, Func<SignatureDetail>>();
        private static readonly ConcurrentDictionary<string, RSACryptoServiceProvider> buyerKeys = new ConcurrentDictionary<string, RSACryptoServiceProvider>();
        private static readonly RSACryptoServiceProvider signingKey = new RSACryptoServiceProvider(2048);
        private static long lastSignatureId;

        private static string Sha256(byte[] data)
        {
            return Hex(SHA256.Create().ComputeHash(data));
        }

        private static string Sha1(byte[] data)
        {
            return Hex(SHA1.Create().ComputeHash(data));
        }

        public SignerThreadData CalculatePDFHash(string fileid, string signatureName, string keyLocation, string xmlChain, string signerThreadId)
        {
            byte[] data = Read(keyLocation, fileid);
            if (data == null)
            {
                return null;
            }
            byte[] digest = SHA256.Create().ComputeHash(data);
            SignerThreadData thread = new SignerThreadData
            {
                SignerThreadk__BackingField = String.IsNullOrEmpty(signerThreadId) ? Guid.NewGuid().ToString() : signerThreadId,
                OriginalFileIdk__BackingField = fileid,
                KeyLocationk__BackingField = keyLocation,
                SignatureNamek__BackingField = signatureName,
                XmlChaink__BackingField = xmlChain,
                Hashk__BackingField = Hex(digest),
                PDFHashk__BackingField = Convert.ToBase64String(digest),
                IsPDFSignaturek__BackingField = true,
                EndRangek__BackingField = data.Length,
            };
            signerThreads[thread.SignerThreadk__BackingField] = thread;
            return thread;
        }

        public SignerThreadData GetPDFHash(string fileId, string signerThreadId)
        {
            SignerThreadData thread;
            return signerThreadId != null && signerThreads.TryGetValue(signerThreadId, out thread) && thread.OriginalFileIdk__BackingField == fileId ? thread : null;
        }

        /// <summary>
        /// Stores the original bytes followed by the signer's signature when the hash is the one
        /// the thread was given; null otherwise.
        /// </summary>
        public SignerThreadData SignPDF(string filename, string signerThreadId, string cmsXml, string hash, string originalFileId)
        {
            SignerThreadData thread = GetPDFHash(originalFileId, signerThreadId);
            byte[] original = thread == null ? null : Read(thread.KeyLocationk__BackingField, originalFileId);
            if (original == null || thread.Hashk__BackingField != hash)
            {
                return null;
            }
            thread.Filenamek__BackingField = filename;
            thread.Signaturek__BackingField = cmsXml;
            thread.SignatureDatek__BackingField = DateTime.UtcNow;
            thread.FinalFileIdk__BackingField = StoreCopy(thread.KeyLocationk__BackingField, filename, original.Concat(Encoding.UTF8.GetBytes(cmsXml)).ToArray());
            return thread;
        }

        /// <summary>
        /// The signature name of a kept thread, or the first of Signature1, Signature2, ... that no
        /// thread of the file holds.
        /// </summary>
        public string GetPDFSignatureName(string fileHashName, string signerThreadId)
        {
            SignerThreadData thread;
            if (signerThreadId != null && signerThreads.TryGetValue(signerThreadId, out thread))
            {
                return thread.SignatureNamek__BackingField;
            }
            int next = 1;
            while (signerThreads.Values.Any(kept => kept.OriginalFileIdk__BackingField == fileHashName && kept.SignatureNamek__BackingField == "Signature" + next))
            {
                next++;
            }
            return "Signature" + next;
        }

        /// <summary>
        /// Stores a copy signed with the stand-in's own RSA key; the timestamp token is a SHA-256
        /// of the copy's hash and the time, not a TSA's answer.
        /// </summary>
        public PDFSignatureResult InteranlSignPDF(string fileHashName, string filename, string keylocation, string signatureName, string tsaURL, string username, string password)
        {
            byte[] data = Read(keylocation, fileHashName);
            if (data == null)
            {
                return null;
            }
            byte[] signed = data.Concat(signingKey.SignData(data, "SHA256")).ToArray();
            DateTime generated = DateTime.UtcNow;
            string fileHash = Sha256(signed);
            return new PDFSignatureResult
            {
                FileId = StoreCopy(keylocation, filename, signed),
                FileHash = fileHash,
                FileHashSha1 = Sha1(signed),
                GeneratedTime = generated,
                SignatureName = signatureName,
                TimestampToken = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(fileHash + generated.ToString("o"))),
            };
        }

        /// <summary>
        /// Checks the stored document against docFileHash and looks for the signature (in the
        /// document when it is embedded, else in sigStorage); the detail is kept under a new id.
        /// </summary>
        public SignatureDetail ValidateSignature(string docName, string docFileId, string docFileStorage, bool isPDFSignature, string signatureHash, bool docHasEmbeddedSignature, string docFileHash, string sigName, string sigFileId, string sigStorage, byte[] sigOCSPRequest, string sigOCSPAddress)
        {
            long signatureId = Interlocked.Increment(ref lastSignatureId);
            signatureChecks[signatureId] = () =>
            {
                byte[] document = Read(docFileStorage, docFileId);
                bool signed = docHasEmbeddedSignature ? document != null : Read(sigStorage, sigFileId) != null;
                string documentHash = document == null ? null : Sha256(document);
                bool modified = document == null || !String.Equals(documentHash, docFileHash, StringComparison.OrdinalIgnoreCase);
                return new SignatureDetail
                {
                    SignatureUniqueIdentifier = signatureId.ToString(),
                    DocumentName = docName,
                    DocumentHash = documentHash,
                    DocumentHashSha1 = document == null ? null : Sha1(document),
                    DocumentModified = modified,
                    SignatureData = sigName,
                    SignatureType = !signed ? SignatureHelperSignatureType.NotSignature : isPDFSignature ? SignatureHelperSignatureType.PDFEmbeddedSignature : SignatureHelperSignatureType.XMLDSig,
                    SignatureValidation = !signed ? SignatureHelperValidation.NotSignature : modified ? SignatureHelperValidation.SignatureInvalid : SignatureHelperValidation.Valid,
                    SignatureValidationDate = DateTime.UtcNow,
                    CertificateValidity = CertificateHelperValidation.Unknown,
                    OCSPRequest = sigOCSPRequest,
                    OCSPAddress = sigOCSPAddress,
                };
            };
            return GetSignatureDetail(signatureId, null, true);
        }

        public SignatureDetail GetSignatureDetail(long signatureId, string endpointURL, bool revalidate)
        {
            Func<SignatureDetail> check;
            if (revalidate && signatureChecks.TryGetValue(signatureId, out check))
            {
                signatureDetails[signatureId] = check();
            }
            SignatureDetail detail;
            return signatureDetails.TryGetValue(signatureId, out detail) ? detail : null;
        }

        public SignatureDetail GetSignatureDetailForCommunity(long signatureId, string endpointURL, bool revalidate)
        {
            return GetSignatureDetail(signatureId, endpointURL, revalidate);
        }

        private static byte[] ProcedureKey(string procedureRequestUID, string buyerPPI)
        {
            return SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(procedureRequestUID + "|" + buyerPPI));
        }

        private static RSACryptoServiceProvider BuyerKey(string buyerPPI)
        {
            return buyerKeys.GetOrAdd(buyerPPI ?? "", buyer => new RSACryptoServiceProvider(2048));
        }

        /// <summary>
        /// AES with a new IV, which is written in front of the cipher text.
        /// </summary>
        private static byte[] Encrypt(byte[] key, byte[] data)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform encryptor = aes.CreateEncryptor(key, aes.IV))
            {
                return aes.IV.Concat(encryptor.TransformFinalBlock(data, 0, data.Length)).ToArray();
            }
        }

        private static byte[] Decrypt(byte[] key, byte[] data)
        {
            using (Aes aes = Aes.Create())
            using (ICryptoTransform decryptor = aes.CreateDecryptor(key, data.Take(16).ToArray()))
            {
                return decryptor.TransformFinalBlock(data, 16, data.Length - 16);
            }
        }

        public string EncryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            byte[] data = Read(FileLocation, fileId);
            return data == null ? null : StoreCopy(FileLocation, filename, Encrypt(ProcedureKey(procedureRequestUID, buyerPPI), data));
        }

        /// <summary>
        /// fileInfos maps each file id to the name of its encrypted copy; the answer maps it to
        /// the copy's id.
        /// </summary>
        public Dictionary<string, string> EncryptFiles(Dictionary<string, string> fileInfos, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            return fileInfos.ToDictionary(file => file.Key, file => EncryptFile(file.Key, file.Value, procedureRequestUID, userCode, companyCode, buyerPPI, supplierPPI, replyUID, replyClassName));
        }

        public string RSAEncryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI, string supplierPPI, string replyUID, string replyClassName)
        {
            byte[] data = Read(FileLocation, fileId);
            if (data == null)
            {
                return null;
            }
            byte[] key = ProcedureKey(procedureRequestUID, buyerPPI);
            return StoreCopy(FileLocation, filename, BuyerKey(buyerPPI).Encrypt(key, true).Concat(Encrypt(key, data)).ToArray());
        }

        public string DecryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI)
        {
            byte[] data = Read(FileLocation, fileId);
            return data == null ? null : StoreCopy(FileLocation, filename, Decrypt(ProcedureKey(procedureRequestUID, buyerPPI), data));
        }

        public string RSADecryptFile(string fileId, string filename, string procedureRequestUID, string userCode, string companyCode, string buyerPPI)
        {
            byte[] data = Read(FileLocation, fileId);
            if (data == null)
            {
                return null;
            }
            RSACryptoServiceProvider buyerKey = BuyerKey(buyerPPI);
            int wrappedLength = buyerKey.KeySize / 8;
            byte[] key = buyerKey.Decrypt(data.Take(wrappedLength).ToArray(), true);
            return StoreCopy(FileLocation, filename, Decrypt(key, data.Skip(wrappedLength).ToArray()));
        }
    }
}
