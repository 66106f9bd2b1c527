using SollaNor.Common;
using Xunit;

namespace SollaNor.Tests
{
    public class InputTests
    {
        [Fact]
        public void FilterDoublesQuotesAndGivesNullForEmptyInput()
        {
            Assert.Equal("O''Brien", Input.Filter("O'Brien"));
            Assert.Null(Input.Filter(""));
            Assert.Null(Input.Filter(null));
        }

        [Fact]
        public void Md5IsLowerCaseAndHalfKeepsTheMiddleSixteen()
        {
            Assert.Equal("21232f297a57a5a743894a0e4a801fc3", Input.MD5("admin", false));
            Assert.Equal("7a57a5a743894a0e", Input.MD5("admin"));
        }

        [Fact]
        public void GetSubStringCutsToTheLengthAndMarksTheCut()
        {
            Assert.Equal("abc", Input.GetSubString("abcdef", 3));
            Assert.Equal("", Input.GetSubString(null, 3));
            Assert.Equal("abc...", Input.GetSubString("abcdef", 3, "..."));
            Assert.Equal("ab", Input.GetSubString("ab", 3, "..."));
        }

        [Fact]
        public void IsVipRefusesAKeyThatWasNotMadeForTheName()
        {
            Assert.False(Input.IsVip("example.com", "0123456789abcdef"));
            Assert.False(Input.IsVip("", "0123456789abcdef"));
        }
    }
}
