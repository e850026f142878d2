/*
 * A settings dialog for the airspeed instrument that moves values between its controls and the
 * Settings section of the instrument's INI file through Utility.IniFiles. InitializeComponent
 * builds the controls and subscribes Form_Activated, which calls LoadSettings on the first
 * activation only, filling each control from its key or from a fixed default when the key is
 * absent. Save writes every control back with SaveSettings and closes; Cancel closes without
 * writing. Two checkboxes enable or disable the colour group boxes, and two editable boxes copy
 * their text into the read-only boxes beside them.
 */
using System;
using System.Windows.Forms;

public sealed class InstrumentSettingsForm : Form
{
	private System.ComponentModel.IContainer components;

	private Button saveButton;

	private Button cancelButton;

	private GroupBox unitGroupBox;

	private ComboBox unitComboBox;

	private GroupBox gaugeColorsGroupBox;

	private Label air2NeedleHintLabel;

	private TextBox air2NeedleColorTextBox;

	private Label air2BackgroundHintLabel;

	private TextBox air2BackgroundColorTextBox;

	private Label air2NeedleLabel;

	private Label air2BackgroundLabel;

	private Label backgroundGaugeHintLabel;

	private TextBox backgroundGaugeColorTextBox;

	private Label markersHintLabel;

	private TextBox markersColorTextBox;

	private CheckBox gaugeColorsCheckBox;

	private GroupBox air1ColorsGroupBox;

	private Label backgroundHintLabel;

	private TextBox backgroundColorTextBox;

	private Label backgroundColorLabel;

	private Label frameHintLabel;

	private TextBox frameColorTextBox;

	private Label frameColorLabel;

	private Label tasNumberHintLabel;

	private Label numbersHintLabel;

	private Label secondaryMarkersHintLabel;

	private Label air1BackgroundHintLabel;

	private Label tasTextboxHintLabel;

	private Label numbersArrowLabel;

	private Label air1BackgroundArrowLabel;

	private Label tasArrowLabel;

	private TextBox air1SecondaryMarkersColorTextBox;

	private TextBox air1NumbersColorTextBox;

	private TextBox air1BackgroundColorTextBox;

	/// <summary>
	/// Holds free text that is saved as is under TasTextboxVisible; nothing here limits it to Y or
	/// N, and a missing key loads as "Y".
	/// </summary>
	private TextBox tasTextboxVisibleTextBox;

	/// <summary>
	/// Read-only: SecondaryMarkersColor_TextChanged overwrites it with
	/// air1SecondaryMarkersColorTextBox's text, and SaveSettings stores it under Air1MarkersColor.
	/// </summary>
	private TextBox air1MarkersColorTextBox;

	/// <summary>
	/// Read-only: NumbersColor_TextChanged overwrites it with air1NumbersColorTextBox's text, and
	/// SaveSettings stores it under Air1NeedlColor.
	/// </summary>
	private TextBox air1NeedleColorTextBox;

	private TextBox tasNumberVisibleTextBox;

	private Label secondaryMarkersLabel;

	private Label numbersLabel;

	private Label air1BackgroundLabel;

	private Label tasLabel;

	private GroupBox temperatureGroupBox;

	/// <summary>
	/// Its SelectedIndex is stored rather than its text: 0 for Both, 1 for Indicated, 2 for True.
	/// </summary>
	private ComboBox temperatureComboBox;

	private CheckBox trueAirspeedCheckBox;

	private GroupBox visibilityGroupBox;

	private CheckBox indicator1VisibleCheckBox;

	private CheckBox indicator2VisibleCheckBox;

	private GroupBox indicatorTypeGroupBox;

	private Label indicator2TypeLabel;

	private Label indicatorTypeLabel;

	private ComboBox indicator2TypeComboBox;

	/// <summary>
	/// Offers "2" to "11" and is stored by its text, so a saved "7" selects the item "7" again on
	/// load.
	/// </summary>
	private ComboBox indicatorTypeComboBox;

