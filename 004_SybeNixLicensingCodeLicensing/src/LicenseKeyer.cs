using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
namespace SybeNix.Licensing.Code.Licensing
{
    public enum ApplicationID
    {
        Unknown = 0,
        //V2.5 = 1745 3956, V3.0 = 3045 3956; V4.0 = 4045 3956
        WindowsClientV25 = 17453956,
        WebAccessV25 = 93517409,

        WindowsClientV30 = 30453956,
        WebAccessV30 = 30517409,

        WindowsClientV40 = 40453956,
        WebAccessV40 = 40517409
    }

    [Flags]
    public enum FeatureOptions
    {
        None = 0
    }

    public sealed class LicenseKeyer
    {
        public const string FixLicenseName = "SybeNix";

        int _pcidNumeric = 0;
        string _licenseName;
        string _licenseNo;
        int _options = 0;

        /*
        To be able to get the OS volume serial....
        */

        [DllImport("kernel32.dll")]
        private static extern int GetVolumeInformation(
             string pathName,
             StringBuilder volumeNameBuffer,
             [MarshalAs(UnmanagedType.U4)] int volumeNameSize,
             [MarshalAs(UnmanagedType.U4)] ref UInt32 volumeSerialNumber,
             [MarshalAs(UnmanagedType.U4)] ref UInt32 maximumComponentLength,
             [MarshalAs(UnmanagedType.U4)] ref UInt32 fileSystemFlags,
             StringBuilder fileSystemNameBuffer,
             [MarshalAs(UnmanagedType.U4)] int fileSystemNameSize);

        [DllImport("Kernel32.dll", CharSet = CharSet.Auto, SetLastError = true, ThrowOnUnmappableChar = true)]
        static extern int GetWindowsDirectory(StringBuilder sb, int maxChars);

        public void Initialize(string licenseName, string licenseNumber)
        {
            // The PCID is read from the system volume on every call and set before the licence
            // number is parsed.
            _pcidNumeric = CurrentPcidNumeric;

            SetLicenseName(licenseName);
            SetLicenseNo(licenseNumber);
        }

        /// <summary>
        /// Returns true when the LicenseNo of this PC is valid for the requested AppID.
        /// The method will also check the Universal PCID; if it validates then the method returns true...
        /// </summary>
        public bool ApplicationIsLicensed(ApplicationID appID)
        {
            return ApplicationIsLicensed((int)appID);
        }

        /// <summary>
        /// Returns true when the LicenseNo of this PC is valid for the requested AppID.
        /// The method will also check the Universal PCID; if it validates then the method returns true...
        /// </summary>
        public bool ApplicationIsLicensed(int appID)
        {

            // A fresh instance rereads this machine's PCID and takes options and NumericValue from
            // the licence number. A PCID set with SetPCID on this instance is not used.
            LicenseKeyer licenseKeyer = new LicenseKeyer();

            licenseKeyer.Initialize(_licenseName, _licenseNo);

            if (licenseKeyer.IsLicenseNumberValid(appID))
                return true;

            return false;
        }

        public bool OptionIsActivated(int option)
        {
            // option should be 0..31. C# masks shift counts to five bits, so 32 maps back to bit
            // 0.
            int mask = 1 << option;
            return ((_options & mask) != 0);
        }

        /// <summary>
        /// Returns the Text (not a number) of the Current PC...
        /// </summary>
        public static string CurrentPcid
        {
            get { return ConvertNumberToText(CurrentPcidNumeric); }
        }
        /// <summary>
        /// Returns the Text (not a number) of the Universal PCID
        /// </summary>
        public static string UniversalPcid
        {
            get { return ConvertNumberToText(UniversalPcidNumeric); }
        }
        /// <summary>
        /// Returns the Numeric Value of the current PCID
        /// </summary>
        public static int CurrentPcidNumeric
        {
            get
            {
                /*
                Ga na wat de Windows Directory is...
                */
                StringBuilder winDir = new StringBuilder(1000);
                // The return values of both API calls are ignored. If a call fails, SerialNumber
                // stays 0 and the PCID becomes 0.
                GetWindowsDirectory(winDir, 1000);

                //The first 3 characters of the winDir = driveLetter:\

                String driveLetter = winDir.ToString().Substring(0, 3);

                /*
                Hier een OS harddisk unieke ID ophalen...
                */
                StringBuilder VolumeName = new StringBuilder(1000);
                StringBuilder SystemName = new StringBuilder(1000);
                UInt32 SerialNumber = 0;
                UInt32 MaxComponentLength = 0;
                UInt32 FileSystemFlags = 0;

                GetVolumeInformation(driveLetter, VolumeName, 1000, ref SerialNumber,
                            ref MaxComponentLength, ref FileSystemFlags, SystemName, 1000);

                /*
                We'll have to reduce this number so we can convert the id to a 6-digit base-35 number
                that fits in an int32...
                35^6 = 1838265625
                */
                return (Int32)(SerialNumber % 1838265625);
            }
        }

