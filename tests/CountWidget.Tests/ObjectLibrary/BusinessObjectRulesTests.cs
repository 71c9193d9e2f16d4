/*
 * Checks rules the business objects decide on their own, with no database or service: the new-row
 * flag, password confirmation, license match, the country test and the fields a message and a mail
 * account need.
 */
using ObjectLibrary.BusinessObjects;
using Xunit;

namespace CountWidget.Tests.BusinessObjects
{
    public class BusinessObjectRulesTests
    {
        [Fact]
        public void IsNew_HoldsUntilUpdateIdentityGivesAKey()
        {
            // Save inserts while IsNew, else updates: the count increments build a Page and call UpdateIdentity.
            Page page = new Page();
            Assert.True(page.IsNew);
            // A key of 7 sets PageID and clears IsNew; a key of 0 afterwards makes the page new
            // again.
            page.UpdateIdentity(7);
            Assert.False(page.IsNew);
            Assert.Equal(7, page.PageID);
            page.UpdateIdentity(0);
            Assert.True(page.IsNew);
        }

        [Fact]
        public void ComparePasswordsAndPasswordsMatch_NeedTwoEqualPasswords()
        {
            Login login = new Login { Password = "secret1", ConfirmPassword = "secret1" };
            Assert.True(login.ComparePasswords());
            Assert.True(login.PasswordsMatch);

            // Differing only in case is a mismatch, so the comparison is case-sensitive.
            login.ConfirmPassword = "Secret1";
            Assert.False(login.ComparePasswords());
            Assert.False(login.PasswordsMatch);

            // A missing ConfirmPassword fails the comparison.
            Assert.False(new Login { Password = "secret1" }.ComparePasswords());
            // Two unset passwords do not count as matching.
            Assert.False(new Login().PasswordsMatch);
        }

        [Fact]
        public void IsValidLicense_OnlyForTheCompanysOwnKey()
        {
            Company company = new Company { LicenseKey = "KEY-1234" };
            Assert.True(company.IsValidLicense("KEY-1234"));
            Assert.False(company.IsValidLicense("KEY-9999"));
            // A null key is refused even when the company has a key.
            Assert.False(company.IsValidLicense(null));

            Company noKey = new Company();
            // With no key of its own a company accepts neither null nor an empty key.
            Assert.False(noKey.IsValidLicense(null));
            Assert.False(noKey.IsValidLicense(""));
        }

        [Fact]
        public void IsUSOrCanada_ForCountries1And2Only()
        {
            Assert.True(new State { CountryID = 1 }.IsUSOrCanada);
            Assert.True(new State { CountryID = 2 }.IsUSOrCanada);
            Assert.False(new State { CountryID = 3 }.IsUSOrCanada);
            // The default CountryID of 0 gives false, like 3.
            Assert.False(new State().IsUSOrCanada);
        }

        [Fact]
        public void IsValid_NeedsWhatTheSenderUses()
        {
            OutBox outBox = new OutBox { FromEmail = "a@example.com", ToEmail = "b@example.com", MessageBody = "Hi" };
            Assert.True(outBox.IsValid);
            outBox.ToEmail = "";
            // An empty ToEmail alone makes the message invalid.
            Assert.False(outBox.IsValid);

            EmailAccount account = new EmailAccount { MailServer = "127.0.0.1", MailUserName = "user", MailPassword = "pw" };
            Assert.True(account.IsValid);
            account.MailServer = null;
            // A null MailServer alone makes the account invalid.
            Assert.False(account.IsValid);
        }
    }
}
