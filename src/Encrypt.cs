using System.Security.Cryptography;
using System.Text;

/// <summary>
/// One-way digest of a text: the hex MD5 of its UTF-8 bytes. The catalogue's kod, the save's
/// Kontrol and the leaderboard's Serial, Kontrol and SIFRE are all made with it.
/// </summary>
static class Encrypt
{
    public static string Sifreli(string metin)
    {
        return System.Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(metin)));
    }
}
