/*
 * Builds a fixed tool window of five captioned drop-down lists, three check boxes, two number
 * boxes and OK/Cancel, all on a 28-pixel row grid. The constructor reads nothing. The first
 * Activated event loads each control from its own key or from a default. OK writes every key back
 * before closing. Cancel, also bound to Esc, closes without writing, so the stored values stay as
 * they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Utility;

/// <summary>
/// Options of the HSI, opened from its Widget Options menu item. It writes exactly what
/// FlightInstrumentForm.LoadWidgetOptions reads (section HSI_OPTIONS), which the HSI does as soon
/// as this dialog closes.
/// </summary>
public sealed class InfoDialog : System.Windows.Forms.Form
{
    // Ini section and keys, as FlightInstrumentForm reads them
    private const string section = "HSI_OPTIONS";
    /// <summary>
    /// loadSettings and saveSettings share these constants, so renaming one changes what both read
    /// and write.
    /// </summary>
    private const string pilotKey = "PILOT";
    private const string headingSourceKey = "HEADING_SOURCE";
    private const string navSourceKey = "NAV_SOURCE";
    private const string bearing1SourceKey = "BEARING1_SOURCE";
    private const string bearing2SourceKey = "BEARING2_SOURCE";
    /// <summary>
    /// The compass-scale check box is stored under this key, NavNeedleDiffTo.
    /// </summary>
    private const string compassScaleKey = "NavNeedleDiffTo";
    private const string displayPageKey = "DISPLAY_PAGE";
    private const string displayUnitKey = "DISPLAY_UNIT";
    private const string showAlwaysKey = "SHOW_ALWAYS";
    private const string showOnDemandKey = "SHOW_ON_DEMAND";

    private System.Windows.Forms.Label labelPilot;
    private System.Windows.Forms.ComboBox comboPilot;
    private System.Windows.Forms.Label labelHeadingSource;
    private System.Windows.Forms.ComboBox comboHeadingSource;
    private System.Windows.Forms.Label labelNavSource;
    private System.Windows.Forms.ComboBox comboNavSource;
    private System.Windows.Forms.Label labelBearing1Source;
    private System.Windows.Forms.ComboBox comboBearing1Source;
    private System.Windows.Forms.Label labelBearing2Source;
    private System.Windows.Forms.ComboBox comboBearing2Source;
    private System.Windows.Forms.CheckBox checkCompassScale;
    private System.Windows.Forms.Label labelDisplayPage;
    private System.Windows.Forms.NumericUpDown numericDisplayPage;
    private System.Windows.Forms.Label labelDisplayUnit;
    private System.Windows.Forms.NumericUpDown numericDisplayUnit;
    private System.Windows.Forms.CheckBox checkShowAlways;
    private System.Windows.Forms.CheckBox checkShowOnDemand;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;

    /// <summary>
    /// The constructor only builds the controls; the stored values are loaded when the dialog is
    /// activated.
    /// </summary>
    public InfoDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Shows the stored values, or the HSI's defaults where a key is absent (an unknown stored
    /// choice shows the default too): PILOT side, AHARS heading, VOR1 nav source, bearing 1 ADF1,
    /// bearing 2 NAV2, compass scale shown, display page and unit 1, shown always, not on demand.
    /// </summary>
    private void loadSettings()
    {
        // Stored checks the text against the list before it is assigned. A stored "COPILOT"
        // selects COPILOT, while "copilot" or a missing key falls back to "PILOT".
        comboPilot.Text = Stored(comboPilot, pilotKey, "PILOT");
        comboHeadingSource.Text = Stored(comboHeadingSource, headingSourceKey, "AHARS");
        comboNavSource.Text = Stored(comboNavSource, navSourceKey, "VOR1");
        comboBearing1Source.Text = Stored(comboBearing1Source, bearing1SourceKey, "ADF1");
        comboBearing2Source.Text = Stored(comboBearing2Source, bearing2SourceKey, "NAV2");

        string stored = IniFiles.ReadInstrumentIni(section, compassScaleKey);
        // A missing key counts as checked. Text other than true or false, in any case, makes
        // Convert.ToBoolean throw a FormatException.
        checkCompassScale.Checked = stored != null ? Convert.ToBoolean(stored) : true;

        stored = IniFiles.ReadInstrumentIni(section, displayPageKey);
        // The number is clamped before Value is set, because Value rejects numbers outside
        // Minimum..Maximum. With Minimum 0 and Maximum 99, a stored 150 shows 99 and -3 shows 0.
        // Non-numeric text still makes Convert.ToInt32 throw.
        numericDisplayPage.Value = Math.Max(numericDisplayPage.Minimum, Math.Min(numericDisplayPage.Maximum, stored != null ? Convert.ToInt32(stored) : 1));

        stored = IniFiles.ReadInstrumentIni(section, displayUnitKey);
        numericDisplayUnit.Value = Math.Max(numericDisplayUnit.Minimum, Math.Min(numericDisplayUnit.Maximum, stored != null ? Convert.ToInt32(stored) : 1));

        stored = IniFiles.ReadInstrumentIni(section, showAlwaysKey);
        checkShowAlways.Checked = stored != null ? Convert.ToBoolean(stored) : true;

        stored = IniFiles.ReadInstrumentIni(section, showOnDemandKey);
        // Unlike show-always, a missing key leaves this unchecked.
        checkShowOnDemand.Checked = stored != null ? Convert.ToBoolean(stored) : false;
    }

    /// <summary>The stored choice of the key if the list holds it, else the default.</summary>
    private static string Stored(ComboBox combo, string key, string defaultValue)
    {
        string stored = IniFiles.ReadInstrumentIni(section, key);
        // Items.Contains matches by Equals, exact and case-sensitive. A stored "vor2" is not in
        // the nav list, so the default "VOR1" is returned.
        return stored != null && combo.Items.Contains(stored) ? stored : defaultValue;
    }

    /// <summary>Writes every key; choices as listed, flags as True/False, numbers as integers.</summary>
    private void saveSettings()
    {
        IniFiles.WriteInstrumentIni(section, pilotKey, comboPilot.Text);
        IniFiles.WriteInstrumentIni(section, headingSourceKey, comboHeadingSource.Text);
        IniFiles.WriteInstrumentIni(section, navSourceKey, comboNavSource.Text);
        IniFiles.WriteInstrumentIni(section, bearing1SourceKey, comboBearing1Source.Text);
        IniFiles.WriteInstrumentIni(section, bearing2SourceKey, comboBearing2Source.Text);
        // Flags are written by bool.ToString as "True" or "False".
        IniFiles.WriteInstrumentIni(section, compassScaleKey, checkCompassScale.Checked.ToString());
        // The cast drops any fraction, so the key holds a plain integer such as "12" for
        // Convert.ToInt32.
        IniFiles.WriteInstrumentIni(section, displayPageKey, ((int)numericDisplayPage.Value).ToString());
        IniFiles.WriteInstrumentIni(section, displayUnitKey, ((int)numericDisplayUnit.Value).ToString());
        IniFiles.WriteInstrumentIni(section, showAlwaysKey, checkShowAlways.Checked.ToString());
        IniFiles.WriteInstrumentIni(section, showOnDemandKey, checkShowOnDemand.Checked.ToString());
    }

    private void okButton_Click(object sender, EventArgs e)
    {
        saveSettings();
        Close();
    }

    private void cancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InfoDialog_Activated(object sender, EventArgs e)
    {
        // Unsubscribing before loading means only the first activation reads the ini. Later
        // activations keep changes the user has not yet saved.
        this.Activated -= new System.EventHandler(this.InfoDialog_Activated);
        loadSettings();
    }

    /// <summary>A caption at the left of row <paramref name="row"/>.</summary>
    private static void Caption(System.Windows.Forms.Label label, int row, string text)
    {
        label.AutoSize = true;
        // Captions sit 4 pixels below the control on their row. Row 1 puts the label at y 44 and
        // the list at y 40.
        label.Location = new Point(12, 16 + row * 28);
        label.Text = text;
    }

    /// <summary>A drop-down list of <paramref name="items"/> at the right of row <paramref name="row"/>.</summary>
    private static void Choices(ComboBox combo, int row, int tabIndex, params object[] items)
    {
        combo.DropDownStyle = ComboBoxStyle.DropDownList;
        combo.Items.AddRange(items);
        combo.Location = new Point(130, 12 + row * 28);
        combo.Size = new Size(100, 21);
        combo.TabIndex = tabIndex;
    }

    /// <summary>
    /// Rows 5 to 9 are placed by hand on the same grid as Caption and Choices (row 5 at y 152, row
    /// 6 at y 180). Tab order follows row number, then OK at 10 and Cancel at 11.
    /// </summary>
    private void InitializeComponent()
    {
        this.labelPilot = new System.Windows.Forms.Label();
        this.comboPilot = new System.Windows.Forms.ComboBox();
        this.labelHeadingSource = new System.Windows.Forms.Label();
        this.comboHeadingSource = new System.Windows.Forms.ComboBox();
        this.labelNavSource = new System.Windows.Forms.Label();
        this.comboNavSource = new System.Windows.Forms.ComboBox();
        this.labelBearing1Source = new System.Windows.Forms.Label();
        this.comboBearing1Source = new System.Windows.Forms.ComboBox();
        this.labelBearing2Source = new System.Windows.Forms.Label();
        this.comboBearing2Source = new System.Windows.Forms.ComboBox();
        this.checkCompassScale = new System.Windows.Forms.CheckBox();
        this.labelDisplayPage = new System.Windows.Forms.Label();
        this.numericDisplayPage = new System.Windows.Forms.NumericUpDown();
        this.labelDisplayUnit = new System.Windows.Forms.Label();
        this.numericDisplayUnit = new System.Windows.Forms.NumericUpDown();
        this.checkShowAlways = new System.Windows.Forms.CheckBox();
        this.checkShowOnDemand = new System.Windows.Forms.CheckBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.numericDisplayPage)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericDisplayUnit)).BeginInit();
        this.SuspendLayout();

        Caption(this.labelPilot, 0, "Panel side");
        Choices(this.comboPilot, 0, 0, "PILOT", "COPILOT");
        Caption(this.labelHeadingSource, 1, "Heading source");
        Choices(this.comboHeadingSource, 1, 1, "VACUUM", "ELECTRIC", "AHARS");
        Caption(this.labelNavSource, 2, "Nav source");
        Choices(this.comboNavSource, 2, 2, "VOR1", "VOR2", "VOR3");
        Caption(this.labelBearing1Source, 3, "Bearing 1");
        Choices(this.comboBearing1Source, 3, 3, "OFF", "ADF1", "ADF2", "NAV1", "NAV2");
        Caption(this.labelBearing2Source, 4, "Bearing 2");
        Choices(this.comboBearing2Source, 4, 4, "OFF", "ADF1", "ADF2", "NAV1", "NAV2");

        this.checkCompassScale.AutoSize = true;
        this.checkCompassScale.Location = new Point(12, 152);
        this.checkCompassScale.TabIndex = 5;
        this.checkCompassScale.Text = "Show compass scale";

        Caption(this.labelDisplayPage, 6, "Display page");
        this.numericDisplayPage.Location = new Point(130, 180);
        this.numericDisplayPage.Maximum = 99;
        this.numericDisplayPage.Size = new Size(60, 20);
        this.numericDisplayPage.TabIndex = 6;

        Caption(this.labelDisplayUnit, 7, "Display unit");
        this.numericDisplayUnit.Location = new Point(130, 208);
        this.numericDisplayUnit.Maximum = 99;
        this.numericDisplayUnit.Size = new Size(60, 20);
        this.numericDisplayUnit.TabIndex = 7;

        this.checkShowAlways.AutoSize = true;
        this.checkShowAlways.Location = new Point(12, 236);
        this.checkShowAlways.TabIndex = 8;
        this.checkShowAlways.Text = "Show always";

        this.checkShowOnDemand.AutoSize = true;
        this.checkShowOnDemand.Location = new Point(12, 260);
        this.checkShowOnDemand.TabIndex = 9;
        this.checkShowOnDemand.Text = "Show on demand";

        this.okButton.Location = new Point(12, 292);
        this.okButton.Size = new Size(80, 27);
        this.okButton.TabIndex = 10;
        this.okButton.Text = "OK";
        this.okButton.Click += new System.EventHandler(this.okButton_Click);

        this.cancelButton.Location = new Point(150, 292);
        this.cancelButton.Size = new Size(80, 27);
        this.cancelButton.TabIndex = 11;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(244, 332);
        this.ControlBox = false;
        this.Controls.Add(this.labelPilot);
        this.Controls.Add(this.comboPilot);
        this.Controls.Add(this.labelHeadingSource);
        this.Controls.Add(this.comboHeadingSource);
        this.Controls.Add(this.labelNavSource);
        this.Controls.Add(this.comboNavSource);
        this.Controls.Add(this.labelBearing1Source);
        this.Controls.Add(this.comboBearing1Source);
        this.Controls.Add(this.labelBearing2Source);
        this.Controls.Add(this.comboBearing2Source);
        this.Controls.Add(this.checkCompassScale);
        this.Controls.Add(this.labelDisplayPage);
        this.Controls.Add(this.numericDisplayPage);
        this.Controls.Add(this.labelDisplayUnit);
        this.Controls.Add(this.numericDisplayUnit);
        this.Controls.Add(this.checkShowAlways);
        this.Controls.Add(this.checkShowOnDemand);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "InfoDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "HSI Widget Options";
        this.TopMost = true;
        this.Activated += new System.EventHandler(this.InfoDialog_Activated);
        ((System.ComponentModel.ISupportInitialize)(this.numericDisplayPage)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.numericDisplayUnit)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
