using System.Linq;
using LorriFen.Web.Enumerations;

namespace LorriFen.Web.Util
{
    #region class PasswordAdvisor
    /// <summary>
    /// This class rates the strength of a password
    /// </summary>
    public class PasswordAdvisor
    {
        #region Methods

            #region CheckStrength(string password)
            /// <summary>
            /// This method returns the strength of the password: Blank when empty, VeryWeak under
            /// 6 characters, else Weak raised one level for each of: a digit, upper and lower
            /// case letters, a symbol, 12 or more characters (at most VeryStrong)
            /// </summary>
            public static PasswordScore CheckStrength(string password)
            {
                // initial value
                PasswordScore passwordScore = PasswordScore.Blank;

                // if the password exists
                if (!string.IsNullOrEmpty(password))
                {
                    // short passwords are very weak whatever they hold
                    int score = (int) PasswordScore.VeryWeak;

                    // if the password is long enough to rate
                    if (password.Length >= 6)
                    {
                        // start at weak
                        score = (int) PasswordScore.Weak;

                        // each kind of character raises the score
                        if (password.Any(char.IsDigit)) score++;
                        if ((password.Any(char.IsUpper)) && (password.Any(char.IsLower))) score++;
                        if (password.Any(c => !char.IsLetterOrDigit(c))) score++;
                        if (password.Length >= 12) score++;
                    }

                    // set the return value
                    passwordScore = (PasswordScore) System.Math.Min(score, (int) PasswordScore.VeryStrong);
                }

                // return value
                return passwordScore;
            }
            #endregion

        #endregion
    }
    #endregion
}
