using MemoryMap;

namespace Utility
{
    /// <summary>
    /// Decides whether an instrument is shown, from its visibility options and the aircraft's
    /// power state in the shared memory.
    /// </summary>
    public static class EFISUtils
    {
        /// <summary>Opens the shared memory the rule reads. Called once when the instrument loads.</summary>
        public static void initialize()
        {
            MiscData.openOrCreate();
            MiscData.initialize();
            AcfSystemsData.openOrCreate();
            AcfSystemsData.initialize();
        }

        /// <summary>
        /// An instrument shown always is visible. One shown on demand is visible while both its
        /// display page and display unit are set (above 0) and the avionics have power; before a
        /// simulator has connected (no simulator name yet) there is no power state, and it shows.
        /// </summary>
        public static bool SetVisible(bool showAlways, bool showOnDemand, int displayPage, int displayUnit)
        {
            if (showAlways)
            {
                return true;
            }
            MiscData.read();
            AcfSystemsData.read();
            bool powered = string.IsNullOrEmpty(MiscData.data.Simulator) || AcfSystemsData.data.AvionicsPowerOn > 0;
            return showOnDemand && displayPage > 0 && displayUnit > 0 && powered;
        }
    }

    /// <summary>
    /// Fuel unit conversions: US gallons, kilograms and pounds, per hour for flows. Densities are
    /// the usual ones of 6.0 lb per gallon for aviation gasoline and 6.7 lb per gallon for Jet A-1.
    /// </summary>
    public static class Conv
    {
        private const double PoundsPerKilogram = 2.20462262;
        private const double PoundsPerGallonAvGas = 6.0;
        private const double PoundsPerGallonJetA1 = 6.7;
        private const double KilogramsPerGallonAvGas = PoundsPerGallonAvGas / PoundsPerKilogram;
        private const double KilogramsPerGallonJetA1 = PoundsPerGallonJetA1 / PoundsPerKilogram;

        public static double KGHRtoGPHAvGas(double v) { return v / KilogramsPerGallonAvGas; }
        public static double KGHRtoGPHJetA1(double v) { return v / KilogramsPerGallonJetA1; }
        // Pounds per hour from kilograms per hour does not depend on the fuel.
        public static double KGHRtoPPHAvGas(double v) { return v * PoundsPerKilogram; }
        public static double KGHRtoPPHJetA1(double v) { return v * PoundsPerKilogram; }
        public static double GPHtoKGHRAvGas(double v) { return v * KilogramsPerGallonAvGas; }
        public static double GPHtoKGHRJetA1(double v) { return v * KilogramsPerGallonJetA1; }
        public static double GPHtoPPHAvGas(double v) { return v * PoundsPerGallonAvGas; }
        public static double GPHtoPPHJetA1(double v) { return v * PoundsPerGallonJetA1; }
        public static double KGtoGALAvGas(double v) { return v / KilogramsPerGallonAvGas; }
        public static double KGtoGALJetA1(double v) { return v / KilogramsPerGallonJetA1; }
        public static double GALtoKGAvGas(double v) { return v * KilogramsPerGallonAvGas; }
        public static double GALtoKGJetA1(double v) { return v * KilogramsPerGallonJetA1; }
    }
}
