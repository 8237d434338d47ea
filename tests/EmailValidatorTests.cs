/*
 * Checks that EmailValidator accepts a plain address and a bracketed IP domain, and rejects an
 * address with nothing after the @.
 */
using Xunit;

public class EmailValidatorTests
{
	[Fact]
	public void AcceptsPlainAndBracketedAddressesAndRejectsOneWithNoDomain ()
	{
		Assert.True (EmailValidator.ValidateEmailAddress ("player.one@mail.example.com"));
		Assert.True (EmailValidator.ValidateEmailAddress ("player@[192.168.0.1]"));
		Assert.False (EmailValidator.ValidateEmailAddress ("player@"));
	}
}
