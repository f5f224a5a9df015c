/*
 * Checks passwords against two policies: an admin menu password of 4 to 8 characters that must
 * also pass RegxValidation.IsNumber, and a webserver password of 12 to 65535 characters with at
 * least three of four character classes. A null password throws on its Length access instead of
 * returning false.
 */
using JALREVEX.Common.ErrorProvider;
using System;
using System.Text.RegularExpressions;

namespace JALREVEX.Plugins.SecurityConfigurationTabFeature.Utility
{
    public static class PasswordValidation
    {
        private const int ADMIN_MENU_PASSWORD_MIN_LEN = 4;
        private const int ADMIN_MENU_PASSWORD_MAX_LEN = 8;
        private const int WEBSERVER_PASSWORD_MIN_LEN = 12;
        private const int WEBSERVER_PASSWORD_MAX_LEN = 65535;
        /// <summary>
        /// Timeout for each regex match; a match that runs longer throws
        /// RegexMatchTimeoutException.
        /// </summary>
        private static readonly TimeSpan OneHundredMilliseconds = TimeSpan.FromMilliseconds(100);
        public static bool IsAdminMenuPasswordValid(string password)
        {
            // The length bounds are checked first, so IsNumber runs only on 4 to 8 character
            // input.
            return (password.Length >= ADMIN_MENU_PASSWORD_MIN_LEN && password.Length <= ADMIN_MENU_PASSWORD_MAX_LEN && RegxValidation.IsNumber(password));
        }
        public static bool IsWebserverPasswordValid(string password)
        {
            int passwordRegexCheckCount = 0;
            Regex numberRegex = new Regex("[0-9]+", RegexOptions.Compiled, OneHundredMilliseconds);
            Regex capitalAlphabetRegex = new Regex("[A-Z]+", RegexOptions.Compiled, OneHundredMilliseconds);
            Regex smallAlphabetRegex = new Regex("[a-z]+", RegexOptions.Compiled, OneHundredMilliseconds);
            // The hyphen at the end of the class is a literal character, not a range.
            Regex specialCharRegex = new Regex("[!@#$%^&*()_+=\\[{\\]};:<>|./?,-]", RegexOptions.Compiled, OneHundredMilliseconds);
            // Length is checked before any regex runs, so out-of-range input never reaches the
            // matchers.
            if (password.Length < WEBSERVER_PASSWORD_MIN_LEN || !IsWebserverPasswordUnderMaxLength(password))
            {
                return false;
            }
            if (numberRegex.IsMatch(password))
            {
                passwordRegexCheckCount++;
            }
            if (capitalAlphabetRegex.IsMatch(password))
            {
                passwordRegexCheckCount++;
            }
            if (smallAlphabetRegex.IsMatch(password))
            {
                passwordRegexCheckCount++;
            }
            if (specialCharRegex.IsMatch(password))
            {
                passwordRegexCheckCount++;
            }
            // Example: "abcdefgh1234" has lowercase letters and digits, a count of 2, so it fails;
            // adding "!" raises the count to 3, so it passes.
            return passwordRegexCheckCount >= 3;
        }

        /// <summary>
        /// The upper bound is inclusive, so a 65535 character password passes.
        /// </summary>
        public static bool IsWebserverPasswordUnderMaxLength(string password) {
            return (password.Length <= WEBSERVER_PASSWORD_MAX_LEN);
        }
    }
}
