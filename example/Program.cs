// The one short example: stores the file it is given through ClientArchive, asks whether the
// archive has it and reads it back.
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using AlneDex.Archive.Client;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.WriteLine("usage: AlneDex.Archive.Example.exe FILE");
            return 2;
        }
        Directory.CreateDirectory(ConfigurationManager.AppSettings["MagicBucket"]);
        Directory.CreateDirectory(ConfigurationManager.AppSettings["Repository"]);

        ClientArchive archive = new ClientArchive();
        byte[] content = File.ReadAllBytes(args[0]);
        string fileId = archive.StoreFileFromStream(Path.GetFileName(args[0]), File.OpenRead(args[0]));
        bool exists = archive.FileExists(fileId);
        byte[] retrieved = archive.RetrieveFileData(fileId, null, null);

        Console.WriteLine("id: {0}", fileId);
        Console.WriteLine("exists: {0}", exists);
        Console.WriteLine("bytes match: {0}", retrieved != null && retrieved.SequenceEqual(content));
        return 0;
    }
}
