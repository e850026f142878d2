extern alias NavigationDisplaySettings;
using Xunit;

/// <summary>The display settings dialog, whose instrument window is not in this code, opened as the example opens it.</summary>
public class NavigationDisplaySettingsTests
{
    [Fact]
    public void LoadsSavesAndCancels()
    {
        Ui.DialogLoadsSavesAndCancels(() => new NavigationDisplaySettings::SettingsForm(), "txtDisplayDistance", "975016730", "cmdSave", "cmdClose", 33);
    }
}