        public int NumericValue { get; set; }

        public int CheckSum { get; private set; }

        public static int UniversalPcidNumeric
        {
            get { return 1228055365; }
        }

        public static int GetHashCode(string text)
        {
            int value = 0;

            if (string.IsNullOrEmpty(text) == false)
            {
                // ASCIIEncoding.Default is Encoding.Default, so non-ASCII names hash by the
                // platform's default encoding.
                byte[] chars = System.Text.ASCIIEncoding.Default.GetBytes(text);
                int mult = 1;
                foreach (byte b in chars)
                {
                    // A position-weighted byte sum: "ab" gives 1 x 97 + 2 x 98 = 293. Null or
                    // empty gives 0. Very long names overflow silently in unchecked int
                    // arithmetic.
                    value = value + (mult * b);
                    mult++;
                }
            }

            return value;
        }

        public static int ConvertTextToNumber(string text)
        {
            int number = 0;
            int nChars = 35;
            int mult = 1;

            // The last character is the lowest digit. Matching is case-sensitive, and any
            // character not listed (such as '0') counts as 0. Null text throws.
            for (int i = text.Length - 1; i >= 0; i--)
            {
                int d = 0;

                switch (text[i])
                {
                    case '1': d = 30; break;
                    case '2': d = 34; break;
                    case '3': d = 29; break;
                    case '4': d = 33; break;
                    case '5': d = 28; break;
                    case '6': d = 32; break;
                    case '7': d = 27; break;
                    case '8': d = 31; break;
                    case '9': d = 26; break;

                    case 'a': d = 7; break;
                    case 'b': d = 23; break;
                    case 'c': d = 21; break;
                    case 'd': d = 13; break;
                    case 'e': d = 2; break;
                    case 'f': d = 14; break;
                    case 'g': d = 15; break;
                    case 'h': d = 16; break;
                    case 'i': d = 3; break;
                    case 'j': d = 17; break;
                    case 'k': d = 18; break;
                    case 'L': d = 19; break;
                    case 'm': d = 25; break;
                    case 'n': d = 24; break;
                    case 'o': d = 4; break;
                    case 'p': d = 11; break;
                    case 'q': d = 6; break;
                    case 'r': d = 8; break;
                    case 's': d = 12; break;
                    case 't': d = 9; break;
                    case 'u': d = 5; break;
                    case 'v': d = 22; break;
                    case 'w': d = 1; break;
                    case 'x': d = 0; break;
                    case 'y': d = 20; break;
                    case 'z': d = 10; break;
                }

                number += (d * mult);
                // More than six characters can overflow int silently.
                mult *= nChars;
            }

            return number;
        }

        public static string ConvertNumberToText(int number, int decimals = 6)
        {
            string text = string.Empty;

            // Digits are written most significant first. The result is exact only for 0 <= number
            // < 35^decimals. A larger first quotient hits the default case.
            for (int i = decimals - 1; i >= 0; i--)
            {
                int mult = 1;
                for (int j = 0; j < i; j++)
                {
                    mult *= 35;
                }
                int d = number / mult;

                switch (d)
                {
                    case 0: text += 'x'; break;
                    case 1: text += 'w'; break;
                    case 2: text += 'e'; break;
                    case 3: text += 'i'; break;
                    case 4: text += 'o'; break;
                    case 5: text += 'u'; break;
                    case 6: text += 'q'; break;
                    case 7: text += 'a'; break;
                    case 8: text += 'r'; break;
                    case 9: text += 't'; break;
                    case 10: text += 'z'; break;
                    case 11: text += 'p'; break;
                    case 12: text += 's'; break;
                    case 13: text += 'd'; break;
                    case 14: text += 'f'; break;
                    case 15: text += 'g'; break;
                    case 16: text += 'h'; break;
                    case 17: text += 'j'; break;
                    case 18: text += 'k'; break;
                    case 19: text += 'L'; break;
                    case 20: text += 'y'; break;
                    case 21: text += 'c'; break;
                    case 22: text += 'v'; break;
                    case 23: text += 'b'; break;
                    case 24: text += 'n'; break;
                    case 25: text += 'm'; break;
                    case 26: text += '9'; break;
                    case 27: text += '7'; break;
                    case 28: text += '5'; break;
                    case 29: text += '3'; break;
                    case 30: text += '1'; break;
                    case 31: text += '8'; break;
                    case 32: text += '6'; break;
                    case 33: text += '4'; break;
                    case 34: text += '2'; break;
                    default: text += '0'; break;
                }

                number -= (d * mult);
            }

            // The text is empty only when decimals <= 0.
            if (string.IsNullOrEmpty(text))
                return null;

            return text;
        }