	public InstrumentSettingsForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Each key has its own format, and LoadSettings must parse it the same way. The visibility
	/// checkboxes are written as "True"/"False", the two group toggles as "Y"/"N", the temperature
	/// choice as an index, and every other key as raw text.
	/// </summary>
	private void SaveSettings()
	{
		// The key is named MPH, but it holds whichever unit is chosen, "MPH" or "KT".
		Utility.IniFiles.WriteInstrumentIni("Settings", "MPH", unitComboBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "AirspeedIndicatorType", indicatorTypeComboBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "AirspeedIndicator2Type", indicator2TypeComboBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "AirspeedIndicator2Visible", indicator2VisibleCheckBox.Checked.ToString());
		Utility.IniFiles.WriteInstrumentIni("Settings", "AirspeedIndicator1Visible", indicator1VisibleCheckBox.Checked.ToString());
		Utility.IniFiles.WriteInstrumentIni("Settings", "TasTextboxVisible", tasTextboxVisibleTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "TasNumberVisible", tasNumberVisibleTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "Air1BackgroundColor", air1BackgroundColorTextBox.Text);
		// This key spelling has to match the one LoadSettings reads; if the two differ, the value
		// is not restored on the next run.
		Utility.IniFiles.WriteInstrumentIni("Settings", "Air1NeedlColor", air1NeedleColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "Air1NumbersColor", air1NumbersColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "Air1MarkersColor", air1MarkersColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "Air1SecondaryMarkersColor", air1SecondaryMarkersColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "FrameColor", frameColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "BackgroundColor", backgroundColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "MarkersColor", markersColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "BackgroundGaugeColor", backgroundGaugeColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "Air2BackgroundColor", air2BackgroundColorTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni("Settings", "Air2NeedleColor", air2NeedleColorTextBox.Text);
		if (trueAirspeedCheckBox.Checked)
		{
			Utility.IniFiles.WriteInstrumentIni("Settings", "Air2Text", "Y");
		}
		else
		{
			Utility.IniFiles.WriteInstrumentIni("Settings", "Air2Text", "N");
		}
		if (gaugeColorsCheckBox.Checked)
		{
			Utility.IniFiles.WriteInstrumentIni("Settings", "Air2GaugeColor", "Y");
		}
		else
		{
			Utility.IniFiles.WriteInstrumentIni("Settings", "Air2GaugeColor", "N");
		}
		Utility.IniFiles.WriteInstrumentIni("Settings", "TemperatureValueVisible", temperatureComboBox.SelectedIndex.ToString());
	}

	/// <summary>
	/// A null from ReadInstrumentIni means the key is missing, and that key gets its default. Any
	/// text that is present is used as is. Each key is read twice, once for the test and once for
	/// the value.
	/// </summary>
	private void LoadSettings()
	{
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "MPH") != null)
		{
			// On a DropDownList combo, setting Text selects the item with that text; this list
			// holds only MPH and KT.
			unitComboBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "MPH");
		}
		else
		{
			unitComboBox.Text = "MPH";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "AirspeedIndicatorType") != null)
		{
			indicatorTypeComboBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "AirspeedIndicatorType");
		}
		else
		{
			indicatorTypeComboBox.Text = "2";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "AirspeedIndicator2Type") != null)
		{
			indicator2TypeComboBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "AirspeedIndicator2Type");
		}
		else
		{
			indicator2TypeComboBox.Text = "2";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "AirspeedIndicator2Visible") != null)
		{
			// Convert.ToBoolean accepts "True" or "False" in any letter case, which covers what
			// SaveSettings writes; any other text throws FormatException.
			indicator2VisibleCheckBox.Checked = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("Settings", "AirspeedIndicator2Visible"));
		}
		else
		{
			indicator2VisibleCheckBox.Checked = true;
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "AirspeedIndicator1Visible") != null)
		{
			indicator1VisibleCheckBox.Checked = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni("Settings", "AirspeedIndicator1Visible"));
		}
		else
		{
			indicator1VisibleCheckBox.Checked = false;
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air2Text") != null)
		{
			// Only an exact "Y" checks the box, so "y" or "N" both leave it unchecked.
			trueAirspeedCheckBox.Checked = Utility.IniFiles.ReadInstrumentIni("Settings", "Air2Text") == "Y";
		}
		else
		{
			trueAirspeedCheckBox.Checked = true;
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air2GaugeColor") != null)
		{
			gaugeColorsCheckBox.Checked = Utility.IniFiles.ReadInstrumentIni("Settings", "Air2GaugeColor") == "Y";
		}
		else
		{
			gaugeColorsCheckBox.Checked = false;
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "TemperatureValueVisible") != null)
		{
			// int.Parse throws on text that is not a number, and an index outside 0 to 2 makes the
			// SelectedIndex setter throw.
			temperatureComboBox.SelectedIndex = int.Parse(Utility.IniFiles.ReadInstrumentIni("Settings", "TemperatureValueVisible"));
		}
		else
		{
			temperatureComboBox.SelectedIndex = 0;
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "TasTextboxVisible") != null)
		{
			tasTextboxVisibleTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "TasTextboxVisible");
		}
		else
		{
			tasTextboxVisibleTextBox.Text = "Y";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "TasNumberVisible") != null)
		{
			tasNumberVisibleTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "TasNumberVisible");
		}
		else
		{
			tasNumberVisibleTextBox.Text = "Y";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air1BackgroundColor") != null)
		{
			air1BackgroundColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "Air1BackgroundColor");
		}
		else
		{
			air1BackgroundColorTextBox.Text = "Black";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air1NeedlColor") != null)
		{
			air1NeedleColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "Air1NeedlColor");
		}
		else
		{
			air1NeedleColorTextBox.Text = "Black";
		}
		// This runs after the needle box has been loaded. If the loaded text differs from the
		// box's current text, NumbersColor_TextChanged copies it over the needle box: with
		// Air1NeedlColor=Red and Air1NumbersColor=Blue, both boxes end up Blue. If the text is
		// unchanged, for example Black over the designer's Black, no event fires and the needle
		// box keeps its own key's value.
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air1NumbersColor") != null)
		{
			air1NumbersColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "Air1NumbersColor");
		}
		else
		{
			air1NumbersColorTextBox.Text = "Black";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air1MarkersColor") != null)
		{
			air1MarkersColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "Air1MarkersColor");
		}
		else
		{
			air1MarkersColorTextBox.Text = "Gainsboro";
		}
		// The order is the same as for the numbers box: a changed text here overwrites the markers
		// box loaded just above.
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air1SecondaryMarkersColor") != null)
		{
			air1SecondaryMarkersColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "Air1SecondaryMarkersColor");
		}
		else
		{
			air1SecondaryMarkersColorTextBox.Text = "Gainsboro";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "FrameColor") != null)
		{
			frameColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "FrameColor");
		}
		else
		{
			frameColorTextBox.Text = "Black";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "BackgroundColor") != null)
		{
			backgroundColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "BackgroundColor");
		}
		else
		{
			backgroundColorTextBox.Text = "Tan";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "MarkersColor") != null)
		{
			markersColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "MarkersColor");
		}
		else
		{
			markersColorTextBox.Text = "Silver";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "BackgroundGaugeColor") != null)
		{
			backgroundGaugeColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "BackgroundGaugeColor");
		}
		else
		{
			backgroundGaugeColorTextBox.Text = "WhiteChocolate";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air2BackgroundColor") != null)
		{
			air2BackgroundColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "Air2BackgroundColor");
		}
		else
		{
			air2BackgroundColorTextBox.Text = "White";
		}
		if (Utility.IniFiles.ReadInstrumentIni("Settings", "Air2NeedleColor") != null)
		{
			air2NeedleColorTextBox.Text = Utility.IniFiles.ReadInstrumentIni("Settings", "Air2NeedleColor");
		}
		else
		{
			air2NeedleColorTextBox.Text = "Gold";
		}
		// CheckedChanged fires only when the state changes. The designer leaves
		// gaugeColorsCheckBox unchecked and its group enabled, so a loaded false fires nothing and
		// would leave the group enabled without this line.
		gaugeColorsGroupBox.Enabled = gaugeColorsCheckBox.Checked;
		// trueAirspeedCheckBox also starts unchecked, so a loaded "N" fires no event and only this
		// line disables the group.
		air1ColorsGroupBox.Enabled = trueAirspeedCheckBox.Checked;
	}

	/// <summary>
	/// Pressing Enter also lands here, because the save button is the AcceptButton. The form has no
	/// control box, so these two buttons are how the user closes it.
	/// </summary>
	private void SaveButton_Click(object sender, System.EventArgs e)
	{
		SaveSettings();
		Close();
	}

	/// <summary>
	/// Pressing Escape also lands here through CancelButton. Nothing is written, so any edits made
	/// since loading are dropped.
	/// </summary>
	private void CancelButton_Click(object sender, System.EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Activated fires every time the dialog regains focus, not only when it is first shown; the
	/// stored values are loaded on the first one only, so unsaved edits stay when the user switches
	/// away and back.
	/// </summary>
	private void Form_Activated(object sender, System.EventArgs e)
	{
		// The handler is removed before loading, so a later activation never reloads, even if
		// LoadSettings throws.
		base.Activated -= new System.EventHandler(Form_Activated);
		LoadSettings();
	}

	/// <summary>
	/// Copies into the read-only needle box on every text change, including the changes
	/// LoadSettings makes.
	/// </summary>
	private void NumbersColor_TextChanged(object sender, System.EventArgs e)
	{
		air1NeedleColorTextBox.Text = air1NumbersColorTextBox.Text;
	}

	/// <summary>
	/// Copies into the read-only markers box on every text change, including the changes
	/// LoadSettings makes.
	/// </summary>
	private void SecondaryMarkersColor_TextChanged(object sender, System.EventArgs e)
	{
		air1MarkersColorTextBox.Text = air1SecondaryMarkersColorTextBox.Text;
	}

	/// <summary>
	/// Only the group's enabled state changes; SaveSettings still writes the group's boxes either
	/// way.
	/// </summary>
	private void GaugeColorsCheckBox_CheckedChanged(object sender, System.EventArgs e)
	{
		gaugeColorsGroupBox.Enabled = gaugeColorsCheckBox.Checked;
	}

	private void TrueAirspeedCheckBox_CheckedChanged(object sender, System.EventArgs e)
	{
		air1ColorsGroupBox.Enabled = trueAirspeedCheckBox.Checked;
	}

	/// <summary>
	/// Disposes components only on a call from Dispose(), not from the finalizer, and then lets
	/// Form dispose its child controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds and lays out the controls and gives the boxes design-time texts, which LoadSettings
	/// later replaces. It also wires every event handler, including Activated.
	/// </summary>
	private void InitializeComponent()
	{
		saveButton = new System.Windows.Forms.Button();
		cancelButton = new System.Windows.Forms.Button();
		unitGroupBox = new System.Windows.Forms.GroupBox();
		unitComboBox = new System.Windows.Forms.ComboBox();
		gaugeColorsGroupBox = new System.Windows.Forms.GroupBox();
		air2NeedleHintLabel = new System.Windows.Forms.Label();
		air2NeedleColorTextBox = new System.Windows.Forms.TextBox();
		air2BackgroundHintLabel = new System.Windows.Forms.Label();
		air2BackgroundColorTextBox = new System.Windows.Forms.TextBox();
		air2NeedleLabel = new System.Windows.Forms.Label();
		air2BackgroundLabel = new System.Windows.Forms.Label();
		backgroundGaugeHintLabel = new System.Windows.Forms.Label();
		backgroundGaugeColorTextBox = new System.Windows.Forms.TextBox();
		markersHintLabel = new System.Windows.Forms.Label();
		markersColorTextBox = new System.Windows.Forms.TextBox();
		gaugeColorsCheckBox = new System.Windows.Forms.CheckBox();
		air1ColorsGroupBox = new System.Windows.Forms.GroupBox();
		backgroundHintLabel = new System.Windows.Forms.Label();
		backgroundColorTextBox = new System.Windows.Forms.TextBox();
		backgroundColorLabel = new System.Windows.Forms.Label();
		frameHintLabel = new System.Windows.Forms.Label();
		frameColorTextBox = new System.Windows.Forms.TextBox();
		frameColorLabel = new System.Windows.Forms.Label();
		tasNumberHintLabel = new System.Windows.Forms.Label();
		numbersHintLabel = new System.Windows.Forms.Label();
		secondaryMarkersHintLabel = new System.Windows.Forms.Label();
		air1BackgroundHintLabel = new System.Windows.Forms.Label();
		tasTextboxHintLabel = new System.Windows.Forms.Label();
		numbersArrowLabel = new System.Windows.Forms.Label();
		air1BackgroundArrowLabel = new System.Windows.Forms.Label();
		tasArrowLabel = new System.Windows.Forms.Label();
		air1SecondaryMarkersColorTextBox = new System.Windows.Forms.TextBox();
		air1NumbersColorTextBox = new System.Windows.Forms.TextBox();
		air1BackgroundColorTextBox = new System.Windows.Forms.TextBox();
		tasTextboxVisibleTextBox = new System.Windows.Forms.TextBox();
		air1MarkersColorTextBox = new System.Windows.Forms.TextBox();
		air1NeedleColorTextBox = new System.Windows.Forms.TextBox();
		tasNumberVisibleTextBox = new System.Windows.Forms.TextBox();
		secondaryMarkersLabel = new System.Windows.Forms.Label();
		numbersLabel = new System.Windows.Forms.Label();
		air1BackgroundLabel = new System.Windows.Forms.Label();
		tasLabel = new System.Windows.Forms.Label();
		temperatureGroupBox = new System.Windows.Forms.GroupBox();
		temperatureComboBox = new System.Windows.Forms.ComboBox();
		trueAirspeedCheckBox = new System.Windows.Forms.CheckBox();
		visibilityGroupBox = new System.Windows.Forms.GroupBox();
		indicator1VisibleCheckBox = new System.Windows.Forms.CheckBox();
		indicator2VisibleCheckBox = new System.Windows.Forms.CheckBox();
		indicatorTypeGroupBox = new System.Windows.Forms.GroupBox();
		indicator2TypeLabel = new System.Windows.Forms.Label();
		indicatorTypeLabel = new System.Windows.Forms.Label();
		indicator2TypeComboBox = new System.Windows.Forms.ComboBox();
		indicatorTypeComboBox = new System.Windows.Forms.ComboBox();
		unitGroupBox.SuspendLayout();
		gaugeColorsGroupBox.SuspendLayout();
		air1ColorsGroupBox.SuspendLayout();
		temperatureGroupBox.SuspendLayout();
		visibilityGroupBox.SuspendLayout();
		indicatorTypeGroupBox.SuspendLayout();
		SuspendLayout();
		saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		saveButton.Location = new System.Drawing.Point(21, 434);
		saveButton.Name = "BtnSave";
		saveButton.Size = new System.Drawing.Size(79, 27);
		saveButton.TabIndex = 0;
		saveButton.Text = "Save";
		saveButton.UseVisualStyleBackColor = true;
		saveButton.Click += new System.EventHandler(SaveButton_Click);
		cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		cancelButton.Location = new System.Drawing.Point(493, 434);
		cancelButton.Name = "BtnCancel";
		cancelButton.Size = new System.Drawing.Size(81, 29);
		cancelButton.TabIndex = 1;
		cancelButton.Text = "Cancel";
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += new System.EventHandler(CancelButton_Click);
		unitGroupBox.Controls.Add(unitComboBox);
		unitGroupBox.Location = new System.Drawing.Point(21, 24);
		unitGroupBox.Name = "UnitsGroup";
		unitGroupBox.Size = new System.Drawing.Size(256, 56);
		unitGroupBox.TabIndex = 10;
		unitGroupBox.TabStop = false;
		unitGroupBox.Text = "Unit";
		unitComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		unitComboBox.FormattingEnabled = true;
		unitComboBox.Items.AddRange(new object[2] { "MPH", "KT" });
		unitComboBox.Location = new System.Drawing.Point(18, 23);
		unitComboBox.MaxDropDownItems = 2;
		unitComboBox.Name = "UnitsCombo";
		unitComboBox.Size = new System.Drawing.Size(82, 21);
		unitComboBox.TabIndex = 8;
		gaugeColorsGroupBox.Controls.Add(air2NeedleHintLabel);
		gaugeColorsGroupBox.Controls.Add(air2NeedleColorTextBox);
		gaugeColorsGroupBox.Controls.Add(air2BackgroundHintLabel);
		gaugeColorsGroupBox.Controls.Add(air2BackgroundColorTextBox);
		gaugeColorsGroupBox.Controls.Add(air2NeedleLabel);
		gaugeColorsGroupBox.Controls.Add(air2BackgroundLabel);
		gaugeColorsGroupBox.Controls.Add(backgroundGaugeHintLabel);
		gaugeColorsGroupBox.Controls.Add(backgroundGaugeColorTextBox);
		gaugeColorsGroupBox.Controls.Add(markersHintLabel);
		gaugeColorsGroupBox.Controls.Add(markersColorTextBox);
		gaugeColorsGroupBox.Location = new System.Drawing.Point(318, 318);
		gaugeColorsGroupBox.Name = "GaugeColorsGroup";
		gaugeColorsGroupBox.Size = new System.Drawing.Size(256, 100);
		gaugeColorsGroupBox.TabIndex = 32;
		gaugeColorsGroupBox.TabStop = false;
		air2NeedleHintLabel.AutoSize = true;
		air2NeedleHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		air2NeedleHintLabel.ForeColor = System.Drawing.Color.Red;
		air2NeedleHintLabel.Location = new System.Drawing.Point(128, 66);
		air2NeedleHintLabel.Name = "lblAir2NeedleColor";
		air2NeedleHintLabel.Size = new System.Drawing.Size(21, 12);
		air2NeedleHintLabel.TabIndex = 39;
		air2NeedleHintLabel.Text = "0-1";
		air2NeedleColorTextBox.Location = new System.Drawing.Point(72, 62);
		air2NeedleColorTextBox.Name = "Air2NeedleColorBox";
		air2NeedleColorTextBox.Size = new System.Drawing.Size(52, 20);
		air2NeedleColorTextBox.TabIndex = 38;
		air2NeedleColorTextBox.Text = "Gold";
		air2NeedleColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		air2BackgroundHintLabel.AutoSize = true;
		air2BackgroundHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		air2BackgroundHintLabel.ForeColor = System.Drawing.Color.Red;
		air2BackgroundHintLabel.Location = new System.Drawing.Point(128, 31);
		air2BackgroundHintLabel.Name = "lblAir2BackgroundColor";
		air2BackgroundHintLabel.Size = new System.Drawing.Size(21, 12);
		air2BackgroundHintLabel.TabIndex = 37;
		air2BackgroundHintLabel.Text = "0-1";
		air2BackgroundColorTextBox.Location = new System.Drawing.Point(72, 27);
		air2BackgroundColorTextBox.Name = "Air2BackgroundColorBox";
		air2BackgroundColorTextBox.Size = new System.Drawing.Size(52, 20);
		air2BackgroundColorTextBox.TabIndex = 36;
		air2BackgroundColorTextBox.Text = "White";
		air2BackgroundColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		air2NeedleLabel.AutoSize = true;
		air2NeedleLabel.Location = new System.Drawing.Point(14, 65);
		air2NeedleLabel.Name = "lblAir2NeedleColor2";
		air2NeedleLabel.Size = new System.Drawing.Size(38, 13);
		air2NeedleLabel.TabIndex = 35;
		air2NeedleLabel.Text = "Needle";
		air2BackgroundLabel.AutoSize = true;
		air2BackgroundLabel.Location = new System.Drawing.Point(14, 30);
		air2BackgroundLabel.Name = "lblAir2BackgroundColor2";
		air2BackgroundLabel.Size = new System.Drawing.Size(36, 13);
		air2BackgroundLabel.TabIndex = 34;
		air2BackgroundLabel.Text = "back.";
		backgroundGaugeHintLabel.AutoSize = true;
		backgroundGaugeHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		backgroundGaugeHintLabel.ForeColor = System.Drawing.Color.Red;
		backgroundGaugeHintLabel.Location = new System.Drawing.Point(207, 66);
		backgroundGaugeHintLabel.Name = "lblAir1BackgroundGaugeColor";
		backgroundGaugeHintLabel.Size = new System.Drawing.Size(28, 12);
		backgroundGaugeHintLabel.TabIndex = 33;
		backgroundGaugeHintLabel.Text = "R,G,B";
		backgroundGaugeColorTextBox.Location = new System.Drawing.Point(175, 62);
		backgroundGaugeColorTextBox.Name = "Air1BackgroundGaugeColorBox";
		backgroundGaugeColorTextBox.Size = new System.Drawing.Size(29, 20);
		backgroundGaugeColorTextBox.TabIndex = 32;
		backgroundGaugeColorTextBox.Text = "255";
		backgroundGaugeColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		markersHintLabel.AutoSize = true;
		markersHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		markersHintLabel.ForeColor = System.Drawing.Color.Red;
		markersHintLabel.Location = new System.Drawing.Point(207, 31);
		markersHintLabel.Name = "lblAir1BackgroundGaugeColor2";
		markersHintLabel.Size = new System.Drawing.Size(28, 12);
		markersHintLabel.TabIndex = 31;
		markersHintLabel.Text = "R,G,B";
		markersColorTextBox.Location = new System.Drawing.Point(175, 27);
		markersColorTextBox.Name = "Air1BackgroundGaugeColorBox2";
		markersColorTextBox.Size = new System.Drawing.Size(29, 20);
		markersColorTextBox.TabIndex = 30;
		markersColorTextBox.Text = "Gainsboro";
		markersColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		gaugeColorsCheckBox.AutoSize = true;
		gaugeColorsCheckBox.Location = new System.Drawing.Point(319, 304);
		gaugeColorsCheckBox.Name = "AntiAliasGaugeBox";
		gaugeColorsCheckBox.Size = new System.Drawing.Size(115, 17);
		gaugeColorsCheckBox.TabIndex = 34;
		gaugeColorsCheckBox.Text = "Antialias Gauge";
		gaugeColorsCheckBox.UseVisualStyleBackColor = true;
		gaugeColorsCheckBox.CheckedChanged += new System.EventHandler(GaugeColorsCheckBox_CheckedChanged);
		air1ColorsGroupBox.Controls.Add(backgroundHintLabel);
		air1ColorsGroupBox.Controls.Add(backgroundColorTextBox);
		air1ColorsGroupBox.Controls.Add(backgroundColorLabel);
		air1ColorsGroupBox.Controls.Add(frameHintLabel);
		air1ColorsGroupBox.Controls.Add(frameColorTextBox);
		air1ColorsGroupBox.Controls.Add(frameColorLabel);
		air1ColorsGroupBox.Controls.Add(tasNumberHintLabel);
		air1ColorsGroupBox.Controls.Add(numbersHintLabel);
		air1ColorsGroupBox.Controls.Add(secondaryMarkersHintLabel);
		air1ColorsGroupBox.Controls.Add(air1BackgroundHintLabel);
		air1ColorsGroupBox.Controls.Add(tasTextboxHintLabel);
		air1ColorsGroupBox.Controls.Add(numbersArrowLabel);
		air1ColorsGroupBox.Controls.Add(air1BackgroundArrowLabel);
		air1ColorsGroupBox.Controls.Add(tasArrowLabel);
		air1ColorsGroupBox.Controls.Add(air1SecondaryMarkersColorTextBox);
		air1ColorsGroupBox.Controls.Add(air1NumbersColorTextBox);
		air1ColorsGroupBox.Controls.Add(air1BackgroundColorTextBox);
		air1ColorsGroupBox.Controls.Add(tasTextboxVisibleTextBox);
		air1ColorsGroupBox.Controls.Add(air1MarkersColorTextBox);
		air1ColorsGroupBox.Controls.Add(air1NeedleColorTextBox);
		air1ColorsGroupBox.Controls.Add(tasNumberVisibleTextBox);
		air1ColorsGroupBox.Controls.Add(secondaryMarkersLabel);
		air1ColorsGroupBox.Controls.Add(numbersLabel);
		air1ColorsGroupBox.Controls.Add(air1BackgroundLabel);
		air1ColorsGroupBox.Controls.Add(tasLabel);
		air1ColorsGroupBox.Location = new System.Drawing.Point(318, 107);
		air1ColorsGroupBox.Name = "Air1ColorsGroup";
		air1ColorsGroupBox.Size = new System.Drawing.Size(256, 181);
		air1ColorsGroupBox.TabIndex = 31;
		air1ColorsGroupBox.TabStop = false;
		backgroundHintLabel.AutoSize = true;
		backgroundHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		backgroundHintLabel.ForeColor = System.Drawing.Color.Red;
		backgroundHintLabel.Location = new System.Drawing.Point(97, 102);
		backgroundHintLabel.Name = "lblAir1NeedleColor2";
		backgroundHintLabel.Size = new System.Drawing.Size(29, 12);
		backgroundHintLabel.TabIndex = 27;
		backgroundHintLabel.Text = "R,G,B";
		backgroundColorTextBox.Location = new System.Drawing.Point(65, 98);
		backgroundColorTextBox.Name = "Air1NeedleColorBox2";
		backgroundColorTextBox.Size = new System.Drawing.Size(29, 20);
		backgroundColorTextBox.TabIndex = 26;
		backgroundColorTextBox.Text = "Tan";
		backgroundColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		backgroundColorLabel.AutoSize = true;
		backgroundColorLabel.Location = new System.Drawing.Point(15, 101);
		backgroundColorLabel.Name = "lblAir1NeedleColor";
		backgroundColorLabel.Size = new System.Drawing.Size(28, 13);
		backgroundColorLabel.TabIndex = 25;
		backgroundColorLabel.Text = "Needle";
		frameHintLabel.AutoSize = true;
		frameHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		frameHintLabel.ForeColor = System.Drawing.Color.Red;
		frameHintLabel.Location = new System.Drawing.Point(97, 52);
		frameHintLabel.Name = "lblAir1NumbersColor";
		frameHintLabel.Size = new System.Drawing.Size(28, 12);
		frameHintLabel.TabIndex = 24;
		frameHintLabel.Text = "R,G,B";
		frameColorTextBox.Location = new System.Drawing.Point(65, 48);
		frameColorTextBox.Name = "Air1NumbersColorBox";
		frameColorTextBox.Size = new System.Drawing.Size(29, 20);
		frameColorTextBox.TabIndex = 23;
		frameColorTextBox.Text = "Black";
		frameColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		frameColorLabel.AutoSize = true;
		frameColorLabel.Location = new System.Drawing.Point(15, 51);
		frameColorLabel.Name = "lblAir1NumbersColor2";
		frameColorLabel.Size = new System.Drawing.Size(27, 13);
		frameColorLabel.TabIndex = 22;
		frameColorLabel.Text = "Text";
		tasNumberHintLabel.AutoSize = true;
		tasNumberHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		tasNumberHintLabel.ForeColor = System.Drawing.Color.Red;
		tasNumberHintLabel.Location = new System.Drawing.Point(211, 27);
		tasNumberHintLabel.Name = "lblAir1BackgroundColor";
		tasNumberHintLabel.Size = new System.Drawing.Size(24, 12);
		tasNumberHintLabel.TabIndex = 21;
		tasNumberHintLabel.Text = "0-255";
		numbersHintLabel.AutoSize = true;
		numbersHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		numbersHintLabel.ForeColor = System.Drawing.Color.Red;
		numbersHintLabel.Location = new System.Drawing.Point(97, 127);
		numbersHintLabel.Name = "lblAir1MarkersColor";
		numbersHintLabel.Size = new System.Drawing.Size(26, 12);
		numbersHintLabel.TabIndex = 20;
		numbersHintLabel.Text = "R,G,B";
		secondaryMarkersHintLabel.AutoSize = true;
		secondaryMarkersHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		secondaryMarkersHintLabel.ForeColor = System.Drawing.Color.Red;
		secondaryMarkersHintLabel.Location = new System.Drawing.Point(97, 152);
		secondaryMarkersHintLabel.Name = "lblAir1SecondaryMarkersColor";
		secondaryMarkersHintLabel.Size = new System.Drawing.Size(25, 12);
		secondaryMarkersHintLabel.TabIndex = 19;
		secondaryMarkersHintLabel.Text = "R,G,B";
		air1BackgroundHintLabel.AutoSize = true;
		air1BackgroundHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		air1BackgroundHintLabel.ForeColor = System.Drawing.Color.Red;
		air1BackgroundHintLabel.Location = new System.Drawing.Point(97, 77);
		air1BackgroundHintLabel.Name = "lblAir1BackgroundColor2";
		air1BackgroundHintLabel.Size = new System.Drawing.Size(23, 12);
		air1BackgroundHintLabel.TabIndex = 18;
		air1BackgroundHintLabel.Text = "R,G,B";
		tasTextboxHintLabel.AutoSize = true;
		tasTextboxHintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		tasTextboxHintLabel.ForeColor = System.Drawing.Color.Red;
		tasTextboxHintLabel.Location = new System.Drawing.Point(97, 27);
		tasTextboxHintLabel.Name = "lblAir1NeedleColor3";
		tasTextboxHintLabel.Size = new System.Drawing.Size(23, 12);
		tasTextboxHintLabel.TabIndex = 17;
		tasTextboxHintLabel.Text = "R,G,B";
		numbersArrowLabel.AutoSize = true;
		numbersArrowLabel.Location = new System.Drawing.Point(145, 126);
		numbersArrowLabel.Name = "lblAir1MarkersColor2";
		numbersArrowLabel.Size = new System.Drawing.Size(16, 13);
		numbersArrowLabel.TabIndex = 12;
		numbersArrowLabel.Text = "04";
		numbersArrowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		air1BackgroundArrowLabel.AutoSize = true;
		air1BackgroundArrowLabel.Location = new System.Drawing.Point(145, 76);
		air1BackgroundArrowLabel.Name = "lblAir1NumbersColor3";
		air1BackgroundArrowLabel.Size = new System.Drawing.Size(16, 13);
		air1BackgroundArrowLabel.TabIndex = 7;
		air1BackgroundArrowLabel.Text = "04";
		air1BackgroundArrowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		tasArrowLabel.AutoSize = true;
		tasArrowLabel.Location = new System.Drawing.Point(145, 26);
		tasArrowLabel.Name = "label24";
		tasArrowLabel.Size = new System.Drawing.Size(16, 13);
		tasArrowLabel.TabIndex = 2;
		tasArrowLabel.Text = "04";
		tasArrowLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		air1SecondaryMarkersColorTextBox.Location = new System.Drawing.Point(65, 148);
		air1SecondaryMarkersColorTextBox.Name = "Air1SecondaryMarkersColorBox";
		air1SecondaryMarkersColorTextBox.Size = new System.Drawing.Size(29, 20);
		air1SecondaryMarkersColorTextBox.TabIndex = 16;
		air1SecondaryMarkersColorTextBox.Text = "Gainsboro";
		air1SecondaryMarkersColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		air1SecondaryMarkersColorTextBox.TextChanged += new System.EventHandler(SecondaryMarkersColor_TextChanged);
		air1NumbersColorTextBox.Location = new System.Drawing.Point(65, 123);
		air1NumbersColorTextBox.Name = "Air1MarkersColorBox";
		air1NumbersColorTextBox.Size = new System.Drawing.Size(29, 20);
		air1NumbersColorTextBox.TabIndex = 11;
		air1NumbersColorTextBox.Text = "Black";
		air1NumbersColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		air1NumbersColorTextBox.TextChanged += new System.EventHandler(NumbersColor_TextChanged);
		air1BackgroundColorTextBox.Location = new System.Drawing.Point(65, 73);
		air1BackgroundColorTextBox.Name = "Air1BackGroundColorBox";
		air1BackgroundColorTextBox.Size = new System.Drawing.Size(29, 20);
		air1BackgroundColorTextBox.TabIndex = 6;
		air1BackgroundColorTextBox.Text = "Black";
		air1BackgroundColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		tasTextboxVisibleTextBox.Location = new System.Drawing.Point(65, 23);
		tasTextboxVisibleTextBox.Name = "Air1NeedleColorBox";
		tasTextboxVisibleTextBox.Size = new System.Drawing.Size(29, 20);
		tasTextboxVisibleTextBox.TabIndex = 1;
		tasTextboxVisibleTextBox.Text = "Y";
		tasTextboxVisibleTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		air1MarkersColorTextBox.Location = new System.Drawing.Point(180, 123);
		air1MarkersColorTextBox.Name = "Air1NumbersColorBox2";
		air1MarkersColorTextBox.ReadOnly = true;
		air1MarkersColorTextBox.Size = new System.Drawing.Size(30, 20);
		air1MarkersColorTextBox.TabIndex = 13;
		air1MarkersColorTextBox.Text = "Gainsboro";
		air1MarkersColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		air1NeedleColorTextBox.Location = new System.Drawing.Point(180, 73);
		air1NeedleColorTextBox.Name = "Air1MarkersColorBox2";
		air1NeedleColorTextBox.ReadOnly = true;
		air1NeedleColorTextBox.Size = new System.Drawing.Size(30, 20);
		air1NeedleColorTextBox.TabIndex = 8;
		air1NeedleColorTextBox.Text = "Black";
		air1NeedleColorTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		tasNumberVisibleTextBox.Location = new System.Drawing.Point(180, 23);
		tasNumberVisibleTextBox.Name = "Air1NeedleColorBox3";
		tasNumberVisibleTextBox.Size = new System.Drawing.Size(30, 20);
		tasNumberVisibleTextBox.TabIndex = 3;
		tasNumberVisibleTextBox.Text = "Y";
		tasNumberVisibleTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		secondaryMarkersLabel.AutoSize = true;
		secondaryMarkersLabel.Location = new System.Drawing.Point(15, 151);
		secondaryMarkersLabel.Name = "lblAir1MarkersColor3";
		secondaryMarkersLabel.Size = new System.Drawing.Size(27, 13);
		secondaryMarkersLabel.TabIndex = 15;
		secondaryMarkersLabel.Text = "Text";
		numbersLabel.AutoSize = true;
		numbersLabel.Location = new System.Drawing.Point(15, 126);
		numbersLabel.Name = "label17";
		numbersLabel.Size = new System.Drawing.Size(38, 13);
		numbersLabel.TabIndex = 10;
		numbersLabel.Text = "Marker";
		air1BackgroundLabel.AutoSize = true;
		air1BackgroundLabel.Location = new System.Drawing.Point(15, 76);
		air1BackgroundLabel.Name = "label10";
		air1BackgroundLabel.Size = new System.Drawing.Size(36, 13);
		air1BackgroundLabel.TabIndex = 5;
		air1BackgroundLabel.Text = "back.";
		tasLabel.AutoSize = true;
		tasLabel.Location = new System.Drawing.Point(15, 26);
		tasLabel.Name = "label5";
		tasLabel.Size = new System.Drawing.Size(35, 13);
		tasLabel.TabIndex = 0;
		tasLabel.Text = "nbrs.";
		temperatureGroupBox.Controls.Add(temperatureComboBox);
		temperatureGroupBox.Location = new System.Drawing.Point(318, 24);
		temperatureGroupBox.Name = "TempGroup";
		temperatureGroupBox.Size = new System.Drawing.Size(256, 56);
		temperatureGroupBox.TabIndex = 30;
		temperatureGroupBox.TabStop = false;
		temperatureGroupBox.Text = "Temperature Visibility";
		temperatureComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		temperatureComboBox.FormattingEnabled = true;
		temperatureComboBox.Items.AddRange(new object[3] { "Both", "Indicated", "True" });
		temperatureComboBox.Location = new System.Drawing.Point(20, 19);
		temperatureComboBox.Name = "TempCombo";
		temperatureComboBox.Size = new System.Drawing.Size(107, 21);
		temperatureComboBox.TabIndex = 2;
		trueAirspeedCheckBox.AutoSize = true;
		trueAirspeedCheckBox.Location = new System.Drawing.Point(320, 93);
		trueAirspeedCheckBox.Name = "TASblockBox";
		trueAirspeedCheckBox.Size = new System.Drawing.Size(104, 17);
		trueAirspeedCheckBox.TabIndex = 33;
		trueAirspeedCheckBox.Text = "True Airspeed";
		trueAirspeedCheckBox.UseVisualStyleBackColor = true;
		trueAirspeedCheckBox.CheckedChanged += new System.EventHandler(TrueAirspeedCheckBox_CheckedChanged);
		visibilityGroupBox.Controls.Add(indicator1VisibleCheckBox);
		visibilityGroupBox.Controls.Add(indicator2VisibleCheckBox);
		visibilityGroupBox.Location = new System.Drawing.Point(21, 112);
		visibilityGroupBox.Name = "ElementsGroup";
		visibilityGroupBox.Size = new System.Drawing.Size(256, 50);
		visibilityGroupBox.TabIndex = 36;
		visibilityGroupBox.TabStop = false;
		visibilityGroupBox.Text = "ASI Visible";
		indicator1VisibleCheckBox.AutoSize = true;
		indicator1VisibleCheckBox.Location = new System.Drawing.Point(124, 23);
		indicator1VisibleCheckBox.Name = "ASI1VisibleBox";
		indicator1VisibleCheckBox.Size = new System.Drawing.Size(109, 17);
		indicator1VisibleCheckBox.TabIndex = 1;
		indicator1VisibleCheckBox.Text = "Air Speed Indicator";
		indicator1VisibleCheckBox.UseVisualStyleBackColor = true;
		indicator2VisibleCheckBox.AutoSize = true;
		indicator2VisibleCheckBox.Checked = true;
		indicator2VisibleCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
		indicator2VisibleCheckBox.Location = new System.Drawing.Point(14, 23);
		indicator2VisibleCheckBox.Name = "ASI2VisibleBox";
		indicator2VisibleCheckBox.Size = new System.Drawing.Size(101, 17);
		indicator2VisibleCheckBox.TabIndex = 0;
		indicator2VisibleCheckBox.Text = "Air speed Bugs";
		indicator2VisibleCheckBox.UseVisualStyleBackColor = true;
		indicatorTypeGroupBox.Controls.Add(indicator2TypeLabel);
		indicatorTypeGroupBox.Controls.Add(indicatorTypeLabel);
		indicatorTypeGroupBox.Controls.Add(indicator2TypeComboBox);
		indicatorTypeGroupBox.Controls.Add(indicatorTypeComboBox);
		indicatorTypeGroupBox.Location = new System.Drawing.Point(21, 172);
		indicatorTypeGroupBox.Name = "GroupBox1";
		indicatorTypeGroupBox.Size = new System.Drawing.Size(256, 52);
		indicatorTypeGroupBox.TabIndex = 35;
		indicatorTypeGroupBox.TabStop = false;
		indicatorTypeGroupBox.Text = "Indicator Type";
		indicator2TypeLabel.AutoSize = true;
		indicator2TypeLabel.Location = new System.Drawing.Point(121, 23);
		indicator2TypeLabel.Name = "label3";
		indicator2TypeLabel.Size = new System.Drawing.Size(32, 13);
		indicator2TypeLabel.TabIndex = 12;
		indicator2TypeLabel.Text = "Bugs";
		indicatorTypeLabel.AutoSize = true;
		indicatorTypeLabel.Location = new System.Drawing.Point(11, 23);
		indicatorTypeLabel.Name = "label4";
		indicatorTypeLabel.Size = new System.Drawing.Size(36, 13);
		indicatorTypeLabel.TabIndex = 11;
		indicatorTypeLabel.Text = "Needle";
		indicator2TypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		indicator2TypeComboBox.FormattingEnabled = true;
		indicator2TypeComboBox.Items.AddRange(new object[10] { "2", "3", "4", "5", "6", "7", "8", "9", "10", "11" });
		indicator2TypeComboBox.Location = new System.Drawing.Point(163, 19);
		indicator2TypeComboBox.MaxDropDownItems = 2;
		indicator2TypeComboBox.Name = "BugCombo";
		indicator2TypeComboBox.Size = new System.Drawing.Size(43, 21);
		indicator2TypeComboBox.TabIndex = 10;
		indicatorTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		indicatorTypeComboBox.FormattingEnabled = true;
		indicatorTypeComboBox.Items.AddRange(new object[10] { "2", "3", "4", "5", "6", "7", "8", "9", "10", "11" });
		indicatorTypeComboBox.Location = new System.Drawing.Point(52, 19);
		indicatorTypeComboBox.MaxDropDownItems = 2;
		indicatorTypeComboBox.Name = "NeedleCombo";
		indicatorTypeComboBox.Size = new System.Drawing.Size(37, 21);
		indicatorTypeComboBox.TabIndex = 9;
		AcceptButton = saveButton;
		AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = cancelButton;
		base.ClientSize = new System.Drawing.Size(604, 475);
		base.ControlBox = false;
		base.Controls.Add(visibilityGroupBox);
		base.Controls.Add(indicatorTypeGroupBox);
		base.Controls.Add(gaugeColorsGroupBox);
		base.Controls.Add(gaugeColorsCheckBox);
		base.Controls.Add(air1ColorsGroupBox);
		base.Controls.Add(temperatureGroupBox);
		base.Controls.Add(trueAirspeedCheckBox);
		base.Controls.Add(unitGroupBox);
		base.Controls.Add(cancelButton);
		base.Controls.Add(saveButton);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = "Settings";
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "Settings";
		base.TopMost = true;
		base.Activated += new System.EventHandler(Form_Activated);
		unitGroupBox.ResumeLayout(false);
		gaugeColorsGroupBox.ResumeLayout(false);
		gaugeColorsGroupBox.PerformLayout();
		air1ColorsGroupBox.ResumeLayout(false);
		air1ColorsGroupBox.PerformLayout();
		temperatureGroupBox.ResumeLayout(false);
		visibilityGroupBox.ResumeLayout(false);
		visibilityGroupBox.PerformLayout();
		indicatorTypeGroupBox.ResumeLayout(false);
		indicatorTypeGroupBox.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
