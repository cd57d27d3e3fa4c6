using Xunit;

public class StringCipherTests
{
	[Fact]
	public void DecryptGivesBackTheTextOnlyWithTheSameKey()
	{
		string secret = StringCipher.Encrypt("+8-:6?", "key one");
		Assert.Equal("+8-:6?", StringCipher.Decrypt(secret, "key one"));
		Assert.StartsWith(Resources2.ox(828655876), StringCipher.Decrypt(secret, "key two"));
	}
}
