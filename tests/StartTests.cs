/*
 * Smoke checks: the landing page links to registration, and an unknown CNIC is answered with
 * false.
 */
using Xunit;

namespace TermProject2.Tests
{
    public class StartTests : SiteTests
    {
        [Fact]
        public void LandingPageLinksToTheStudentPages() => Assert.Contains("/Admission/register", Get(""));

        [Fact]
        public void CheckAnswersFalseForAnUnknownCnic() => Assert.Equal("false", Get("Admission/check?cnic=" + NewCnic()));
    }
}
