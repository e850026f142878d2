/*
 * Shows a fixed-size, always-on-top dialog whose controls mirror one INI section of instrument
 * settings. On its first activation LoadSettings fills every control from the file, or with a
 * default when a key reads back as null. OK writes every control back through SaveSettings and
 * closes, while Cancel closes without writing anything. A change of units is copied to both limit
 * unit labels by UnitsComboBox_SelectedIndexChanged, and this also fires while loading.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog that edits the instrument's INI values. All keys share one section, which is also the
/// form's Name.
/// </summary>
public sealed partial class SettingsForm : Form
{
	/// <summary>
	/// Only the controls are built here. Loading waits for the first Activated event, so the INI
	/// file is not read until the dialog is first shown.
	/// </summary>
	public SettingsForm()
	{
		// Every control that SaveSettings and LoadSettings touch is created inside this call, so
		// it must run before either of them.
		InitializeComponent();
	}

	/// <summary>
	/// Saves every control's current text under its key, including unchanged values. Combo boxes
	/// are drop-down lists, so the text saved for them is one of their listed items or empty.
	/// </summary>
	private void SaveSettings()
	{
		// Every call passes the same first argument, so all keys land in one section. A new
		// control needs a write here and a read in LoadSettings that use the same second argument,
		// or its value will not round-trip.
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723198), mainSelectionComboBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723145), unitsComboBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723157), modeComboBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723104), firstLimitTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723119), mainValueTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723131), secondLimitTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723081), rangeFirstTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723097), rangeSecondTextBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723301), leftSelectionComboBox.Text);
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723315), rightSelectionComboBox.Text);
		// The value is saved as "True" or "False". LoadSettings reads it back through
		// Convert.ToBoolean, which ignores case.
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723264), firstOptionCheckBox.Checked.ToString());
		Utility.IniFiles.WriteInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723283), secondOptionCheckBox.Checked.ToString());
	}

	/// <summary>
	/// A key that reads back as null is treated as missing and gets its default. Each key is read
	/// twice: once for the test and once for the value.
	/// </summary>
	private void LoadSettings()
	{
		// The blocks run in a fixed order, and units is set before the limit boxes, but none of
		// them depends on another's value.
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723198)) != null)
		{
			mainSelectionComboBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723198));
		}
		else
		{
			// The default passes the same argument that heads the item list of each of the three
			// selection combo boxes. The left and right selections below use it as well.
			mainSelectionComboBox.Text = StringLookup.cc(1510723237);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723145)) != null)
		{
			// When the text matches an item, setting it changes the selected index. That raises
			// UnitsComboBox_SelectedIndexChanged, which updates both limit unit labels.
			unitsComboBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723145));
		}
		else
		{
			// The units and mode defaults pass the same argument as the first item in their own
			// combo box lists.
			unitsComboBox.Text = StringLookup.cc(1510723245);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723157)) != null)
		{
			modeComboBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723157));
		}
		else
		{
			modeComboBox.Text = StringLookup.cc(1510723255);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723081)) != null)
		{
			rangeFirstTextBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723081));
		}
		else
		{
			// The two range defaults pass the same arguments that InitializeComponent uses for
			// these boxes' initial Text, so a missing key leaves them as built.
			rangeFirstTextBox.Text = StringLookup.cc(1510723203);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723097)) != null)
		{
			rangeSecondTextBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723097));
		}
		else
		{
			rangeSecondTextBox.Text = StringLookup.cc(1510723211);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723104)) != null)
		{
			firstLimitTextBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723104));
		}
		else
		{
			firstLimitTextBox.Text = StringLookup.cc(1510723220);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723119)) != null)
		{
			mainValueTextBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723119));
		}
		else
		{
			mainValueTextBox.Text = StringLookup.cc(1510723229);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723131)) != null)
		{
			secondLimitTextBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723131));
		}
		else
		{
			secondLimitTextBox.Text = StringLookup.cc(1510723432);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723301)) != null)
		{
			leftSelectionComboBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723301));
		}
		else
		{
			leftSelectionComboBox.Text = StringLookup.cc(1510723237);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723315)) != null)
		{
			rightSelectionComboBox.Text = Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723315));
		}
		else
		{
			rightSelectionComboBox.Text = StringLookup.cc(1510723237);
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723264)) != null)
		{
			// Convert.ToBoolean throws FormatException for any text other than true or false, so a
			// hand-edited value can make loading fail.
			firstOptionCheckBox.Checked = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723264)));
		}
		else
		{
			// Unchecked is also the designer state, because InitializeComponent never sets Checked
			// on this box.
			firstOptionCheckBox.Checked = false;
		}
		if (Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723283)) != null)
		{
			secondOptionCheckBox.Checked = Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(StringLookup.cc(1510723183), StringLookup.cc(1510723283)));
		}
		else
		{
			// The default is checked, which matches the designer's initial state for this box.
			secondOptionCheckBox.Checked = true;
		}
	}

	/// <summary>
	/// The dialog closes without setting DialogResult, so the caller cannot tell OK from closing by
	/// other means.
	/// </summary>
	private void OkButton_Click(object sender, EventArgs e)
	{
		// Values are written while the controls still exist. Close comes second because the form
		// may be disposed once it closes.
		SaveSettings();
		Close();
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
		// The cancel button is also the form's CancelButton and carries DialogResult.Cancel, so
		// Escape has the same effect. Nothing is written on this path.
		Close();
	}

	/// <summary>
	/// Activated fires every time the form regains focus, such as after the About dialog closes.
	/// The controls are loaded from the INI file on the first one only, so unsaved edits stay.
	/// </summary>
	private void SettingsForm_Activated(object sender, EventArgs e)
	{
		// The handler is removed before loading, so later activations, such as returning from the
		// About dialog, leave edited values in place.
		Activated -= SettingsForm_Activated;
		LoadSettings();
	}

	private void AboutButton_Click(object sender, EventArgs e)
	{
		AboutDialog aboutDialog = new AboutDialog();
		// ShowDialog blocks here until the About dialog closes, and that closing reactivates this
		// form.
		aboutDialog.ShowDialog();
		// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
		aboutDialog.Dispose();
	}

	/// <summary>
	/// Both limit values are shown in the currently selected unit.
	/// </summary>
	private void UnitsComboBox_SelectedIndexChanged(object sender, EventArgs e)
	{
		firstLimitUnitLabel.Text = unitsComboBox.Text;
		secondLimitUnitLabel.Text = unitsComboBox.Text;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Every combo box is a DropDownList, so a text that is not one of its items cannot be typed
	/// in. OK is the AcceptButton, so Enter saves. ControlBox is off, so the buttons are the only
	/// way to close, and Activated is wired last.
	/// </summary>
	private void InitializeComponent()
	{
		okButton = new Button();
		cancelButton = new Button();
		mainGroupBox = new GroupBox();
		mainSelectionComboBox = new ComboBox();
		aboutButton = new Button();
		mainValueLabel = new Label();
		mainValueTextBox = new TextBox();
		mainSelectionLabel = new Label();
		limitsGroupBox = new GroupBox();
		secondLimitUnitLabel = new Label();
		firstLimitLabel = new Label();
		firstLimitTextBox = new TextBox();
		firstLimitUnitLabel = new Label();
		secondLimitLabel = new Label();
		secondLimitTextBox = new TextBox();
		optionsGroupBox = new GroupBox();
		secondOptionCheckBox = new CheckBox();
		firstOptionCheckBox = new CheckBox();
		selectionGroupBox = new GroupBox();
		rightSelectionLabel = new Label();
		leftSelectionLabel = new Label();
		rightSelectionComboBox = new ComboBox();
		leftSelectionComboBox = new ComboBox();
		unitsComboBox = new ComboBox();
		unitsLabel = new Label();
		modeComboBox = new ComboBox();
		modeLabel = new Label();
		rangeGroupBox = new GroupBox();
		rangeFirstLabel = new Label();
		rangeSecondLabel = new Label();
		rangeFirstTextBox = new TextBox();
		rangeSecondTextBox = new TextBox();
		mainGroupBox.SuspendLayout();
		limitsGroupBox.SuspendLayout();
		optionsGroupBox.SuspendLayout();
		selectionGroupBox.SuspendLayout();
		rangeGroupBox.SuspendLayout();
		SuspendLayout();
		okButton.ImageAlign = ContentAlignment.MiddleLeft;
		okButton.Location = new Point(15, 521);
		okButton.Name = StringLookup.cc(1510723440);
		okButton.Size = new Size(79, 27);
		okButton.TabIndex = 0;
		okButton.Text = StringLookup.cc(1510723450);
		okButton.UseVisualStyleBackColor = true;
		okButton.Click += OkButton_Click;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(190, 520);
		cancelButton.Name = StringLookup.cc(1510723397);
		cancelButton.Size = new Size(81, 29);
		cancelButton.TabIndex = 1;
		cancelButton.Text = StringLookup.cc(1510723411);
		cancelButton.UseVisualStyleBackColor = true;
		cancelButton.Click += CancelButton_Click;
		mainGroupBox.Controls.Add(modeComboBox);
		mainGroupBox.Controls.Add(modeLabel);
		mainGroupBox.Controls.Add(unitsComboBox);
		mainGroupBox.Controls.Add(unitsLabel);
		mainGroupBox.Controls.Add(mainSelectionComboBox);
		mainGroupBox.Controls.Add(aboutButton);
		mainGroupBox.Controls.Add(mainValueLabel);
		mainGroupBox.Controls.Add(mainValueTextBox);
		mainGroupBox.Controls.Add(mainSelectionLabel);
		mainGroupBox.Location = new Point(15, 17);
		mainGroupBox.Name = StringLookup.cc(1510723360);
		mainGroupBox.Size = new Size(256, 148);
		mainGroupBox.TabIndex = 3;
		mainGroupBox.TabStop = false;
		mainGroupBox.Text = StringLookup.cc(1510723376);
		mainSelectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		mainSelectionComboBox.FormattingEnabled = true;
		mainSelectionComboBox.Items.AddRange(new object[8] { StringLookup.cc(1510723237), StringLookup.cc(1510723387), StringLookup.cc(1510723331), StringLookup.cc(1510723339), StringLookup.cc(1510723432), StringLookup.cc(1510723347), StringLookup.cc(1510723355), StringLookup.cc(1510723203) });
		mainSelectionComboBox.Location = new Point(72, 19);
		mainSelectionComboBox.MaxDropDownItems = 2;
		mainSelectionComboBox.Name = StringLookup.cc(1510723555);
		mainSelectionComboBox.Size = new Size(52, 21);
		mainSelectionComboBox.TabIndex = 10;
		aboutButton.FlatStyle = FlatStyle.Popup;
		aboutButton.Location = new Point(140, 17);
		aboutButton.Name = StringLookup.cc(1510723568);
		aboutButton.Size = new Size(28, 23);
		aboutButton.TabIndex = 9;
		aboutButton.Text = StringLookup.cc(1510723582);
		aboutButton.UseVisualStyleBackColor = true;
		aboutButton.Click += AboutButton_Click;
		mainValueLabel.AutoSize = true;
		mainValueLabel.Location = new Point(7, 53);
		mainValueLabel.Name = StringLookup.cc(1510723526);
		mainValueLabel.Size = new Size(33, 13);
		mainValueLabel.TabIndex = 8;
		mainValueLabel.Text = StringLookup.cc(1510723119);
		mainValueTextBox.Location = new Point(72, 50);
		mainValueTextBox.Name = StringLookup.cc(1510723539);
		mainValueTextBox.Size = new Size(94, 20);
		mainValueTextBox.TabIndex = 7;
		mainValueTextBox.Text = StringLookup.cc(1510723229);
		mainSelectionLabel.AutoSize = true;
		mainSelectionLabel.Location = new Point(7, 22);
		mainSelectionLabel.Name = StringLookup.cc(1510723489);
		mainSelectionLabel.Size = new Size(32, 13);
		mainSelectionLabel.TabIndex = 2;
		mainSelectionLabel.Text = StringLookup.cc(1510723198);
		limitsGroupBox.Controls.Add(secondLimitUnitLabel);
		limitsGroupBox.Controls.Add(firstLimitLabel);
		limitsGroupBox.Controls.Add(firstLimitTextBox);
		limitsGroupBox.Controls.Add(firstLimitUnitLabel);
		limitsGroupBox.Controls.Add(secondLimitLabel);
		limitsGroupBox.Controls.Add(secondLimitTextBox);
		limitsGroupBox.Location = new Point(15, 281);
		limitsGroupBox.Name = StringLookup.cc(1510723502);
		limitsGroupBox.Size = new Size(256, 89);
		limitsGroupBox.TabIndex = 7;
		limitsGroupBox.TabStop = false;
		limitsGroupBox.Text = StringLookup.cc(1510723518);
		secondLimitUnitLabel.AutoSize = true;
		secondLimitUnitLabel.Location = new Point(187, 56);
		secondLimitUnitLabel.Name = StringLookup.cc(1510723484);
		secondLimitUnitLabel.Size = new Size(42, 13);
		secondLimitUnitLabel.TabIndex = 8;
		secondLimitUnitLabel.Text = StringLookup.cc(1510722665);
		firstLimitLabel.AutoSize = true;
		firstLimitLabel.Location = new Point(11, 28);
		firstLimitLabel.Name = StringLookup.cc(1510722679);
		firstLimitLabel.Size = new Size(48, 13);
		firstLimitLabel.TabIndex = 6;
		firstLimitLabel.Text = StringLookup.cc(1510723104);
		firstLimitTextBox.Location = new Point(127, 25);
		firstLimitTextBox.Name = StringLookup.cc(1510722628);
		firstLimitTextBox.Size = new Size(45, 20);
		firstLimitTextBox.TabIndex = 4;
		firstLimitTextBox.Text = StringLookup.cc(1510722645);
		firstLimitUnitLabel.AutoSize = true;
		firstLimitUnitLabel.Location = new Point(187, 28);
		firstLimitUnitLabel.Name = StringLookup.cc(1510722654);
		firstLimitUnitLabel.Size = new Size(42, 13);
		firstLimitUnitLabel.TabIndex = 9;
		firstLimitUnitLabel.Text = StringLookup.cc(1510722665);
		secondLimitLabel.AutoSize = true;
		secondLimitLabel.Location = new Point(11, 56);
		secondLimitLabel.Name = StringLookup.cc(1510722603);
		secondLimitLabel.Size = new Size(105, 13);
		secondLimitLabel.TabIndex = 7;
		secondLimitLabel.Text = StringLookup.cc(1510722616);
		secondLimitTextBox.Location = new Point(127, 53);
		secondLimitTextBox.Name = StringLookup.cc(1510722578);
		secondLimitTextBox.Size = new Size(44, 20);
		secondLimitTextBox.TabIndex = 5;
		secondLimitTextBox.Text = StringLookup.cc(1510722590);
		optionsGroupBox.Controls.Add(secondOptionCheckBox);
		optionsGroupBox.Controls.Add(firstOptionCheckBox);
		optionsGroupBox.Location = new Point(15, 385);
		optionsGroupBox.Name = StringLookup.cc(1510722791);
		optionsGroupBox.Size = new Size(256, 50);
		optionsGroupBox.TabIndex = 24;
		optionsGroupBox.TabStop = false;
		optionsGroupBox.Text = StringLookup.cc(1510722807);
		secondOptionCheckBox.AutoSize = true;
		secondOptionCheckBox.Checked = true;
		secondOptionCheckBox.CheckState = CheckState.Checked;
		secondOptionCheckBox.Location = new Point(124, 23);
		secondOptionCheckBox.Name = StringLookup.cc(1510722768);
		secondOptionCheckBox.Size = new Size(109, 17);
		secondOptionCheckBox.TabIndex = 1;
		secondOptionCheckBox.Text = StringLookup.cc(1510722720);
		secondOptionCheckBox.UseVisualStyleBackColor = true;
		firstOptionCheckBox.AutoSize = true;
		firstOptionCheckBox.Location = new Point(14, 23);
		firstOptionCheckBox.Name = StringLookup.cc(1510722743);
		firstOptionCheckBox.Size = new Size(101, 17);
		firstOptionCheckBox.TabIndex = 0;
		firstOptionCheckBox.Text = StringLookup.cc(1510722696);
		firstOptionCheckBox.UseVisualStyleBackColor = true;
		selectionGroupBox.Controls.Add(rightSelectionLabel);
		selectionGroupBox.Controls.Add(leftSelectionLabel);
		selectionGroupBox.Controls.Add(rightSelectionComboBox);
		selectionGroupBox.Controls.Add(leftSelectionComboBox);
		selectionGroupBox.Location = new Point(15, 455);
		selectionGroupBox.Name = StringLookup.cc(1510722718);
		selectionGroupBox.Size = new Size(256, 50);
		selectionGroupBox.TabIndex = 23;
		selectionGroupBox.TabStop = false;
		selectionGroupBox.Text = StringLookup.cc(1510722926);
		rightSelectionLabel.AutoSize = true;
		rightSelectionLabel.Location = new Point(121, 23);
		rightSelectionLabel.Name = StringLookup.cc(1510722943);
		rightSelectionLabel.Size = new Size(32, 13);
		rightSelectionLabel.TabIndex = 12;
		rightSelectionLabel.Text = StringLookup.cc(1510722892);
		leftSelectionLabel.AutoSize = true;
		leftSelectionLabel.Location = new Point(11, 23);
		leftSelectionLabel.Name = StringLookup.cc(1510722903);
		leftSelectionLabel.Size = new Size(36, 13);
		leftSelectionLabel.TabIndex = 11;
		leftSelectionLabel.Text = StringLookup.cc(1510722853);
		rightSelectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		rightSelectionComboBox.FormattingEnabled = true;
		rightSelectionComboBox.Items.AddRange(new object[10]
		{
			StringLookup.cc(1510723237), StringLookup.cc(1510723387), StringLookup.cc(1510723331), StringLookup.cc(1510723339), StringLookup.cc(1510723432), StringLookup.cc(1510723347), StringLookup.cc(1510723355), StringLookup.cc(1510723203), StringLookup.cc(1510722865),
			StringLookup.cc(1510722590)
		});
		rightSelectionComboBox.Location = new Point(163, 19);
		rightSelectionComboBox.MaxDropDownItems = 2;
		rightSelectionComboBox.Name = StringLookup.cc(1510722873);
		rightSelectionComboBox.Size = new Size(43, 21);
		rightSelectionComboBox.TabIndex = 10;
		leftSelectionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		leftSelectionComboBox.FormattingEnabled = true;
		leftSelectionComboBox.Items.AddRange(new object[10]
		{
			StringLookup.cc(1510723237), StringLookup.cc(1510723387), StringLookup.cc(1510723331), StringLookup.cc(1510723339), StringLookup.cc(1510723432), StringLookup.cc(1510723347), StringLookup.cc(1510723355), StringLookup.cc(1510723203), StringLookup.cc(1510722865),
			StringLookup.cc(1510722590)
		});
		leftSelectionComboBox.Location = new Point(52, 19);
		leftSelectionComboBox.MaxDropDownItems = 2;
		leftSelectionComboBox.Name = StringLookup.cc(1510722822);
		leftSelectionComboBox.Size = new Size(37, 21);
		leftSelectionComboBox.TabIndex = 9;
		unitsComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		unitsComboBox.FormattingEnabled = true;
		unitsComboBox.Items.AddRange(new object[4]
		{
			StringLookup.cc(1510723245), StringLookup.cc(1510722836), StringLookup.cc(1510722847), StringLookup.cc(1510723049)
		});
		unitsComboBox.Location = new Point(72, 81);
		unitsComboBox.MaxDropDownItems = 2;
		unitsComboBox.Name = StringLookup.cc(1510723058);
		unitsComboBox.Size = new Size(94, 21);
		unitsComboBox.TabIndex = 12;
		unitsComboBox.SelectedIndexChanged += UnitsComboBox_SelectedIndexChanged;
		unitsLabel.AutoSize = true;
		unitsLabel.Location = new Point(7, 84);
		unitsLabel.Name = StringLookup.cc(1510723008);
		unitsLabel.Size = new Size(31, 13);
		unitsLabel.TabIndex = 11;
		unitsLabel.Text = StringLookup.cc(1510723145);
		modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		modeComboBox.FormattingEnabled = true;
		modeComboBox.Items.AddRange(new object[2]
		{
			StringLookup.cc(1510723255), StringLookup.cc(1510723021)
		});
		modeComboBox.Location = new Point(72, 112);
		modeComboBox.MaxDropDownItems = 2;
		modeComboBox.Name = StringLookup.cc(1510723033);
		modeComboBox.Size = new Size(94, 21);
		modeComboBox.TabIndex = 14;
		modeLabel.AutoSize = true;
		modeLabel.Location = new Point(7, 115);
		modeLabel.Name = StringLookup.cc(1510722982);
		modeLabel.Size = new Size(54, 13);
		modeLabel.TabIndex = 13;
		modeLabel.Text = StringLookup.cc(1510722995);
		rangeGroupBox.Controls.Add(rangeFirstTextBox);
		rangeGroupBox.Controls.Add(rangeSecondTextBox);
		rangeGroupBox.Controls.Add(rangeSecondLabel);
		rangeGroupBox.Controls.Add(rangeFirstLabel);
		rangeGroupBox.Location = new Point(15, 174);
		rangeGroupBox.Name = StringLookup.cc(1510722947);
		rangeGroupBox.Size = new Size(256, 91);
		rangeGroupBox.TabIndex = 25;
		rangeGroupBox.TabStop = false;
		rangeGroupBox.Text = StringLookup.cc(1510722963);
		rangeFirstLabel.AutoSize = true;
		rangeFirstLabel.Location = new Point(8, 26);
		rangeFirstLabel.Name = StringLookup.cc(1510722975);
		rangeFirstLabel.Size = new Size(92, 13);
		rangeFirstLabel.TabIndex = 0;
		rangeFirstLabel.Text = StringLookup.cc(1510722157);
		rangeSecondLabel.AutoSize = true;
		rangeSecondLabel.Location = new Point(9, 61);
		rangeSecondLabel.Name = StringLookup.cc(1510722117);
		rangeSecondLabel.Size = new Size(64, 13);
		rangeSecondLabel.TabIndex = 1;
		rangeSecondLabel.Text = StringLookup.cc(1510722131);
		rangeFirstTextBox.Location = new Point(106, 23);
		rangeFirstTextBox.Name = StringLookup.cc(1510722085);
		rangeFirstTextBox.Size = new Size(45, 20);
		rangeFirstTextBox.TabIndex = 6;
		rangeFirstTextBox.Text = StringLookup.cc(1510723203);
		rangeSecondTextBox.Location = new Point(107, 58);
		rangeSecondTextBox.Name = StringLookup.cc(1510722103);
		rangeSecondTextBox.Size = new Size(44, 20);
		rangeSecondTextBox.TabIndex = 7;
		rangeSecondTextBox.Text = StringLookup.cc(1510723211);
		AcceptButton = okButton;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = cancelButton;
		ClientSize = new Size(287, 566);
		ControlBox = false;
		Controls.Add(rangeGroupBox);
		Controls.Add(optionsGroupBox);
		Controls.Add(selectionGroupBox);
		Controls.Add(limitsGroupBox);
		Controls.Add(mainGroupBox);
		Controls.Add(cancelButton);
		Controls.Add(okButton);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MinimizeBox = false;
		base.Name = StringLookup.cc(1510723183);
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.CenterParent;
		base.Text = StringLookup.cc(1510722053);
		TopMost = true;
		Activated += SettingsForm_Activated;
		mainGroupBox.ResumeLayout(false);
		mainGroupBox.PerformLayout();
		limitsGroupBox.ResumeLayout(false);
		limitsGroupBox.PerformLayout();
		optionsGroupBox.ResumeLayout(false);
		optionsGroupBox.PerformLayout();
		selectionGroupBox.ResumeLayout(false);
		selectionGroupBox.PerformLayout();
		rangeGroupBox.ResumeLayout(false);
		rangeGroupBox.PerformLayout();
		ResumeLayout(false);
	}
}
