/*
 * Tests UiTranslator on small language files built on the fly. It checks which file paths are
 * rejected, that an empty entry leaves a control's text alone, and that menu items, nested ones
 * included, are translated.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

public class UiTranslatorTests
{
    private static string LanguageFile(string name, string entries)
    {
        // A fresh folder per call lets several tests use the same file name, such as 1033.xml.
        var dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(dir);
        var path = Path.Combine(dir, name);
        File.WriteAllText(path, "<Language><Culture lcid=\"1033\" />" + entries + "</Language>");
        return path;
    }

    [Fact]
    public void AMissingOrWronglyNamedFileThrows()
    {
        // A missing file throws FileNotFoundException. An existing file whose name is not a number
        // with the .xml extension throws NotSupportedException.
        Assert.Throws<FileNotFoundException>(() => new UiTranslator(Path.Combine(Path.GetTempPath(), "no-such-dir", "1033.xml")));
        Assert.Throws<NotSupportedException>(() => new UiTranslator(LanguageFile("1033.txt", "")));
        Assert.Throws<NotSupportedException>(() => new UiTranslator(LanguageFile("english.xml", "")));
    }

    [Fact]
    public void AnEmptyEntryKeepsTheDesignerText()
    {
        // The entry names start in upper case and the control names in lower case, so the matching
        // must ignore case.
        var translator = new UiTranslator(LanguageFile("1033.xml",
            "<Control name=\"Empty\"></Control><Control name=\"Full\">Translated</Control>"));
        var empty = new Button { Name = "empty", Text = "Designer" };
        var full = new Button { Name = "full", Text = "Designer" };
        var form = new Form();
        form.Controls.AddRange(new Control[] { empty, full });

        translator.TranslateControls(form.Controls);

        Assert.Equal("Designer", empty.Text);
        Assert.Equal("Translated", full.Text);
    }

    [Fact]
    public void MenuItemsAreTranslated()
    {
        var translator = new UiTranslator(LanguageFile("1031.xml",
            "<Control name=\"file\">Datei</Control><Control name=\"open\">Öffnen</Control>"));
        var open = new ToolStripMenuItem("Open") { Name = "open" };
        var file = new ToolStripMenuItem("File") { Name = "file" };
        // The item to translate sits in a drop-down after a separator that has no entry.
        file.DropDownItems.AddRange(new ToolStripItem[] { new ToolStripSeparator(), open });
        var menu = new MenuStrip();
        menu.Items.Add(file);
        var form = new Form();
        form.Controls.Add(menu);

        translator.TranslateControls(form.Controls);

        Assert.Equal("Datei", file.Text);
        Assert.Equal("Öffnen", open.Text);
    }
}
