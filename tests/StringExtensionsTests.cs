using Xunit;

public class StringExtensionsTests
{
    [Fact]
    public void TryFormat_gives_empty_text_when_the_format_fails()
    {
        Assert.Equal("a 1", StringExtensions.TryFormat("a {0}", 1));
        Assert.Equal(string.Empty, StringExtensions.TryFormat("a {1}", 1));
        Assert.Equal(string.Empty, StringExtensions.TryFormat(null));
    }
}
