/*
 * Round-trips a string through CryptographyManager: the output differs from the input, the same
 * password restores it, and another password does not.
 */
using LorriFen.SecurityLibrary.Util;
using Xunit;

namespace CountWidget.Tests.SecurityLibrary
{
    public class CryptographyManagerTests
    {
        [Fact]
        public void DecryptString_GivesBackTheTextOnlyWithThePasswordItWasEncryptedWith()
        {
            string encrypted = CryptographyManager.EncryptString("page view counter", "right password");

            Assert.NotEqual("page view counter", encrypted);
            Assert.Equal("page view counter", CryptographyManager.DecryptString(encrypted, "right password"));
            Assert.NotEqual("page view counter", CryptographyManager.DecryptString(encrypted, "wrong password"));
        }
    }
}
