/*
 * Matches word, dot and hyphen characters, an @, then hostname labels or a bracketed IPv4 prefix,
 * ending in 2 to 4 letters or 1 to 3 digits.
 */
using UnityEngine;
using System.Text.RegularExpressions;

public class EmailValidator : MonoBehaviour {
	
	public static bool ValidateEmailAddress (string email) {
		return Regex.IsMatch(
			email,
			@"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$");
    }

}