        public string GetLicenseString(int appID)
        {
            return getLicenseString(appID, _pcidNumeric);
        }

        private string getLicenseString(int appID, int pcid)
        {

            /*
            A 24-digit License No consists of:
            1st segment: bbbb (4 digits)
            2nd segment: cccc (4)
            3rd segment: dddd (4)
            4th segment: eeee (4)
            5th segment: xxxx (4)
            6th segment: zzzz (4)
            ----------------------
            Total: 6 x 4 = 24

            Explanation...
            The 24 digits are a combination of the pcid(numeric), the appid, the licenseName,
            the options, the NumericValue and a random checksum...

            The b-digits are the first 4 digits of the appID plus the pcid, converted to a 6-digit text...

            The c-digits: 2 first digits are the 2 last digits of that 6-digit text...
            2 last digits are picked from the hashcode of the licenseName...

            The d-digits are the options XOR 90350 converted to TEXT.

            The e-digits are sum of the options and the pcid, modula'd with 1500625, converted to TEXT.

            The x-digits = the NumericValue XOR 90350 converted to TEXT.

            The z-digits are a random checksum divisible by 8.
            */

            /*
            Here the main logic: PCIDNum (in radix 35/has length 6) + appID is the main number and the licensename string decides the 2 extra digits...
            */
            int numberToConvert = GetHashCode(_licenseName);
            // The sum must stay below 35^6 for an exact six-digit text. Segment b takes digits 1-4
            // and segment c takes digits 5-6, so all six are used.
            string s = ConvertNumberToText(appID + pcid);

            /*
            Bbbbbb
            The first segment of the LicenseNo...
            */
            string b = s.Substring(0, 4);

            /*
            Cccccc
            The second segment's 2 first digits are the 2 last digits of the 6-digit text.
            The last 2 digits come from the hashcode of the licenseName...
            */
            string c = s.Substring(s.Length - 2, 2) + ConvertNumberToText(numberToConvert % 1225, 2); // 1225 = 35 * 35

            /*
            Dddddd
            The third segment holds the options.
            */
            string d = ConvertNumberToText(_options ^ 90350, 4);

            /*
            Eeeeee
            */
            string e = ConvertNumberToText((pcid + _options) % (1500625), 4); // 1500625 = 35^4

            /*
            Xxxxxx
            NumericValue might be 0 (none)...
            */
            string x = ConvertNumberToText(NumericValue ^ 90350, 4);

            string licenseString = string.Format("{0}-{1}-{2}-{3}-{4}", b, c, d, e, x);

            string checkSum = generateValidRandomCheckSum();

            // Zzzzzz
            string z = string.Format("{0}-{1}", licenseString, checkSum);

            return z;
        }

        private static string generateValidRandomCheckSum()
        {
            // Next(1, 8191) returns 1..8190, so the checksum is 8..65520. That fits four base-35
            // digits (35^4 = 1500625) and always passes isCheckSumValid.
            return ConvertNumberToText(new Random(Guid.NewGuid().GetHashCode()).Next(1, 8191) * 8, 4); //checksum must be divideable by 8
        }

        public static string GenerateLicenseString(string licenseName, string pcID, int appID, int options = 0)
        {
            return GenerateLicenseString(licenseName, pcID, appID, options, numericValue: 0);
        }

        private static bool isCheckSumValid(int checkSum)
        {
            return checkSum > 0 && checkSum % 8 == 0;
        }

        public static string GenerateLicenseString(string licenseName, string pcID, int appID, int options, int numericValue)
        {
            LicenseKeyer encoder = new LicenseKeyer();

            // Initialize clears options through SetLicenseNo(null). That is why SetOptions must
            // follow it, and SetPCID must follow it to replace this machine's PCID.
            encoder.Initialize(licenseName, null);
            encoder.SetPCID(pcID);

            encoder.SetOptions(options);
            encoder.NumericValue = numericValue;

            return encoder.GetLicenseString(appID);
        }

        public static string GenerateLicenseString(string licenseName, string pcID, ApplicationID appID, int options)
        {
            return GenerateLicenseString(licenseName, pcID, (int)appID, options);
        }

