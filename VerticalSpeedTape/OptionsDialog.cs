/*
 * Loads the vertical speed tape's settings from the instrument INI file when the dialog is first
 * activated, and writes them back only when OK is pressed; Cancel closes without writing. Each
 * read and write goes through IniFiles, which reloads the file on every call, so what SaveSettings
 * writes is what the window reads next. The range is stored in a section of its own, and the side,
 * page, unit and visibility flags share another. Clamp keeps each stored number inside its
 * control's limits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IniFiles = Utility.IniFiles;

/// <summary>
/// Settings of the vertical speed tape. It writes exactly what VerticalSpeedForm.ReadADConfigSetting
/// reads after the dialog closes, under the same hidden section and key names, with the same
/// defaults and in the form the window parses.
/// </summary>
public class OptionsDialog : Form
{
    private Label labelRange;
    private NumericUpDown numRange;
    private Label labelSide;
    private RadioButton radioPilot;
    private RadioButton radioCopilot;
    private CheckBox chkShowAlways;
    private CheckBox chkShowOnDemand;
    private Label labelPage;
    private NumericUpDown numPage;
    private Label labelUnit;
    private NumericUpDown numUnit;
    private Button btnOK;
    private Button btnCancel;

    /// <summary>
    /// The constructor only builds the controls. Stored values are loaded when the form is
    /// activated.
    /// </summary>
    public OptionsDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Loads the controls from the INI file; an absent key gives the window's default.
    /// </summary>
    private void LoadSettings()
    {
        string range = IniFiles.ReadInstrumentIni(StringLookup.cg(-142052517), StringLookup.cg(-142052536));
        // Clamp brings an out-of-range number back inside the control's limits: a stored 500000
        // becomes 100000, and a stored 50 becomes 100.
        numRange.Value = Clamp(numRange, range != null ? (decimal)Double.Parse(range) : 2000);

        // The window takes the pilot's vertical speed for "FO" and the copilot's for anything else.
        string side = IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), "FO");
        // The key is the literal "FO". A missing key or the text "FO" selects Pilot; any other
        // text, such as the "Copilot" that SaveSettings writes, selects Copilot.
        radioPilot.Checked = side == null || side == "FO";
        radioCopilot.Checked = !radioPilot.Checked;

        string page = IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052591));
        // numPage and numUnit keep the default minimum of 0, so a stored 0 is kept; 150 is clamped
        // to 99.
        numPage.Value = Clamp(numPage, page != null ? Convert.ToInt32(page) : 1);

        string unit = IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052601));
        numUnit.Value = Clamp(numUnit, unit != null ? Convert.ToInt32(unit) : 1);

        string always = IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052556));
        // Convert.ToBoolean accepts "True" or "False" in any letter case.
        chkShowAlways.Checked = always != null ? Convert.ToBoolean(always) : true;

        string onDemand = IniFiles.ReadInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052569));
        chkShowOnDemand.Checked = onDemand != null ? Convert.ToBoolean(onDemand) : false;
    }

    /// <summary>
    /// Writes every key: numbers as Double.Parse and Convert.ToInt32 read them back, flags as
    /// "True"/"False".
    /// </summary>
    private void SaveSettings()
    {
        // decimal.ToString writes whole numbers without a fraction, so a range of 2000 is stored
        // as "2000".
        IniFiles.WriteInstrumentIni(StringLookup.cg(-142052517), StringLookup.cg(-142052536), numRange.Value.ToString());
        IniFiles.WriteInstrumentIni(StringLookup.cg(-142052482), "FO", radioPilot.Checked ? "FO" : "Copilot");
        IniFiles.WriteInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052591), numPage.Value.ToString());
        IniFiles.WriteInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052601), numUnit.Value.ToString());
        IniFiles.WriteInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052556), chkShowAlways.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringLookup.cg(-142052482), StringLookup.cg(-142052569), chkShowOnDemand.Checked.ToString());
    }

    /// <summary>A stored value brought into the control's range (a hand-edited file may hold any number).</summary>
    private static decimal Clamp(NumericUpDown control, decimal value)
    {
        return Math.Max(control.Minimum, Math.Min(control.Maximum, value));
    }

    private void OptionsDialog_Activated(object sender, EventArgs e)
    {
        // Unsubscribing first means the controls load only once. Without it, every refocus of the
        // dialog would reload the file and discard edits that have not been saved.
        Activated -= new EventHandler(OptionsDialog_Activated);
        LoadSettings();
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
        // Saving happens before closing, so the file is already written when the caller regains
        // control.
        SaveSettings();
        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// The form is a fixed tool window with no control box. It is closed by its buttons, or by
    /// Enter and Escape through AcceptButton and CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
        labelRange = new Label();
        numRange = new NumericUpDown();
        labelSide = new Label();
        radioPilot = new RadioButton();
        radioCopilot = new RadioButton();
        chkShowAlways = new CheckBox();
        chkShowOnDemand = new CheckBox();
        labelPage = new Label();
        numPage = new NumericUpDown();
        labelUnit = new Label();
        numUnit = new NumericUpDown();
        btnOK = new Button();
        btnCancel = new Button();
        SuspendLayout();

        labelRange.AutoSize = true;
        labelRange.Location = new Point(12, 16);
        labelRange.Text = "Scale range (ft/min)";
        numRange.Location = new Point(150, 12);
        numRange.Size = new Size(80, 20);
        numRange.Minimum = 100;
        numRange.Maximum = 100000;
        numRange.Increment = 500;
        numRange.Name = "numRange";

        labelSide.AutoSize = true;
        labelSide.Location = new Point(12, 46);
        labelSide.Text = "Vertical speed of";
        radioPilot.AutoSize = true;
        radioPilot.Location = new Point(150, 44);
        radioPilot.Text = "Pilot";
        radioPilot.Name = "radioPilot";
        radioCopilot.AutoSize = true;
        radioCopilot.Location = new Point(150, 66);
        radioCopilot.Text = "Copilot";
        radioCopilot.Name = "radioCopilot";

        chkShowAlways.AutoSize = true;
        chkShowAlways.Location = new Point(12, 98);
        chkShowAlways.Text = "Always shown";
        chkShowAlways.Name = "chkShowAlways";
        chkShowOnDemand.AutoSize = true;
        chkShowOnDemand.Location = new Point(12, 122);
        chkShowOnDemand.Text = "Shown on demand";
        chkShowOnDemand.Name = "chkShowOnDemand";

        labelPage.AutoSize = true;
        labelPage.Location = new Point(12, 154);
        labelPage.Text = "Display page";
        numPage.Location = new Point(150, 150);
        numPage.Size = new Size(80, 20);
        numPage.Maximum = 99;
        numPage.Name = "numPage";

        labelUnit.AutoSize = true;
        labelUnit.Location = new Point(12, 182);
        labelUnit.Text = "Display unit";
        numUnit.Location = new Point(150, 178);
        numUnit.Size = new Size(80, 20);
        numUnit.Maximum = 99;
        numUnit.Name = "numUnit";

        btnOK.Location = new Point(12, 220);
        btnOK.Size = new Size(80, 27);
        btnOK.Text = "OK";
        btnOK.Name = "btnOK";
        btnOK.Click += new EventHandler(btnOK_Click);
        btnCancel.DialogResult = DialogResult.Cancel;
        btnCancel.Location = new Point(150, 220);
        btnCancel.Size = new Size(80, 27);
        btnCancel.Text = "Cancel";
        btnCancel.Name = "btnCancel";
        btnCancel.Click += new EventHandler(btnCancel_Click);

        AcceptButton = btnOK;
        CancelButton = btnCancel;
        ClientSize = new Size(250, 270);
        Controls.AddRange(new Control[] { labelRange, numRange, labelSide, radioPilot, radioCopilot,
            chkShowAlways, chkShowOnDemand, labelPage, numPage, labelUnit, numUnit, btnOK, btnCancel });
        ControlBox = false;
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = "OptionsDialog";
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Vertical speed settings";
        TopMost = true;
        Activated += new EventHandler(OptionsDialog_Activated);
        ResumeLayout(false);
        PerformLayout();
    }
}
