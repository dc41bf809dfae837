/*
 * Checks the custom-field answer rules by reaching into FrmCustomField with reflection. Each case
 * builds the form with no owner and a CustomField, puts the answer into the private txtCode box
 * and calls the private parameterless Valid method. The form is disposed after each check. The
 * cases cover type and length limits, forbidden characters, supported special characters, and a
 * regex that takes over from the type rules.
 */
using System.Collections.Generic;
using System.Reflection;
using DaldaLor.Code;
using DaldaLor.Code.Enums;
using DaldaLor.Forms;
using Xunit;

namespace PALIDIN.Tests.App
{
    /// <summary>The answer check of the custom-field prompt, on the form as the engine makes it (never shown).</summary>
    [Collection("App")]
    public class CustomFieldTests
    {
        /// <summary>
        /// The lookups go by the names txtCode and Valid. If either is renamed, GetField or
        /// GetMethod gives null and the check throws before any assertion runs.
        /// </summary>
        private static bool Valid(CustomField field, string answer)
        {
            using (var form = new FrmCustomField(null, field))
            {
                ((Telerik.WinControls.UI.RadTextBox)typeof(FrmCustomField).GetField("txtCode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = answer;
                return (bool)typeof(FrmCustomField).GetMethod("Valid", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
            }
        }

        [Fact]
        public void TypeLengthAndForbiddenCharactersDecideTheAnswer()
        {
            // Digits only, with a length of 2 to 4. "123" has 3 digits and passes. "12a" fails on
            // the letter, "12345" on length 5, and "1" on length 1.
            var numeric = new CustomField { CustomFieldType = EnumCustomFieldType.Numeric, MinFieldLength = 2, MaxFieldLength = 4 };
            Assert.True(Valid(numeric, "123"));
            Assert.False(Valid(numeric, "12a"));
            Assert.False(Valid(numeric, "12345"));
            Assert.False(Valid(numeric, "1"));

            // "Ab 12" passes, so letters, digits and a space all count as alphanumeric. "box"
            // fails only because of the forbidden "x".
            var alpha = new CustomField { CustomFieldType = EnumCustomFieldType.AlphaNumeric, MinFieldLength = 1, MaxFieldLength = 10,
                DoNotSupportCertainCharacters = true, UnsupportedCharacters = new List<string> { "x" } };
            Assert.True(Valid(alpha, "Ab 12"));
            Assert.False(Valid(alpha, "box"));

            // Every supported special character counts as itself, also those a character class treats apart.
            var special = new CustomField { CustomFieldType = EnumCustomFieldType.Numeric, MinFieldLength = 1, MaxFieldLength = 10, SupportSpecialCharacters = true };
            Assert.True(Valid(special, @"1\2]-^["));
            // Allowing special characters does not open a numeric field to letters.
            Assert.False(Valid(special, "12a"));
        }

        [Fact]
        public void RegexReplacesTheTypeRulesButNotTheForbiddenCharacters()
        {
            // Min and max length are both 1, yet the 5-character "B-123" passes, so with UseRegex
            // the length limits do not apply. "B-173" matches the regex but still fails on the
            // forbidden "7".
            var badge = new CustomField { UseRegex = true, Regex = "^B-[0-9]{3}$", MinFieldLength = 1, MaxFieldLength = 1,
                DoNotSupportCertainCharacters = true, UnsupportedCharacters = new List<string> { "7" } };
            Assert.True(Valid(badge, "B-123"));
            Assert.False(Valid(badge, "B-12"));
            Assert.False(Valid(badge, "B-173"));
        }
    }
}
