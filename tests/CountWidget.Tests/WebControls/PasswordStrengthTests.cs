/*
 * Checks the strength labels that LabelPasswordControl.GetPasswordStrength gives, from an empty
 * password to long mixed ones.
 */
using LorriFen.Web.Controls;
using Xunit;

namespace CountWidget.Tests.WebControls
{
    public class PasswordStrengthTests
    {
        [Fact]
        public void Strength_RisesWithLengthAndEachKindOfCharacter()
        {
            Assert.Equal("Blank", LabelPasswordControl.GetPasswordStrength(""));
            // Four characters of four kinds still rate only Very Weak.
            Assert.Equal("Very Weak", LabelPasswordControl.GetPasswordStrength("Ab1!"));
            Assert.Equal("Weak", LabelPasswordControl.GetPasswordStrength("abcdef"));
            Assert.Equal("Good", LabelPasswordControl.GetPasswordStrength("abcdef1"));
            Assert.Equal("Strong!", LabelPasswordControl.GetPasswordStrength("Abcdef1"));
            Assert.Equal("Very Strong", LabelPasswordControl.GetPasswordStrength("Abcdef1!"));
            // Twelve characters get the same top label as eight.
            Assert.Equal("Very Strong", LabelPasswordControl.GetPasswordStrength("Abcdefghij1!"));
        }
    }
}
