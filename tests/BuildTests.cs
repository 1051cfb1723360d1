/*
 * Checks that PropertiesReader skips a # line, trims the space after a key's colon and drops the
 * quotes around a value whose own colons stay.
 */
using Xunit;

namespace Tests
{
    public class PropertiesReaderTests
    {
        [Fact]
        public void AppConfigLinesAreReadAsKeysAndValues()
        {
            var reader = PropertiesReader.Load("# comment\nentry: main\nurl:\"http://127.0.0.1:80\"\n");
            Assert.Equal("main", reader.Get<string>("entry"));
            Assert.Equal("http://127.0.0.1:80", reader.Get<string>("url"));
        }
    }
}
