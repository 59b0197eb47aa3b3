/*
 * Gives every test in the "archive" collection one archive service host, running in the test
 * process, over bucket, repository and store folders that are wiped and recreated before the host
 * opens. Tests reach the bucket and repository paths through its two properties, and xUnit
 * disposes the fixture after the collection, which closes the host.
 */
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using AlneDex.Services.Archive;
using Xunit;

namespace AlneDex.Archive.Client.Tests
{
    /// <summary>
    /// Hosts the stand-in archive service in the test process at the address that App.config
    /// names, over fresh bucket, repository and store folders.
    /// </summary>
    public sealed class ArchiveFixture : IDisposable
    {
        private readonly ServiceHost host;

        public ArchiveFixture()
        {
            // A recursive delete followed by a create leaves each folder empty, so files from an
            // earlier run cannot satisfy existence checks. A setting absent from App.config gives
            // a null path, which makes CreateDirectory throw.
            foreach (string setting in new[] { "MagicBucket", "Repository", "StoreFolder" })
            {
                string folder = ConfigurationManager.AppSettings[setting];
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
                Directory.CreateDirectory(folder);
            }
            host = new ServiceHost(typeof(ArchiveService));
            host.Open();
        }

        /// <summary>
        /// Tests join this value to a file id by plain concatenation, so the setting needs a
        /// trailing separator.
        /// </summary>
        public string Bucket { get { return ConfigurationManager.AppSettings["MagicBucket"]; } }

        public string Repository { get { return ConfigurationManager.AppSettings["Repository"]; } }

        public void Dispose()
        {
            host.Close();
        }
    }

    [CollectionDefinition("archive")]
    public class ArchiveCollection : ICollectionFixture<ArchiveFixture>
    {
    }
}
