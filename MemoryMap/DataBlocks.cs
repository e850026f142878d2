// The shared-memory blocks the simulator writes and the instruments read, file-backed so they
// cross processes under Mono (see MappedBlock). Instruments call openOrCreate() and initialize()
// once, then read() (ButtonData: getButtonPress()) on every tick; the simulator side sets data and
// calls write().
namespace MemoryMap
{
    /// <summary>Fields of <see cref="EngineData"/>: engine values.</summary>
    public struct EngineDataStruct
    {
        /// <summary>Parameter "RPM" of engines 1-4.</summary>
        public double RPMProp1, RPMProp2, RPMProp3, RPMProp4;

        /// <summary>Parameter "EGT" of engines 1-4.</summary>
        public double RPMEngine1, RPMEngine2, RPMEngine3, RPMEngine4;

        /// <summary>Torque of engines 1-4, N·m.</summary>
        public double Torque1, Torque2, Torque3, Torque4;
    }

    /// <summary>Shared block: engine values.</summary>
    public static class EngineData
    {
        private static readonly MappedBlock<EngineDataStruct> block = new MappedBlock<EngineDataStruct>("EngineData");

        /// <summary>The values last read.</summary>
        public static EngineDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="FlightData"/>: flight instruments of the pilot's and the copilot's
    /// side.</summary>
    public struct FlightDataStruct
    {
        /// <summary>Compass heading per source, degrees.</summary>
        public double VacuumHeadingPilot, VacuumHeadingCopilot, ElectricHeadingPilot, ElectricHeadingCopilot,
            AHARSHeadingPilot, AHARSHeadingCopilot;

        /// <summary>Turn rate.</summary>
        public double TurnRatePilot, TurnRateCopilot;

        /// <summary>Indicated airspeed, knots.</summary>
        public double IndicatedAirspeedPilot, IndicatedAirspeedCopilot;

        /// <summary>Altitude, feet.</summary>
        public double AltitudePilot, AltitudeCopilot;

        /// <summary>Vertical speed, ft/min.</summary>
        public double VerticalSpeedPilot, VerticalSpeedCopilot;
    }

    /// <summary>Shared block: flight instruments of the pilot's and the copilot's side.</summary>
    public static class FlightData
    {
        private static readonly MappedBlock<FlightDataStruct> block = new MappedBlock<FlightDataStruct>("FlightData");

        /// <summary>The values last read.</summary>
        public static FlightDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="FuelData"/>: fuel flows and tank quantities.</summary>
    public struct FuelDataStruct
    {
        /// <summary>Fuel flow of engines 1-4 (kg/s for FSX, else gallons per hour).</summary>
        public double FuelFlow1, FuelFlow2, FuelFlow3, FuelFlow4;

        /// <summary>Quantity in tanks 1-8.</summary>
        public double FuelQty1, FuelQty2, FuelQty3, FuelQty4, FuelQty5, FuelQty6, FuelQty7, FuelQty8;
    }

    /// <summary>Shared block: fuel flows and tank quantities.</summary>
    public static class FuelData
    {
        private static readonly MappedBlock<FuelDataStruct> block = new MappedBlock<FuelDataStruct>("FuelData");

        /// <summary>The values last read.</summary>
        public static FuelDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="MiscData"/>: which simulator writes the blocks.</summary>
    public struct MiscDataStruct
    {
        /// <summary>Simulator name, e.g. "FSX", "XPlane", "MSFS2020".</summary>
        public string Simulator;
    }

    /// <summary>Shared block: which simulator writes the blocks.</summary>
    public static class MiscData
    {
        private static readonly MappedBlock<MiscDataStruct> block = new MappedBlock<MiscDataStruct>("MiscData");

        /// <summary>The values last read.</summary>
        public static MiscDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="AutoPilotData"/>: autopilot selections.</summary>
    public struct AutoPilotDataStruct
    {
        /// <summary>Heading bug, degrees.</summary>
        public double HeadingSelectedPilot, HeadingSelectedCopilot;

        /// <summary>Selected vertical speed, ft/min.</summary>
        public double VerticalSpeedSelected;

        /// <summary>Flight director mode; 0 = off.</summary>
        public int FlightDirectorMode;
    }

    /// <summary>Shared block: autopilot selections.</summary>
    public static class AutoPilotData
    {
        private static readonly MappedBlock<AutoPilotDataStruct> block = new MappedBlock<AutoPilotDataStruct>("AutoPilotData");

        /// <summary>The values last read.</summary>
        public static AutoPilotDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="RadioData"/>: radio stack frequencies and codes.</summary>
    public struct RadioDataStruct
    {
        /// <summary>Active and standby frequencies, hundredths of MHz (11850 = 118.50).</summary>
        public int COM1, COM1STBY, COM2, COM2STBY, NAV1, NAV1STBY, NAV2, NAV2STBY;

        /// <summary>COM frequencies in 8.33 kHz spacing, thousandths of MHz (118325 = 118.325).</summary>
        public int COM1_833, COM1STBY_833, COM2_833, COM2STBY_833;

        /// <summary>ADF active and standby frequency (tenths of kHz for FSX).</summary>
        public double ADF1, ADF1STBY;

        /// <summary>Transponder code, ident (above 0 while identing) and reply light.</summary>
        public double XPNDR, XIDNT, XLIGHT;

        /// <summary>DME readouts.</summary>
        public int DMEN1, DMEN2;
    }

    /// <summary>Shared block: radio stack frequencies and codes.</summary>
    public static class RadioData
    {
        private static readonly MappedBlock<RadioDataStruct> block = new MappedBlock<RadioDataStruct>("RadioData");

