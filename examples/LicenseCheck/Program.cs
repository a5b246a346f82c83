/*
 * Checks a licence name and number against an application id and turns the outcome into the exit
 * code: 0 licensed, 1 not licensed or the PC id could not be read, 2 bad arguments.
 */
using System;
using SybeNix.Licensing.Code.Licensing;

namespace LicenseCheck
{
    /// <summary>
    /// Checks a licence name and number for an application id, as the application does at start.
    /// Usage: LicenseCheck.exe NAME NUMBER [APPID]
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            ApplicationID applicationID = ApplicationID.WindowsClientV40;
            // && binds tighter than ||, so the usage error fires with fewer than two arguments, or
            // with a third that Enum.TryParse rejects; any further arguments are ignored.
            if (args.Length < 2 || args.Length > 2 && !Enum.TryParse(args[2], out applicationID))
            {
                Console.Error.WriteLine("usage: LicenseCheck.exe NAME NUMBER [APPID]");
                return 2;
            }
            var appID = (int)applicationID;
            var keyer = new LicenseKeyer();
            keyer.SetLicenseName(args[0]);
            keyer.SetLicenseNo(args[1]);
            Console.WriteLine("Application {0}, check sum {1}", (ApplicationID)appID, keyer.CheckSum);
            bool licensed = false;
            try
            {
                // A failure while reading the PC id leaves licensed false, so the exit code is 1.
                licensed = keyer.ApplicationIsLicensed(appID);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error reading the PC id: {0}: {1}", ex.GetType().Name, ex.Message);
            }
            Console.WriteLine(licensed ? "licensed" : "not licensed");
            return licensed ? 0 : 1;
        }
    }
}
