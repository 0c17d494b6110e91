/*
 * Gives a fixed-size Windows Forms window whose buttons install, edit, back up and restore files
 * in an install folder read from the registry and in per-user folders. The constructor builds the
 * controls, loads a per-user config and a translation table, fills the localized message fields,
 * and then stores the registry path in a hidden text box that later handlers use as their root.
 * Copy handlers check up to three candidate folders under the user's documents folder. Each folder
 * has its own try/catch, and the results are reported through shared found/copied or done flags.
 * Edit handlers read a text file, replace marked spans or numeric entries, and write the file back
 * one '#'-separated piece per line.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

#region Main Form
/// <summary>
/// Holds every control as a field. Button behaviour is either a named method further down or an
/// anonymous delegate attached in InitializeComponent, so look in both places before changing a
/// button.
/// </summary>
public sealed class MainForm : System.Windows.Forms.Form
{
    #region Constructors and Destructors
    /// <summary>
    /// This private field is never assigned in this non-partial class, so it stays null and the
    /// null check in Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Managed components are released only when disposing is true, that is, when Dispose() was
    /// called rather than the finalizer. The base Form then releases its controls and window
    /// handle.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion

    #region Windows Form Designer generated code
    /// <summary>
    /// Hidden text box with no tab stop, used only to hold the install root read from the registry.
    /// If the lookup fails, Text stays empty, Directory.Exists("") is false, and handlers that test
    /// tbPath.Text directly show missingFolderText.
    /// </summary>
    private System.Windows.Forms.RichTextBox tbPath;
    private System.Windows.Forms.Button btnDownloadSceneXml;
    /// <summary>
    /// Range is 1 to 10, default 1. The inline delegate of btnDownloadSceneXml writes this value
    /// into every entry it matches in the install-root file.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numDefaultLoadbalaceThreads;
    private System.Windows.Forms.Button btnApplyDefaultLoadbalaceThreads;
    private System.Windows.Forms.Button btnDownloadUniqueNumbersXml;
    private System.Windows.Forms.Button btnApplyUniqueNumbersXml;
    private System.Windows.Forms.Button btnApplyAllFiles;
    private System.Windows.Forms.Button btnDownloadRealNamesXml;
    private System.Windows.Forms.Button btnApplyRealNamesXml;
    private System.Windows.Forms.Label lblSelectFootballManagerPath;
    private System.Windows.Forms.Label lblFM11Additions;
    private System.Windows.Forms.LinkLabel linkGithub;
    private System.Windows.Forms.LinkLabel linkTwitter;
    private System.Windows.Forms.LinkLabel linkWebsite;
    private System.Windows.Forms.Label lblLinks;
    /// <summary>
    /// Range is 100 to 5,000,000 in steps of 500, default 500. btnApplyMaxLoadbalanceThreads_Click
    /// writes this value over every on-grid number it finds.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numMaxLoadbalanceThreads;
    private System.Windows.Forms.Button btnApplyMaxLoadbalanceThreads;
    private System.Windows.Forms.Button btnDownloadAllFiles;
    private System.Windows.Forms.Button btnDownloadAllFilesByIndividual;
    private System.Windows.Forms.Button btnApplyAllFilesByIndividual;
    private System.Windows.Forms.StatusStrip ssStatusStrip;
    private System.Windows.Forms.ToolStripStatusLabel tsAdditions;
    private System.Windows.Forms.ToolStripStatusLabel tsFM;
    private System.Windows.Forms.PictureBox pbCurrentGermanFlag;
    private System.Windows.Forms.PictureBox pbCurrentAmericanFlag;
    private System.Windows.Forms.Button btnDownloadBadNamesXml;
    private System.Windows.Forms.Button btnRestoreBadNamesXml;
    private System.Windows.Forms.Button btnDownloadPreLoaderXml;
    private System.Windows.Forms.Button btnRestoreGeneratorDatXml;
    private System.Windows.Forms.Button btnApplyAllFilesPreLoaderXml;
    private System.Windows.Forms.Button btnApplyBadNamesXml;
    /// <summary>
    /// Range is 0 (the NumericUpDown default minimum) to 9, default 7. RequestBadNames puts this
    /// digit into both the key it searches for and the entry it writes.
    /// </summary>
    private System.Windows.Forms.NumericUpDown numUniquePeopleOnlyXml;
    private System.Windows.Forms.Button btnDownloadClubLogos;
    private System.Windows.Forms.Button btnBackupClubLogos;
    private System.Windows.Forms.Button btnRestoreclubsFrFrmXml;
    /// <summary>
    /// Holds two looked-up entries. The btnDownloadClubLogos delegate compares the selected text
    /// with the first entry, so any other selection picks the second bundled source.
    /// </summary>
    private System.Windows.Forms.ListBox lbAdvert;
    /// <summary>
    /// Replaced on every language switch. LoadMessages and the control captions read from whichever
    /// instance is current at the time.
    /// </summary>
    private UiTranslator translator;
    /// <summary>
    /// Per-user config opened by LoadSettings. Each flag-picture click stores the language id in it
    /// and saves it.
    /// </summary>
    private ConfigFile settings;

    /// <summary>
    /// Three candidate target folders, each the user's documents folder plus a looked-up suffix,
    /// fixed when the form is built. Copy handlers work on each one that exists and pass over the
    /// others, showing noTargetText only when none exists.
    /// </summary>
    public string primaryFolder = string.Concat(System.Environment.GetFolderPath(
        System.Environment.SpecialFolder.Personal), StringResolver.LookupString(1337854715));
    public string secondaryFolder = string.Concat(System.Environment.GetFolderPath(
        System.Environment.SpecialFolder.Personal), StringResolver.LookupString(1337854672));
    public string tertiaryFolder = string.Concat(System.Environment.GetFolderPath(
        System.Environment.SpecialFolder.Personal), StringResolver.LookupString(1337854505));

    /// <summary>
    /// Numeric id that selects the translation file. LoadSettings replaces the initial 1033 with
    /// the stored value, and the two flag pictures set it to 1031 or 1033.
    /// </summary>
    private Int32 LanguageID = 1033;
    /// <summary>
    /// Localized message texts, empty until LoadMessages runs and refreshed after each language
    /// switch. The click handlers pass them straight to MessageBox.Show.
    /// </summary>
    public string failureText = string.Empty;
    public string noRegistryText = string.Empty;
    public string missingFolderText = string.Empty;
    public string noTargetText = string.Empty;
    public string missingFileText = string.Empty;
    public string nothingDoneText = string.Empty;
    public string noSelectionText = string.Empty;
    public string successText = string.Empty;
    public string completeText = string.Empty;
    /// <summary>
    /// Unlike the other texts this is file content, not a message: RequestBadNames writes it into
    /// the edited file, so what lands there depends on the language active at the time.
    /// </summary>
    public string replacementText = string.Empty;


    /// <summary>
    /// Creates and positions every control between SuspendLayout/BeginInit and
    /// ResumeLayout/EndInit, and attaches the handlers. Several handlers are inline delegates. One
    /// rewrites matched entries in the install-root file with numDefaultLoadbalaceThreads' value.
    /// Others copy bundled files into each existing candidate folder or into the install root. One
    /// replaces a marked span as btnDownloadPreLoaderXml_Click does, but with other markers. The
    /// flag pictures save a language id, rebuild the translator, retranslate the controls and
    /// reload the messages. The bad-names apply button calls BackupBadNames for each folder.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof (MainForm));
        tbPath = new System.Windows.Forms.RichTextBox();
        btnDownloadSceneXml = new System.Windows.Forms.Button();
        numDefaultLoadbalaceThreads = new System.Windows.Forms.NumericUpDown();
        btnApplyDefaultLoadbalaceThreads = new System.Windows.Forms.Button();
        btnDownloadUniqueNumbersXml = new System.Windows.Forms.Button();
        btnApplyUniqueNumbersXml = new System.Windows.Forms.Button();
        btnApplyAllFiles = new System.Windows.Forms.Button();
        btnDownloadRealNamesXml = new System.Windows.Forms.Button();
        btnApplyRealNamesXml = new System.Windows.Forms.Button();
        lblSelectFootballManagerPath = new System.Windows.Forms.Label();
        lblFM11Additions = new System.Windows.Forms.Label();
        linkGithub = new System.Windows.Forms.LinkLabel();
        linkTwitter = new System.Windows.Forms.LinkLabel();
        linkWebsite = new System.Windows.Forms.LinkLabel();
        lblLinks = new System.Windows.Forms.Label();
        numMaxLoadbalanceThreads = new System.Windows.Forms.NumericUpDown();
        btnApplyMaxLoadbalanceThreads = new System.Windows.Forms.Button();
        btnDownloadAllFiles = new System.Windows.Forms.Button();
        btnDownloadAllFilesByIndividual = new System.Windows.Forms.Button();
        btnApplyAllFilesByIndividual = new System.Windows.Forms.Button();
        ssStatusStrip = new System.Windows.Forms.StatusStrip();
        tsAdditions = new System.Windows.Forms.ToolStripStatusLabel();
        tsFM = new System.Windows.Forms.ToolStripStatusLabel();
        pbCurrentGermanFlag = new System.Windows.Forms.PictureBox();
        pbCurrentAmericanFlag = new System.Windows.Forms.PictureBox();
        btnDownloadBadNamesXml = new System.Windows.Forms.Button();
        btnRestoreBadNamesXml = new System.Windows.Forms.Button();
        btnDownloadPreLoaderXml = new System.Windows.Forms.Button();
        btnRestoreGeneratorDatXml = new System.Windows.Forms.Button();
        btnApplyAllFilesPreLoaderXml = new System.Windows.Forms.Button();
        btnApplyBadNamesXml = new System.Windows.Forms.Button();
        numUniquePeopleOnlyXml = new System.Windows.Forms.NumericUpDown();
        btnDownloadClubLogos = new System.Windows.Forms.Button();
        btnBackupClubLogos = new System.Windows.Forms.Button();
        btnRestoreclubsFrFrmXml = new System.Windows.Forms.Button();
        lbAdvert = new System.Windows.Forms.ListBox();
        ((System.ComponentModel.ISupportInitialize) (numDefaultLoadbalaceThreads)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (numMaxLoadbalanceThreads)).BeginInit();
        ssStatusStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize) (pbCurrentGermanFlag)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (pbCurrentAmericanFlag)).BeginInit();
        ((System.ComponentModel.ISupportInitialize) (numUniquePeopleOnlyXml)).BeginInit();
        SuspendLayout();
        // 
        // tbPath
        // 
        tbPath.Location = new System.Drawing.Point(289, 4);
        tbPath.Name = StringResolver.LookupString(1337855395);
        tbPath.Size = new System.Drawing.Size(187, 22);
        tbPath.TabIndex = 0;
        tbPath.TabStop = false;
        tbPath.Text = "";
        tbPath.Visible = false;
        // 
        // btnDownloadSceneXml
        // 
        btnDownloadSceneXml.ForeColor = System.Drawing.Color.Green;
        btnDownloadSceneXml.Location = new System.Drawing.Point(112, 37);
        btnDownloadSceneXml.Name = StringResolver.LookupString(1337855408);
        btnDownloadSceneXml.Size = new System.Drawing.Size(376, 25);
        btnDownloadSceneXml.TabIndex = 5;
        btnDownloadSceneXml.Text = StringResolver.LookupString(1337855383);
        btnDownloadSceneXml.UseVisualStyleBackColor = true;
        btnDownloadSceneXml.Click += delegate
                                         {
                                             var done = false;
                                             var content = string.Empty;

                                             if (Directory.Exists(tbPath.Text))
                                             {
                                                 try
                                                 {
                                                     if (File.Exists(tbPath.Text + StringResolver.LookupString(1337857783)))
                                                     {
                                                         var reader = new StreamReader(
                                                             tbPath.Text + StringResolver.LookupString(1337857783),
                                                             Encoding.Default);
                                                         content = reader.ReadToEnd();
                                                         reader.Close();

                                                         var value = numDefaultLoadbalaceThreads.Value.ToString();
                                                         var newValue = StringResolver.LookupString(1337857540) + value +
                                                                        StringResolver.LookupString(1337857566);

                                                         content = content.Replace(StringResolver.LookupString(1337857755), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337857655), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337857616), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337856441), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337856482), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337856459), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337856308), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337856285), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337856326), newValue);
                                                         content = content.Replace(StringResolver.LookupString(1337856175), newValue);

                                                         StreamWriter file = new StreamWriter(
                                                             tbPath.Text + StringResolver.LookupString(1337857783), false,
                                                             Encoding.Default);
                                                         var lines = content.Replace(StringResolver.LookupString(1337856151), StringResolver.LookupString(1337853047)).Split(new[] {'#'});
                                                         for (int c = 0; c < lines.Length; c++)
                                                         {
                                                             if ((c == lines.Length - 1) && (lines[c] == string.Empty))
                                                                 continue;
                                                             file.WriteLine(lines[c]);
                                                         }

                                                         file.Close();

                                                         done = true;
                                                     }
                                                     else
                                                     {
                                                         MessageBox.Show(missingFileText);
                                                     }
                                                 }
                                                 catch
                                                 {
                                                     MessageBox.Show(failureText);
                                                 }
                                             }
                                             else
                                             {
                                                 MessageBox.Show(missingFolderText);
                                             }

                                             if (done)
                                             {
                                                 MessageBox.Show(completeText);
                                             }
                                         };
        // 
        // numDefaultLoadbalaceThreads
        // 
        numDefaultLoadbalaceThreads.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
        numDefaultLoadbalaceThreads.Location = new System.Drawing.Point(12, 38);
        numDefaultLoadbalaceThreads.Maximum = new decimal(new[] {
                                                                    10,
                                                                    0,
                                                                    0,
                                                                    0});
        numDefaultLoadbalaceThreads.Minimum = new decimal(new[] {
                                                                    1,
                                                                    0,
                                                                    0,
                                                                    0});
        numDefaultLoadbalaceThreads.Name = StringResolver.LookupString(1337855425);
        numDefaultLoadbalaceThreads.Size = new System.Drawing.Size(90, 20);
        numDefaultLoadbalaceThreads.TabIndex = 1;
        numDefaultLoadbalaceThreads.Value = new decimal(new[] {
                                                                  1,
                                                                  0,
                                                                  0,
                                                                  0});
        // 
        // btnApplyDefaultLoadbalaceThreads
        // 
        btnApplyDefaultLoadbalaceThreads.ForeColor = System.Drawing.Color.Green;
        btnApplyDefaultLoadbalaceThreads.Location = new System.Drawing.Point(497, 46);
        btnApplyDefaultLoadbalaceThreads.Name = StringResolver.LookupString(1337855453);
        btnApplyDefaultLoadbalaceThreads.Size = new System.Drawing.Size(156, 46);
        btnApplyDefaultLoadbalaceThreads.TabIndex = 6;
        btnApplyDefaultLoadbalaceThreads.Text = StringResolver.LookupString(1337855280);
        btnApplyDefaultLoadbalaceThreads.UseVisualStyleBackColor = true;
        btnApplyDefaultLoadbalaceThreads.Click += btnApplyDefaultLoadbalaceThreads_Click;
        // 
        // btnDownloadUniqueNumbersXml
        // 
        btnDownloadUniqueNumbersXml.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        btnDownloadUniqueNumbersXml.Location = new System.Drawing.Point(35, 236);
        btnDownloadUniqueNumbersXml.Name = StringResolver.LookupString(1337855257);
        btnDownloadUniqueNumbersXml.Size = new System.Drawing.Size(150, 50);
        btnDownloadUniqueNumbersXml.TabIndex = 3;
        btnDownloadUniqueNumbersXml.Text = StringResolver.LookupString(1337855344);
        btnDownloadUniqueNumbersXml.UseVisualStyleBackColor = true;
        btnDownloadUniqueNumbersXml.Click += btnDownloadUniqueNumbersXml_Click;
        // 
        // btnApplyUniqueNumbersXml
        // 
        btnApplyUniqueNumbersXml.ForeColor = System.Drawing.Color.Teal;
        btnApplyUniqueNumbersXml.Location = new System.Drawing.Point(35, 315);
        btnApplyUniqueNumbersXml.Name = StringResolver.LookupString(1337855149);
        btnApplyUniqueNumbersXml.Size = new System.Drawing.Size(150, 50);
        btnApplyUniqueNumbersXml.TabIndex = 4;
        btnApplyUniqueNumbersXml.Text = StringResolver.LookupString(1337855105);
        btnApplyUniqueNumbersXml.UseVisualStyleBackColor = true;
        btnApplyUniqueNumbersXml.Click += btnApplyUniqueNumbersXml_Click;
        // 
        // btnApplyAllFiles
        // 
        btnApplyAllFiles.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        btnApplyAllFiles.Location = new System.Drawing.Point(347, 236);
        btnApplyAllFiles.Name = StringResolver.LookupString(1337855211);
        btnApplyAllFiles.Size = new System.Drawing.Size(150, 50);
        btnApplyAllFiles.TabIndex = 11;
        btnApplyAllFiles.Text = StringResolver.LookupString(1337855174);
        btnApplyAllFiles.UseVisualStyleBackColor = true;
        btnApplyAllFiles.Click += delegate
            {
                var found = false;
                var copied = false;

                if (Directory.Exists(primaryFolder))
                {
                    found = true;
                    try
                    {
                        if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337852839)))
                        {
                            Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337852839));
                        }
                        if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337852855)))
                        {
                            Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337852855));
                        }
                        if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337852800)))
                        {
                            Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337852800));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852901), primaryFolder + StringResolver.LookupString(1337852927), true);

                        if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337852892)))
                        {
                            Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337852892));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852731), primaryFolder + StringResolver.LookupString(1337852782), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852582), primaryFolder + StringResolver.LookupString(1337852553), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852609), primaryFolder + StringResolver.LookupString(1337852456), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852516), primaryFolder + StringResolver.LookupString(1337852491), true);

                        if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337859463)))
                        {
                            Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337859463));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859558), primaryFolder + StringResolver.LookupString(1337859529), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859329), primaryFolder + StringResolver.LookupString(1337859444), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859244), primaryFolder + StringResolver.LookupString(1337859219), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859279), primaryFolder + StringResolver.LookupString(1337859126), true);

                        if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337859170)))
                        {
                            Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337859170));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859151), primaryFolder + StringResolver.LookupString(1337860017), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337860087), primaryFolder + StringResolver.LookupString(1337860057), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859871), primaryFolder + StringResolver.LookupString(1337859909), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859775), primaryFolder + StringResolver.LookupString(1337859813), true);

                        if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337859807)))
                        {
                            Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337859807));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859644), primaryFolder + StringResolver.LookupString(1337859694), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858468), primaryFolder + StringResolver.LookupString(1337858454), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858508), primaryFolder + StringResolver.LookupString(1337858354), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858412), primaryFolder + StringResolver.LookupString(1337858386), true);
                        copied = true;
                    }
                    catch
                    {
                        MessageBox.Show(failureText);
                    }
                }

                if (Directory.Exists(secondaryFolder))
                {
                    found = true;
                    try
                    {
                        if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337852839)))
                        {
                            Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337852839));
                        }
                        if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337852855)))
                        {
                            Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337852855));
                        }
                        if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337852800)))
                        {
                            Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337852800));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852901), secondaryFolder + StringResolver.LookupString(1337852927), true);

                        if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337852892)))
                        {
                            Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337852892));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852731), secondaryFolder + StringResolver.LookupString(1337852782), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852582), secondaryFolder + StringResolver.LookupString(1337852553), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852609), secondaryFolder + StringResolver.LookupString(1337852456), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852516), secondaryFolder + StringResolver.LookupString(1337852491), true);

                        if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337859463)))
                        {
                            Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337859463));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859558), secondaryFolder + StringResolver.LookupString(1337859529), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859329), secondaryFolder + StringResolver.LookupString(1337859444), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859244), secondaryFolder + StringResolver.LookupString(1337859219), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859279), secondaryFolder + StringResolver.LookupString(1337859126), true);

                        if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337859170)))
                        {
                            Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337859170));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859151), secondaryFolder + StringResolver.LookupString(1337860017), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337860087), secondaryFolder + StringResolver.LookupString(1337860057), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859871), secondaryFolder + StringResolver.LookupString(1337859909), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859775), secondaryFolder + StringResolver.LookupString(1337859813), true);

                        if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337859807)))
                        {
                            Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337859807));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859644), secondaryFolder + StringResolver.LookupString(1337859694), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858468), secondaryFolder + StringResolver.LookupString(1337858454), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858508), secondaryFolder + StringResolver.LookupString(1337858354), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858412), secondaryFolder + StringResolver.LookupString(1337858386), true);
                        copied = true;
                    }
                    catch
                    {
                        MessageBox.Show(failureText);
                    }
                }

                if (Directory.Exists(tertiaryFolder))
                {
                    found = true;
                    try
                    {
                        if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337852839)))
                        {
                            Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337852839));
                        }
                        if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337852855)))
                        {
                            Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337852855));
                        }
                        if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337852800)))
                        {
                            Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337852800));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852901), tertiaryFolder + StringResolver.LookupString(1337852927), true);

                        if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337852892)))
                        {
                            Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337852892));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852731), tertiaryFolder + StringResolver.LookupString(1337852782), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852582), tertiaryFolder + StringResolver.LookupString(1337852553), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852609), tertiaryFolder + StringResolver.LookupString(1337852456), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852516), tertiaryFolder + StringResolver.LookupString(1337852491), true);

                        if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337859463)))
                        {
                            Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337859463));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859558), tertiaryFolder + StringResolver.LookupString(1337859529), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859329), tertiaryFolder + StringResolver.LookupString(1337859444), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859244), tertiaryFolder + StringResolver.LookupString(1337859219), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859279), tertiaryFolder + StringResolver.LookupString(1337859126), true);

                        if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337859170)))
                        {
                            Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337859170));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859151), tertiaryFolder + StringResolver.LookupString(1337860017), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337860087), tertiaryFolder + StringResolver.LookupString(1337860057), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859871), tertiaryFolder + StringResolver.LookupString(1337859909), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859775), tertiaryFolder + StringResolver.LookupString(1337859813), true);

                        if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337859807)))
                        {
                            Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337859807));
                        }

                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859644), tertiaryFolder + StringResolver.LookupString(1337859694), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858468), tertiaryFolder + StringResolver.LookupString(1337858454), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858508), tertiaryFolder + StringResolver.LookupString(1337858354), true);
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858412), tertiaryFolder + StringResolver.LookupString(1337858386), true);
                        copied = true;
                    }
                    catch
                    {
                        MessageBox.Show(failureText);
                    }
                }

                if (!found)
                {
                    MessageBox.Show(noTargetText);
                }

                if (copied)
                {
                    MessageBox.Show(successText);
                }
            };
        //
        // btnDownloadRealNamesXml
        //
        btnDownloadRealNamesXml.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
        btnDownloadRealNamesXml.Location = new System.Drawing.Point(350, 119);
        btnDownloadRealNamesXml.Name = StringResolver.LookupString(1337855010);
        btnDownloadRealNamesXml.Size = new System.Drawing.Size(303, 40);
        btnDownloadRealNamesXml.TabIndex = 9;
        btnDownloadRealNamesXml.Text = StringResolver.LookupString(1337855032);
        btnDownloadRealNamesXml.UseVisualStyleBackColor = true;
        btnDownloadRealNamesXml.Click += btnDownloadRealNamesXml_Click;
        //
        // btnApplyRealNamesXml
        //
        btnApplyRealNamesXml.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
        btnApplyRealNamesXml.Location = new System.Drawing.Point(350, 165);
        btnApplyRealNamesXml.Name = StringResolver.LookupString(1337855051);
        btnApplyRealNamesXml.Size = new System.Drawing.Size(303, 40);
        btnApplyRealNamesXml.TabIndex = 10;
        btnApplyRealNamesXml.Text = StringResolver.LookupString(1337855905);
        btnApplyRealNamesXml.UseVisualStyleBackColor = true;
        btnApplyRealNamesXml.Click += delegate
            {
                var done = false;

                if (Directory.Exists(tbPath.Text + StringResolver.LookupString(1337856241)))
                {
                    try
                    {
                        File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337856203),
                                  tbPath.Text + StringResolver.LookupString(1337856057), true);
                        done = true;
                    }
                    catch
                    {
                        MessageBox.Show(failureText);
                    }
                }
                else
                {
                    MessageBox.Show(missingFolderText);
                }

                if (done)
                {
                    MessageBox.Show(successText);
                }
            };
        // 
        // lblSelectFootballManagerPath
        // 
        lblSelectFootballManagerPath.BackColor = System.Drawing.Color.FromArgb(12, 172, 220);
        lblSelectFootballManagerPath.ForeColor = System.Drawing.Color.GhostWhite;
        lblSelectFootballManagerPath.Location = new System.Drawing.Point(35, 294);
        lblSelectFootballManagerPath.Name = StringResolver.LookupString(1337855883);
        lblSelectFootballManagerPath.Size = new System.Drawing.Size(462, 18);
        lblSelectFootballManagerPath.TabIndex = 3;
        lblSelectFootballManagerPath.Text = StringResolver.LookupString(1337855971);
        // 
        // lblFM11Additions
        // 
        lblFM11Additions.AutoSize = true;
        lblFM11Additions.BackColor = System.Drawing.Color.Transparent;
        lblFM11Additions.Font = new System.Drawing.Font(StringResolver.LookupString(1337855998), 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        lblFM11Additions.ForeColor = System.Drawing.Color.FromArgb(128, 128, 160);
        lblFM11Additions.Location = new System.Drawing.Point(551, 6);
        lblFM11Additions.Name = StringResolver.LookupString(1337855936);
        lblFM11Additions.Size = new System.Drawing.Size(137, 29);
        lblFM11Additions.TabIndex = 0;
        lblFM11Additions.Text = StringResolver.LookupString(1337855954);
        // 
        // linkGithub
        // 
        linkGithub.ActiveLinkColor = System.Drawing.Color.SpringGreen;
        linkGithub.AutoSize = true;
        linkGithub.BackColor = System.Drawing.Color.FromArgb(12, 172, 220);
        linkGithub.Font = new System.Drawing.Font(StringResolver.LookupString(1337855780), 10F);
        linkGithub.LinkColor = System.Drawing.Color.LightCyan;
        linkGithub.Location = new System.Drawing.Point(559, 471);
        linkGithub.Name = StringResolver.LookupString(1337855784);
        linkGithub.Size = new System.Drawing.Size(122, 16);
        linkGithub.TabIndex = 33;
        linkGithub.TabStop = true;
        linkGithub.Text = StringResolver.LookupString(1337855750);
        linkGithub.VisitedLinkColor = System.Drawing.Color.Aqua;
        linkGithub.LinkClicked += linkGithub_LinkClicked;
        // 
        // linkTwitter
        // 
        linkTwitter.ActiveLinkColor = System.Drawing.Color.SpringGreen;
        linkTwitter.AutoSize = true;
        linkTwitter.BackColor = System.Drawing.Color.FromArgb(12, 172, 220);
        linkTwitter.Font = new System.Drawing.Font(StringResolver.LookupString(1337855780), 10F);
        linkTwitter.LinkColor = System.Drawing.Color.LightCyan;
        linkTwitter.Location = new System.Drawing.Point(286, 471);
        linkTwitter.Name = StringResolver.LookupString(1337855775);
        linkTwitter.Size = new System.Drawing.Size(131, 16);
        linkTwitter.TabIndex = 32;
        linkTwitter.TabStop = true;
        linkTwitter.Text = StringResolver.LookupString(1337855853);
        linkTwitter.VisitedLinkColor = System.Drawing.Color.Aqua;
        linkTwitter.LinkClicked += delegate
            {
                Process.Start(StringResolver.LookupString(1337856951));
            };
        // 
        // linkWebsite
        // 
        linkWebsite.ActiveLinkColor = System.Drawing.Color.SpringGreen;
        linkWebsite.AutoSize = true;
        linkWebsite.BackColor = System.Drawing.Color.FromArgb(12, 172, 220);
        linkWebsite.Font = new System.Drawing.Font(StringResolver.LookupString(1337855780), 10F);
        linkWebsite.LinkColor = System.Drawing.Color.LightCyan;
        linkWebsite.Location = new System.Drawing.Point(12, 471);
        linkWebsite.Name = StringResolver.LookupString(1337855813);
        linkWebsite.Size = new System.Drawing.Size(119, 16);
        linkWebsite.TabIndex = 31;
        linkWebsite.TabStop = true;
        linkWebsite.Text = StringResolver.LookupString(1337855827);
        linkWebsite.VisitedLinkColor = System.Drawing.Color.Aqua;
        linkWebsite.LinkClicked += linkWebsite_LinkClicked;
        // 
        // lblLinks
        // 
        lblLinks.BackColor = System.Drawing.Color.FromArgb(12, 172, 220);
        lblLinks.Font = new System.Drawing.Font(StringResolver.LookupString(1337855998), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        lblLinks.ForeColor = System.Drawing.Color.GhostWhite;
        lblLinks.Location = new System.Drawing.Point(12, 449);
        lblLinks.Name = StringResolver.LookupString(1337855659);
        lblLinks.Size = new System.Drawing.Size(669, 16);
        lblLinks.TabIndex = 30;
        lblLinks.Text = StringResolver.LookupString(1337855677);
        lblLinks.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // numMaxLoadbalanceThreads
        // 
        numMaxLoadbalanceThreads.BackColor = System.Drawing.Color.FromArgb(0, 192, 0);
        numMaxLoadbalanceThreads.Increment = new decimal(new[] {
                                                                   500,
                                                                   0,
                                                                   0,
                                                                   0});
        numMaxLoadbalanceThreads.Location = new System.Drawing.Point(12, 75);
        numMaxLoadbalanceThreads.Maximum = new decimal(new[] {
                                                                 5000000,
                                                                 0,
                                                                 0,
                                                                 0});
        numMaxLoadbalanceThreads.Minimum = new decimal(new[] {
                                                                 100,
                                                                 0,
                                                                 0,
                                                                 0});
        numMaxLoadbalanceThreads.Name = StringResolver.LookupString(1337855738);
        numMaxLoadbalanceThreads.Size = new System.Drawing.Size(90, 20);
        numMaxLoadbalanceThreads.TabIndex = 1;
        numMaxLoadbalanceThreads.Value = new decimal(new[] {
                                                               500,
                                                               0,
                                                               0,
                                                               0});
        // 
        // btnApplyMaxLoadbalanceThreads
        // 
        btnApplyMaxLoadbalanceThreads.ForeColor = System.Drawing.Color.Green;
        btnApplyMaxLoadbalanceThreads.Location = new System.Drawing.Point(112, 65);
        btnApplyMaxLoadbalanceThreads.Name = StringResolver.LookupString(1337855697);
        btnApplyMaxLoadbalanceThreads.Size = new System.Drawing.Size(376, 38);
        btnApplyMaxLoadbalanceThreads.TabIndex = 34;
        btnApplyMaxLoadbalanceThreads.Text = StringResolver.LookupString(1337855543);
        btnApplyMaxLoadbalanceThreads.UseVisualStyleBackColor = true;
        btnApplyMaxLoadbalanceThreads.Click += btnApplyMaxLoadbalanceThreads_Click;
        // 
        // btnDownloadAllFiles
        // 
        btnDownloadAllFiles.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        btnDownloadAllFiles.Location = new System.Drawing.Point(191, 236);
        btnDownloadAllFiles.Name = StringResolver.LookupString(1337855577);
        btnDownloadAllFiles.Size = new System.Drawing.Size(150, 50);
        btnDownloadAllFiles.TabIndex = 35;
        btnDownloadAllFiles.Text = StringResolver.LookupString(1337854399);
        btnDownloadAllFiles.UseVisualStyleBackColor = true;
        btnDownloadAllFiles.Click += btnDownloadAllFiles_Click;
        // 
        // btnDownloadAllFilesByIndividual
        // 
        btnDownloadAllFilesByIndividual.ForeColor = System.Drawing.Color.Teal;
        btnDownloadAllFilesByIndividual.Location = new System.Drawing.Point(191, 315);
        btnDownloadAllFilesByIndividual.Name = StringResolver.LookupString(1337854353);
        btnDownloadAllFilesByIndividual.Size = new System.Drawing.Size(150, 50);
        btnDownloadAllFilesByIndividual.TabIndex = 36;
        btnDownloadAllFilesByIndividual.Text = StringResolver.LookupString(1337854454);
        btnDownloadAllFilesByIndividual.UseVisualStyleBackColor = true;
        btnDownloadAllFilesByIndividual.Click += btnDownloadAllFilesByIndividual_Click;
        // 
        // btnApplyAllFilesByIndividual
        // 
        btnApplyAllFilesByIndividual.ForeColor = System.Drawing.Color.Teal;
        btnApplyAllFilesByIndividual.Location = new System.Drawing.Point(347, 315);
        btnApplyAllFilesByIndividual.Name = StringResolver.LookupString(1337854419);
        btnApplyAllFilesByIndividual.Size = new System.Drawing.Size(150, 50);
        btnApplyAllFilesByIndividual.TabIndex = 37;
        btnApplyAllFilesByIndividual.Text = StringResolver.LookupString(1337854260);
        btnApplyAllFilesByIndividual.UseVisualStyleBackColor = true;
        btnApplyAllFilesByIndividual.Click += delegate
            {
                var found = false;
                var copied = false;

                if (Directory.Exists(primaryFolder))
                {
                    found = true;
                    try
                    {
                        if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337853569)))
                        {
                            Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337853569));
                        }

                        if (File.Exists(primaryFolder + StringResolver.LookupString(1337853478)))
                        {
                            File.Copy(primaryFolder + StringResolver.LookupString(1337853478), primaryFolder + StringResolver.LookupString(1337853693), true);
                            copied = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(failureText);
                    }
                }

                if (Directory.Exists(secondaryFolder))
                {
                    found = true;
                    try
                    {
                        if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337853569)))
                        {
                            Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337853569));
                        }

                        if (File.Exists(secondaryFolder + StringResolver.LookupString(1337853478)))
                        {
                            File.Copy(secondaryFolder + StringResolver.LookupString(1337853478), secondaryFolder + StringResolver.LookupString(1337853693), true);
                            copied = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(failureText);
                    }
                }

                if (Directory.Exists(tertiaryFolder))
                {
                    found = true;
                    try
                    {
                        if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337853569)))
                        {
                            Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337853569));
                        }

                        if (File.Exists(tertiaryFolder + StringResolver.LookupString(1337853478)))
                        {
                            File.Copy(tertiaryFolder + StringResolver.LookupString(1337853478), tertiaryFolder + StringResolver.LookupString(1337853693), true);
                            copied = true;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(failureText);
                    }
                }

                if (!found)
                {
                    MessageBox.Show(noTargetText);
                }

                if (copied)
                {
                    MessageBox.Show(successText);
                }
            };
        // 
        // ssStatusStrip
        // 
        ssStatusStrip.BackColor = System.Drawing.Color.Transparent;
        ssStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                  tsAdditions,
                                                                                  tsFM});
        ssStatusStrip.Location = new System.Drawing.Point(0, 487);
        ssStatusStrip.Name = StringResolver.LookupString(1337854235);
        ssStatusStrip.Size = new System.Drawing.Size(693, 22);
        ssStatusStrip.SizingGrip = false;
        ssStatusStrip.TabIndex = 38;
        // 
        // tsAdditions
        // 
        tsAdditions.Name = StringResolver.LookupString(1337854326);
        tsAdditions.Size = new System.Drawing.Size(589, 17);
        tsAdditions.Spring = true;
        tsAdditions.Text = StringResolver.LookupString(1337854326);
        tsAdditions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // tsFM
        // 
        tsFM.Name = StringResolver.LookupString(1337854285);
        tsFM.Size = new System.Drawing.Size(89, 17);
        tsFM.Text = StringResolver.LookupString(1337854285);
        tsFM.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // pbCurrentGermanFlag
        // 
        pbCurrentGermanFlag.BackgroundImage = Resources.GetAutumnLeaf1();
        pbCurrentGermanFlag.Location = new System.Drawing.Point(35, 6);
        pbCurrentGermanFlag.Name = StringResolver.LookupString(1337854118);
        pbCurrentGermanFlag.Size = new System.Drawing.Size(16, 11);
        pbCurrentGermanFlag.TabIndex = 39;
        pbCurrentGermanFlag.TabStop = false;
        pbCurrentGermanFlag.Click += delegate(object sender, EventArgs e)
                                         {
                                             LanguageID = 1031;

                                             settings.SetValue(StringResolver.LookupString(1337853332),
                                                               LanguageID.ToString());
                                             settings.Save();
                                             translator =
                                                 new UiTranslator(
                                                     Environment.CurrentDirectory +
                                                     StringResolver.LookupString(1337853413) + LanguageID +
                                                     StringResolver.LookupString(1337853424));
                                             Text = translator.GetControlText(Name);
                                             translator.TranslateControls(Controls);
                                             LoadMessages();
                                         };
        // 
        // pbCurrentAmericanFlag
        // 
        pbCurrentAmericanFlag.BackgroundImage = Resources.GetNoNewUpdates();
        pbCurrentAmericanFlag.Location = new System.Drawing.Point(57, 6);
        pbCurrentAmericanFlag.Name = StringResolver.LookupString(1337854120);
        pbCurrentAmericanFlag.Size = new System.Drawing.Size(16, 11);
        pbCurrentAmericanFlag.TabIndex = 40;
        pbCurrentAmericanFlag.TabStop = false;
        pbCurrentAmericanFlag.Click += delegate(object sender, EventArgs e)
                                           {
                                               LanguageID = 1033;
                                               settings.SetValue(StringResolver.LookupString(1337853332),
                                                                 LanguageID.ToString());
                                               settings.Save();
                                               translator =
                                                   new UiTranslator(
                                                       Environment.CurrentDirectory +
                                                       StringResolver.LookupString(1337853413) + LanguageID +
                                                       StringResolver.LookupString(1337853424));
                                               Text = translator.GetControlText(Name);
                                               translator.TranslateControls(Controls);
                                               LoadMessages();
                                           };
        //
        // btnDownloadBadNamesXml
        //
        btnDownloadBadNamesXml.ForeColor = System.Drawing.Color.Olive;
        btnDownloadBadNamesXml.Location = new System.Drawing.Point(35, 119);
        btnDownloadBadNamesXml.Name = StringResolver.LookupString(1337854138);
        btnDownloadBadNamesXml.Size = new System.Drawing.Size(150, 40);
        btnDownloadBadNamesXml.TabIndex = 41;
        btnDownloadBadNamesXml.Text = StringResolver.LookupString(1337854103);
        btnDownloadBadNamesXml.UseVisualStyleBackColor = true;
        btnDownloadBadNamesXml.Click += btnDownloadBadNamesXml_Click;
        //
        // btnRestoreBadNamesXml
        //
        btnRestoreBadNamesXml.ForeColor = System.Drawing.Color.Olive;
        btnRestoreBadNamesXml.Location = new System.Drawing.Point(191, 165);
        btnRestoreBadNamesXml.Name = StringResolver.LookupString(1337854178);
        btnRestoreBadNamesXml.Size = new System.Drawing.Size(150, 40);
        btnRestoreBadNamesXml.TabIndex = 42;
        btnRestoreBadNamesXml.Text = StringResolver.LookupString(1337854204);
        btnRestoreBadNamesXml.UseVisualStyleBackColor = true;
        btnRestoreBadNamesXml.Click += btnRestoreBadNames_Click;
        // 
        // btnDownloadPreLoaderXml
        // 
        btnDownloadPreLoaderXml.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
        btnDownloadPreLoaderXml.Location = new System.Drawing.Point(503, 236);
        btnDownloadPreLoaderXml.Name = StringResolver.LookupString(1337854163);
        btnDownloadPreLoaderXml.Size = new System.Drawing.Size(150, 40);
        btnDownloadPreLoaderXml.TabIndex = 43;
        btnDownloadPreLoaderXml.Text = StringResolver.LookupString(1337853986);
        btnDownloadPreLoaderXml.UseVisualStyleBackColor = true;
        btnDownloadPreLoaderXml.Click += btnDownloadPreLoaderXml_Click;
        //
        // btnRestoreGeneratorDatXml
        //
        btnRestoreGeneratorDatXml.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
        btnRestoreGeneratorDatXml.Location = new System.Drawing.Point(503, 325);
        btnRestoreGeneratorDatXml.Name = StringResolver.LookupString(1337854000);
        btnRestoreGeneratorDatXml.Size = new System.Drawing.Size(150, 40);
        btnRestoreGeneratorDatXml.TabIndex = 44;
        btnRestoreGeneratorDatXml.Text = StringResolver.LookupString(1337853964);
        btnRestoreGeneratorDatXml.UseVisualStyleBackColor = true;
        btnRestoreGeneratorDatXml.Click += btnRestoreGeneratorDat_Click;
        // 
        // btnApplyAllFilesPreLoaderXml
        // 
        btnApplyAllFilesPreLoaderXml.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
        btnApplyAllFilesPreLoaderXml.Location = new System.Drawing.Point(503, 280);
        btnApplyAllFilesPreLoaderXml.Name = StringResolver.LookupString(1337853979);
        btnApplyAllFilesPreLoaderXml.Size = new System.Drawing.Size(150, 40);
        btnApplyAllFilesPreLoaderXml.TabIndex = 45;
        btnApplyAllFilesPreLoaderXml.Text = StringResolver.LookupString(1337854058);
        btnApplyAllFilesPreLoaderXml.UseVisualStyleBackColor = true;
        btnApplyAllFilesPreLoaderXml.Click += delegate
            {
                var done = false;
                var changed = false;
                var content = string.Empty;
                var start = 0;
                var end = 0;
                var replacement = StringResolver.LookupString(1337853055);
                try
                {
                    if (!Directory.Exists(tbPath.Text + StringResolver.LookupString(1337853162)))
                    {
                        MessageBox.Show(missingFolderText);
                    }
                    else if (!File.Exists(tbPath.Text + StringResolver.LookupString(1337853180)))
                    {
                        MessageBox.Show(missingFileText);
                    }
                    else
                    {
                        var reader = new StreamReader(tbPath.Text + StringResolver.LookupString(1337853180), Encoding.Default);
                        content = reader.ReadToEnd();
                        reader.Close();

                        start = content.IndexOf(StringResolver.LookupString(1337853865));
                        if (start > 0)
                        {
                            end = content.IndexOf(StringResolver.LookupString(1337853834), start);
                            content = content.Replace(content.Substring(start, end - start), replacement);
                            changed = true;

                            StreamWriter file = new StreamWriter(tbPath.Text + StringResolver.LookupString(1337853180), false, Encoding.Default);
                            var lines = content.Replace(StringResolver.LookupString(1337853024), StringResolver.LookupString(1337853047)).Split(new[] {'#'});
                            for (int c = 0; c < lines.Length; c++)
                            {
                                if ((c == lines.Length - 1) && (lines[c] == string.Empty))
                                    continue;
                                file.WriteLine(lines[c]);
                            }

                            file.Close();
                            done = true;
                        }
                        else
                        {
                            changed = false;
                            done = false;
                        }
                    }
                }
                catch
                {
                    MessageBox.Show(failureText);
                }

                if (done && changed)
                {
                    MessageBox.Show(completeText);
                    return;
                }

                MessageBox.Show(nothingDoneText);
            };
        //
        // btnApplyBadNamesXml
        //
        btnApplyBadNamesXml.ForeColor = System.Drawing.Color.Olive;
        btnApplyBadNamesXml.Location = new System.Drawing.Point(191, 119);
        btnApplyBadNamesXml.Name = StringResolver.LookupString(1337854072);
        btnApplyBadNamesXml.Size = new System.Drawing.Size(150, 40);
        btnApplyBadNamesXml.TabIndex = 46;
        btnApplyBadNamesXml.Text = StringResolver.LookupString(1337854036);
        btnApplyBadNamesXml.UseVisualStyleBackColor = true;
        btnApplyBadNamesXml.Click += delegate
            {
                var done = false;

                if (Directory.Exists(primaryFolder))
                {
                    done = BackupBadNames(primaryFolder, done);
                }
                if (Directory.Exists(secondaryFolder))
                {
                    done = BackupBadNames(secondaryFolder, done);
                }
                if (Directory.Exists(tertiaryFolder))
                {
                    done = BackupBadNames(tertiaryFolder, done);
                }

                if (done)
                {
                    MessageBox.Show(successText);
                    return;
                }
                MessageBox.Show(missingFileText);
            };
        //
        // numUniquePeopleOnlyXml
        //
        numUniquePeopleOnlyXml.BackColor = System.Drawing.Color.FromArgb(192, 192, 0);
        numUniquePeopleOnlyXml.Location = new System.Drawing.Point(95, 165);
        numUniquePeopleOnlyXml.Maximum = new decimal(new[] {
                                                               9,
                                                               0,
                                                               0,
                                                               0});
        numUniquePeopleOnlyXml.Name = StringResolver.LookupString(1337854883);
        numUniquePeopleOnlyXml.Size = new System.Drawing.Size(36, 20);
        numUniquePeopleOnlyXml.TabIndex = 47;
        numUniquePeopleOnlyXml.Value = new decimal(new[] {
                                                             7,
                                                             0,
                                                             0,
                                                             0});
        //
        // btnDownloadClubLogos
        //
        btnDownloadClubLogos.ForeColor = System.Drawing.SystemColors.HotTrack;
        btnDownloadClubLogos.Location = new System.Drawing.Point(191, 380);
        btnDownloadClubLogos.Name = StringResolver.LookupString(1337854899);
        btnDownloadClubLogos.Size = new System.Drawing.Size(150, 50);
        btnDownloadClubLogos.TabIndex = 48;
        btnDownloadClubLogos.Text = StringResolver.LookupString(1337854862);
        btnDownloadClubLogos.UseVisualStyleBackColor = true;
        btnDownloadClubLogos.Click += delegate
            {
                var done = false;
                var source = string.Empty;

                if (lbAdvert.SelectedIndex == -1)
                {
                    MessageBox.Show(noSelectionText);
                    return;
                }

                if (lbAdvert.SelectedItem.ToString() == StringResolver.LookupString(1337854842))
                {
                    source = StringResolver.LookupString(1337857002);
                }
                else
                {
                    source = StringResolver.LookupString(1337856961);
                }

                if (Directory.Exists(tbPath.Text))
                {
                    if (File.Exists(Directory.GetCurrentDirectory() + source))
                    {
                        try
                        {
                            File.Copy(Directory.GetCurrentDirectory() + source, tbPath.Text + StringResolver.LookupString(1337856984), true);
                            done = true;
                        }
                        catch
                        {
                            MessageBox.Show(failureText);
                        }
                    }
                    else
                    {
                        MessageBox.Show(missingFileText);
                    }
                }
                else
                {
                    MessageBox.Show(missingFolderText);
                }

                if (done)
                {
                    MessageBox.Show(successText);
                }
            };
        //
        // btnBackupClubLogos
        //
        btnBackupClubLogos.ForeColor = System.Drawing.SystemColors.HotTrack;
        btnBackupClubLogos.Location = new System.Drawing.Point(347, 380);
        btnBackupClubLogos.Name = StringResolver.LookupString(1337854966);
        btnBackupClubLogos.Size = new System.Drawing.Size(150, 50);
        btnBackupClubLogos.TabIndex = 49;
        btnBackupClubLogos.Text = StringResolver.LookupString(1337854914);
        btnBackupClubLogos.UseVisualStyleBackColor = true;
        btnBackupClubLogos.Click += btnBackupClubLogos_Click;
        //
        // btnRestoreclubsFrFrmXml
        //
        btnRestoreclubsFrFrmXml.ForeColor = System.Drawing.SystemColors.HotTrack;
        btnRestoreclubsFrFrmXml.Location = new System.Drawing.Point(503, 380);
        btnRestoreclubsFrFrmXml.Name = StringResolver.LookupString(1337854753);
        btnRestoreclubsFrFrmXml.Size = new System.Drawing.Size(150, 50);
        btnRestoreclubsFrFrmXml.TabIndex = 50;
        btnRestoreclubsFrFrmXml.Text = StringResolver.LookupString(1337854780);
        btnRestoreclubsFrFrmXml.UseVisualStyleBackColor = true;
        btnRestoreclubsFrFrmXml.Click += btnRestoreclubsFrFrm_Click;
        // 
        // lbAdvert
        // 
        lbAdvert.BackColor = System.Drawing.Color.GhostWhite;
        lbAdvert.Font = new System.Drawing.Font(StringResolver.LookupString(1337854821), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        lbAdvert.ForeColor = System.Drawing.Color.FromArgb(12, 172, 220);
        lbAdvert.FormattingEnabled = true;
        lbAdvert.Items.AddRange(new object[] {
                                                 StringResolver.LookupString(1337854842),
                                                 StringResolver.LookupString(1337854800)});
        lbAdvert.Location = new System.Drawing.Point(35, 384);
        lbAdvert.Name = StringResolver.LookupString(1337854646);
        lbAdvert.Size = new System.Drawing.Size(150, 43);
        lbAdvert.TabIndex = 51;
        // 
        // MainForm
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackgroundImage = Resources.GetNewUpdates();
        ClientSize = new System.Drawing.Size(693, 509);
        Controls.Add(lbAdvert);
        Controls.Add(btnRestoreclubsFrFrmXml);
        Controls.Add(btnBackupClubLogos);
        Controls.Add(btnDownloadClubLogos);
        Controls.Add(numUniquePeopleOnlyXml);
        Controls.Add(btnApplyBadNamesXml);
        Controls.Add(btnApplyAllFilesPreLoaderXml);
        Controls.Add(btnRestoreGeneratorDatXml);
        Controls.Add(btnDownloadPreLoaderXml);
        Controls.Add(btnRestoreBadNamesXml);
        Controls.Add(btnDownloadBadNamesXml);
        Controls.Add(pbCurrentAmericanFlag);
        Controls.Add(pbCurrentGermanFlag);
        Controls.Add(ssStatusStrip);
        Controls.Add(btnApplyAllFilesByIndividual);
        Controls.Add(btnDownloadAllFilesByIndividual);
        Controls.Add(btnDownloadAllFiles);
        Controls.Add(btnApplyMaxLoadbalanceThreads);
        Controls.Add(linkGithub);
        Controls.Add(linkTwitter);
        Controls.Add(linkWebsite);
        Controls.Add(lblLinks);
        Controls.Add(lblFM11Additions);
        Controls.Add(lblSelectFootballManagerPath);
        Controls.Add(numMaxLoadbalanceThreads);
        Controls.Add(numDefaultLoadbalaceThreads);
        Controls.Add(btnApplyRealNamesXml);
        Controls.Add(btnApplyDefaultLoadbalaceThreads);
        Controls.Add(btnDownloadRealNamesXml);
        Controls.Add(btnApplyAllFiles);
        Controls.Add(btnApplyUniqueNumbersXml);
        Controls.Add(btnDownloadUniqueNumbersXml);
        Controls.Add(btnDownloadSceneXml);
        Controls.Add(tbPath);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        Icon = ((System.Drawing.Icon)(resources.GetObject(StringResolver.LookupString(1337854649))));
        MaximizeBox = false;
        Name = StringResolver.LookupString(1337854600);
        SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        Text = StringResolver.LookupString(1337854618);
        ((System.ComponentModel.ISupportInitialize)(numDefaultLoadbalaceThreads)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numMaxLoadbalanceThreads)).EndInit();
        ssStatusStrip.ResumeLayout(false);
        ssStatusStrip.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(pbCurrentGermanFlag)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(pbCurrentAmericanFlag)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(numUniquePeopleOnlyXml)).EndInit();
        ResumeLayout(false);
        PerformLayout();

    }
    #endregion

    #region MainForm
    /// <summary>
    /// The order matters. Controls must exist before LoadSettings translates them. LoadSettings
    /// must create the translator before LoadMessages reads from it. The messages must be loaded
    /// before the registry lookup, so that its failure box has text.
    /// </summary>
    public MainForm()
    {
        InitializeComponent();

        // The status strip labels show assembly metadata and replace the looked-up texts set in
        // InitializeComponent.
        tsFM.Text = AssemblyInfo.GetVersion();
        tsAdditions.Text = AssemblyInfo.GetCopyright();

        LoadSettings();
        LoadMessages();

        // Two registry locations are tried in turn. A missing key makes OpenSubKey return null, so
        // the GetValue call throws. A missing value makes GetValue return null, so ToString
        // throws. Either case moves on to the next attempt.
        RegistryKey key = Registry.LocalMachine;
        var value = string.Empty;
        try
        {
            key = Registry.LocalMachine.OpenSubKey(StringResolver.LookupString(1337854467));
            value = key.GetValue(StringResolver.LookupString(1337854590)).ToString();
        }
        catch
        {
            try
            {
                // The second location is read only after the first attempt threw, and it uses the
                // same value name.
                key = Registry.LocalMachine.OpenSubKey(StringResolver.LookupString(1337854540));
                value = key.GetValue(StringResolver.LookupString(1337854590)).ToString();
            }
            catch
            {
                // A message appears only when both lookups fail. value then stays empty and tbPath
                // keeps its empty Text.
                MessageBox.Show(noRegistryText);
            }
        }

        // An empty registry value is treated like no value, and tbPath is left unchanged.
        if (value != string.Empty)
        {
            tbPath.Text = value;
        }
    }
    #endregion

    #region LoadSettings
    /// <summary>
    /// Makes sure a per-user settings folder and config file exist, opens the user copy, merges the
    /// copy in the working directory into it, and applies the stored language to the caption and
    /// controls.
    /// </summary>
    public void LoadSettings()
    {
        var settingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        // The folder name joins a looked-up text with the assembly title, so a different assembly
        // title means a different settings folder.
        settingsFolder = settingsFolder + StringResolver.LookupString(1337853363) + AssemblyInfo.GetTitle();

        if (!Directory.Exists(settingsFolder))
        {
            Directory.CreateDirectory(settingsFolder);
        }

        // The user copy is seeded from the working directory only when it is missing. Later runs
        // keep the user's file, including any language id saved earlier.
        if (!File.Exists(settingsFolder + StringResolver.LookupString(1337853315)))
            File.Copy(Environment.CurrentDirectory + StringResolver.LookupString(1337853315), settingsFolder + StringResolver.LookupString(1337853315), true);

        settings = new ConfigFile(settingsFolder + StringResolver.LookupString(1337853315));

        // The merge runs after the user copy is opened, so the language id read next comes from
        // the merged settings. What the false argument does is decided by ConfigFile.
        settings.MergeFrom(new ConfigFile(Environment.CurrentDirectory + StringResolver.LookupString(1337853315)), false);

        // Int32.Parse throws if the stored text is null or not a whole number. Nothing here or in
        // the constructor catches it, so construction of the form fails.
        LanguageID = Int32.Parse(settings.GetValue(StringResolver.LookupString(1337853332)));

        // The translation file path is the working directory, a looked-up text, the numeric id and
        // another looked-up text. Ids 1031 and 1033 therefore name two different files, and each
        // id needs its own file there.
        translator = new UiTranslator(Environment.CurrentDirectory + StringResolver.LookupString(1337853413) + LanguageID + StringResolver.LookupString(1337853424));
        // The caption is found by the form's Name, which InitializeComponent set from a looked-up
        // string.
        Text = translator.GetControlText(Name);
        translator.TranslateControls(Controls);
    }

    /// <summary>
    /// Reads each message from the current translator by a looked-up key. It must run again
    /// whenever the translator is replaced, as the flag handlers do, or the message boxes keep the
    /// old language.
    /// </summary>
    private void LoadMessages()
    {
        failureText = translator.GetFormText(StringResolver.LookupString(1337853381));
        noRegistryText = translator.GetFormText(StringResolver.LookupString(1337853395));
        missingFolderText = translator.GetFormText(StringResolver.LookupString(1337853217));
        noTargetText = translator.GetFormText(StringResolver.LookupString(1337853246));
        missingFileText = translator.GetFormText(StringResolver.LookupString(1337853198));
        nothingDoneText = translator.GetFormText(StringResolver.LookupString(1337853213));
        noSelectionText = translator.GetFormText(StringResolver.LookupString(1337853295));
        successText = translator.GetFormText(StringResolver.LookupString(1337853305));
        completeText = translator.GetFormText(StringResolver.LookupString(1337853271));
        replacementText = translator.GetFormText(StringResolver.LookupString(1337853094));
    }
    #endregion

    #region Sections
    /// <summary>
    /// Replaces the span between a start marker and an end marker in a file under the install root
    /// with a fixed looked-up text, then rewrites the file one piece per line.
    /// btnRestoreGeneratorDat_Click puts a different text in place of the span bounded by this same
    /// marker pair.
    /// </summary>
    private void btnDownloadPreLoaderXml_Click(object sender, EventArgs e)
    {
        var done = false;
        var changed = false;
        var content = string.Empty;
        var start = 0;
        var end = 0;
        var replacement = StringResolver.LookupString(1337853109);
        try
        {
            // A missing folder and a missing file give different messages. Neither sets done, so
            // nothingDoneText follows them as a second box.
            if (!Directory.Exists(tbPath.Text + StringResolver.LookupString(1337853162)))
            {
                MessageBox.Show(missingFolderText);
            }
            else if (!File.Exists(tbPath.Text + StringResolver.LookupString(1337853180)))
            {
                MessageBox.Show(missingFileText);
            }
            else
            {
                // The whole file is read into memory and the reader is closed before the same path
                // is opened for writing.
                var reader = new StreamReader(tbPath.Text + StringResolver.LookupString(1337853180), Encoding.Default);
                content = reader.ReadToEnd();
                reader.Close();

                // The edit runs only when start > 0. When the marker is absent, IndexOf returns
                // -1, the file is not touched, and nothingDoneText is shown.
                start = content.IndexOf(StringResolver.LookupString(1337852983));
                if (start > 0)
                {
                    // The end marker is searched from start, so an earlier copy of it is ignored.
                    // Example: start marker at 2 and end marker at 7 give Substring(2, 5), the
                    // characters at 2 to 6, and the end marker is kept. With no end marker after
                    // start, end is -1, Substring throws, and the catch shows failureText before
                    // nothingDoneText.
                    end = content.IndexOf(StringResolver.LookupString(1337852947), start);
                    // String.Replace swaps every occurrence of that span in the whole text, not
                    // only the one found at start.
                    content = content.Replace(content.Substring(start, end - start), replacement);
                    changed = true;

                    // append is false, so the file is truncated and rewritten. It is written with
                    // the same Encoding.Default used to read it.
                    StreamWriter file = new StreamWriter(tbPath.Text + StringResolver.LookupString(1337853180), false, Encoding.Default);
                    // After one looked-up string is replaced by another, the text is split on '#'
                    // and each piece is written with WriteLine, so every '#' becomes a line break.
                    // Example: "a#b#" splits into "a", "b", "", and the trailing empty piece is
                    // skipped, so no extra blank line is written at the end.
                    var lines = content.Replace(StringResolver.LookupString(1337853024), StringResolver.LookupString(1337853047)).Split(new[] {'#'});
                    for (int c = 0; c < lines.Length; c++)
                    {
                        if ((c == lines.Length - 1) && (lines[c] == string.Empty))
                            continue;
                        file.WriteLine(lines[c]);
                    }

                    // done is set only after Close has flushed the writer, so an exception while
                    // writing leaves done false and goes to the catch.
                    file.Close();
                    done = true;
                }
                else
                {
                    changed = false;
                    done = false;
                }
            }
        }
        catch
        {
            // The catch covers the read, the marker search and the write alike, so one message
            // stands for any of them failing.
            MessageBox.Show(failureText);
        }

        if (done && changed)
        {
            MessageBox.Show(completeText);
            return;
        }

        MessageBox.Show(nothingDoneText);
    }

    /// <summary>
    /// Undoes both marker edits in the same file. The start/end pair used by the preloader apply
    /// delegate in InitializeComponent gets firstReplacement, and the pair used by
    /// btnDownloadPreLoaderXml_Click gets secondReplacement.
    /// </summary>
    private void btnRestoreGeneratorDat_Click(object sender, EventArgs e)
    {
        var done = false;
        var changed = false;
        var content = string.Empty;
        var start = 0;
        var end = 0;
        var firstReplacement = StringResolver.LookupString(1337853924);
        var secondReplacement = StringResolver.LookupString(1337853919);
        try
        {
            if (!Directory.Exists(tbPath.Text + StringResolver.LookupString(1337853162)))
            {
                MessageBox.Show(missingFolderText);
            }
            else if (!File.Exists(tbPath.Text + StringResolver.LookupString(1337853180)))
            {
                MessageBox.Show(missingFileText);
            }
            else
            {
                var reader = new StreamReader(tbPath.Text + StringResolver.LookupString(1337853180), Encoding.Default);
                content = reader.ReadToEnd();
                reader.Close();

                // The two pairs are handled independently, and changed ends true if either span
                // was found.
                start = content.IndexOf(StringResolver.LookupString(1337853865));
                if (start > 0)
                {
                    end = content.IndexOf(StringResolver.LookupString(1337853834), start);
                    // As in the other editors, a missing end marker makes Substring throw, which
                    // skips the second pair and the write and goes to the catch.
                    content = content.Replace(content.Substring(start, end - start), firstReplacement);
                    changed = true;
                }
                else
                {
                    changed = false;
                }

                // The second search runs on text already changed by the first replacement, so a
                // first replacement text that contained this marker would be found here.
                start = content.IndexOf(StringResolver.LookupString(1337852983));
                if (start > 0)
                {
                    end = content.IndexOf(StringResolver.LookupString(1337852947), start);
                    content = content.Replace(content.Substring(start, end - start), secondReplacement);
                    changed = true;
                }

                // Unlike btnDownloadPreLoaderXml_Click, this method rewrites the file even when
                // neither marker was found. done becomes true but changed stays false, so the user
                // sees nothingDoneText although the '#' line splitting has been applied.
                StreamWriter file = new StreamWriter(tbPath.Text + StringResolver.LookupString(1337853180), false, Encoding.Default);
                var lines = content.Replace(StringResolver.LookupString(1337853024), StringResolver.LookupString(1337853047)).Split(new[] {'#'});
                for (int c = 0; c < lines.Length; c++)
                {
                    if ((c == lines.Length - 1) && (lines[c] == string.Empty))
                        continue;
                    file.WriteLine(lines[c]);
                }

                file.Close();
                done = true;
            }
        }
        catch
        {
            MessageBox.Show(failureText);
        }

        if (done && changed)
        {
            MessageBox.Show(completeText);
            return;
        }

        MessageBox.Show(nothingDoneText);
    }
    #endregion

    #region Badnames
    /// <summary>
    /// Updates or appends one entry in a file under directory, keyed by the digit in
    /// numUniquePeopleOnlyXml, with replacementText as its content. Returns true if this folder's
    /// file was written or if previous is already true, so callers can fold the results of several
    /// folders.
    /// </summary>
    private bool RequestBadNames(string directory, bool previous)
    {
        bool done = false;
        string content = string.Empty;
        int start = 0;
        int end = 0;

        // An empty directory skips all work, and the result then depends only on previous.
        if (directory != string.Empty)
        {
            try
            {
                // Both a subfolder and the file must exist. Otherwise nothing is written and no
                // message is shown for this folder.
                if ((Directory.Exists(directory + StringResolver.LookupString(1337853717)))
                    && (File.Exists(directory + StringResolver.LookupString(1337853799))))
                {
                    var reader = new StreamReader(directory + StringResolver.LookupString(1337853799), Encoding.Default);
                    content = reader.ReadToEnd();
                    reader.Close();

                    // Decimal.ToString of the control value gives the digit with no decimals, for
                    // example 7 gives "7". It is placed between two looked-up texts to form the
                    // search key.
                    var value = numUniquePeopleOnlyXml.Value.ToString();
                    start = content.IndexOf(StringResolver.LookupString(1337853808) + value + StringResolver.LookupString(1337853760));
                    // The closing marker is searched from start + 12, worked out before start is
                    // checked. When the key is absent, start is -1, the search begins at 11, and
                    // its result is not used.
                    end = content.IndexOf(StringResolver.LookupString(1337853783), start + 12);

                    if (start > 0)
                    {
                        // The replaced span runs from start to end inclusive, length end - start +
                        // 1. Example: start 40 and end 75 replace 36 characters with key +
                        // replacementText + closing marker, and Replace also hits any identical
                        // span elsewhere in the text.
                        content = content.Replace(content.Substring(start, end - start + 1),
                                                  StringResolver.LookupString(1337853808) + value +
                                                  StringResolver.LookupString(1337853760) + replacementText +
                                                  StringResolver.LookupString(1337853783));
                    }
                    else
                    {
                        // When no entry matches, a new one is appended at the very end of the
                        // text, after everything already there.
                        content = content + StringResolver.LookupString(1337853808) + value +
                                  StringResolver.LookupString(1337853760) + replacementText +
                                  StringResolver.LookupString(1337853783);
                    }

                    StreamWriter file = new StreamWriter(directory + StringResolver.LookupString(1337853799), false, Encoding.Default);
                    // Uses the same '#' splitting and trailing-empty skip as the other writers,
                    // but the string replaced first is a different looked-up one.
                    var lines = content.Replace(StringResolver.LookupString(1337853791), StringResolver.LookupString(1337853047)).Split(new[] {'#'});
                    for (int c = 0; c < lines.Length; c++)
                    {
                        if ((c == lines.Length - 1) && (lines[c] == string.Empty))
                            continue;
                        file.WriteLine(lines[c]);
                    }

                    file.Close();
                    done = true;
                }
            }
            catch
            {
                // A failure here shows failureText for this folder only. The caller goes on to the
                // next folder.
                MessageBox.Show(failureText);
            }
        }

        // previous is OR-ed in after the work, so a failure here never clears an earlier success.
        // For example, results true, false, false across three folders still return true.
        if (previous)
        {
            done = true;
        }
        return done;
    }

    /// <summary>
    /// Copies the file to a backup name in the same folder, overwriting any older backup. The
    /// result is folded with previous as in RequestBadNames. The bad-names apply delegate in
    /// InitializeComponent calls it for each folder.
    /// </summary>
    private bool BackupBadNames(string directory, bool previous)
    {
        bool done = false;

        if (directory != string.Empty)
        {
            try
            {
                // Only the live file is required. The backup name is created or overwritten.
                if ((Directory.Exists(directory + StringResolver.LookupString(1337853717)))
                    && (File.Exists(directory + StringResolver.LookupString(1337853799))))
                {
                    File.Copy(directory + StringResolver.LookupString(1337853799), directory + StringResolver.LookupString(1337853607), true);
                    done = true;
                }
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (previous)
        {
            done = true;
        }
        return done;
    }

    /// <summary>
    /// Reverse of BackupBadNames: copies the backup over the live file, with the same folding of
    /// previous.
    /// </summary>
    private bool RestoreBadNames(string directory, bool previous)
    {
        bool done = false;

        if (directory != string.Empty)
        {
            try
            {
                // Here the backup must exist, not the live file, so a folder that was never backed
                // up is passed over without a message.
                if ((Directory.Exists(directory + StringResolver.LookupString(1337853717)))
                    && (File.Exists(directory + StringResolver.LookupString(1337853607))))
                {
                    File.Copy(directory + StringResolver.LookupString(1337853607), directory + StringResolver.LookupString(1337853799), true);
                    done = true;
                }
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (previous)
        {
            done = true;
        }
        return done;
    }

    /// <summary>
    /// Runs RequestBadNames on each existing candidate folder, passing done through so any success
    /// gives completeText. When nothing succeeded, including when no folder exists, missingFileText
    /// is shown.
    /// </summary>
    private void btnDownloadBadNamesXml_Click(object sender, EventArgs e)
    {
        var done = false;

        if (Directory.Exists(primaryFolder))
        {
            done = RequestBadNames(primaryFolder, done);
        }
        if (Directory.Exists(secondaryFolder))
        {
            done = RequestBadNames(secondaryFolder, done);
        }
        if (Directory.Exists(tertiaryFolder))
        {
            done = RequestBadNames(tertiaryFolder, done);
        }

        if (done)
        {
            MessageBox.Show(completeText);
            return;
        }
        MessageBox.Show(missingFileText);
    }

    /// <summary>
    /// Same pattern as the request handler, but with RestoreBadNames and successText.
    /// </summary>
    private void btnRestoreBadNames_Click(object sender, EventArgs e)
    {
        var done = false;

        if (Directory.Exists(primaryFolder))
        {
            done = RestoreBadNames(primaryFolder, done);
        }
        if (Directory.Exists(secondaryFolder))
        {
            done = RestoreBadNames(secondaryFolder, done);
        }
        if (Directory.Exists(tertiaryFolder))
        {
            done = RestoreBadNames(tertiaryFolder, done);
        }

        if (done)
        {
            MessageBox.Show(successText);
            return;
        }
        MessageBox.Show(missingFileText);
    }
    #endregion

    #region Apply Unique Numbers
    /// <summary>
    /// For each existing candidate folder, ensures a subfolder and copies one bundled file from the
    /// working directory over the target. found records that some folder exists and copied that
    /// some copy succeeded. The boxes are independent, so a failure in one folder and a success in
    /// another show failureText and then successText.
    /// </summary>
    private void btnApplyUniqueNumbersXml_Click(object sender, EventArgs e)
    {
        var found = false;
        var copied = false;

        if (Directory.Exists(primaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337853569)))
                {
                    Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337853569));
                }

                // Overwrite is true, so an existing target is replaced without asking. An error
                // here lands in this folder's catch only.
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337853597), primaryFolder + StringResolver.LookupString(1337853693), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (Directory.Exists(secondaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337853569)))
                {
                    Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337853569));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337853597), secondaryFolder + StringResolver.LookupString(1337853693), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (Directory.Exists(tertiaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337853569)))
                {
                    Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337853569));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337853597), tertiaryFolder + StringResolver.LookupString(1337853693), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        // noTargetText means no candidate folder exists at all. It is not shown when folders exist
        // but their copies failed.
        if (!found)
        {
            MessageBox.Show(noTargetText);
        }

        if (copied)
        {
            MessageBox.Show(successText);
        }
    }

    /// <summary>
    /// Copies a file to a second name inside each existing candidate folder, only when the source
    /// exists. The apply-by-individual delegate in InitializeComponent copies between the same two
    /// names in the opposite direction.
    /// </summary>
    private void btnDownloadAllFilesByIndividual_Click(object sender, EventArgs e)
    {
        var found = false;
        var copied = false;

        if (Directory.Exists(primaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337853569)))
                {
                    Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337853569));
                }

                // A folder that exists but lacks the source file sets found without copied. If
                // every folder is like that, no message is shown at all.
                if (File.Exists(primaryFolder + StringResolver.LookupString(1337853693)))
                {
                    File.Copy(primaryFolder + StringResolver.LookupString(1337853693), primaryFolder + StringResolver.LookupString(1337853478), true);
                    copied = true;
                }
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (Directory.Exists(secondaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337853569)))
                {
                    Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337853569));
                }

                if (File.Exists(secondaryFolder + StringResolver.LookupString(1337853693)))
                {
                    File.Copy(secondaryFolder + StringResolver.LookupString(1337853693), secondaryFolder + StringResolver.LookupString(1337853478), true);
                    copied = true;
                }
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (Directory.Exists(tertiaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337853569)))
                {
                    Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337853569));
                }

                if (File.Exists(tertiaryFolder + StringResolver.LookupString(1337853693)))
                {
                    File.Copy(tertiaryFolder + StringResolver.LookupString(1337853693), tertiaryFolder + StringResolver.LookupString(1337853478), true);
                    copied = true;
                }
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (!found)
        {
            MessageBox.Show(noTargetText);
        }

        if (copied)
        {
            MessageBox.Show(successText);
        }
    }
    #endregion

    #region Change Unique Numbers
    /// <summary>
    /// Copies eight bundled files from the working directory into each existing candidate folder
    /// after ensuring one subfolder. The copies run in order inside one try, so an error stops the
    /// remaining copies for that folder, keeps those already made, and leaves copied as other
    /// folders set it.
    /// </summary>
    private void btnDownloadUniqueNumbersXml_Click(object sender, EventArgs e)
    {
        var found = false;
        var copied = false;

        if (Directory.Exists(primaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337853448)))
                {
                    Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337853448));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337853465), primaryFolder + StringResolver.LookupString(1337853567), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852320), primaryFolder + StringResolver.LookupString(1337852294), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852407), primaryFolder + StringResolver.LookupString(1337852365), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852222), primaryFolder + StringResolver.LookupString(1337852180), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852229), primaryFolder + StringResolver.LookupString(1337852252), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852046), primaryFolder + StringResolver.LookupString(1337852133), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852119), primaryFolder + StringResolver.LookupString(1337851950), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337851920), primaryFolder + StringResolver.LookupString(1337852022), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (Directory.Exists(secondaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337853448)))
                {
                    Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337853448));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337853465), secondaryFolder + StringResolver.LookupString(1337853567), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852320), secondaryFolder + StringResolver.LookupString(1337852294), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852407), secondaryFolder + StringResolver.LookupString(1337852365), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852222), secondaryFolder + StringResolver.LookupString(1337852180), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852229), secondaryFolder + StringResolver.LookupString(1337852252), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852046), secondaryFolder + StringResolver.LookupString(1337852133), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852119), secondaryFolder + StringResolver.LookupString(1337851950), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337851920), secondaryFolder + StringResolver.LookupString(1337852022), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (Directory.Exists(tertiaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337853448)))
                {
                    Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337853448));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337853465), tertiaryFolder + StringResolver.LookupString(1337853567), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852320), tertiaryFolder + StringResolver.LookupString(1337852294), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852407), tertiaryFolder + StringResolver.LookupString(1337852365), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852222), tertiaryFolder + StringResolver.LookupString(1337852180), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852229), tertiaryFolder + StringResolver.LookupString(1337852252), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852046), tertiaryFolder + StringResolver.LookupString(1337852133), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337852119), tertiaryFolder + StringResolver.LookupString(1337851950), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337851920), tertiaryFolder + StringResolver.LookupString(1337852022), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (!found)
        {
            MessageBox.Show(noTargetText);
        }

        if (copied)
        {
            MessageBox.Show(successText);
        }
    }
    #endregion

    #region Download all Files
    /// <summary>
    /// Same per-folder pattern with more steps: four subfolders are ensured, six files copied, a
    /// fifth subfolder ensured, and six more files copied, twelve in all.
    /// </summary>
    private void btnDownloadAllFiles_Click(object sender, EventArgs e)
    {
        var found = false;
        var copied = false;

        if (Directory.Exists(primaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337852839)))
                {
                    Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337852839));
                }
                if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337858188)))
                {
                    Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337858188));
                }
                if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337858276)))
                {
                    Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337858276));
                }
                if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337858240)))
                {
                    Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337858240));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858102), primaryFolder + StringResolver.LookupString(1337858146), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858981), primaryFolder + StringResolver.LookupString(1337858961), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859028), primaryFolder + StringResolver.LookupString(1337858816), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858883), primaryFolder + StringResolver.LookupString(1337858751), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858802), primaryFolder + StringResolver.LookupString(1337858606), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858657), primaryFolder + StringResolver.LookupString(1337858653), true);

                // This subfolder is created just before the six copies that target it. File.Copy
                // does not create folders, so copying into a missing folder throws
                // DirectoryNotFoundException.
                if (!Directory.Exists(primaryFolder + StringResolver.LookupString(1337857424)))
                {
                    Directory.CreateDirectory(primaryFolder + StringResolver.LookupString(1337857424));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857474), primaryFolder + StringResolver.LookupString(1337857342), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857393), primaryFolder + StringResolver.LookupString(1337857197), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857248), primaryFolder + StringResolver.LookupString(1337857244), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857055), primaryFolder + StringResolver.LookupString(1337857099), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857934), primaryFolder + StringResolver.LookupString(1337858042), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857853), primaryFolder + StringResolver.LookupString(1337857897), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (Directory.Exists(secondaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337852839)))
                {
                    Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337852839));
                }
                if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337858188)))
                {
                    Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337858188));
                }
                if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337858276)))
                {
                    Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337858276));
                }
                if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337858240)))
                {
                    Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337858240));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858102), secondaryFolder + StringResolver.LookupString(1337858146), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858981), secondaryFolder + StringResolver.LookupString(1337858961), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859028), secondaryFolder + StringResolver.LookupString(1337858816), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858883), secondaryFolder + StringResolver.LookupString(1337858751), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858802), secondaryFolder + StringResolver.LookupString(1337858606), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858657), secondaryFolder + StringResolver.LookupString(1337858653), true);

                if (!Directory.Exists(secondaryFolder + StringResolver.LookupString(1337857424)))
                {
                    Directory.CreateDirectory(secondaryFolder + StringResolver.LookupString(1337857424));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857474), secondaryFolder + StringResolver.LookupString(1337857342), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857393), secondaryFolder + StringResolver.LookupString(1337857197), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857248), secondaryFolder + StringResolver.LookupString(1337857244), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857055), secondaryFolder + StringResolver.LookupString(1337857099), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857934), secondaryFolder + StringResolver.LookupString(1337858042), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857853), secondaryFolder + StringResolver.LookupString(1337857897), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (Directory.Exists(tertiaryFolder))
        {
            found = true;
            try
            {
                if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337852839)))
                {
                    Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337852839));
                }
                if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337858188)))
                {
                    Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337858188));
                }
                if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337858276)))
                {
                    Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337858276));
                }
                if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337858240)))
                {
                    Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337858240));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858102), tertiaryFolder + StringResolver.LookupString(1337858146), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858981), tertiaryFolder + StringResolver.LookupString(1337858961), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337859028), tertiaryFolder + StringResolver.LookupString(1337858816), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858883), tertiaryFolder + StringResolver.LookupString(1337858751), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858802), tertiaryFolder + StringResolver.LookupString(1337858606), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337858657), tertiaryFolder + StringResolver.LookupString(1337858653), true);

                if (!Directory.Exists(tertiaryFolder + StringResolver.LookupString(1337857424)))
                {
                    Directory.CreateDirectory(tertiaryFolder + StringResolver.LookupString(1337857424));
                }

                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857474), tertiaryFolder + StringResolver.LookupString(1337857342), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857393), tertiaryFolder + StringResolver.LookupString(1337857197), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857248), tertiaryFolder + StringResolver.LookupString(1337857244), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857055), tertiaryFolder + StringResolver.LookupString(1337857099), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857934), tertiaryFolder + StringResolver.LookupString(1337858042), true);
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857853), tertiaryFolder + StringResolver.LookupString(1337857897), true);
                copied = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (!found)
        {
            MessageBox.Show(noTargetText);
        }

        if (copied)
        {
            MessageBox.Show(successText);
        }
    }
    #endregion

    #region Apply Default Loadbalace Threads
    /// <summary>
    /// Overwrites the install-root file that btnApplyMaxLoadbalanceThreads_Click and the
    /// btnDownloadSceneXml delegate edit, using a bundled file from the working directory. It
    /// checks that a subfolder of the root exists, not the target file.
    /// </summary>
    private void btnApplyDefaultLoadbalaceThreads_Click(object sender, EventArgs e)
    {
        var done = false;

        if (Directory.Exists(tbPath.Text + StringResolver.LookupString(1337857708)))
        {
            try
            {
                // Overwrite is true, so any earlier edits by those two handlers are replaced by
                // the bundled copy.
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337857678),
                          tbPath.Text + StringResolver.LookupString(1337857783), true);
                done = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }
        else
        {
            MessageBox.Show(missingFolderText);
        }

        if (done)
        {
            MessageBox.Show(successText);
        }
    }
    #endregion

    #region Apply Max Loadbalance Threads
    /// <summary>
    /// Rewrites every prefix + number + suffix entry in the install-root file whose number lies on
    /// one of five fixed grids, setting it to the control's value. It then writes the file back
    /// with '#' line splitting.
    /// </summary>
    private void btnApplyMaxLoadbalanceThreads_Click(object sender, EventArgs e)
    {
        var done = false;
        var content = string.Empty;
        var value = 0;

        if (Directory.Exists(tbPath.Text))
        {
            try
            {
                // The folder check and the file check give separate messages, and an exception in
                // either read or write shows failureText.
                if (File.Exists(tbPath.Text + StringResolver.LookupString(1337857783)))
                {
                    var reader = new StreamReader(tbPath.Text + StringResolver.LookupString(1337857783), Encoding.Default);
                    content = reader.ReadToEnd();
                    reader.Close();

                    // newValue uses the same looked-up prefix and suffix as the search keys, so a
                    // replaced entry keeps its shape.
                    var newValue = StringResolver.LookupString(1337856158) + numMaxLoadbalanceThreads.Value.ToString() +
                                   StringResolver.LookupString(1337856224);

                    // The grids are 500,000–5,000,000 by 50,000 (91 values), 150,000–500,000 by
                    // 25,000 (15), 30,000–150,000 by 2,500 (49), 20,000–30,000 by 1,000 (11) and
                    // 1,000–20,000 by 500 (39). Numbers off these grids, such as 1,250 or 700, are
                    // not matched and stay as they are.
                    for (value = 500000; value <= 5000000; value += 50000)
                    {
                        content = content.Replace(StringResolver.LookupString(1337856158) + value + StringResolver.LookupString(1337856224), newValue);
                    }
                    // Boundary values such as 500,000 and 150,000 are visited by two loops. On the
                    // second visit nothing with that number is left, or only newValue itself when
                    // the user chose that number, and replacing it with itself changes nothing.
                    for (value = 150000; value <= 500000; value += 25000)
                    {
                        content = content.Replace(StringResolver.LookupString(1337856158) + value + StringResolver.LookupString(1337856224), newValue);
                    }
                    for (value = 30000; value <= 150000; value += 2500)
                    {
                        content = content.Replace(StringResolver.LookupString(1337856158) + value + StringResolver.LookupString(1337856224), newValue);
                    }
                    for (value = 20000; value <= 30000; value += 1000)
                    {
                        content = content.Replace(StringResolver.LookupString(1337856158) + value + StringResolver.LookupString(1337856224), newValue);
                    }
                    for (value = 1000; value <= 20000; value += 500)
                    {
                        content = content.Replace(StringResolver.LookupString(1337856158) + value + StringResolver.LookupString(1337856224), newValue);
                    }

                    StreamWriter file = new StreamWriter(tbPath.Text + StringResolver.LookupString(1337857783), false, Encoding.Default);
                    // The string replaced before the '#' split differs from the one the preloader
                    // writers use. The split and the trailing-empty skip work the same way.
                    var lines = content.Replace(StringResolver.LookupString(1337856151), StringResolver.LookupString(1337853047)).Split(new[] {'#'});
                    for (int c = 0; c < lines.Length; c++)
                    {
                        if ((c == lines.Length - 1) && (lines[c] == string.Empty))
                            continue;
                        file.WriteLine(lines[c]);
                    }

                    file.Close();
                    // done is set only after the file has been closed, so completeText appears
                    // only when the whole write finished.
                    done = true;
                }
                else
                {
                    MessageBox.Show(missingFileText);
                }
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }
        else
        {
            MessageBox.Show(missingFolderText);
        }

        if (done)
        {
            MessageBox.Show(completeText);
        }
    }
    #endregion

    #region Realnames
    /// <summary>
    /// Copies one bundled file over a file under the install root when a given subfolder exists.
    /// The btnApplyRealNamesXml delegate copies a different bundled file to the same target, so the
    /// last button pressed decides which version is in place.
    /// </summary>
    private void btnDownloadRealNamesXml_Click(object sender, EventArgs e)
    {
        var done = false;

        if (Directory.Exists(tbPath.Text + StringResolver.LookupString(1337856241)))
        {
            try
            {
                File.Copy(Directory.GetCurrentDirectory() + StringResolver.LookupString(1337856102),
                          tbPath.Text + StringResolver.LookupString(1337856057), true);
                done = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }
        else
        {
            MessageBox.Show(missingFolderText);
        }

        if (done)
        {
            MessageBox.Show(successText);
        }
    }
    #endregion

    #region Link Objects

    /// <summary>
    /// Process.Start with one string goes through the shell, so the looked-up target opens in its
    /// associated program. A failure to start throws from this handler, and nothing here catches
    /// it.
    /// </summary>
    private void linkWebsite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Process.Start(StringResolver.LookupString(1337856086));
    }

    private void linkGithub_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Process.Start(StringResolver.LookupString(1337856904));
    }
    #endregion

    #region Club Logo
    /// <summary>
    /// Copies the install-root file to a backup path under the user's documents folder, creating
    /// the backup folder first. When the root exists but the file does not, no branch shows
    /// anything and the click ends without a message.
    /// </summary>
    private void btnBackupClubLogos_Click(object sender, EventArgs e)
    {
        var done = false;

        if (!Directory.Exists(tbPath.Text))
        {
            MessageBox.Show(missingFolderText);
        }
        else if (File.Exists(tbPath.Text + StringResolver.LookupString(1337856984)))
        {
            try
            {
                // The backup folder is created before the copy because File.Copy does not create
                // missing folders.
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringResolver.LookupString(1337856822)))
                {
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringResolver.LookupString(1337856822));
                }

                // Overwrite is true, so each backup replaces the previous one and only the most
                // recent backup is kept.
                File.Copy(tbPath.Text + StringResolver.LookupString(1337856984),
                          Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringResolver.LookupString(1337856798), true);
                done = true;
            }
            catch
            {
                MessageBox.Show(failureText);
            }
        }

        if (done)
        {
            MessageBox.Show(successText);
        }
    }

    /// <summary>
    /// Copies the documents-folder backup back over the install-root file. The btnDownloadClubLogos
    /// delegate writes that same target from bundled sources, so this brings back whatever was last
    /// backed up.
    /// </summary>
    private void btnRestoreclubsFrFrm_Click(object sender, EventArgs e)
    {
        var done = false;

        if (Directory.Exists(tbPath.Text))
        {
            // Without an earlier backup, missingFileText is shown and the install-root file is
            // left as it is.
            if (File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringResolver.LookupString(1337856798)))
            {
                try
                {
                    File.Copy(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringResolver.LookupString(1337856798),
                              tbPath.Text + StringResolver.LookupString(1337856984), true);
                    done = true;
                }
                catch
                {
                    MessageBox.Show(failureText);
                }
            }
            else
            {
                MessageBox.Show(missingFileText);
            }
        }
        else
        {
            MessageBox.Show(missingFolderText);
        }

        if (done)
        {
            MessageBox.Show(successText);
        }
    }
    #endregion
}

#endregion
