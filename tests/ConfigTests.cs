/*
 * Checks Config's three lookups, for configuration text, exception messages and images. A name
 * that is not found gives null rather than an exception.
 */
using System.Drawing;
using Fenratra.Cipher.Resource;
using Xunit;

namespace Security.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void GetConfigStringReadsTheConfiguration()
        {
            Assert.Equal("Cipher", Config.GetConfigString("ProductName"));
        }

        [Fact]
        public void GetExceptionStringReadsTheExceptions()
        {
            Assert.Equal("The cards could not be read.", Config.GetExceptionString("GetCards_FatalError"));
        }

        [Fact]
        public void GetImageReadsTheImages()
        {
            // IsType requires exactly Bitmap, not a subclass, and the logo must be 16 by 16.
            Bitmap logo = Assert.IsType<Bitmap>(Config.GetImage("Logo"));
            Assert.Equal(new Size(16, 16), logo.Size);
        }

        [Fact]
        public void NamesThatAreNotThereGiveNull()
        {
            Assert.Null(Config.GetConfigString("Missing"));
            Assert.Null(Config.GetExceptionString("Missing"));
            Assert.Null(Config.GetImage("Missing"));
        }
    }
}
