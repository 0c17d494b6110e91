/*
 * Checks how ConfigFile reads, changes and writes back a key=value file. Lines starting with '['
 * form a second, separate section that only GetDisabledValue reads. Lookups ignore letter case,
 * and an absent key reads as an empty string. Where a change must reach the disk, the test reads
 * the same path back with a new ConfigFile.
 */
using System.IO;
using Xunit;

public class ConfigFileTests
{
    private static string WriteIni(params string[] lines)
    {
        // Every call gets a new temporary file, so no two tests share input.
        var path = Path.GetTempFileName();
        File.WriteAllLines(path, lines);
        return path;
    }

    [Fact]
    public void ReadsBothSectionsAndSkipsComments()
    {
        // '; a comment' and the empty line must not become keys. 'Path=a=b' shows the value is
        // split off at the first '=' only. '[Disabled=off' lands only in the second section, which
        // the last two asserts check from both sides.
        var ini = new ConfigFile(WriteIni("; a comment", "", "[Disabled=off", "Language=1033", "Path=a=b"));

        Assert.Equal("1033", ini.GetValue("LANGUAGE"));
        Assert.Equal("a=b", ini.GetValue("path"));
        Assert.Equal("off", ini.GetDisabledValue("disabled"));
        Assert.Equal(string.Empty, ini.GetValue("; a comment"));
        Assert.Equal(string.Empty, ini.GetValue("disabled"));
        Assert.Equal(string.Empty, ini.GetDisabledValue("language"));
    }

    [Fact]
    public void AKeyRepeatedInOtherLetterCaseKeepsTheFirstValue()
    {
        // In both sections the first of two keys that differ only in letter case wins: 1031 and
        // old beat 1033 and new.
        var ini = new ConfigFile(WriteIni("language=1031", "Language=1033", "[mode=old", "[Mode=new"));

        Assert.Equal("1031", ini.GetValue("language"));
        Assert.Equal("old", ini.GetDisabledValue("mode"));
    }

    [Fact]
    public void SetValueChangesOnlyAnExistingKey()
    {
        var path = WriteIni("Language=1033");
        var ini = new ConfigFile(path);

        ini.SetValue("Language", "1031");
        // A key not in the file is ignored rather than added, so after Save it still reads as
        // empty.
        ini.SetValue("Missing", "1");
        ini.Save();

        var reread = new ConfigFile(path);
        Assert.Equal("1031", reread.GetValue("language"));
        Assert.Equal(string.Empty, reread.GetValue("missing"));
    }

    [Fact]
    public void MergeFromAddsMissingKeysAndKeepsExistingValues()
    {
        var path = WriteIni("Language=1031", "Own=1", "[Mode=old");
        var ini = new ConfigFile(path);

        // No Save is called, so the reread shows that MergeFrom writes to disk itself. In the '['
        // section an existing key takes the other file's value (old becomes new), unlike in the
        // first section.
        ini.MergeFrom(new ConfigFile(WriteIni("Language=1033", "Added=2", "[Mode=new", "[Extra=3")), false);

        var reread = new ConfigFile(path);
        Assert.Equal("1031", reread.GetValue("language"));
        Assert.Equal("1", reread.GetValue("own"));
        Assert.Equal("2", reread.GetValue("added"));
        Assert.Equal("new", reread.GetDisabledValue("mode"));
        Assert.Equal("3", reread.GetDisabledValue("extra"));
    }

    [Fact]
    public void MergeFromWithRemoveDropsKeysTheOtherLacks()
    {
        var path = WriteIni("Language=1031", "Own=1", "[Mode=old", "[Gone=x");
        var ini = new ConfigFile(path);

        ini.MergeFrom(new ConfigFile(WriteIni("Language=1033", "[Mode=new")), true);

        var reread = new ConfigFile(path);
        Assert.Equal("1031", reread.GetValue("language"));
        Assert.Equal(string.Empty, reread.GetValue("own"));
        Assert.Equal("new", reread.GetDisabledValue("mode"));
        Assert.Equal(string.Empty, reread.GetDisabledValue("gone"));
    }

    [Fact]
    public void MissingFileThrows()
    {
        Assert.Throws<FileNotFoundException>(() => new ConfigFile(Path.Combine(Path.GetTempPath(), "no-such-file.ini")));
    }
}