        /// <summary>The values last read.</summary>
        public static RadioDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="AcfSystemsData"/>: aircraft electrical systems.</summary>
    public struct AcfSystemsDataStruct
    {
        /// <summary>Above 0 when on.</summary>
        public int AvionicsPowerOn, Battery1PowerOn, Battery2PowerOn;
    }

    /// <summary>Shared block: aircraft electrical systems.</summary>
    public static class AcfSystemsData
    {
        private static readonly MappedBlock<AcfSystemsDataStruct> block = new MappedBlock<AcfSystemsDataStruct>("AcfSystemsData");

        /// <summary>The values last read.</summary>
        public static AcfSystemsDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="EnviroData"/>: environment.</summary>
    public struct EnviroDataStruct
    {
        /// <summary>Above 0 at night.</summary>
        public int IsDark;
    }

    /// <summary>Shared block: environment.</summary>
    public static class EnviroData
    {
        private static readonly MappedBlock<EnviroDataStruct> block = new MappedBlock<EnviroDataStruct>("EnviroData");

        /// <summary>The values last read.</summary>
        public static EnviroDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="ButtonData"/>: the pending press of a hardware button.</summary>
    public struct ButtonDataStruct
    {
        /// <summary>Code of the button pressed (e.g. "clickCOM1"), empty when none is pending.</summary>
        public string ButtonPressed;
    }

    /// <summary>Shared block: the pending press of a hardware button.</summary>
    public static class ButtonData
    {
        private static readonly MappedBlock<ButtonDataStruct> block = new MappedBlock<ButtonDataStruct>("ButtonData");

        /// <summary>The values last loaded by getButtonPress() or initialize().</summary>
        public static ButtonDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current press into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the pending press into data.ButtonPressed (empty when none).</summary>
        public static void getButtonPress()
        {
            data = block.Read();
        }

        /// <summary>Clears the pending press in shared memory, once an instrument has acted on it.</summary>
        public static void removeButtonPress()
        {
            data.ButtonPressed = string.Empty;
            block.Write(data);
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="HSIData"/>: horizontal situation indicator of the pilot's and the
    /// copilot's side.</summary>
    public struct HSIDataStruct
    {
        /// <summary>Course and glide-slope/localizer deviation.</summary>
        public double CRSPilot, CRSCopilot, VDEFPilot, VDEFCopilot, HDEFPilot, HDEFCopilot;

        /// <summary>To/from flag: 0 none, 1 TO, 2 FROM.</summary>
        public int TFPilot, TFCopilot;

        /// <summary>Glide-slope and DME flags.</summary>
        public int GSPilot, GSCopilot, DMEPilot, DMECopilot;

        /// <summary>Navigation source: 0 NAV1, 1 NAV2, 2 GPS.</summary>
        public int SRCPilot, SRCCopilot;

        /// <summary>DME speed and distance.</summary>
        public double SPDPilot, SPDCopilot, DISPilot, DISCopilot;
    }

    /// <summary>Shared block: horizontal situation indicator of the pilot's and the copilot's side.</summary>
    public static class HSIData
    {
        private static readonly MappedBlock<HSIDataStruct> block = new MappedBlock<HSIDataStruct>("HSIData");

        /// <summary>The values last read.</summary>
        public static HSIDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="NavigationData"/>: nAV1/NAV2 receivers and ADF bearings.</summary>
    public struct NavigationDataStruct
    {
        /// <summary>Course and vertical/horizontal deviation per receiver and side.</summary>
        public double N1OBSPilot, N1OBSCopilot, N2OBSPilot, N2OBSCopilot, N1VDEFPilot, N1VDEFCopilot,
            N2VDEFPilot, N2VDEFCopilot, N1HDEFPilot, N1HDEFCopilot, N2HDEFPilot, N2HDEFCopilot;

        /// <summary>To/from flag: 0 none, 1 TO, 2 FROM.</summary>
        public int N1TFPilot, N1TFCopilot, N2TFPilot, N2TFCopilot;

        /// <summary>Glide-slope and DME flags.</summary>
        public int N1GS, N2GS, N1DME, N2DME;

        /// <summary>DME speed and distance.</summary>
        public double N1SPD, N2SPD, N1DIS, N2DIS;

        /// <summary>Bearings, degrees.</summary>
        public double ADF1Bearing, ADF2Bearing, N1BRG, N2BRG;

        /// <summary>Station idents.</summary>
        public string N1ID, N2ID, NDB1ID, NDB2ID;
    }

    /// <summary>Shared block: nAV1/NAV2 receivers and ADF bearings.</summary>
    public static class NavigationData
    {
        private static readonly MappedBlock<NavigationDataStruct> block = new MappedBlock<NavigationDataStruct>("NavigationData");

        /// <summary>The values last read.</summary>
        public static NavigationDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }

    /// <summary>Fields of <see cref="GPSData"/>: gPS.</summary>
    public struct GPSDataStruct
    {
        /// <summary>Ident of the active GPS waypoint.</summary>
        public string NAVID;
    }

    /// <summary>Shared block: gPS.</summary>
    public static class GPSData
    {
        private static readonly MappedBlock<GPSDataStruct> block = new MappedBlock<GPSDataStruct>("GPSData");

        /// <summary>The values last read.</summary>
        public static GPSDataStruct data;

        /// <summary>Maps the block's file, creating it zero-filled when the simulator has not yet.</summary>
        public static void openOrCreate()
        {
            block.OpenOrCreate();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void initialize()
        {
            data = block.Read();
        }

        /// <summary>Loads the block's current values into data.</summary>
        public static void read()
        {
            data = block.Read();
        }

        /// <summary>Stores data in the block (the simulator's side).</summary>
        public static void write()
        {
            block.Write(data);
        }
    }
}
