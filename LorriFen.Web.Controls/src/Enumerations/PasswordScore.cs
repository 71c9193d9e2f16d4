namespace LorriFen.Web.Enumerations
{
    #region enum PasswordScore
    /// <summary>
    /// This enumeration is the strength of a password (PasswordAdvisor.CheckStrength)
    /// </summary>
    public enum PasswordScore
    {
        Blank,
        VeryWeak,
        Weak,
        Good,
        Strong,
        VeryStrong
    }
    #endregion
}
