/*
 * Signatures for asynchronous store calls that report success as a bool; of the three with a
 * validateWithDB flag, only StoreFileAsynchronous defaults it to true.
 */
namespace AlneDex.Archive.Client
{
    public delegate bool StoreFileAsynchronous(string fileHashName, string usercode, bool validateWithDB = true);
    public delegate bool StoreTempFileAsynchronous(string fileHashName, string usercode, string companycode, bool validateWithDB = false);
    public delegate bool StorePublicFileAsynchronous(string fileHashName, string usercode, bool validateWithDB = false);
    public delegate bool StoreBackupAsynchronous(string filename, string contentHash);
}