        public static string GenerateLicenseString(string licenseName, string pcID, ApplicationID appID, int options, int numericValue)
        {
            return GenerateLicenseString(licenseName, pcID, (int)appID, options, numericValue);
        }

        public static string GenerateLicenseString(string licenseName, string pcID, ApplicationID appID)
        {
            return GenerateLicenseString(licenseName, pcID, (int)appID, 0);
        }

        public bool IsLicenseNumberValid(int appID)
        {
            // The length of the first five segments with their dashes, 5 x 4 + 5 = 25 characters.
            // The checksum segment is random on every generation, so it is never compared.
            int bcdevLen = "aaaa-bbbb-cccc-dddd-eeee-".Length;

            string validLicenseNo = GetLicenseString(appID);

            // _licenseNo keeps the caller's spacing and dashes, so it matches only when written in
            // the same "xxxx-xxxx-xxxx-xxxx-xxxx-" layout as the generated string. Anything
            // shorter than 25 characters compares as empty.
            string source = _licenseNo == null || _licenseNo.Length < bcdevLen ? string.Empty : _licenseNo.Substring(0, bcdevLen);
            string dest = validLicenseNo == null || validLicenseNo.Length < bcdevLen ? string.Empty : validLicenseNo.Substring(0, bcdevLen);

            if (string.Compare(source, dest, StringComparison.OrdinalIgnoreCase) == 0)
                return true;

            // Second attempt with the fixed Universal PCID in place of this machine's PCID.
            // Options and name hash stay the same.
            string altLicenseNo = getLicenseString(appID, UniversalPcidNumeric);
            string altDest = altLicenseNo == null || altLicenseNo.Length < bcdevLen ? string.Empty : altLicenseNo.Substring(0, bcdevLen);

            /*
            Some applications need a Universal PCID License No.
            We may check if this is the case....
            */
            if (string.Compare(source, altDest, StringComparison.OrdinalIgnoreCase) == 0)
                return true;

            return false;
        }

        public void SetLicenseName(string name)
        {
            _licenseName = name;
        }

        public void SetLicenseNo(string no)
        {
            /*
            only License Nos with 24 digits (6 x 4) are VALID...
            */
            string cleanLicenseNo = cleanupLicenseNo(no);
            // The length is checked on the cleaned text, so the fixed Substring offsets in
            // splitLicenseNumber are always in range.
            if (string.IsNullOrEmpty(cleanLicenseNo) || cleanLicenseNo.Trim().Length != 24)
            {
                CheckSum = 0;
                _licenseNo = null;
                _options = 0;
                return;
            }

            // The split uses the cleaned text, but _licenseNo below stores the original argument.
            string[] licenseNumbers = splitLicenseNumber(no);

            int checkSum = ConvertTextToNumber(licenseNumbers[5]);
            // Only the checksum segment decides whether the number is accepted. The remaining
            // segments are checked later, in IsLicenseNumberValid.
            if (isCheckSumValid(checkSum))
            {
                CheckSum = checkSum;

                int num = ConvertTextToNumber(licenseNumbers[4]);
                // Undoes the XOR applied to segment x when generating.
                NumericValue = num ^ 90350;

                int options = ConvertTextToNumber(licenseNumbers[2]);
                _options = options ^ 90350;
                _licenseNo = no;
            }
            else
            {
                CheckSum = 0;
                _licenseNo = null;
                _options = 0;
            }
        }

        private static string cleanupLicenseNo(string no)
        {
            if (string.IsNullOrEmpty(no))
                return no;

            // Dashes and spaces are removed anywhere in the string, not only between segments.
            return no.Trim().Replace("-", string.Empty).Replace(" ", string.Empty);
        }

        /// <summary>
        /// split a string into 6 groups
        /// </summary>
        private static string[] splitLicenseNumber(string no)
        {
            no = cleanupLicenseNo(no);

            return new List<string> {
                        no.Substring(0,  4),
                        no.Substring(4,  4),
                        no.Substring(8,  4),
                        no.Substring(12, 4),
                        no.Substring(16, 4),
                        no.Substring(20, 4)
                    }.ToArray();
        }

        public void SetPCID(string name)
        {
            _pcidNumeric = ConvertTextToNumber(name);
        }

        public void SetOptions(int options)
        {
            _options = options;
        }

        public int SetOption(int option, bool val)
        {
            // A false value leaves the bit as it is; this method never clears a bit.
            if (val)
                _options |= (1 << option);

            return _options;
        }
    }
}
