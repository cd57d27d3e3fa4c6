/*
 * Checks that an encrypted text decrypts with the same key and that a different key throws a
 * CryptographicException.
 */
using System.Security.Cryptography;
using Xunit;

public class StringCipherTests
{
	[Fact]
	public void DecryptGivesBackTheTextOnlyWithTheSameKey()
	{
		string secret = StringCipher.Encrypt("+8-:6?", "key one");
		Assert.Equal("+8-:6?", StringCipher.Decrypt(secret, "key one"));
		Assert.Throws<CryptographicException>(() => StringCipher.Decrypt(secret, "key two"));
	}
}
