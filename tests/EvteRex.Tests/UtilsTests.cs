/*
 * Checks Utils.GetObjectBody and Utils.GetSizeInMemory. GetObjectBody decodes a stored body with
 * the charset named in its meta tag, returns "" for null or DBNull, and removes base tags.
 * GetSizeInMemory scales a byte count through B, KB and larger units up to TB.
 */
using System;
using System.Globalization;
using System.Text;
using Xunit;

namespace EvteRex.Tests
{
    public class UtilsTests
    {
        [Fact]
        public void ShortCharsetDeclarationIsRead()
        {
            // The text is encoded with the charset it declares, so the round trip succeeds only if
            // that charset is used to decode it.
            byte[] body = Encoding.GetEncoding("iso-8859-2").GetBytes("<meta charset=iso-8859-2>\u0159");
            Assert.Equal("<meta charset=iso-8859-2>\u0159", Utils.Utils.GetObjectBody(body));
        }

        [Fact]
        public void QuotedCharsetDeclarationDecodesNonAsciiCharacter()
        {
            // Here the charset sits inside a quoted content attribute rather than its own charset
            // attribute.
            string html = "<meta http-equiv=\"Content-Type\" content=\"text/html; charset=windows-1250\"><p>\u010D</p>";
            byte[] body = Encoding.GetEncoding("windows-1250").GetBytes(html);
            Assert.Equal(html, Utils.Utils.GetObjectBody(body));
        }

        [Fact]
        public void NullOrDbNullBodyGivesEmptyString()
        {
            Assert.Equal("", Utils.Utils.GetObjectBody(null));
            // DBNull is accepted as well as null, so the method takes a raw database value.
            Assert.Equal("", Utils.Utils.GetObjectBody(DBNull.Value));
        }

        [Fact]
        public void BaseTagsAreRemoved()
        {
            byte[] body = Encoding.ASCII.GetBytes("<base href=\"http://example.com/\"><p>a</p>");
            Assert.Equal("<p>a</p>", Utils.Utils.GetObjectBody(body));
        }

        [Fact]
        public void SizeIsScaledToLargestUnitBelow1024()
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            // Invariant culture makes the decimal separator a point, and the finally block
            // restores the previous culture even when an assert fails.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("5 B", Utils.Utils.GetSizeInMemory(5));
                // 1536 / 1024 = 1.5, which is below 1024, so KB is the unit chosen.
                Assert.Equal("1.5 KB", Utils.Utils.GetSizeInMemory(1536));
            }
            finally
            {
                CultureInfo.CurrentCulture = saved;
            }
        }

        [Fact]
        public void SizeAbovePetabyteStaysInTerabytes()
        {
            long twoPB = 2L * 1024 * 1024 * 1024 * 1024 * 1024;
            // 2 × 1024^5 divided by 1024 four times is 2048. TB is the last unit, so the figure
            // stays above 1024, and as a whole number it needs no culture setting.
            Assert.Equal("2048 TB", Utils.Utils.GetSizeInMemory(twoPB));
        }
    }
}
