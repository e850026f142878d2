extern alias CarbTempSettings;
using Xunit;

/// <summary>The carb temperature settings dialog, whose instrument window is not in this code, opened as the example opens it.</summary>
public class CarbTempSettingsTests
{
    [Fact]
    public void LoadsSavesAndCancels()
    {
        Ui.DialogLoadsSavesAndCancels(() => new CarbTempSettings::SettingsDialog(), "tb_Right_bottom_range", "120", "btn_OK", "btn_Cancel", 17);
    }
}
