using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuickCopy;
using Xunit;

namespace CountWidget.Tests.QuickCopy
{
    // The working folder is the process's: no other test may run meanwhile.
    [CollectionDefinition("QuickCopy", DisableParallelization = true)]
    public class QuickCopyCollection { }

    // MainForm as Program.Main builds it (an X display: scripts/test.sh runs the tests under xvfb-run). Mono (without
    // MONO_IOMAP) reads the code's C:\... paths as names of files in the working folder, so each test runs in a temporary one.
    [Collection("QuickCopy")]
    public class QuickCopyTests : IDisposable
    {
        private const string Source = @"C:\Projects\LorriFen\Web\Controls\LorriFen.Web.Controls.Publlished\bin\LorriFen.Web.Controls";
        private const string Destination = @"C:\Projects\LorriFen\Web\Samples\WebControlsSample\Components\LorriFen.Web.Controls";
        private readonly string oldFolder = Directory.GetCurrentDirectory();
        private readonly string folder = Path.Combine(Path.GetTempPath(), "quickcopy-" + Guid.NewGuid().ToString("N"));

        public QuickCopyTests()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            File.WriteAllText(Source + ".dll", "dll bytes");
            File.WriteAllText(Source + ".pdb", "pdb bytes");
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(oldFolder);
            Directory.Delete(folder, true);
        }

        // presses Copy Files and closes the message box it shows; returns the box's title and text
        private string[] PressCopyFiles()
        {
            using (MainForm form = new MainForm())
            using (Timer timer = new Timer { Interval = 100 })
            {
                string[] shown = null;
                timer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                    if (box == null) return;
                    shown = new[] { box.Text, (string) box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) };
                    box.Close();
                };
                form.Show();
                timer.Start();
                ((Button) form.Controls["CopyFilesButton"]).PerformClick();
                return shown;
            }
        }

        [Fact]
        public void CopyFiles_CopiesTheDllAndPdb_AndSaysSo_AFailedCopySaysCopyError()
        {
            Assert.Equal(new[] { "Success", "Copied 2 files." }, PressCopyFiles());
            Assert.Equal("dll bytes", File.ReadAllText(Destination + ".dll"));
            Assert.Equal("pdb bytes", File.ReadAllText(Destination + ".pdb"));

            // Mono copies into a folder that stands at the DLL's destination: a folder of the source's name in it can't be written
            File.Delete(Destination + ".dll");
            Directory.CreateDirectory(Destination + ".dll/" + Source + ".dll");
            Assert.Equal(new[] { "Error", "Copy Error" }, PressCopyFiles());
        }
    }
}
