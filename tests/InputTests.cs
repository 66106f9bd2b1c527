/*
 * Unit tests for the static Input helpers, called directly without the site: filtering, hashing,
 * cutting, HTML and hex conversions and the key check.
 */
using SollaNor.Common;
using Xunit;

namespace SollaNor.Tests
{
    public class InputTests
    {
        [Fact]
        public void FilterRejectsSqlWordsAndQuotesButKeepsNamesHoldingThemAndGivesNullForEmptyInput()
        {
            Assert.Throws<System.Exception>(() => Input.Filter("O'Brien"));
            Assert.Throws<System.Exception>(() => Input.Filter("Select"));
            Assert.Throws<System.Exception>(() => Input.Filter("a*"));
            // The name contains a SQL word only inside a longer word and passes unchanged.
            Assert.Equal("sandy_webmaster", Input.Filter("sandy_webmaster"));
            Assert.Null(Input.Filter(""));
            Assert.Null(Input.Filter(null));
        }

        [Fact]
        public void Md5IsLowerCaseAndHalfKeepsTheMiddleSixteen()
        {
            Assert.Equal("21232f297a57a5a743894a0e4a801fc3", Input.MD5("admin", false));
            // The short form is characters 8 to 23 of the 32-character hash:
            // 21232f29|7a57a5a743894a0e|4a801fc3.
            Assert.Equal("7a57a5a743894a0e", Input.MD5("admin"));
        }

        [Fact]
        public void GetSubStringCutsToTheLengthAndMarksTheCut()
        {
            Assert.Equal("abc", Input.GetSubString("abcdef", 3));
            Assert.Equal("", Input.GetSubString(null, 3));
            Assert.Equal("abc...", Input.GetSubString("abcdef", 3, "..."));
            // The marker is added only when text was cut; "ab" is within 3 and comes back as is.
            Assert.Equal("ab", Input.GetSubString("ab", 3, "..."));
        }

        [Fact]
        public void HtmlEncodingsKeepTheTextAsTyped()
        {
            Assert.Equal("Hello &lt;SCRIPT&gt;alert(1)</Script&gt;", Input.Htmls("Hello <SCRIPT>alert(1)</Script>"));
            Assert.Equal("say \"hi\" c:\\x", Input.xmlToHtml(Input.HtmlToXml("say \\\"hi\\\" c:\\x")));
            // Tags are dropped along with every space, so "Come on in, x=1" becomes
            // "Comeonin,x=1".
            Assert.Equal("Comeonin,x=1hi", Input.FilterHTML("<p>Come on in, x=1 <b onclick=\"f()\">hi</b></p>"));
        }

        [Fact]
        public void HexFromChsWritesTwoDigitsForEachByte()
        {
            Assert.Equal("610A6220", Input.GetHexFromChs("a\nb"));
            // Two uppercase hex digits per byte: 61 a, 0A newline, 62 b, then 20, which decodes as
            // the trailing space.
            Assert.Equal("a\nb ", Input.GetChsFromHex(Input.GetHexFromChs("a\nb")));
        }

        [Fact]
        public void IsVipRefusesAKeyThatWasNotMadeForTheName()
        {
            Assert.False(Input.IsVip("example.com", "0123456789abcdef"));
            Assert.False(Input.IsVip("", "0123456789abcdef"));
        }
    }
}
