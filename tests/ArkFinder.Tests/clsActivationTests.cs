/*
 * Checks the activation helpers: keys that are not 32 characters long, and a wrong 32-character
 * key, are refused and the program stays in demo mode. The machine identifier must be four
 * dash-separated groups of eight uppercase hexadecimal digits.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace ArkFinder.Tests
{
    public class clsActivationTests
    {
        [Fact]
        public void VerifyKey_AKeyNotOf32CharactersLeavesDemoMode()
        {
            Assert.False(clsActivation.VerifyKey(""));
            Assert.False(clsActivation.VerifyKey("0123456789ABCDEF"));
            // Demo mode is checked after the refused keys, so a failed check must not switch
            // activation on.
            Assert.True(clsActivation.IsDemo());
        }

        [Fact]
        public void VerifyKey_AWrongKeyOf32CharactersLeavesDemoMode()
        {
            Assert.False(clsActivation.VerifyKey("0123456789ABCDEF0123456789ABCDEF"));
            Assert.True(clsActivation.IsDemo());
        }

        [Fact]
        public void GetMachineID_HasFourGroupsOfEightHexDigits()
        {
            Assert.Matches(new Regex("^[0-9A-F]{8}-[0-9A-F]{8}-[0-9A-F]{8}-[0-9A-F]{8}$"), clsActivation.GetMachineID());
        }
    }
}
