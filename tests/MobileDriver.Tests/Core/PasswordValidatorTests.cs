/*
 * Checks the list of messages PasswordValidator returns. A missing field or a mismatch gives
 * exactly one message and no content messages. A password meeting every rule gives none. Each
 * content rule and each forbidden symbol adds its own message.
 */
using System.Linq;
using NorbeVel.Mobile.Core.Resources;
using NorbeVel.Mobile.Core.ViewModels;
using Xunit;

namespace MobileDriver.Tests.Core
{
    public class PasswordValidatorTests
    {
        /// <summary>
        /// Each row expects a single message. The second row shows that a whitespace-only
        /// confirmation counts as empty. The third row differs only in its last character, so the
        /// match is checked exactly.
        /// </summary>
        [Theory]
        [InlineData("", "", "Password field cannot be empty")]
        [InlineData("Abcdef1!", " ", "Password confirmation field cannot be empty")]
        [InlineData("Abcdef1!", "Abcdef1?", "Password and Password Confirmation do not match")]
        public void Presence_and_match_are_checked_before_content(string password, string confirmation, string failure)
        {
            Assert.Equal(new[] { failure }, new PasswordValidator(password, confirmation).Validate());
        }

        [Fact]
        public void Each_content_rule_reports_its_own_failure()
        {
            // "Abcdef1!" meets every rule: eight characters, a lower-case and an upper-case
            // letter, a digit and the symbol "!". Each case below breaks one of these from that
            // baseline, for example "Ab1!" with only four characters.
            Assert.Empty(Validate("Abcdef1!"));
            Assert.Contains(NorbeVelAppsResources.Password_must_be_at_least_8_characters_in_length_, Validate("Ab1!"));
            Assert.Contains(NorbeVelAppsResources.Password_must_contain_one_lower_case_letter__a_z__, Validate("ABCDEF1!"));
            Assert.Contains(NorbeVelAppsResources.Password_must_contain_one_upper_case_letter__A_Z__, Validate("abcdef1!"));
            Assert.Contains(NorbeVelAppsResources.Password_must_contain_one_number__0_9__, Validate("Abcdefg!"));
            Assert.Contains(NorbeVelAppsResources.Password_must_contain_one_of_the_following_symbols, Validate("Abcdefg1"));
        }

        [Fact]
        public void Every_forbidden_symbol_adds_a_failure()
        {
            // The password passes length, case and digit checks. Exactly two messages are
            // expected, one per forbidden character, so the required-symbol rule adds nothing for
            // it.
            var failures = Validate("Abcdef1#@").ToList();

            Assert.Equal(2, failures.Count);
            Assert.Contains("Password may not contain #", failures);
            Assert.Contains("Password may not contain @", failures);
        }

        /// <summary>
        /// Password and confirmation are the same string, so the match check passes and only the
        /// content rules can report.
        /// </summary>
        private static string[] Validate(string password) => new PasswordValidator(password, password).Validate().ToArray();
    }
}
