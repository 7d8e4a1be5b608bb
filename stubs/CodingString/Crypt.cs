// Stand-in for CodingString.Crypt: no decoder is written, so DecryptDES returns "" and the email button opens nothing.
namespace CodingString
{
    public static class Crypt
    {
        public static string DecryptDES(string cipherText, string key)
        {
            return "";
        }
    }
}
