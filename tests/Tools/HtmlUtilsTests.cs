using Tools.Common;
using Xunit;

namespace Tests.Tools
{
    public class HtmlUtilsTests
    {
        [Fact]
        public void ParseTextForHtmlEscapesTagsAndBreaksLines()
        {
            Assert.Equal("a &lt;b><br />c<br />", HtmlUtils.ParseTextForHtml("a <b>\nc"));
        }

        [Fact]
        public void ConvertTextToLinkKeepsTheLinkText()
        {
            string html = HtmlUtils.ConvertTextToLink("see http://example.org/page now");
            Assert.StartsWith("see <a href='http://example.org/page'>", html);
            Assert.Contains(">http://example.org/page</span></a>", html);
            Assert.EndsWith(" now", html);
        }

        [Fact]
        public void SanitizeDropsTagsOutsideTheWhitelist()
        {
            Assert.Equal("<b>x</b>alert(1)", HtmlUtils.Sanitize("<b>x</b><script>alert(1)</script>"));
            Assert.Equal("<a href=\"http://a.b\">l</a>", HtmlUtils.Sanitize("<a href=\"http://a.b\">l</a><img src=x onerror=y>"));
            Assert.Equal("<SecurityChat><k /></SecurityChat>", HtmlUtils.Sanitize("<SecurityChat><k /></SecurityChat>"));
        }

        [Fact]
        public void SanitizeKeepsAWhitelistedImageButNotOneWithAnotherAttribute()
        {
            Assert.Equal("<img src=\"http://a.b/c.png\">", HtmlUtils.Sanitize("<img src=\"http://a.b/c.png\">"));
            Assert.Equal("<img src=\"http://a.b/c.png\" align=\"top\" alt=\"c\">", HtmlUtils.Sanitize("<img src=\"http://a.b/c.png\" align=\"top\" alt=\"c\">"));
            Assert.Equal("x", HtmlUtils.Sanitize("<img src=\"http://a.b/c.png\" title=\"c\">x"));
            Assert.Equal("x", HtmlUtils.Sanitize("<img src=\"http://a.b/c.png\" align=\"top\" alt=\"c\" title=\"c\">x"));
        }
    }
}
