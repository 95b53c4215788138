/*
 * Tests UniWebViewMessage parsing of scheme, path and URL-decoded arguments, and the equality
 * operators of UniWebViewEdgeInsets.
 */
using Xunit;

public class WebViewTests
{
    [Fact]
    public void MessageSplitsSchemePathAndDecodedArguments()
    {
        // The trailing slash is dropped from the path, %20 is decoded, a key with no value is not
        // stored, and a value may itself contain "://".
        var message = new UniWebViewMessage("myapp://hello/world/?name=a%20b&top=1&bare&next=b://c");
        Assert.Equal("myapp", message.scheme);
        Assert.Equal("hello/world", message.path);
        Assert.Equal("a b", message.args["name"]);
        Assert.Equal("1", message.args["top"]);
        Assert.Equal("b://c", message.args["next"]);
        Assert.Equal(3, message.args.Count);

        // Text with no scheme separator leaves every part null.
        var bad = new UniWebViewMessage("nothing-here");
        Assert.Null(bad.scheme);
        Assert.Null(bad.path);
        Assert.Null(bad.args);
    }

    [Fact]
    public void InsetsCompareByFieldsAndNullOnlyEqualsNull()
    {
        UniWebViewEdgeInsets none = null, insets = new UniWebViewEdgeInsets(1, 2, 3, 4);
        Assert.True(none == null);
        // A null on either side compares unequal without throwing.
        Assert.True(none != insets && insets != none);
        Assert.True(insets == new UniWebViewEdgeInsets(1, 2, 3, 4));
        Assert.True(insets != new UniWebViewEdgeInsets(4, 3, 2, 1));
    }
}
