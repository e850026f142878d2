using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;

/// <summary>
/// Settings of the fuel flow gauge, section "Instrument Configuration" of the gauge's INI file.
/// The choices are the values FuelFlowForm.configure and its update tick compare against; the
/// defaults are the ones configure uses for an absent key. The gauge reloads the section after
/// the dialog closes.
/// </summary>
public class PopupDialog : Form
{
    private const string Section = "Instrument Configuration";

    private ComboBox cbOption1;
    private ComboBox cbOption2;
    private ComboBox cbUnitType;
    private ComboBox cbLabelCaption;
    private ComboBox cbFuelDecimal;
    private ComboBox cbOilDecimal;
    private CheckBox chkInvertColor;
    private CheckBox chkEnabled;
    private Button btnOK;
    private Button btnCancel;

    /// <summary>
    /// The constructor only builds the controls. Stored values are loaded when the form is
    /// activated.
    /// </summary>
    public PopupDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Selects the stored value of the key, or the default when the key is absent or holds a value
    /// that is not one of the choices.
    /// </summary>
    private static void LoadChoice(ComboBox box, string key, string defaultValue)
    {
        string value = IniFiles.ReadInstrumentIni(Section, key);
        int index = value != null ? box.Items.IndexOf(value) : -1;
        box.SelectedIndex = index >= 0 ? index : box.Items.IndexOf(defaultValue);
    }

    private static bool LoadFlag(string key, bool defaultValue)
    {
        string value = IniFiles.ReadInstrumentIni(Section, key);
        return value != null ? Convert.ToBoolean(value) : defaultValue;
    }

    private void LoadSettings()
    {
        LoadChoice(cbOption1, "Option1", "Fuel Flow #1");
        LoadChoice(cbOption2, "Option2", "None");
        LoadChoice(cbUnitType, "UnitType", "Avgas");
        LoadChoice(cbLabelCaption, "LabelCaption", "Average GPH");
        LoadChoice(cbFuelDecimal, "FuelDecimal", "1");
        LoadChoice(cbOilDecimal, "OilDecimal", "1");
        chkInvertColor.Checked = LoadFlag("InvertColor", false);
        chkEnabled.Checked = LoadFlag("Enabled", true);
    }

    /// <summary>
    /// Writes every key as configure reads it: the chosen texts, and the flags as bool.ToString
    /// ("True"/"False") for Convert.ToBoolean.
    /// </summary>
    private void SaveSettings()
    {
        IniFiles.WriteInstrumentIni(Section, "Option1", cbOption1.Text);
        IniFiles.WriteInstrumentIni(Section, "Option2", cbOption2.Text);
        IniFiles.WriteInstrumentIni(Section, "UnitType", cbUnitType.Text);
        IniFiles.WriteInstrumentIni(Section, "LabelCaption", cbLabelCaption.Text);
        IniFiles.WriteInstrumentIni(Section, "FuelDecimal", cbFuelDecimal.Text);
        IniFiles.WriteInstrumentIni(Section, "OilDecimal", cbOilDecimal.Text);
        IniFiles.WriteInstrumentIni(Section, "InvertColor", chkInvertColor.Checked.ToString());
        IniFiles.WriteInstrumentIni(Section, "Enabled", chkEnabled.Checked.ToString());
    }

    private void PopupDialog_Activated(object sender, EventArgs e)
    {
        Activated -= new EventHandler(PopupDialog_Activated);
        LoadSettings();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        SaveSettings();
        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        // Nothing is written, so the INI keeps its previous values.
        Close();
    }

    /// <summary>Adds a caption and a drop-down list of the choices in the next row.</summary>
    private ComboBox AddChoice(string caption, int row, params string[] choices)
    {
        Label label = new Label();
        label.Text = caption;
        label.Location = new Point(12, 15 + row * 30);
        label.Size = new Size(120, 20);
        ComboBox box = new ComboBox();
        box.DropDownStyle = ComboBoxStyle.DropDownList;
        box.Items.AddRange(choices);
        box.Location = new Point(135, 12 + row * 30);
        box.Size = new Size(140, 21);
        box.TabIndex = row;
        Controls.Add(label);
        Controls.Add(box);
        return box;
    }

    private CheckBox AddFlag(string caption, int row)
    {
        CheckBox box = new CheckBox();
        box.Text = caption;
        box.Location = new Point(12, 12 + row * 30);
        box.Size = new Size(263, 22);
        box.TabIndex = row;
        Controls.Add(box);
        return box;
    }

    private void InitializeComponent()
    {
        string[] sources = { "Fuel Flow #1", "Fuel Flow #2", "Fuel Flow #3", "Fuel Flow #4", "None" };
        cbOption1 = AddChoice("Needle 1", 0, sources);
        cbOption2 = AddChoice("Needle 2", 1, sources);
        cbUnitType = AddChoice("Fuel type", 2, "Avgas", "Jet A-1");
        cbLabelCaption = AddChoice("Unit", 3, "Average GPH", "Average KG/hr", "Average PPH");
        // The last four are EFISUtils.SetVisible's arguments: shown always, shown on demand,
        // display page and display unit.
        chkInvertColor = AddFlag("Show always", 4);
        chkEnabled = AddFlag("Show on demand", 5);
        cbFuelDecimal = AddChoice("Display page", 6, "0", "1");
        cbOilDecimal = AddChoice("Display unit", 7, "0", "1");

        btnOK = new Button();
        btnOK.Text = "OK";
        btnOK.Location = new Point(12, 262);
        btnOK.Size = new Size(80, 27);
        btnOK.TabIndex = 8;
        btnOK.Click += new EventHandler(btnOK_Click);
        btnCancel = new Button();
        btnCancel.Text = "Cancel";
        btnCancel.Location = new Point(195, 262);
        btnCancel.Size = new Size(80, 27);
        btnCancel.TabIndex = 9;
        btnCancel.Click += new EventHandler(btnCancel_Click);
        Controls.Add(btnOK);
        Controls.Add(btnCancel);

        AcceptButton = btnOK;
        CancelButton = btnCancel;
        ClientSize = new Size(290, 301);
        ControlBox = false;
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "PopupDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Instrument Configuration";
        TopMost = true;
        Activated += new EventHandler(PopupDialog_Activated);
    }
}
