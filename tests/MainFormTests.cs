/*
 * Drives MainForm through its named controls, as a user would, on files in a random temporary
 * folder that the constructor creates and Dispose deletes with all its contents. Create mode
 * encrypts an XML file into od.dep, and decode mode, switched on by reflection, turns od.dep back
 * into owaDesktopDeployment.xml. ClickOK presses OK and returns the text of the message box that
 * follows, so each test checks the outcome by that text and by the files left in the folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using OwaDesktopDeploymentUtility;
using Xunit;

public class MainFormTests : IDisposable
{
    /// <summary>
    /// Mixed \r\n and \n endings and non-ASCII letters let the byte comparison after decoding show
    /// that both come back unchanged.
    /// </summary>
    private const string Xml = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<deployment server=\"mail.example.org\">\r\n  <user>Jürgen Ø</user>\n</deployment>\r\n";

    private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly MainForm form = new MainForm();

    public MainFormTests()
    {
        Directory.CreateDirectory(this.dir);
        // The form is shown so that it is listed in Application.OpenForms, where ClickOK tells it
        // apart from the message box by reference.
        this.form.Show();
    }

    public void Dispose()
    {
        this.form.Close();
        Directory.Delete(this.dir, true);
    }

    [Fact]
    public void StartsInCreateMode()
    {
        Assert.Equal("Create deployment file", this.form.Controls["buttonOK"].Text);
        Assert.False(this.form.Controls["buttonOK"].Enabled);
        Assert.False(this.form.Controls["buttonOpenOutput"].Enabled);
        Assert.False(this.form.Controls["radioButton1"].Visible);
        Assert.False(this.form.Controls["radioButton2"].Visible);
    }

    [Fact]
    public void CreateWritesEncryptedDepFileAndEnablesOpenOutput()
    {
        string dep = this.Create();

        Assert.NotEqual(Xml, File.ReadAllText(dep));
        Assert.True(this.form.Controls["buttonOpenOutput"].Enabled);
        // Editing the output folder text, here by adding only a trailing separator, is expected to
        // disable Open output again.
        this.form.Controls["textBoxOutputDir"].Text = this.dir + Path.DirectorySeparatorChar;
        Assert.False(this.form.Controls["buttonOpenOutput"].Enabled);
    }

    [Fact]
    public void DecodeGivesBackTheOriginalXml()
    {
        string dep = this.Create();
        this.EnterDecodeMode();
        Assert.Equal("Decode deployment file", this.form.Controls["buttonOK"].Text);

        string message = this.ClickOK(dep, this.dir);

        string xml = Path.Combine(this.dir, "owaDesktopDeployment.xml");
        Assert.Equal(string.Format("Decrypted deployment file ({0}) has been successfully created.", xml), message);
        // Bytes are compared rather than text, so a change of encoding or line endings would fail.
        Assert.Equal(File.ReadAllBytes(Path.Combine(this.dir, "input.xml")), File.ReadAllBytes(xml));
        Assert.True(this.form.Controls["buttonOpenOutput"].Enabled);
    }

    [Fact]
    public void ErrorsAreReportedAndNothingIsWritten()
    {
        string input = Path.Combine(this.dir, "input.xml");
        string dep = Path.Combine(this.dir, "od.dep");
        string missingDir = Path.Combine(this.dir, "missing");
        // SetBoxes asserts OK is enabled, so the folder exists while the boxes are filled and is
        // removed just before OK is clicked.
        Directory.CreateDirectory(missingDir);

        File.WriteAllText(input, Xml);
        this.SetBoxes(input, missingDir);
        Directory.Delete(missingDir);
        Assert.Equal("The selected output folder does not exist.", this.ClickOK());

        this.SetBoxes(input, this.dir);
        File.Delete(input);
        Assert.Equal("The selected deployment XML file does not exist.", this.ClickOK());

        // An empty file fails because EncryptStringAES returns null for empty text.
        File.WriteAllText(input, "");
        Assert.Equal("Encrypting deployment file failed.", this.ClickOK(input, this.dir));
        Assert.False(File.Exists(dep));

        this.EnterDecodeMode();
        // Plain XML is not valid Base64, so DecryptStringAES returns null and decoding fails.
        File.WriteAllText(dep, Xml);
        Assert.Equal("Decrypting deployment file failed.", this.ClickOK(dep, this.dir));
        this.SetBoxes(dep, this.dir);
        File.Delete(dep);
        Assert.Equal("The selected deployment DEP file does not exist.", this.ClickOK());
        // After only failed runs there is no output file, and Open output stays disabled.
        Assert.False(File.Exists(Path.Combine(this.dir, "owaDesktopDeployment.xml")));
        Assert.False(this.form.Controls["buttonOpenOutput"].Enabled);
    }

    /// <summary>
    /// Create od.dep from the XML through the form and return its path.
    /// </summary>
    private string Create()
    {
        string input = Path.Combine(this.dir, "input.xml");
        File.WriteAllText(input, Xml);
        Assert.Equal("Encrypted deployment file (od.dep) has been successfully created.", this.ClickOK(input, this.dir));
        return Path.Combine(this.dir, "od.dep");
    }

    /// <summary>
    /// Set what MainForm_Load sets for -decode on the command line, then select Decode.
    /// </summary>
    private void EnterDecodeMode()
    {
        // EnableDecode is private, so it is set by reflection.
        typeof(MainForm).GetField("EnableDecode", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this.form, true);
        this.form.Controls["buttonDecode"].Visible = false;
        this.form.Controls["radioButton1"].Visible = true;
        this.form.Controls["radioButton2"].Visible = true;
        ((RadioButton)this.form.Controls["radioButton2"]).Checked = true;
    }

    private void SetBoxes(string file, string outdir)
    {
        this.form.Controls["textBoxInputFile"].Text = file;
        this.form.Controls["textBoxOutputDir"].Text = outdir;
        Assert.True(this.form.Controls["buttonOK"].Enabled);
    }

    private string ClickOK(string file, string outdir)
    {
        this.SetBoxes(file, outdir);
        return this.ClickOK();
    }

    /// <summary>
    /// Click OK and return the text of the message box it shows, which a timer closes.
    /// </summary>
    private string ClickOK()
    {
        string message = null;
        // A Windows Forms timer ticks on the UI thread, which keeps running messages while the
        // modal box is open; PerformClick returns only after the tick closes the box.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open != this.form)
                {
                    timer.Stop();
                    // Mono's message box keeps its text in this field.
                    message = (string)open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(open);
                    open.Close();
                    break;
                }
            }
        };
        timer.Start();
        ((Button)this.form.Controls["buttonOK"]).PerformClick();
        timer.Dispose();
        return message;
    }
}
