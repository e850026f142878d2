using System.IO;
using MemoryMap;
using Xunit;

/// <summary>
/// The rules the instruments rest on: what the simulator side writes into a block the instrument
/// side reads; a button press stays until removed; a block never written reads as zeros and empty text.
/// </summary>
public class MemoryMapTests
{
    /// <summary>The block's file, as both sides find it.</summary>
    private static string BlockFile(string name)
    {
        return Path.Combine(Path.GetTempPath(), "MemoryMap", name + ".map");
    }

    [Fact]
    public void ValuesWrittenBySimulatorAreReadByInstrument()
    {
        NavigationData.openOrCreate();
        NavigationData.initialize();
        NavigationData.data.N1OBSPilot = 271.5;
        NavigationData.data.N2DME = 1;
        NavigationData.data.N2ID = "OTR";
        NavigationData.data.NDB2ID = "KLO";
        NavigationData.write();

        NavigationData.data = default(NavigationDataStruct);
        NavigationData.read();
        Assert.Equal(271.5, NavigationData.data.N1OBSPilot);
        Assert.Equal(1, NavigationData.data.N2DME);
        Assert.Equal("OTR", NavigationData.data.N2ID);
        Assert.Equal("KLO", NavigationData.data.NDB2ID);
        // Leave no values behind for the instrument tests.
        File.Delete(BlockFile("NavigationData"));
    }

    [Fact]
    public void ButtonPressIsSeenUntilRemoved()
    {
        ButtonData.openOrCreate();
        ButtonData.initialize();
        ButtonData.data.ButtonPressed = "clickCOM1";
        ButtonData.write();

        ButtonData.data = default(ButtonDataStruct);
        ButtonData.getButtonPress();
        Assert.Equal("clickCOM1", ButtonData.data.ButtonPressed);
        ButtonData.removeButtonPress();
        ButtonData.data.ButtonPressed = "clickCOM2";
        ButtonData.getButtonPress();
        Assert.Equal("", ButtonData.data.ButtonPressed);
    }

    [Fact]
    public void BlockNeverWrittenReadsZerosAndEmptyText()
    {
        File.Delete(BlockFile("NavigationData"));
        NavigationData.openOrCreate();
        NavigationData.initialize();
        NavigationData.read();
        Assert.Equal(0.0, NavigationData.data.N1OBSPilot);
        Assert.Equal(0, NavigationData.data.N2DME);
        Assert.Equal("", NavigationData.data.N2ID);
        Assert.True(File.Exists(BlockFile("NavigationData")));
    }
}
