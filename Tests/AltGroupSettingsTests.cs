extern alias AltGroupSettings;
using Xunit;

/// <summary>The instrument group settings dialog, whose instrument window is not in this code, opened as the example opens it.</summary>
public class AltGroupSettingsTests
{
    [Fact]
    public void LoadsSavesAndCancels()
    {
        Ui.DialogLoadsSavesAndCancels(() => new AltGroupSettings::SettingsForm(), "indexStep", "5", "OK_Button", "cancelButton", 15);
    }
}
