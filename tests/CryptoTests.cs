/*
 * Checks Crypto both ways: two encryptions of one text differ, since each starts with a fresh
 * random IV, yet both decrypt to it; a wrong secret, one flipped byte or a too short input
 * decrypts to null.
 */
using System;
using Sellalin.OwaDesktopShared;
using Xunit;

public class CryptoTests
{
    private const string Secret = "secret";
    private const string Text = "<deployment>Jürgen\r\n</deployment>";

    [Fact]
    public void EachEncryptionDiffersAndBothDecrypt()
    {
        string first = Crypto.EncryptStringAES(Text, Secret);
        string second = Crypto.EncryptStringAES(Text, Secret);

        Assert.NotEqual(first, second);
        Assert.Equal(Text, Crypto.DecryptStringAES(first, Secret));
        Assert.Equal(Text, Crypto.DecryptStringAES(second, Secret));
    }

    [Fact]
    public void DecryptRefusesTextNotMadeWithTheSecret()
    {
        string cipher = Crypto.EncryptStringAES(Text, Secret);
        byte[] tampered = Convert.FromBase64String(cipher);
        // With a 16-byte IV first, byte 20 lies in the cipher text, so the HMAC no longer matches.
        tampered[20] ^= 1;

        Assert.Null(Crypto.DecryptStringAES(cipher, "other secret"));
        Assert.Null(Crypto.DecryptStringAES(Convert.ToBase64String(tampered), Secret));
        // Eight bytes leave a negative cipher length, so the length check returns null.
        Assert.Null(Crypto.DecryptStringAES(Convert.ToBase64String(new byte[8]), Secret));
    }
}
