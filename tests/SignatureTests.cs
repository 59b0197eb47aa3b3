/*
 * Checks the signing, validation and encryption calls of ClientArchive against the shared hosted
 * service, starting each test from a file the client stores itself. External signing runs in steps
 * tied together by a signer thread id: hash the PDF for a named signature, read the hash and name
 * back through that id, then send the signature to get the signed file. The other tests cover
 * internal signing, kept signature validations and encrypt-decrypt round trips.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using AlneDex.Services.Archive;
using Fenlalio.CommonLibrary.Helpers;
using Xunit;

namespace AlneDex.Archive.Client.Tests
{
    [Collection("archive")]
    public class SignatureTests
    {
        [Fact]
        public void CallerSignsThroughAKeptSignerThread()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("%PDF to sign");
            string fileId = client.StoreFileFromByteArr("contract.pdf", content);
            string name = client.GetPDFSignatureName(fileId);

            // Later calls pass back the thread id returned with the hash, and the hash and
            // signature name read through it match the ones first given.
            SignerThreadData thread = client.CalculatePDFHash(fileId, name, "File", "<chain/>", null);
            Assert.Equal(thread.Hashk__BackingField, client.GetPDFHash(fileId, thread.SignerThreadk__BackingField).Hashk__BackingField);
            Assert.Equal(name, client.GetPDFSignatureName(fileId, thread.SignerThreadk__BackingField));

            SignerThreadData signed = client.SignPDF("contract-signed.pdf", thread.SignerThreadk__BackingField, "<cms/>", thread.Hashk__BackingField, fileId);
            // The signed file holds the original bytes followed by the signature text, under a new
            // id carried in the result.
            Assert.Equal(content.Concat(Encoding.UTF8.GetBytes("<cms/>")), client.RetrieveFileData(signed.FinalFileIdk__BackingField, null, null));
        }

        [Fact]
        public void InternalSignatureStoresASignedCopy()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("%PDF signed inside");
            string fileId = client.StoreFileFromByteArr("internal.pdf", content);

            // The result carries the new file id with its SHA-256 and SHA-1 hashes, and the signed
            // copy starts with the original bytes.
            PDFSignatureResult result = client.InternalSignPDF(fileId, "internal-signed.pdf", "File", "Seal", null, null, null);

            Assert.Equal(result.FileHash, client.GetFileHash(result.FileId, SignatureHelperHashType.SHA256));
            Assert.Equal(result.FileHashSha1, client.GetFileHash(result.FileId, SignatureHelperHashType.SHA1));
            Assert.Equal(content, client.RetrieveFileData(result.FileId, null, null).Take(content.Length));
        }

        [Fact]
        public void ValidationIsKeptAndCheckedAgainWhenAsked()
        {
            ClientArchive client = new ClientArchive();
            string documentId = client.StoreFileFromString("signed.xml", "<signed/>");
            string signatureId = client.StoreFileFromString("signed.xml.sig", "<signature/>");
            string documentHash = client.GetFileHash(documentId, SignatureHelperHashType.SHA256);

            // The document hash is passed in so the service can report whether the document
            // changed; a matching hash gives DocumentModified false.
            SignatureDetail valid = client.ValidateSignature("signed.xml", documentId, "File", false, null, false, documentHash, "sig", signatureId, "File", null, null);
            Assert.False(valid.DocumentModified);
            Assert.Equal(SignatureHelperValidation.Valid, valid.SignatureValidation);

            // The kept validation is identified by the number in SignatureUniqueIdentifier, and
            // reading it back gives the same validation date.
            long keptId = long.Parse(valid.SignatureUniqueIdentifier);
            Assert.Equal(valid.SignatureValidationDate, client.GetSignatureDetail(keptId, false).SignatureValidationDate);
            string errorMessage;
            // After the signature file is moved to the corrupt store, a read with true runs the
            // check again and now reports NotSignature.
            client.MoveCorruptFile(signatureId, out errorMessage);
            Assert.Equal(SignatureHelperValidation.NotSignature, client.GetSignatureDetailForCommunity(keptId, true).SignatureValidation);
        }

        [Fact]
        public void DecryptingGivesBackTheOriginalBytes()
        {
            ClientArchive client = new ClientArchive();
            byte[] content = Encoding.UTF8.GetBytes("an offer to encrypt");
            string fileId = client.StoreFileFromByteArr("offer.txt", content);

            // Encryption stores a new file with different bytes. Decrypting with the same process,
            // user, company and buyer ids returns the original id, because the restored name and
            // bytes give the same file id.
            string encrypted = client.EncryptFile(fileId, "offer.enc", "PROC-1", "ann", "acme", "BUYER-1", "SUPPLIER-1", "REPLY-1", "Offer");
            Assert.NotEqual(content, client.RetrieveFileData(encrypted, null, null));
            Assert.Equal(fileId, client.DecryptFile(encrypted, "offer.txt", "PROC-1", "ann", "acme", "BUYER-1"));

            string rsaEncrypted = client.RSAEncryptFile(fileId, "offer.rsa", "PROC-1", "ann", "acme", "BUYER-1", "SUPPLIER-1", "REPLY-1", "Offer");
            Assert.Equal(fileId, client.RSADecryptFile(rsaEncrypted, "offer.txt", "PROC-1", "ann", "acme", "BUYER-1"));

            // The batch form maps each source id to its encrypted id, here under another process
            // id.
            Dictionary<string, string> both = client.EncryptFiles(new Dictionary<string, string> { { fileId, "offer.enc" } }, "PROC-2", "ann", "acme", "BUYER-1", "SUPPLIER-1", "REPLY-1", "Offer");
            Assert.Equal(fileId, client.DecryptFile(both[fileId], "offer.txt", "PROC-2", "ann", "acme", "BUYER-1"));
        }
    }
}
