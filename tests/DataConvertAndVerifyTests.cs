/*
 * Checks DataConvertAndVerify's format checks, its hex text conversion through GBK, and its
 * stored-password and auto-logon marker helpers. All three tests use one shared instance.
 */
using Xunit;

namespace bravaTix.Tests
{
    public class DataConvertAndVerifyTests
    {
        private DataConvertAndVerify dcv = new DataConvertAndVerify();

        [Theory]
        [InlineData("pint", "999999999", true)]
        [InlineData("pint", "-1", false)]
        [InlineData("pint", "9999999999", false)]
        [InlineData("ip", "255.255.255.255", true)]
        [InlineData("ip", "256.0.0.1", false)]
        [InlineData("ip", "127.0.0", false)]
        [InlineData("mac", "02:0a:FF:00:00:01", true)]
        [InlineData("mac", "02-0a-FF-00-00-01", false)]
        [InlineData("stringint_", "bob_1", true)]
        [InlineData("stringint_", "张三", false)]
        public void FormatChecksAcceptOnlyTheirForm(string type, string text, bool ok)
        {
            // Positive ints fit nine digits but not ten. An IP needs four parts, each at most 255.
            // A MAC must use colons, not dashes. The stringint_ form takes bob_1 but refuses
            // Chinese characters.
            Assert.Equal(ok, dcv.StringFormatVerify(type, text));
        }

        [Fact]
        public void HexTextRoundTripsThroughGbkAndBadHexGivesNull()
        {
            // In GBK, A is the single byte 0x41 and 中 is the two bytes D6 D0. They are written as
            // uppercase pairs joined by single spaces.
            Assert.Equal("41 D6 D0", dcv.StringShowToHexString("A中"));
            Assert.Equal("A中", dcv.ByteArrayToFormatString(dcv.StringHexToByteArray("41 D6 D0"), "GBK"));
            // An odd digit count, a missing separator, a non-hex digit, a doubled space or a
            // leading space each give null rather than a partial array.
            foreach (string bad in new[] { "4", "41D6", "41 G0", "41  D6", " 41" })
                Assert.Null(dcv.StringHexToByteArray(bad));
        }

        [Fact]
        public void StoredPasswordsAreOneWayAndNeverTakenForTheAutoLogonMarker()
        {
            string stored = dcv.AnalysisPasswordToMw("123");
            Assert.Equal(stored, dcv.AnalysisPasswordToMw("123"));
            Assert.NotEqual(stored, dcv.AnalysisPasswordToMw("124"));
            Assert.DoesNotContain("123", stored);
            // Even the empty password's stored form is not three characters long, the length of
            // the marker. So a stored password cannot be read as an auto-logon marker.
            Assert.NotEqual(3, dcv.AnalysisPasswordToMw("").Length);
            Assert.Equal(3, dcv.CreateAutoLogonMarkerString(true).Length);
            Assert.True(dcv.VerifyAutoLogonOpenOrNot(dcv.CreateAutoLogonMarkerString(true)));
            Assert.False(dcv.VerifyAutoLogonOpenOrNot(dcv.CreateAutoLogonMarkerString(false)));
        }
    }
}
