// Stand-in for CodingString.Crypt, written for this program from its call.
// By the owner's rule no working decoder is written for the program's hidden strings: DecryptDES
// decrypts nothing and always returns "", which the program takes as "no mail address", so the
// email button opens nothing. It does not: DES, or any other decoding.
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
