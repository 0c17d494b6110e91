using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class StartTests
{
    /// <summary>
    /// Only the form's direct controls are checked, and of those only buttons and controls whose
    /// type is exactly Label. Each text must equal the Control entry named after the control, and
    /// successText must follow the same language.
    /// </summary>
    private static void AssertLanguage(MainForm form, int language)
    {
        var texts = StandIn.Texts(language, "Control");
        Assert.Equal(texts[form.Name], form.Text);
        foreach (Control control in form.Controls)
        {
            if (control is Button || control.GetType() == typeof(Label))
            {
                Assert.Equal(texts[control.Name], control.Text);
            }
        }
        Assert.Equal(StandIn.Texts(language, "String")["success"], form.successText);
    }

    [Fact]
    public void StartShowsTheLanguageFileTextsTheVersionAndTheGamePath()
    {
        StandIn.Reset();
        var form = StandIn.Start(out var messages);

        Assert.Empty(messages);
        AssertLanguage(form, 1033);
        var program = typeof(MainForm).Assembly;
        Assert.Equal(program.GetName().Version.ToString(), form.Field<ToolStripStatusLabel>("tsFM").Text);
        Assert.Equal(program.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright, form.Field<ToolStripStatusLabel>("tsAdditions").Text);
        Assert.Equal(StandIn.Game, form.Field<RichTextBox>("tbPath").Text);
        form.Dispose();
    }

    [Fact]
    public void StartWithoutTheRegistryKeySaysSo()
    {
        StandIn.Reset(withRegistryKey: false);
        var form = StandIn.Start(out var messages);

        Assert.Equal(new[] { StandIn.Texts(1033, "String")["noRegistry"] }, messages);
        Assert.Equal(string.Empty, form.Field<RichTextBox>("tbPath").Text);
        form.Dispose();
    }

    [Fact]
    public void FlagsSwitchTheLanguageAndTheChoiceIsKeptForTheNextStart()
    {
        StandIn.Reset();
        var form = StandIn.Start(out _);

        form.Press("pbCurrentGermanFlag");
        AssertLanguage(form, 1031);
        form.Dispose();
        // There is no Reset between starts, so the new window can only open in 1031 if the program
        // stored the flag choice.
        form = StandIn.Start(out _);
        AssertLanguage(form, 1031);

        form.Press("pbCurrentAmericanFlag");
        AssertLanguage(form, 1033);
        form.Dispose();
        form = StandIn.Start(out _);
        AssertLanguage(form, 1033);
        form.Dispose();
    }
}
