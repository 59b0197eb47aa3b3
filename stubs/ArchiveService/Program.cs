// Stand-in host for the archive service: serves the stand-in ArchiveService at the address that
// App.config names until the process is stopped.
using System;
using System.ServiceModel;
using System.Threading;

namespace AlneDex.Services.Archive
{
    public static class Program
    {
        public static void Main()
        {
            using (ServiceHost host = new ServiceHost(typeof(ArchiveService)))
            {
                host.Open();
                Console.WriteLine("Archive service stand-in listening at {0}", host.Description.Endpoints[0].Address);
                new ManualResetEvent(false).WaitOne();
            }
        }
    }
}
