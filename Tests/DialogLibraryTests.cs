extern alias p003_part;
extern alias p005_part;
extern alias p011_part;
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>The settings dialogs whose instrument window is not in this code, opened as the example opens them.</summary>
public class DialogLibraryTests
{
    /// <summary>
    /// Opening shows the defaults; OK writes every key; opening again shows what was saved; an edit
    /// survives activating the dialog again; Cancel leaves the file as it was.
    /// </summary>
    private static void LoadsSavesAndCancels(Func<Form> create, string textBox, string defaultText, string ok, string cancel, int keys)
    {
        string ini = Ui.NewIni();
        using (Form dialog = Ui.Open(create()))
        {
            Assert.Equal(defaultText, Ui.Field<TextBox>(dialog, textBox).Text);
            Ui.Field<TextBox>(dialog, textBox).Text = "77";
            Ui.Click(dialog, ok);
        }
        Assert.Equal(keys, Ui.Keys(ini).Length);
        byte[] saved = File.ReadAllBytes(ini);
        using (Form dialog = Ui.Open(create()))
        {
            Assert.Equal("77", Ui.Field<TextBox>(dialog, textBox).Text);
            Ui.Field<TextBox>(dialog, textBox).Text = "88";
            // Switching away and back (activated again) keeps the edit.
            Ui.Call(dialog, "OnActivated", EventArgs.Empty);
            Assert.Equal("88", Ui.Field<TextBox>(dialog, textBox).Text);
            Ui.Click(dialog, cancel);
        }
        Assert.Equal(saved, File.ReadAllBytes(ini));
    }

    [Fact]
    public void CarbTemperatureSettings()
    {
        LoadsSavesAndCancels(() => new p003_part::SettingsDialog(), "tb_Right_bottom_range", "120", "btn_OK", "btn_Cancel", 17);
    }

    [Fact]
    public void InstrumentGroupSettings()
    {
        LoadsSavesAndCancels(() => new p005_part::SettingsForm(), "indexStep", "5", "OK_Button", "cancelButton", 15);
    }

    [Fact]
    public void DisplaySettings()
    {
        LoadsSavesAndCancels(() => new p011_part::SettingsForm(), "txtDisplayDistance", "975016730", "cmdSave", "cmdClose", 33);
    }
}
