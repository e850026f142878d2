/*
 * Builds a fixed tool window with five captioned rows, two check boxes and OK/Cancel. On its first
 * Activated event it fills the controls from section "Settings", with a default for each absent
 * key. OK writes all seven keys back and closes. Cancel, also bound to Esc, closes without
 * writing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;

/// <summary>
/// Panel configuration of the fuel tanks gauge, opened by "Config Panel". It edits section
/// "Settings", the keys FuelIndicatorForm.LoadSettings reads when the dialog has closed: the tank
/// of each needle, the units, and the four visibility options.
/// </summary>
public sealed class SettingsDialog : Form
{
    private const string Section = "Settings";
    /// <summary>
    /// Prefix of every tank choice. InitializeComponent and the defaults append a number from 1 to
    /// 9 to it.
    /// </summary>
    private const string TankPrefix = "AVIATION_FUEL_QUANTITY_UNITS_";

    private ComboBox upperTankComboBox;
    private ComboBox lowerTankComboBox;
    private ComboBox unitsComboBox;
    private NumericUpDown event1UpDown;
    private NumericUpDown event2UpDown;
    private CheckBox apInSimCheckBox;
    private CheckBox apModeCheckBox;
    private Button okButton;
    private Button cancelButton;

    public SettingsDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Writes every key, in the text the window compares against or parses.
    /// </summary>
    private void SaveSettings()
    {
        IniFiles.WriteInstrumentIni(Section, "TankUpper", this.upperTankComboBox.Text);
        IniFiles.WriteInstrumentIni(Section, "TankLower", this.lowerTankComboBox.Text);
        IniFiles.WriteInstrumentIni(Section, "Units", this.unitsComboBox.Text);
        // The cast drops any fraction, so the key holds a plain integer such as "3", which
        // Convert.ToInt32 in LoadSettings accepts.
        IniFiles.WriteInstrumentIni(Section, "Event1", ((int)this.event1UpDown.Value).ToString());
        IniFiles.WriteInstrumentIni(Section, "Event2", ((int)this.event2UpDown.Value).ToString());
        // The two visibility check boxes are stored under AP_In_Sim and AP_Mode, as
        // bool.ToString's "True" or "False".
        IniFiles.WriteInstrumentIni(Section, "AP_In_Sim", this.apInSimCheckBox.Checked.ToString());
        IniFiles.WriteInstrumentIni(Section, "AP_Mode", this.apModeCheckBox.Checked.ToString());
    }

    /// <summary>
    /// An absent key gets the window's default.
    /// </summary>
    private void LoadSettings()
    {
        // By default the left needle reads UNITS_2, the first tank, and the right needle gets
        // UNITS_1, no tank.
        this.upperTankComboBox.Text = IniFiles.ReadInstrumentIni(Section, "TankUpper") ?? TankPrefix + "2";
        this.lowerTankComboBox.Text = IniFiles.ReadInstrumentIni(Section, "TankLower") ?? TankPrefix + "1";
        this.unitsComboBox.Text = IniFiles.ReadInstrumentIni(Section, "Units") ?? "LB_GALLONS";
        // A stored text that is not an integer makes Convert.ToInt32 throw a FormatException.
        this.event1UpDown.Value = Convert.ToInt32(IniFiles.ReadInstrumentIni(Section, "Event1") ?? "1");
        this.event2UpDown.Value = Convert.ToInt32(IniFiles.ReadInstrumentIni(Section, "Event2") ?? "1");
        // Without stored keys, the gauge is not shown always but is shown on demand.
        this.apInSimCheckBox.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(Section, "AP_In_Sim") ?? "False");
        this.apModeCheckBox.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(Section, "AP_Mode") ?? "True");
    }

    private void SettingsDialog_Activated(object sender, EventArgs e)
    {
        // Unsubscribing before loading means only the first activation reads the ini. Later
        // activations, such as returning from another window, keep edits the user has not yet
        // saved.
        this.Activated -= new EventHandler(this.SettingsDialog_Activated);
        LoadSettings();
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        SaveSettings();
        Close();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Adds a caption at the left of row <paramref name="row"/> and the control beside it.
    /// </summary>
    private void AddRow(int row, string caption, Control control)
    {
        var label = new Label();
        label.AutoSize = true;
        label.Location = new Point(12, 15 + row * 30);
        label.Text = caption;
        // The control sits 3 pixels above its caption. Row 2 puts the label at y 75 and the
        // control at y 72.
        control.Location = new Point(110, 12 + row * 30);
        control.Width = 230;
        this.Controls.Add(label);
        this.Controls.Add(control);
    }

    private static ComboBox NewList(object[] items)
    {
        var comboBox = new ComboBox();
        // DropDownList accepts only listed items, so the Text that SaveSettings writes is one of
        // the choices, or empty when nothing is selected.
        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox.Items.AddRange(items);
        return comboBox;
    }

    private void InitializeComponent()
    {
        // UNITS_1 is "no tank" (needle hidden); UNITS_2 to UNITS_9 read FuelQty1 to FuelQty8.
        var tanks = new object[9];
        for (int i = 0; i < tanks.Length; i++)
        {
            tanks[i] = TankPrefix + (i + 1);
        }
        this.upperTankComboBox = NewList(tanks);
        this.lowerTankComboBox = NewList(tanks);
        this.unitsComboBox = NewList(new object[] { "LB_GALLONS", "K_GALLONS", "KG_LITERS" });
        this.event1UpDown = new NumericUpDown();
        this.event2UpDown = new NumericUpDown();
        this.apInSimCheckBox = new CheckBox();
        this.apModeCheckBox = new CheckBox();
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.SuspendLayout();
        AddRow(0, "Left needle", this.upperTankComboBox);
        AddRow(1, "Right needle", this.lowerTankComboBox);
        AddRow(2, "Units", this.unitsComboBox);
        AddRow(3, "Event1", this.event1UpDown);
        AddRow(4, "Event2", this.event2UpDown);
        this.apInSimCheckBox.AutoSize = true;
        this.apInSimCheckBox.Location = new Point(12, 165);
        this.apInSimCheckBox.Text = "Always shown";
        this.apModeCheckBox.AutoSize = true;
        this.apModeCheckBox.Location = new Point(12, 190);
        this.apModeCheckBox.Text = "Shown on demand";
        this.okButton.Location = new Point(12, 222);
        this.okButton.Size = new Size(79, 27);
        this.okButton.Text = "OK";
        this.okButton.Click += new EventHandler(this.OkButton_Click);
        this.cancelButton.Location = new Point(261, 222);
        this.cancelButton.Size = new Size(79, 27);
        this.cancelButton.Text = "Cancel";
        this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
        this.Controls.Add(this.apInSimCheckBox);
        this.Controls.Add(this.apModeCheckBox);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.cancelButton);
        this.AcceptButton = this.okButton;
        this.CancelButton = this.cancelButton;
        this.ControlBox = false;
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.ClientSize = new Size(352, 272);
        this.Name = "SettingsDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Config Panel";
        this.TopMost = true;
        this.Activated += new EventHandler(this.SettingsDialog_Activated);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
