/*
 * Turns a plain deployment XML file into an encrypted deployment file, and, when the program is
 * started with a decode flag, turns such a file back into XML. The designer-built form holds an
 * input-file box and an output-folder box. Their TextChanged handlers enable the OK button only
 * while both paths exist. OK reads the whole input as text, passes it through Crypto with the
 * shared secret, and writes the result into the output folder. The form's only state is the text
 * in those boxes, the radio buttons and the EnableDecode flag set at load.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Sellalin.OwaDesktopShared;

namespace OwaDesktopDeploymentUtility
{
    public partial class MainForm : Form
    {
        #region Private Constants

        /// <summary>
        /// The same value is passed as the key to both EncryptStringAES and DecryptStringAES, so a
        /// file only decodes with the value it was encoded with.
        /// </summary>
        private const string SharedSecret = "YOUR_SHARED_SECRET";
        private const string OutputFileName = "od.dep";
        /// <summary>
        /// Set only by MainForm_Load. While false, the radio buttons stay hidden and every action
        /// runs in create (encrypt) mode.
        /// </summary>
        private bool EnableDecode;

        #endregion

        #region Construction

        public MainForm()
        {
            InitializeComponent();
        }

        #endregion Construction

        #region Form Event Handlers

        /// <summary>
        /// Initialize form when it is loaded.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Both start disabled. OK becomes enabled only through the TextChanged handlers, and
            // Open output only after a successful write.
            this.buttonOK.Enabled = false;
            this.buttonOpenOutput.Enabled = false;

            // The match is case-insensitive and may occur anywhere in the full command line, which
            // includes the program path as well as its arguments.
            if (Environment.CommandLine.ToLower().IndexOf("-decode") > -1)
            {
                this.buttonDecode.Visible = false;

                this.radioButton1.Visible = true;
                this.radioButton2.Visible = true;

                // Setting Checked raises RadioButton1_CheckedChanged, which sets the create-mode
                // texts and clears both boxes before the user sees the form.
                this.radioButton1.Checked = true;
                this.radioButton2.Checked = false;

                this.EnableDecode = true;
            }
        }

        /// <summary>
        /// Open a file selection dialog for input deployment file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBrwsInputFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            // Decode mode needs both the startup flag and the Decode radio button. Otherwise the
            // dialog looks for XML input.
            if (this.EnableDecode && this.radioButton2.Checked)
            {
                dlg.DefaultExt = ".dep";
                dlg.Filter = "DEP files (*.dep)|*.dep";
                dlg.Title = "Select OWA Desktop Deployment DEP file";
            }
            else
            {
                dlg.DefaultExt = ".xml";
                dlg.Filter = "XML files (*.xml)|*.xml";
                dlg.Title = "Select OWA Desktop Deployment XML file";
            }

            dlg.Multiselect = false;
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.RestoreDirectory = false;
            // The dialog's result is not checked, so a cancelled dialog still overwrites both
            // boxes below.
            dlg.ShowDialog();

            this.textBoxInputFile.Text = dlg.FileName;
            // If the dialog is cancelled, FileName is empty and both boxes are cleared, which
            // disables OK. The output folder defaults to the input file's folder, keeping the
            // trailing directory separator ('\\' on Windows, '/' under Mono on Linux). For example,
            // "C:\Deploy\settings.xml" gives "C:\Deploy\". A name with no separator gives
            // LastIndexOf = -1, so Substring(0, 0) returns an empty folder.
            this.textBoxOutputDir.Text = this.textBoxInputFile.Text.Substring(0, this.textBoxInputFile.Text.LastIndexOf(Path.DirectorySeparatorChar) + 1);
        }

        /// <summary>
        /// Close the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Open a folder selection dialog for output folder.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonBrwsOutputDir_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves SelectedPath empty, which clears the box and, through
            // TextChanged, disables OK.
            FolderBrowserDialog dlg = new FolderBrowserDialog();

            dlg.Description = "Select output folder";
            dlg.ShowDialog();

            this.textBoxOutputDir.Text = dlg.SelectedPath;
        }

        /// <summary>
        /// Create an encrypted deployment file from an XML input file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The OK button also serves as the decode action. In decode mode, control passes to
            // ButtonDecode_Click and the encrypt path below is skipped.
            if (this.EnableDecode && this.radioButton2.Checked)
            {
                this.ButtonDecode_Click(sender, e);
                return;
            }

            try
            {
                string file = this.textBoxInputFile.Text;
                string outdir = this.textBoxOutputDir.Text;

                // If either box is empty, the method does nothing. The button is normally disabled
                // in that case anyway.
                if ((!string.IsNullOrEmpty(file)) &&
                    (!string.IsNullOrEmpty(outdir)))
                {
                    FileInfo finfo = new FileInfo(file);
                    DirectoryInfo dinfo = new DirectoryInfo(outdir);

                    // Existence is checked again because the file or folder may have been removed
                    // since TextChanged enabled the button.
                    if (!finfo.Exists)
                    {
                        MessageBox.Show("The selected deployment XML file does not exist.",
                            "Sellalin OWA Desktop",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                    else if (!dinfo.Exists)
                    {
                        MessageBox.Show("The selected output folder does not exist.",
                            "Sellalin OWA Desktop",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    string encryptedstr = null;
                    using (FileStream rfs = finfo.OpenRead())
                    {
                        using (StreamReader rsr = new StreamReader(rfs))
                        {
                            // The whole file is read as one string with StreamReader's default
                            // encoding detection and encrypted in a single call.
                            encryptedstr = Crypto.EncryptStringAES(rsr.ReadToEnd(), SharedSecret);
                        }
                    }

                    // A null or empty result from Crypto counts as failure, and nothing is
                    // written.
                    if (string.IsNullOrEmpty(encryptedstr))
                    {
                        MessageBox.Show("Encrypting deployment file failed.",
                            "Sellalin OWA Desktop",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    // The output always has the fixed name od.dep in the chosen folder.
                    // FileMode.Create replaces any earlier file of that name.
                    using (FileStream wfs = new FileStream(Path.Combine(dinfo.FullName, OutputFileName), FileMode.Create))
                    {
                        using (StreamWriter wsw = new StreamWriter(wfs))
                        {
                            wsw.Write(encryptedstr);
                            wsw.Flush();
                        }
                    }

                    // Open output stays enabled until either box changes, because the TextChanged
                    // handlers disable it again.
                    this.buttonOpenOutput.Enabled = true;

                    MessageBox.Show(string.Format("Encrypted deployment file ({0}) has been successfully created.", OutputFileName),
                        "Sellalin OWA Desktop",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                // Any I/O or crypto exception ends up here. The message is shown as is, and Open
                // output is disabled because no output is known to exist.
                this.buttonOpenOutput.Enabled = false;

                MessageBox.Show(ex.Message,
                    "Sellalin OWA Desktop",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Enable or disable deployment file creation on input deployment file text change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxInputFile_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string file = this.textBoxInputFile.Text;
                string outdir = this.textBoxOutputDir.Text;

                // Both boxes must be non-empty and must name an existing file and an existing
                // folder. For example, a valid file with an empty output box leaves OK disabled.
                if ((!string.IsNullOrEmpty(file)) &&
                    (!string.IsNullOrEmpty(outdir)))
                {
                    FileInfo finfo = new FileInfo(file);
                    DirectoryInfo dinfo = new DirectoryInfo(outdir);
                    this.buttonOK.Enabled = (finfo.Exists && dinfo.Exists);
                }
                else
                {
                    this.buttonOK.Enabled = false;
                }
            }
            catch
            {
                // The FileInfo and DirectoryInfo constructors can throw on malformed paths, such
                // as ones with invalid characters. Those paths simply disable OK.
                this.buttonOK.Enabled = false;
            }

            // Any edit to either box invalidates the last result, so Open output is disabled no
            // matter which branch ran.
            this.buttonOpenOutput.Enabled = false;
        }

        /// <summary>
        /// Enable or disable deployment file creation on output folder text change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxOutputDir_TextChanged(object sender, EventArgs e)
        {
            // Both boxes share one validation routine, so editing either one re-evaluates the
            // pair.
            this.textBoxInputFile_TextChanged(sender, e);
        }

        /// <summary>
        /// Open specified output folder.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOpenOutput_Click(object sender, EventArgs e)
        {
            try
            {
                string outdir = this.textBoxOutputDir.Text;

                if (!string.IsNullOrEmpty(outdir))
                {
                    DirectoryInfo dinfo = new DirectoryInfo(outdir);

                    if (!dinfo.Exists)
                    {
                        MessageBox.Show("The selected output folder does not exist.",
                            "Sellalin OWA Desktop",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    // Passing a folder path to Process.Start has the operating shell open that
                    // folder.
                    Process.Start(outdir);
                }

            }
            catch (Exception ex)
            {
                buttonOpenOutput.Enabled = false;

                MessageBox.Show(ex.Message,
                    "Sellalin OWA Desktop",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Decode an deployment file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonDecode_Click(object sender, EventArgs e)
        {
            try
            {
                string file = this.textBoxInputFile.Text;
                // When the output box is empty, Path.Combine returns just the file name, so the
                // output would land in the current working directory. The emptiness test below
                // therefore never rejects outfile.
                string outfile = Path.Combine(this.textBoxOutputDir.Text, "owaDesktopDeployment.xml");

                if ((!string.IsNullOrEmpty(file)) &&
                    (!string.IsNullOrEmpty(outfile)))
                {
                    FileInfo finfo = new FileInfo(file);
                    // Only the input file is checked here. A missing output folder shows up as the
                    // exception message from the catch block when the FileStream is opened.
                    if (!finfo.Exists)
                    {
                        MessageBox.Show("The selected deployment DEP file does not exist.",
                            "Sellalin OWA Desktop",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    string decodedStr = null;
                    using (FileStream rfs = finfo.OpenRead())
                    {
                        using (StreamReader rsr = new StreamReader(rfs))
                        {
                            // Decrypting uses the same secret as encrypting. A null or empty
                            // result is treated as failure.
                            decodedStr = Crypto.DecryptStringAES(rsr.ReadToEnd(), SharedSecret);
                        }
                    }

                    if (string.IsNullOrEmpty(decodedStr))
                    {
                        MessageBox.Show("Decrypting deployment file failed.",
                            "Sellalin OWA Desktop",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    // The decoded XML always goes to owaDesktopDeployment.xml, and any existing
                    // file of that name is replaced.
                    using (FileStream wfs = new FileStream(outfile, FileMode.Create))
                    {
                        using (StreamWriter wsw = new StreamWriter(wfs))
                        {
                            wsw.Write(decodedStr);
                            wsw.Flush();
                        }
                    }

                    this.buttonOpenOutput.Enabled = true;

                    // The full output path is shown, unlike in create mode, where only the fixed
                    // file name is shown.
                    MessageBox.Show(string.Format("Decrypted deployment file ({0}) has been successfully created.", outfile),
                        "Sellalin OWA Desktop",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);
                }
            }
            catch (Exception ex)
            {
                this.buttonOpenOutput.Enabled = false;

                MessageBox.Show(ex.Message,
                    "Sellalin OWA Desktop",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        #endregion Form Event Handlers

        #region Radio Button Event Handlers

        /// <summary>
        /// Select decode, clear input and output file and update UI controls.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // This runs when the button is checked and again when it is unchecked, and it does not
            // test Checked. Clearing both boxes raises TextChanged, which disables OK and Open
            // output until new paths are chosen.
            this.buttonOK.Text = "Decode deployment file";
            this.label1.Text = "Input deployment DEP file:";
            this.label2.Text = "Output folder:";
            this.textBoxInputFile.Text = "";
            this.textBoxOutputDir.Text = "";
        }

        /// <summary>
        /// This mirrors RadioButton2_CheckedChanged for create mode. It also runs on both
        /// transitions, and clearing the boxes resets the buttons the same way.
        /// </summary>
        private void RadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            this.buttonOK.Text = "Create deployment file";
            this.label1.Text = "Input deployment XML file:";
            this.label2.Text = "Output folder:";
            this.textBoxInputFile.Text = "";
            this.textBoxOutputDir.Text = "";
        }

        #endregion Radio Button Event Handlers
    }
}
