// Stand-in host: runs the replacement tracker SOAP services on loopback until Enter is pressed.
using System;

namespace TrackerSoapServices
{
    internal static class Program
    {
        /// <summary>
        /// Usage: TrackerSoapServices.exe [JIRA-PORT [MANTIS-PORT]] (0 or none: a free port).
        /// </summary>
        private static void Main(string[] args)
        {
            using (JiraSoapService jira = new JiraSoapService())
            using (MantisConnectService mantis = new MantisConnectService())
            {
                jira.Start(args.Length > 0 ? int.Parse(args[0]) : 0);
                mantis.Start(args.Length > 1 ? int.Parse(args[1]) : 0);
                Console.WriteLine("Jira SOAP service:   " + jira.ServiceUrl);
                Console.WriteLine("Mantis SOAP service: " + mantis.ServiceUrl);
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
            }
        }
    }
}
