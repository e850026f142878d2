/*
 * Builds the radio panel settings form and moves five values between its controls and the
 * instrument ini file through IniFiles. On the first activation, loadSettings fills the controls
 * from the stored values, or from defaults where a key is missing. OK runs saveSettings, which
 * writes all five keys back, and then closes the form. Cancel closes the form without writing, so
 * the ini file keeps its earlier values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Utility;

/// <summary>
/// Settings of the radio panel, opened from its Settings menu item. It writes exactly what
/// MainForm.loadSettings reads, which the panel does as soon as this dialog closes.
/// </summary>
public sealed class OptionsDialog : System.Windows.Forms.Form
{
    // Ini sections and keys, as MainForm reads them
    private const string knobSection = "Knob";
    private const string knobMaximumKey = "Maximum";
    private const string settingsSection = "Settings";
    private const string avionicsPowerKey = "AvionicsPower";
    private const string batteryPowerKey = "BatteryPower";
    private const string comSpacingKey = "slider_com_spacing";
    private const string displayModeKey = "slider_display_mode";

    // The 8.33 spacing item; kHz is the panel's default
    private const string spacingKHz = "kHz";
    private const string spacing833 = "8.33";

    private System.Windows.Forms.Label labelKnobMaximum;
    private System.Windows.Forms.NumericUpDown numericKnobMaximum;
    private System.Windows.Forms.CheckBox checkAvionicsPower;
    private System.Windows.Forms.CheckBox checkBatteryPower;
    private System.Windows.Forms.Label labelComSpacing;
    private System.Windows.Forms.ComboBox comboComSpacing;
    private System.Windows.Forms.Label labelDisplayMode;
    private System.Windows.Forms.ComboBox comboDisplayMode;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;

    /// <summary>
    /// The constructor only builds the controls; the stored values are loaded when the dialog is
    /// activated.
    /// </summary>
    public OptionsDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Shows the stored values, or the panel's defaults where a key is absent: knob maximum 6,
    /// avionics power on, battery power off, kHz spacing, Mode0.
    /// </summary>
    private void loadSettings()
    {
        double knobMaximum;
        string stored = IniFiles.ReadInstrumentIni(knobSection, knobMaximumKey);
        // A missing key and a number that does not parse are treated the same way, and both give
        // the default of 6.
        if (stored == null || !Double.TryParse(stored, out knobMaximum))
        {
            knobMaximum = 6;
        }
        // NumericUpDown throws if Value falls outside Minimum..Maximum, so the stored number is
        // clamped first: a stored 250 shows as 100, and a stored 0 shows as 1.
        numericKnobMaximum.Value = Math.Max(numericKnobMaximum.Minimum, Math.Min(numericKnobMaximum.Maximum, (decimal)knobMaximum));

        stored = IniFiles.ReadInstrumentIni(settingsSection, avionicsPowerKey);
        // Convert.ToBoolean reads the "True" or "False" that saveSettings writes; any other text
        // throws FormatException.
        checkAvionicsPower.Checked = stored != null ? Convert.ToBoolean(stored) : true;

        stored = IniFiles.ReadInstrumentIni(settingsSection, batteryPowerKey);
        checkBatteryPower.Checked = stored != null ? Convert.ToBoolean(stored) : false;

        // The panel is in kHz mode when the key is absent or holds "kHz", in 8.33 mode when it
        // holds a number.
        stored = IniFiles.ReadInstrumentIni(settingsSection, comSpacingKey);
        // Any stored value other than exactly "kHz" selects 8.33, whatever number it holds, such
        // as "8.33" or "8,33".
        comboComSpacing.Text = (stored == null || stored == spacingKHz) ? spacingKHz : spacing833;

        // An unknown stored mode shows the default.
        stored = IniFiles.ReadInstrumentIni(settingsSection, displayModeKey);
        // The Contains check keeps the drop-down list on one of its three items, so a stale or
        // misspelled mode falls back to Mode0.
        comboDisplayMode.Text = (stored != null && comboDisplayMode.Items.Contains(stored)) ? stored : "Mode0";
    }

    /// <summary>
    /// kHz spacing stores the text "kHz"; 8.33 spacing stores the number the panel puts on its
    /// spacing slider.
    /// </summary>
    private void saveSettings()
    {
        IniFiles.WriteInstrumentIni(knobSection, knobMaximumKey, numericKnobMaximum.Value.ToString());
        IniFiles.WriteInstrumentIni(settingsSection, avionicsPowerKey, checkAvionicsPower.Checked.ToString());
        IniFiles.WriteInstrumentIni(settingsSection, batteryPowerKey, checkBatteryPower.Checked.ToString());
        // (8.33).ToString() follows the current culture and can write "8,33"; loadSettings still
        // reads that back as 8.33 because only "kHz" means kHz.
        IniFiles.WriteInstrumentIni(settingsSection, comSpacingKey, comboComSpacing.Text == spacingKHz ? spacingKHz : (8.33).ToString());
        IniFiles.WriteInstrumentIni(settingsSection, displayModeKey, comboDisplayMode.Text);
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

    private void OptionsDialog_Activated(object sender, EventArgs e)
    {
        // The handler unsubscribes itself before loading, so switching away and back to the dialog
        // does not reload the file over edits that have not been saved.
        this.Activated -= new System.EventHandler(this.OptionsDialog_Activated);
        loadSettings();
    }

    private void InitializeComponent()
    {
        this.labelKnobMaximum = new System.Windows.Forms.Label();
        this.numericKnobMaximum = new System.Windows.Forms.NumericUpDown();
        this.checkAvionicsPower = new System.Windows.Forms.CheckBox();
        this.checkBatteryPower = new System.Windows.Forms.CheckBox();
        this.labelComSpacing = new System.Windows.Forms.Label();
        this.comboComSpacing = new System.Windows.Forms.ComboBox();
        this.labelDisplayMode = new System.Windows.Forms.Label();
        this.comboDisplayMode = new System.Windows.Forms.ComboBox();
        this.okButton = new System.Windows.Forms.Button();
        this.cancelButton = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.numericKnobMaximum)).BeginInit();
        this.SuspendLayout();

        this.labelKnobMaximum.AutoSize = true;
        this.labelKnobMaximum.Location = new Point(12, 16);
        this.labelKnobMaximum.Text = "Knob maximum";

        this.numericKnobMaximum.Location = new Point(130, 12);
        this.numericKnobMaximum.Minimum = 1;
        this.numericKnobMaximum.Maximum = 100;
        this.numericKnobMaximum.Size = new Size(70, 20);
        this.numericKnobMaximum.TabIndex = 0;

        this.checkAvionicsPower.AutoSize = true;
        this.checkAvionicsPower.Location = new Point(12, 44);
        this.checkAvionicsPower.TabIndex = 1;
        this.checkAvionicsPower.Text = "Needs avionics power";

        this.checkBatteryPower.AutoSize = true;
        this.checkBatteryPower.Location = new Point(12, 68);
        this.checkBatteryPower.TabIndex = 2;
        this.checkBatteryPower.Text = "Needs battery power";

        this.labelComSpacing.AutoSize = true;
        this.labelComSpacing.Location = new Point(12, 100);
        this.labelComSpacing.Text = "COM spacing";

        this.comboComSpacing.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboComSpacing.Items.AddRange(new object[] { spacingKHz, spacing833 });
        this.comboComSpacing.Location = new Point(130, 96);
        this.comboComSpacing.Size = new Size(70, 21);
        this.comboComSpacing.TabIndex = 3;

        this.labelDisplayMode.AutoSize = true;
        this.labelDisplayMode.Location = new Point(12, 130);
        this.labelDisplayMode.Text = "Display mode";

        this.comboDisplayMode.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboDisplayMode.Items.AddRange(new object[] { "Mode0", "Mode1", "Mode2" });
        this.comboDisplayMode.Location = new Point(130, 126);
        this.comboDisplayMode.Size = new Size(70, 21);
        this.comboDisplayMode.TabIndex = 4;

        this.okButton.Location = new Point(12, 166);
        this.okButton.Size = new Size(80, 27);
        this.okButton.TabIndex = 5;
        this.okButton.Text = "OK";
        this.okButton.Click += new System.EventHandler(this.okButton_Click);

        this.cancelButton.Location = new Point(120, 166);
        this.cancelButton.Size = new Size(80, 27);
        this.cancelButton.TabIndex = 6;
        this.cancelButton.Text = "Cancel";
        this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);

        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(214, 206);
        this.ControlBox = false;
        this.Controls.Add(this.labelKnobMaximum);
        this.Controls.Add(this.numericKnobMaximum);
        this.Controls.Add(this.checkAvionicsPower);
        this.Controls.Add(this.checkBatteryPower);
        this.Controls.Add(this.labelComSpacing);
        this.Controls.Add(this.comboComSpacing);
        this.Controls.Add(this.labelDisplayMode);
        this.Controls.Add(this.comboDisplayMode);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "OptionsDialog";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Radio Panel Settings";
        this.TopMost = true;
        this.Activated += new System.EventHandler(this.OptionsDialog_Activated);
        ((System.ComponentModel.ISupportInitialize)(this.numericKnobMaximum)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
