/*
 * Checks the IniFiles helpers on a throwaway path set through
 * ApplicationSettings.iniPathInstrument, and checks EFISUtils.SetVisible against the simulator
 * name and avionics power it reads from shared memory. Each IniFiles test sets its own path first,
 * because the path is static and shared.
 */
using System.IO;
using Utility;
using Xunit;

public class IniFilesTests
{
    [Fact]
    public void AbsentFileSectionOrKeyReadsNull()
    {
        // NewIni names a file that does not exist yet, so the first read finds no file; after the
        // write, the next reads miss only the section, then only the key.
        Ui.NewIni();
        Assert.Null(IniFiles.ReadInstrumentIni("Knob", "Maximum"));
        IniFiles.WriteInstrumentIni("Knob", "Maximum", "6");
        Assert.Null(IniFiles.ReadInstrumentIni("Settings", "Maximum"));
        Assert.Null(IniFiles.ReadInstrumentIni("Knob", "Minimum"));
    }

    [Fact]
    public void ValuesAreOverwrittenAndReadBackAsWrittenInTheSameProcess()
    {
        // Backslashes as the callers build the path, in a folder that does not exist yet.
        string folder = Path.Combine(Path.GetTempPath(), "instrument-tests", "INIData" + System.Guid.NewGuid());
        // The write creates the missing folder, and the backslash path still puts the file inside
        // it, as the last assert checks.
        ApplicationSettings.iniPathInstrument = folder + @"\dev.EFIS1.ini";
        IniFiles.WriteInstrumentIni("Instrument Configuration", "Option1", "Fuel Flow #1");
        // A non-ASCII key and value read back unchanged.
        IniFiles.WriteInstrumentIni("Indicators", "LAN番号", "回数：3");
        // When the same key is written twice, the later value is the one read back.
        IniFiles.WriteInstrumentIni("Instrument Configuration", "Option1", "Fuel Flow #2");
        Assert.Equal("Fuel Flow #2", IniFiles.ReadInstrumentIni("Instrument Configuration", "Option1"));
        Assert.Equal("回数：3", IniFiles.ReadInstrumentIni("Indicators", "LAN番号"));
        Assert.True(File.Exists(Path.Combine(folder, "dev.EFIS1.ini")));
    }

    [Fact]
    public void NullKeyRemovesTheWholeSectionAndNullValueTheKey()
    {
        Ui.NewIni();
        IniFiles.WriteInstrumentIni("Background", "Visible", "True");
        IniFiles.WriteInstrumentIni("Background", "Checked", "False");
        IniFiles.WriteInstrumentIni("Zoom", "Scale", "1.5");
        IniFiles.WriteInstrumentIni("Zoom", "Scale", null);
        Assert.Null(IniFiles.ReadInstrumentIni("Zoom", "Scale"));
        // A null key drops the whole section, so both of its keys read null.
        IniFiles.WriteInstrumentIni("Background", null, null);
        Assert.Null(IniFiles.ReadInstrumentIni("Background", "Visible"));
        Assert.Null(IniFiles.ReadInstrumentIni("Background", "Checked"));
    }
}

public class VisibilityRuleTests
{
    [Fact]
    public void OnDemandInstrumentsNeedPageUnitAndAvionicsPowerOnceASimulatorIsConnected()
    {
        EFISUtils.initialize();
        MemoryMap.MiscData.data.Simulator = "";
        MemoryMap.AcfSystemsData.data.AvionicsPowerOn = 0;
        MemoryMap.MiscData.write();
        MemoryMap.AcfSystemsData.write();
        // With no simulator named, a false second argument or a zero third argument each hide the
        // instrument.
        Assert.True(EFISUtils.SetVisible(false, true, 1, 1));
        Assert.False(EFISUtils.SetVisible(false, true, 0, 1));
        Assert.False(EFISUtils.SetVisible(false, false, 1, 1));

        MemoryMap.MiscData.data.Simulator = "FSX";
        MemoryMap.MiscData.write();
        // Once FSX is named, the same call fails without avionics power, while a true first
        // argument still gives true.
        Assert.False(EFISUtils.SetVisible(false, true, 1, 1));
        Assert.True(EFISUtils.SetVisible(true, false, 0, 0));
        MemoryMap.AcfSystemsData.data.AvionicsPowerOn = 1;
        MemoryMap.AcfSystemsData.write();
        Assert.True(EFISUtils.SetVisible(false, true, 1, 1));

        // Clearing the name again keeps later tests from seeing a connected simulator.
        MemoryMap.MiscData.data.Simulator = "";
        MemoryMap.MiscData.write();
    }
}
