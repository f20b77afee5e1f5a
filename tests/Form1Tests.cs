/*
 * Tests Form1 by building ALU files byte by byte, dropping them on the data box and filling or
 * clicking its private controls, then checking the text, colours and registration files that
 * result. xUnit makes a new instance for each test, so each test gets its own temporary folder as
 * the current directory and a freshly shown Form1. The constructor and Dispose bracket every test:
 * Form1 is built only after the directory change, and the folder is deleted only after the form
 * closes and the old directory is back. Message boxes and dialogs are answered from a timer set up
 * before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace ApplicationRegistrationFileMaker.Tests
{
    // Drives Form1 as the designer wires it: its private controls are reached by reflection and
    // their events raised; modal boxes are answered from a WinForms timer.
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The GUID in the name gives each test instance its own folder, so files written by one
        /// test cannot satisfy another test's File.Exists checks.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "arfm" + Guid.NewGuid().ToString("N"));
        private readonly string startDirectory = Environment.CurrentDirectory;
        private readonly Form1 form;

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            // outputLocation is "." in App.config, so registration files land in the current folder.
            Environment.CurrentDirectory = dir;
            // Built after the directory change so that any relative path the form resolves points
            // into the test folder. Show also puts it in Application.OpenForms, which WhenOpened
            // skips.
            form = new Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            Environment.CurrentDirectory = startDirectory;
            // Recursive delete also removes the .aif files and the ALUs that the test wrote there.
            Directory.Delete(dir, true);
        }

        private T Field<T>(string name)
        {
            // GetField returns null for an unknown or misspelt control name, so the GetValue call
            // then throws rather than returning a default.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Raise(Control control, string method, EventArgs e)
        {
            // Calls Control's protected On* method, such as OnLeave, which raises the public event
            // that the form's handler is attached to.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        // Writes an ALU: the header, an 8-byte MCD number, then code, data, DIR, FCI, signature
        // and KTU, each a 2-byte big-endian length and that many bytes of 0x10, 0x11, ...
        private string WriteAlu(string name, int header, params int[] sizes)
        {
            // Example: WriteAlu("app.alc", 0, 18, 2, 1, 3, 4, 0) writes 0 header bytes, 8 MCD
            // bytes, six 2-byte lengths and 18+2+1+3+4+0 = 28 section bytes, 48 bytes in all.
            List<byte> bytes = Enumerable.Repeat((byte)0xFF, header).ToList();
            bytes.AddRange(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 });
            for (int s = 0; s < sizes.Length; s++)
            {
                // High byte first, so a size of 300 is written as 0x01, 0x2C; the byte casts keep
                // only the low 16 bits.
                bytes.Add((byte)(sizes[s] >> 8));
                bytes.Add((byte)sizes[s]);
                bytes.AddRange(Enumerable.Repeat((byte)(0x10 + s), sizes[s]));
            }
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, bytes.ToArray());
            return path;
        }

        private string Drop(string path)
        {
            TextBox aluData = Field<TextBox>("tAluData");
            DragEventArgs args = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            // DragEnter is raised before DragDrop, with the same arguments, as in a real drag.
            Raise(aluData, "OnDragEnter", args);
            Raise(aluData, "OnDragDrop", args);
            return aluData.Text;
        }

        // Runs answer on the first form other than Form1 that opens, such as a message box.
        private static void WhenOpened(Action<Form> answer)
        {
            // Ticks arrive on the UI thread only while a message loop runs; the modal box's own
            // loop provides it while the click is still blocked.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is Form1));
                if (open == null) return;
                // Stopped before answering so that the same box is not handled twice on a later
                // tick.
                timer.Stop();
                answer(open);
            };
            timer.Start();
        }

        private static void PressOk(Form open)
        {
            // First throws if the open form has no button labelled OK, which fails the test rather
            // than hanging it.
            open.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
        }

        // Returns the text of the message box that click shows, after pressing its OK.
        private static string MessageAfter(Action click)
        {
            string message = null;
            WhenOpened(box =>
            {
                // Mono's message box keeps its text in this field.
                message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                PressOk(box);
            });
            click();
            // message is already set here, because click returns only after PressOk has closed the
            // modal box.
            return message;
        }

        private string WriteRegistration(string aid, bool withAlu = true)
        {
            // Sizes are 18 code bytes, 2 data, 1 DIR, 3 FCI and empty signature and KTU.
            if (withAlu) Drop(WriteAlu("app.alc", 0, 18, 2, 1, 3, 4, 0));
            Field<TextBox>("tAid").Text = aid;
            Field<TextBox>("tMnemonic").Text = "MyApp";
            Field<ComboBox>("cAppType").SelectedItem = "Shell";
            Field<ComboBox>("cInterface").SelectedItem = "Contactless only";
            Field<ComboBox>("cAtrHistoricalBytes").SelectedItem = "No access required";
            Field<TextBox>("tSession").Text = "300";
            return MessageAfter(Field<Button>("bWriteAIF").PerformClick);
        }

        /// <summary>
        /// SHA-1 of the 18 code bytes of 0x10 that WriteAlu writes for a code size of 18, as 40
        /// upper-case hex digits.
        /// </summary>
        private static readonly string CodeHash = string.Concat(new SHA1Managed().ComputeHash(Enumerable.Repeat((byte)0x10, 18).ToArray()).Select(b => b.ToString("X2")));

        [Fact]
        public void StartTitlesTheWindowWithTheVersion()
        {
            Assert.Equal("Application Registration File Generator v" + typeof(Form1).Assembly.GetName().Version, form.Text);
        }

        [Theory]
        [InlineData("plain.alc", 0, 0, 0, "Unprotected")]
        [InlineData("signed.alc", 0, 4, 0, "Signed")]
        [InlineData("secret.aur", 56, 4, 2, "Confidential")]
        public void DroppingAnAluShowsItsSections(string name, int header, int sigLen, int ktuLen, string aluType)
        {
            // 18 code bytes are expected as a line of 16 bytes and then "1010", and the 40-digit
            // hash as 32 digits and then the last 8.
            string text = Drop(WriteAlu(name, header, 18, 2, 1, 3, sigLen, ktuLen));

            Assert.StartsWith("MCD Number = 0x0102030405060708\r\nCode size = 18 dec\r\n", text);
            Assert.Contains("Code = \r\n" + string.Concat(Enumerable.Repeat("10", 16)) + "\r\n1010\r\n", text);
            Assert.Contains("SHA-1 hash of the code is:-\r\n" + CodeHash.Substring(0, 32) + "\r\n" + CodeHash.Substring(32) + "\r\n", text);
            Assert.Contains("Data size = 2 dec\r\n1111\r\nDIR size = 1 dec\r\n12\r\nFCI size = 3 dec\r\n131313\r\n", text);
            Assert.Contains("Signature size = " + sigLen + " dec\r\n", text);
            Assert.Contains("KTU size = " + ktuLen + " dec\r\n", text);
            Assert.Equal(aluType, Field<TextBox>("tAluType").Text);
        }

        [Fact]
        public void DroppingATruncatedAluShowsTheProblem()
        {
            // Only the code and data sections are written; the DIR, FCI, signature and KTU lengths
            // are missing.
            string path = WriteAlu("short.alc", 0, 18, 2);

            Assert.StartsWith("PROBLEM FOUND WITH THIS ALU", Drop(path));
        }

        [Theory]
        [InlineData("tAid", "A00", false)]
        [InlineData("tAid", "a0000001", true)]
        [InlineData("tMnemonic", "a-b", false)]
        [InlineData("tMnemonic", "My App", true)]
        [InlineData("tSession", "70000", false)]
        [InlineData("tSession", "300", true)]
        public void FieldsClearAndTintInvalidEntries(string name, string entry, bool valid)
        {
            TextBox field = Field<TextBox>(name);
            field.Text = entry;
            Raise(field, "OnLeave", EventArgs.Empty);

            // A rejected entry must be cleared and the box tinted pink; an accepted one must stay
            // as typed on a white box.
            Assert.Equal(valid ? entry : "", field.Text);
            Assert.Equal(valid ? Color.White : Color.Pink, field.BackColor);
        }

        [Fact]
        public void ClearRestoresThePromptAndEmptiesTheIdentifiers()
        {
            Drop(WriteAlu("app.alc", 0, 18, 2, 1, 3, 0, 0));
            Field<TextBox>("tMnemonic").Text = "MyApp";
            Field<TextBox>("tAid").Text = "A0000001";

            Field<ToolStripMenuItem>("clearToolStripMenuItem").PerformClick();

            Assert.Equal("Drag and drop an ALU here", Field<TextBox>("tAluData").Text.Trim());
            Assert.Equal("", Field<TextBox>("tMnemonic").Text);
            Assert.Equal("", Field<TextBox>("tAid").Text);
        }

        [Fact]
        public void AboutShowsTheVersionAndOkClosesIt()
        {
            Field<ToolStripMenuItem>("aboutToolStripMenuItem").PerformClick();

            AboutBox1 about = Application.OpenForms.OfType<AboutBox1>().Single();
            Assert.Contains(about.Controls.Cast<Control>(), c => c.Text.Contains(typeof(Form1).Assembly.GetName().Version.ToString()));
            PressOk(about);
            Assert.True(about.IsDisposed);
        }

        [Fact]
        public void WriteRegistrationFileWritesOneLine()
        {
            Assert.Equal("Registration parameters written to file", WriteRegistration("a0000001"));

            // Expected: the AID and mnemonic upper-cased, then the code and data sizes 18 and 2,
            // the 300 session value, DIR and FCI sizes 1 and 3, the flags, the code hash and L.
            // The file name keeps the mnemonic as typed.
            Assert.Equal(new[] { "A0000001,MYAPP,18,2,300,1,3,N,Y,Y,N,N," + CodeHash + ",L" }, File.ReadAllLines(Path.Combine(dir, "MyApp.aif")));
        }

        [Fact]
        public void WriteRegistrationFileWithoutAidWritesNothing()
        {
            Assert.Equal("No AID specified", WriteRegistration(""));

            Assert.False(File.Exists(Path.Combine(dir, "MyApp.aif")));
        }

        [Fact]
        public void WriteRegistrationFileWithoutAnAluSaysItFailed()
        {
            // No ALU was dropped, so only the failure prefix is fixed; the rest of the message is
            // not checked.
            Assert.StartsWith("Registration file could not be written: ", WriteRegistration("a0000001", false));
        }

        [Fact]
        public void WritePathSavesTheChosenFolderForTheNextFile()
        {
            string chosen = Directory.CreateDirectory(Path.Combine(dir, "chosen")).FullName;
            try
            {
                WhenOpened(dialog =>
                {
                    // Opens the folders of the chosen path in the dialog's tree, from the drive
                    // under My Computer that holds it, and selects the last one.
                    TreeView tree = dialog.Controls.OfType<TreeView>().Single();
                    // RemoveEmptyEntries drops the empty part before a leading separator, so parts
                    // holds folder names only.
                    string[] parts = chosen.Split(new[] { Path.DirectorySeparatorChar }, StringSplitOptions.RemoveEmptyEntries);
                    TreeNode computer = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "My Computer");
                    computer.Expand();
                    // Each drive is tried in turn; a drive whose tree lacks any folder of the path
                    // is skipped, and the first one that holds every folder is selected.
                    foreach (TreeNode drive in computer.Nodes)
                    {
                        TreeNode node = drive;
                        foreach (string part in parts)
                        {
                            node.Expand();
                            node = node?.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == part);
                            if (node == null) break;
                        }
                        if (node == null) continue;
                        tree.SelectedNode = node;
                        break;
                    }
                    PressOk(dialog);
                });
                Field<ToolStripMenuItem>("writePathToolStripMenuItem").PerformClick();

                // Reads the configuration back from disk to show that the chosen folder was saved,
                // not only held in memory.
                Configuration saved = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                Assert.Equal(chosen, saved.AppSettings.Settings["outputLocation"].Value);
                WriteRegistration("a0000001");
                // The next registration file must go to the saved folder and not to the current
                // one.
                Assert.True(File.Exists(Path.Combine(chosen, "MyApp.aif")));
                Assert.False(File.Exists(Path.Combine(dir, "MyApp.aif")));
            }
            finally
            {
                Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                // Put back to "." in finally, even when an assertion fails, so that later tests
                // again write into their own current folder.
                configuration.AppSettings.Settings["outputLocation"].Value = ".";
                configuration.Save(ConfigurationSaveMode.Modified);
            }
        }
    }
}
