/*
 * Checks a new password and its confirmation against presence, match, length, character-class and
 * forbidden-symbol rules, and collects a readable message for each broken rule.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using NorbeVel.Mobile.Core.Resources;

namespace NorbeVel.Mobile.Core.ViewModels
{
    public class PasswordValidator
    {
        private readonly string _password;
        private readonly string _passwordConfirmation;

        public PasswordValidator(
            string password,
            string passwordConfirmation)
        {
            _password = password;
            _passwordConfirmation = passwordConfirmation;
        }

        /// <summary>
        /// Returns an empty list when the password is acceptable, otherwise one message per failed
        /// rule in check order. For example, "Abcdefg1!" passes with no messages, while "Abcdefg1#"
        /// still fails once, on the "#" rule.
        /// </summary>
        public IEnumerable<string> Validate()
        {
            var failures = new List<string>();

            // Each pattern only needs to find one character of its class anywhere in the string,
            // since IsMatch searches the whole input.
            var regexLowerCharacters = new Regex("(.*[a-z].*)", RegexOptions.Compiled);
            var regexUpperCharacters = new Regex("(.*[A-Z].*)", RegexOptions.Compiled);
            var regexDigits = new Regex("(.*\\d)", RegexOptions.Compiled);
            // \W matches any character that is not a letter, digit or underscore, so an underscore
            // alone does not satisfy this rule while a space does.
            var specialCharactersRegex = new Regex("(?=.*\\W)", RegexOptions.Compiled);

            // The first three checks are exclusive, so at most one of them is reported, and the
            // content rules run only once both fields are filled and identical.
            if (string.IsNullOrWhiteSpace(_password))
            {
                failures.Add("Password field cannot be empty");
            }
            else if (string.IsNullOrWhiteSpace(_passwordConfirmation))
            {
                failures.Add("Password confirmation field cannot be empty");
            }
            else if (_password != _passwordConfirmation)
            {
                failures.Add("Password and Password Confirmation do not match");
            }
            else
            {

                // Length counts UTF-16 characters, so seven letters plus one symbol reach exactly
                // 8 and pass.
                if (_password.Length < 8)
                {
                    failures.Add(NorbeVelAppsResources.Password_must_be_at_least_8_characters_in_length_);
                }

                if (!regexLowerCharacters.IsMatch(_password))
                {
                    failures.Add(NorbeVelAppsResources.Password_must_contain_one_lower_case_letter__a_z__);
                }

                if (!regexUpperCharacters.IsMatch(_password))
                {
                    failures.Add(NorbeVelAppsResources.Password_must_contain_one_upper_case_letter__A_Z__);
                }

                if (!regexDigits.IsMatch(_password))
                {
                    failures.Add(NorbeVelAppsResources.Password_must_contain_one_number__0_9__);
                }

                if (!specialCharactersRegex.IsMatch(_password))
                {
                    failures.Add(NorbeVelAppsResources.Password_must_contain_one_of_the_following_symbols);
                }
                // Every symbol listed from here on also satisfies the \W check above, so the
                // symbols that can actually meet that rule are the non-word characters not
                // rejected here. Each symbol present adds its own message.
                if (_password.Contains("#")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_3); }
                if (_password.Contains("^")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_14); }
                if (_password.Contains("@")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_10); }
                if (_password.Contains("%")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_4); }
                if (_password.Contains("{")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_16); }
                if (_password.Contains("}")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_18); }
                if (_password.Contains("[")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_11); }
                if (_password.Contains("]")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_13); }
                if (_password.Contains("(")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_5); }
                if (_password.Contains(")")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_6); }
                if (_password.Contains("/")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_7); }
                if (_password.Contains(@"\")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_12); }
                if (_password.Contains("'")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_1); }
                if (_password.Contains("\"")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_2); }
                if (_password.Contains("`")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_15); }
                if (_password.Contains(",")) { failures.Add(NorbeVelAppsResources.Password_must_contain_one_of_the_following_symbols); }
                if (_password.Contains(";")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_9); }
                if (_password.Contains(":")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_8); }
                if (_password.Contains("<")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_19); }
                if (_password.Contains(">")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_20); }
                if (_password.Contains("|")) { failures.Add(NorbeVelAppsResources.Password_may_not_contain_17); }

            }

            // Returned as a list, so callers can test Any() and take First() without re-running
            // the checks.
            return failures;

        }
    }
}
