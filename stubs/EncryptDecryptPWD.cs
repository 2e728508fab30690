// Stand-in for Fenratra.Security.EncryptDecryptPWD, which no file of this project holds. The code
// hides its database password with it; no decoder is written here, so Decrypt hands back the text
// it is given.
namespace Fenratra.Security
{
    public class EncryptDecryptPWD
    {
        public string Decrypt(string text)
        {
            return text;
        }
    }
}
