/*
 * Presses each of the window's job buttons on a fresh scratch game from StandIn and checks both
 * the message boxes shown and the files left on disk. Expected messages come from the String
 * entries of language file 1033. Expected file contents come from the copies in the Files folder
 * of the current directory. Every test must begin with Start, because the jobs change the scratch
 * files in place.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Each button job of the window, clicked on a scratch copy of the stand-in game, and the rules
/// those jobs rest on.
/// </summary>
public class JobTests
{
    /// <summary>
    /// Message texts are keyed by each entry's first attribute, so the tests never depend on the
    /// wording itself.
    /// </summary>
    private static readonly System.Collections.Generic.Dictionary<string, string> Message = StandIn.Texts(1033, "String");

    private static string Doc(string path) => Path.Combine(StandIn.Documents, path);
    private static string Game(string path) => Path.Combine(StandIn.Game, path);
    private static string Bundled(string name) => Path.Combine(Directory.GetCurrentDirectory(), "Files", name);
    /// <summary>
    /// Turns CRLF into LF so that text checks hold whichever line break the handlers wrote.
    /// </summary>
    private static string Read(string path) => File.ReadAllText(path).Replace("\r\n", "\n");

    /// <summary>
    /// Reset rebuilds the scratch game and its registry key before the window opens, so no test
    /// sees another's edits. Startup messages are discarded.
    /// </summary>
    private static MainForm Start()
    {
        StandIn.Reset();
        return StandIn.Start(out _);
    }

    [Fact]
    public void ThreadCountRewritesEveryThreadEntry()
    {
        var form = Start();
        // Pressing the button must show one complete message and leave all ten thread_count
        // entries at 4. The EndsWith check shows that the rewrite keeps the closing tag as the
        // last line.
        form.Field<NumericUpDown>("numDefaultLoadbalaceThreads").Value = 4;

        Assert.Equal(new[] { Message["complete"] }, form.Press("btnDownloadSceneXml"));
        var config = Read(Game("data/config/loadbalance.xml"));
        var counts = Regex.Matches(config, "<thread_count>(\\d+)</thread_count>");
        Assert.Equal(Enumerable.Repeat("4", 10), counts.Cast<Match>().Select(m => m.Groups[1].Value));
        Assert.EndsWith("</loadbalance>\n", config);
        form.Dispose();
    }

    [Fact]
    public void DefaultConfigReplacesTheGamesConfig()
    {
        var form = Start();

        Assert.Equal(new[] { Message["success"] }, form.Press("btnApplyDefaultLoadbalaceThreads"));
        // The bundled file must replace the game's byte for byte.
        Assert.Equal(File.ReadAllText(Bundled("loadbalance.xml")), File.ReadAllText(Game("data/config/loadbalance.xml")));
        form.Dispose();
    }

    [Fact]
    public void LimitsRewriteTheEntriesOnTheGridsAndLeaveTheOthers()
    {
        var form = Start();
        form.Field<NumericUpDown>("numMaxLoadbalanceThreads").Value = 3000;

        Assert.Equal(new[] { Message["complete"] }, form.Press("btnApplyMaxLoadbalanceThreads"));
        var config = Read(Game("data/config/loadbalance.xml"));
        var limits = Regex.Matches(config, "<limit>(\\d+)</limit>");
        // Only the first eight limit entries take the chosen 3000; the last two keep their own
        // values, 1250 and 100.
        Assert.Equal(new[] { "3000", "3000", "3000", "3000", "3000", "3000", "3000", "3000", "1250", "100" },
            limits.Cast<Match>().Select(m => m.Groups[1].Value));
        Assert.EndsWith("</loadbalance>\n", config);
        form.Dispose();
    }

    [Fact]
    public void UniqueNumbersCopyTheSetAndTheFile()
    {
        var form = Start();

        Assert.Equal(new[] { Message["success"] }, form.Press("btnDownloadUniqueNumbersXml"));
        var set = Directory.GetFiles(Doc("uniques"));
        // The download copies a set of eight files into Documents/uniques, each equal to the
        // bundled file of the same name. The apply button then installs unique_numbers.xml into
        // editor data.
        Assert.Equal(8, set.Length);
        Assert.All(set, file => Assert.Equal(File.ReadAllText(Bundled(Path.GetFileName(file))), File.ReadAllText(file)));

        Assert.Equal(new[] { Message["success"] }, form.Press("btnApplyUniqueNumbersXml"));
        Assert.Equal(File.ReadAllText(Bundled("unique_numbers.xml")), File.ReadAllText(Doc("editor data/unique_numbers.xml")));
        form.Dispose();
    }

    [Fact]
    public void UniqueNumbersBackupIsRestored()
    {
        var form = Start();
        var live = Doc("editor data/unique_numbers.xml");
        var original = File.ReadAllText(live);

        Assert.Equal(new[] { Message["success"] }, form.Press("btnDownloadAllFilesByIndividual"));
        // The live file is overwritten only after the backup press, so the restore press must
        // bring back the text read before either press.
        File.WriteAllText(live, "changed");
        Assert.Equal(new[] { Message["success"] }, form.Press("btnApplyAllFilesByIndividual"));
        Assert.Equal(original, File.ReadAllText(live));
        form.Dispose();
    }

    [Fact]
    public void AddOnSetsCopyTheirFiles()
    {
        var form = Start();
        // The bundled contents are read before any press, and every installed file must equal one
        // of them.
        var bundled = Directory.GetFiles(Bundled("")).Select(File.ReadAllText).ToList();

        Assert.Equal(new[] { Message["success"] }, form.Press("btnApplyAllFiles"));
        var graphics = Directory.GetFiles(Doc("graphics"), "*", SearchOption.AllDirectories);
        // The first press leaves 17 files under graphics, with gfx.xml installed as config.xml.
        // The second press adds skins, whose 12 files are counted on their own.
        Assert.Equal(17, graphics.Length);
        Assert.Equal(File.ReadAllText(Bundled("gfx.xml")), File.ReadAllText(Doc("graphics/config.xml")));

        Assert.Equal(new[] { Message["success"] }, form.Press("btnDownloadAllFiles"));
        var skin = Directory.GetFiles(Doc("graphics/skins"), "*", SearchOption.AllDirectories);
        Assert.Equal(12, skin.Length);
        Assert.All(graphics.Concat(skin), file => Assert.Contains(File.ReadAllText(file), bundled));
        form.Dispose();
    }

    [Fact]
    public void RealNamesAndOriginalNamesReplaceTheGamesNames()
    {
        var form = Start();

        Assert.Equal(new[] { Message["success"] }, form.Press("btnDownloadRealNamesXml"));
        Assert.Equal(File.ReadAllText(Bundled("real_names.xml")), File.ReadAllText(Game("data/names/names.xml")));
        // The two buttons write opposite files over the same names.xml, so the second press fully
        // undoes the first.
        Assert.Equal(new[] { Message["success"] }, form.Press("btnApplyRealNamesXml"));
        Assert.Equal(File.ReadAllText(Bundled("original_names.xml")), File.ReadAllText(Game("data/names/names.xml")));
        form.Dispose();
    }

    [Fact]
    public void BadNamesAreWrittenBackedUpAndRestored()
    {
        var form = Start();
        var file = Doc("names/bad.txt");
        var original = File.ReadAllText(file);

        // This first press is the backup: it reports success, while the rewrite reports complete.
        // With the field's starting value the entry written is bad_name[7], and restore must give
        // back the exact original text.
        Assert.Equal(new[] { Message["success"] }, form.Press("btnApplyBadNamesXml"));
        Assert.Equal(new[] { Message["complete"] }, form.Press("btnDownloadBadNamesXml"));
        Assert.Contains("bad_name[7]=" + Message["replace"] + "\n", File.ReadAllText(file));
        Assert.Equal(new[] { Message["success"] }, form.Press("btnRestoreBadNamesXml"));
        Assert.Equal(original, File.ReadAllText(file));
        form.Dispose();
    }

    [Fact]
    public void BadNamesAppendAMissingEntryOnceAndThenRewriteIt()
    {
        var form = Start();
        var file = Doc("names/bad.txt");
        var lines = File.ReadAllLines(file);

        form.Field<NumericUpDown>("numUniquePeopleOnlyXml").Value = 5;
        // On the first press bad_name[5] is appended after the unchanged lines. The second press
        // finds it and rewrites it in place, so the file grows by one line only.
        form.Press("btnDownloadBadNamesXml");
        form.Press("btnDownloadBadNamesXml");

        Assert.Equal(lines.Concat(new[] { "bad_name[5]=" + Message["replace"] }), File.ReadAllLines(file));
        form.Dispose();
    }

    [Fact]
    public void PreLoaderReplacesEachBlockAndRestoresBoth()
    {
        var form = Start();
        var file = Game("data/preload.xml");
        var original = Read(file);

        // Each button switches one block to true, graphics and then database, and the restore
        // button must return both.
        Assert.Equal(new[] { Message["complete"] }, form.Press("btnDownloadPreLoaderXml"));
        Assert.Contains("<block id=\"graphics\"><preload>true</preload></block>", Read(file));
        Assert.Equal(new[] { Message["complete"] }, form.Press("btnApplyAllFilesPreLoaderXml"));
        Assert.Contains("<block id=\"database\"><preload>true</preload></block>", Read(file));
        Assert.Equal(new[] { Message["complete"] }, form.Press("btnRestoreGeneratorDatXml"));
        // Under Mono each rewrite ends the file with one more line break: WriteLine writes "\n" where
        // the handlers split on "\r\n".
        Assert.Equal(original.TrimEnd(), Read(file).TrimEnd());
        form.Dispose();
    }

    [Fact]
    public void RestoringAPreLoaderFileWithOneBlockSaysItChanged()
    {
        var form = Start();
        var file = Game("data/preload.xml");
        File.WriteAllText(file, "<startup>\r\n  <block id=\"graphics\"><preload>true</preload></block>\r\n</startup>\r\n");

        // Restore still reports complete when the file holds just the graphics block, and it turns
        // that block back to false.
        Assert.Equal(new[] { Message["complete"] }, form.Press("btnRestoreGeneratorDatXml"));
        Assert.Contains("<block id=\"graphics\"><preload>false</preload></block>", Read(file));
        form.Dispose();
    }

    [Fact]
    public void APreLoaderMarkerAtTheStartCountsAsAMiss()
    {
        var form = Start();
        var file = Game("data/preload.xml");
        var text = "<block id=\"graphics\"><preload>false</preload></block>\r\n";
        File.WriteAllText(file, text);

        // With the block on the very first line, the handler finds nothing to change, says so, and
        // leaves the file byte for byte as written.
        Assert.Equal(new[] { Message["nothing"] }, form.Press("btnDownloadPreLoaderXml"));
        Assert.Equal(text, File.ReadAllText(file));
        form.Dispose();
    }

    [Fact]
    public void ClubLogosInstallTheChosenVariantAndAreBackedUpAndRestored()
    {
        var form = Start();
        var logos = Game("logos.xml");
        var original = File.ReadAllText(logos);
        var variants = form.Field<ListBox>("lbAdvert");

        // With no variant chosen, the install press refuses and touches nothing.
        Assert.Equal(new[] { Message["noSelection"] }, form.Press("btnDownloadClubLogos"));
        Assert.Equal(original, File.ReadAllText(logos));

        // The backup press must come before any install, since restore returns the file to what it
        // held at backup. The second install shows that a later variant replaces the earlier one.
        Assert.Equal(new[] { Message["success"] }, form.Press("btnBackupClubLogos"));
        variants.SelectedIndex = 0;
        Assert.Equal(new[] { Message["success"] }, form.Press("btnDownloadClubLogos"));
        Assert.Equal(File.ReadAllText(Bundled("logos_a.xml")), File.ReadAllText(logos));
        variants.SelectedIndex = 1;
        form.Press("btnDownloadClubLogos");
        Assert.Equal(File.ReadAllText(Bundled("logos_b.xml")), File.ReadAllText(logos));

        Assert.Equal(new[] { Message["success"] }, form.Press("btnRestoreclubsFrFrmXml"));
        Assert.Equal(original, File.ReadAllText(logos));
        form.Dispose();
    }

    [Fact]
    public void ErrorPathsShowTheirMessageAndChangeNothing()
    {
        var form = Start();
        // Without the Documents folder, the add-on press reports noTarget and the bad-names press
        // reports noFile, and neither recreates the folder.
        Directory.Delete(StandIn.Documents, true);
        Assert.Equal(new[] { Message["noTarget"] }, form.Press("btnApplyAllFiles"));
        Assert.Equal(new[] { Message["noFile"] }, form.Press("btnDownloadBadNamesXml"));
        Assert.False(Directory.Exists(StandIn.Documents));

        // Order matters here. loadbalance.xml is deleted while the install folder still exists, so
        // the press reports noFile rather than noFolder. Once the folder is gone, the preloader
        // press shows two boxes, noFolder then nothing, and no press recreates it.
        File.Delete(Game("data/config/loadbalance.xml"));
        Assert.Equal(new[] { Message["noFile"] }, form.Press("btnDownloadSceneXml"));
        Directory.Delete(StandIn.Game, true);
        Assert.Equal(new[] { Message["noFolder"] }, form.Press("btnApplyMaxLoadbalanceThreads"));
        Assert.Equal(new[] { Message["noFolder"], Message["nothing"] }, form.Press("btnDownloadPreLoaderXml"));
        Assert.False(Directory.Exists(StandIn.Game));
        form.Dispose();
    }
}
