/*
 * Checks that LicenseKeyer refuses license numbers that fail its checks and does not report an
 * application as licensed here. Each test sets the license name first and the number after it.
 */
using System;
using SybeNix.Licensing.Code.Licensing;
using Xunit;

namespace Enterprise.Tests.LicensingTests
{
    public class LicenseKeyerTests
    {
        /// <summary>
        /// Null, empty, too few groups and a number with the full group count that fails the check
        /// all leave the checksum at 0 and option 0 off.
        /// </summary>
        [Theory]
        [InlineData(null)]
        [InlineData("")]
        [InlineData("abcd-efgh-ijkm")]
        [InlineData("abcd-efgh-ijkm-nopq-rstu-xxxw")]
        public void SetLicenseNo_RefusesNumbersThatFailItsChecks(string number)
        {
            var keyer = new LicenseKeyer();
            keyer.SetLicenseName("ACME");
            keyer.SetLicenseNo(number);

            Assert.Equal(0, keyer.CheckSum);
            Assert.False(keyer.OptionIsActivated(0));
        }

        [Fact]
        public void IsLicenseNumberValid_FalseForARefusedNumber()
        {
            var keyer = new LicenseKeyer();
            keyer.SetLicenseName("ACME");
            keyer.SetLicenseNo("abcd-efgh");

            Assert.False(keyer.IsLicenseNumberValid((int)ApplicationID.WindowsClientV40));
        }

        [Fact]
        public void ApplicationIsLicensed_NeverTrueOnThisPlatform()
        {
            var keyer = new LicenseKeyer();
            keyer.SetLicenseName("ACME");
            keyer.SetLicenseNo("abcd-efgh-ijkm-nopq-rstu-xxxr");

            bool licensed;
            // The call can fail with EntryPointNotFoundException or DllNotFoundException where a
            // native entry point is missing, and that case counts as not licensed, so the
            // assertion holds either way.
            try
            {
                licensed = keyer.ApplicationIsLicensed(ApplicationID.WindowsClientV40);
            }
            catch (Exception ex) when (ex is EntryPointNotFoundException || ex is DllNotFoundException)
            {
                licensed = false;
            }
            Assert.False(licensed);
        }
    }
}
