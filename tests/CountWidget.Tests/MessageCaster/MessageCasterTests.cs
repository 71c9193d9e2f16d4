/*
 * Drives MainForm's send cycle against a real SMTP server process and the database, then rereads
 * the OutBox rows to see which were sent, left unsent or cancelled. SmtpStandIn is a collection
 * fixture: one python server process serves every test in the collection, its delivered mail is
 * read back from a maildir, and it is killed at the end. Each test queues rows through
 * OutBoxWidgetService or straight through the gateway, calls MessagesTimer_Tick by reflection, and
 * checks the rows and mail again. The random tag in every name, subject and key lets the
 * assertions pick out this test's rows and mail among everything else in the database and server.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Net.Sockets;
using System.Reflection;
using LorriFen.Widgets.OutBoxWidgets.MessageCaster;
using ObjectLibrary.BusinessObjects;
using Xunit;
using OutBoxService = LorriFen.Widgets.OutBoxWidget.OutBoxWidgetService.OutBoxWidgetService;

namespace CountWidget.Tests.MessageCaster
{
    // The SMTP stand-in (stubs/smtp) on 127.0.0.1:25 for one user, storing what it receives in a maildir.
    public sealed class SmtpStandIn : IDisposable
    {
        /// <summary>
        /// The single account the server accepts; an EmailAccount given any other password is
        /// refused, which the cancellation test relies on.
        /// </summary>
        public const string User = "caster", Password = "caster-password";
        /// <summary>
        /// A fresh folder under the temp path per fixture, so mail from earlier runs never shows up
        /// in Messages.
        /// </summary>
        private readonly string mailDir = Path.Combine(Path.GetTempPath(), "smtp-" + Guid.NewGuid().ToString("N"));
        private readonly Process process;

        public SmtpStandIn()
        {
            // Walks up from the build output through parent folders until one holds
            // CountWidget.sln, so the server script is found from the repository root wherever the
            // tests are built.
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "CountWidget.sln"))) root = Path.GetDirectoryName(root);
            process = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                $"{root}/stubs/smtp/smtp_server.py 127.0.0.1:25 {User} {Password} {mailDir}") { UseShellExecute = false });
            // Polls up to 100 times with a 100 ms pause, about ten seconds in all, and stops early
            // if the process has exited; either way it then falls through to the exception.
            for (int i = 0; i < 100 && !process.HasExited; i++)
            {
                // A connection that opens means the server is listening, so the constructor
                // returns; a refused one throws SocketException and the loop waits and tries
                // again.
                try { new TcpClient("127.0.0.1", 25).Close(); return; } catch (SocketException) { System.Threading.Thread.Sleep(100); }
            }
            throw new InvalidOperationException("the SMTP stand-in did not start on 127.0.0.1:25");
        }

        /// <summary>
        /// Reads every delivered message whole from the maildir's new folder; before any delivery
        /// that folder does not exist and the result is an empty array.
        /// </summary>
        public string[] Messages => Directory.Exists(mailDir + "/new") ? Directory.GetFiles(mailDir + "/new").Select(File.ReadAllText).ToArray() : new string[0];

        public void Dispose()
        {
            // Kills the server and removes the maildir with everything in it.
            process.Kill();
            if (Directory.Exists(mailDir)) Directory.Delete(mailDir, true);
        }
    }

    // MainForm processes every unsent row in the database: no other test may queue rows meanwhile.
    [CollectionDefinition("MessageCaster", DisableParallelization = true)]
    public class MessageCasterCollection : ICollectionFixture<SmtpStandIn> { }

    // MainForm as MessageCaster runs it (needs an X display: scripts/test.sh runs the tests under xvfb-run),
    // against the database scripts/db.sh loads; messages are queued through OutBoxWidgetService.
    [Collection("MessageCaster")]
    public class MessageCasterTests
    {
        private readonly SmtpStandIn smtp;
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own gateway, MainForm and
        /// tag.
        /// </summary>
        private readonly DataGateway.Gateway gateway = new DataGateway.Gateway();
        private readonly MainForm form = new MainForm();
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 12);

        /// <summary>
        /// The fixture is built once for the collection and handed to every test instance.
        /// </summary>
        public MessageCasterTests(SmtpStandIn smtp) { this.smtp = smtp; }

        // what MessagesTimer calls on each tick
        private void Tick() => typeof(MainForm).GetMethod("MessagesTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        /// <summary>
        /// Saves a company whose license key matches the one its messages will carry; the CompanyID
        /// read afterwards comes back on the object passed by ref.
        /// </summary>
        private Company NewCompany(int accountLimit, int monthCount)
        {
            Company company = new Company { Name = "Co " + tag, LicenseKey = "key-" + tag, AccountLimit = accountLimit, MonthCount = monthCount, Active = true };
            Assert.True(gateway.SaveCompany(ref company));
            return company;
        }

        // the account's row points at the SMTP stand-in on this machine
        private OutBox Message(Company company, string mailPassword, string subject)
        {
            // Each call saves a new account, so each message carries its own account and password.
            EmailAccount account = new EmailAccount { CompanyID = company.CompanyID, AccountName = "Mail " + tag, MailServer = "127.0.0.1", MailUserName = SmtpStandIn.User, MailPassword = mailPassword, Active = true };
            Assert.True(gateway.SaveEmailAccount(ref account));
            // Returned unsaved: the caller either queues it through the service or saves it itself
            // to skip the service's checks.
            return new OutBox { CompanyID = company.CompanyID, LicenseKey = company.LicenseKey, EmailAccountID = account.EmailAccountID, FromEmail = "from@example.com", ToEmail = "to@example.com", Subject = subject + " " + tag, MessageBody = "<p>Body</p>" };
        }

        [Fact]
        public void AQueuedMessageArrivesAtTheSmtpServerAndIsMarkedSent_AWrongKeyStaysUnsent()
        {
            // A limit of 100 with a month count of 0 keeps this company clear of the account-limit
            // cancellation.
            Company company = NewCompany(100, 0);
            OutBox hello = Message(company, SmtpStandIn.Password, "Hello");
            // with an inline image, whose copy in the working folder is removed once sent
            hello.ImagePath = Path.Combine(Path.GetTempPath(), "logo-" + tag + ".png");
            File.WriteAllBytes(hello.ImagePath, new byte[] { 137, 80, 78, 71 });
            // Snapshot of the png files in the working folder before sending; getting the same
            // list afterwards shows the working copy of the image was removed.
            string[] images = Directory.GetFiles(".", "*.png");
            // The service saves the row and hands back the saved OutBox, whose OutboxID is read
            // after the tick.
            OutBox queued = new OutBoxService().SendOutBoxItem(hello);
            OutBox wrongKey = Message(company, SmtpStandIn.Password, "Wrong key");
            wrongKey.LicenseKey = "wrong-" + tag;
            // Saved through the gateway, since its license key no longer matches the company's.
            Assert.True(gateway.SaveOutBox(ref wrongKey));

            // One tick handles every unsent row at once, both of these messages included.
            Tick();

            Assert.True(gateway.FindOutBox(queued.OutboxID).Sent);
            Assert.Contains(smtp.Messages, m => m.Contains("Subject: Hello " + tag) && m.Contains("logo-" + tag + ".png"));
            Assert.Equal(images, Directory.GetFiles(".", "*.png"));
            OutBox left = gateway.FindOutBox(wrongKey.OutboxID);
            // The mismatched key leaves the row untouched: neither sent nor cancelled, so it stays
            // in the unsent queue.
            Assert.False(left.Sent || left.Cancelled);
            Assert.DoesNotContain(smtp.Messages, m => m.Contains("Wrong key " + tag));
            // Removes the source image written above; the working-folder copy was checked
            // separately.
            File.Delete(hello.ImagePath);
        }

        [Fact]
        public void OverTheAccountLimitIsCancelled_AFailedSendCountsAttemptsAndIsCancelledAtThree()
        {
            // queued to a subscriber list, which OutBoxWidgetService does not hold to the limit
            Company full = NewCompany(5, 5);
            OutBoxService service = new OutBoxService();
            // The list is created through the service with the company's own key.
            SubscriberList list = service.AddSubscriberList(new SubscriberList { CompanyID = full.CompanyID, LicenseKey = full.LicenseKey, SubscriberListName = "List " + tag });
            OutBox overLimit = Message(full, SmtpStandIn.Password, "Over limit");
            Assert.True(service.SendMessageToSubscriberList(overLimit, list));
            // the server refuses the account's password
            OutBox refused = service.SendOutBoxItem(Message(NewCompany(100, 0), "wrong-password", "Refused"));

            // First tick: the over-limit row is cancelled at once, while the refused send only
            // counts one attempt and stays queued.
            Tick();

            OutBox cancelled = gateway.FindOutBox(overLimit.OutboxID);
            Assert.True(cancelled.Cancelled);
            Assert.Equal("Your company has exceeded its account limit.", cancelled.CancelledReason);
            OutBox failed = gateway.FindOutBox(refused.OutboxID);
            Assert.Equal(1, failed.Attempts);
            Assert.False(failed.Cancelled || failed.Sent);
            // The SMTP failure is kept in form.Exceptions and the tick still returns normally.
            Assert.Contains(form.Exceptions, e => e is SmtpException);

            // Two more ticks take the attempts from 1 to 2 and then to 3, where the row is
            // cancelled instead of retried.
            Tick();
            Tick();

            failed = gateway.FindOutBox(refused.OutboxID);
            Assert.Equal(3, failed.Attempts);
            Assert.True(failed.Cancelled);
            Assert.Equal("This message could not be sent.", failed.CancelledReason);
            // Neither message of this test reached the server.
            Assert.DoesNotContain(smtp.Messages, m => m.Contains(tag));
        }
    }
}
