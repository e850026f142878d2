/*
 * Edits the "AltGroup" section of the instrument settings file through a fixed-size tool dialog.
 * Loading waits for the first Activated event: SettingsForm_Activated unhooks itself and then
 * calls LoadSettingsIni, which fills each control from its key or from a hard-coded default.
 * OkButton_Click (also triggered by Enter through AcceptButton) writes every value before closing.
 * Cancel, or Escape through CancelButton, closes without writing. Values travel both ways as plain
 * control text, so the key names in the two methods must stay paired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Utility;

/// <summary>
/// Instrument group settings dialog.
/// </summary>
public sealed class SettingsForm : Form
{
	private System.ComponentModel.IContainer components;

	private Button OK_Button;

	private Button cancelButton;

	private GroupBox sizeGroup;

	private Label widthLabel;

	/// <summary>
	/// Holds the "Size" key. As a DropDownList it limits user choice to the items "1" to "4".
	/// </summary>
	private ComboBox width;

	private GroupBox rangesGroup;

	private Label gapLabel;

	private TextBox actualRangeMin;

	private TextBox actualRangeMax;

	private Label factLabel;

	private Label scaleGapLabel;

	private TextBox scaleRangeMin;

	private TextBox scaleRangeMax;

	private Label scaleLabel;

	private GroupBox rTypeGroup;

	/// <summary>
	/// This box and redlineDirMaxMin have no handlers linking them, so both or neither may be
	/// checked, and each is stored under its own key.
	/// </summary>
	private CheckBox redlineDirMinMax;

	private CheckBox redlineDirMaxMin;

	private GroupBox indexGroup;

	private Label indexStartLabel;

	private Label indexEndLabel;

	private ComboBox indexStart;

	private ComboBox indexEnd;

	private Label indexIntervalLabel;

	private TextBox indexInterval;

	private TextBox indexMinorDivision;

	private Label label13;

	private TextBox indexStep;

	private Label indexStepLabel;

	private GroupBox scaleGroup;

	private ComboBox checkInterval;

	private Label checkIntervalLabel;

	private TextBox checkWidth;

	private Label label6;

	private ComboBox checkType;

	/// <summary>
	/// Only builds the controls; stored values are not applied until the first activation.
	/// </summary>
	public SettingsForm()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Writes every field to the "AltGroup" section of the instrument settings file as the raw
	/// control text. Keys must match the ones LoadSettingsIni reads, or a saved value comes back as
	/// its default.
	/// </summary>
	private void WriteSettingsIni()
	{
		// For combo boxes the displayed item string is stored, not its index.
		IniFiles.WriteInstrumentIni("AltGroup","Size", width.Text);

		IniFiles.WriteInstrumentIni("AltGroup","CheckInterval", checkInterval.Text);
		IniFiles.WriteInstrumentIni("AltGroup","CheckType", checkType.Text);
		IniFiles.WriteInstrumentIni("AltGroup","CheckWidth", checkWidth.Text); 
            
		IniFiles.WriteInstrumentIni("AltGroup","ActualRangeMin", actualRangeMin.Text);
		IniFiles.WriteInstrumentIni("AltGroup","ActualRangeMax", actualRangeMax.Text);
		IniFiles.WriteInstrumentIni("AltGroup","ScaleRangeMin", scaleRangeMin.Text);
		IniFiles.WriteInstrumentIni("AltGroup","ScaleRangeMax", scaleRangeMax.Text);

		IniFiles.WriteInstrumentIni("AltGroup","IndexInterval",indexInterval.Text);
		IniFiles.WriteInstrumentIni("AltGroup","IndexStep",indexStep.Text);
		IniFiles.WriteInstrumentIni("AltGroup","MinorDivision",indexMinorDivision.Text);
		IniFiles.WriteInstrumentIni("AltGroup","IndexStart",indexStart.Text);
		IniFiles.WriteInstrumentIni("AltGroup","IndexEnd",indexEnd.Text);
		// bool.ToString gives "True" or "False", which Convert.ToBoolean in LoadSettingsIni reads
		// back.
		IniFiles.WriteInstrumentIni("AltGroup","RedLineDirMinMax",redlineDirMinMax.Checked.ToString());
		IniFiles.WriteInstrumentIni("AltGroup","RedLineDirMaxMin",redlineDirMaxMin.Checked.ToString());
            
	}

	/// <summary>
	/// A null from ReadInstrumentIni counts as a missing key and selects the default. Each key is
	/// read twice, once for the test and once for the value. A default set here replaces the
	/// control's starting text: indexInterval starts as "10" but becomes "5" when IndexInterval is
	/// absent.
	/// </summary>
	private void LoadSettingsIni()
	{
		if (IniFiles.ReadInstrumentIni("AltGroup","Size") != null)
			width.Text = IniFiles.ReadInstrumentIni("AltGroup","Size");
		else
			width.Text = "1";

		if (IniFiles.ReadInstrumentIni("AltGroup", "CheckInterval") != null)
			checkInterval.Text = IniFiles.ReadInstrumentIni("AltGroup","CheckInterval");
		else
			checkInterval.Text = "без указателя";
            
		if (IniFiles.ReadInstrumentIni("AltGroup","CheckType") != null)
			checkType.Text  = IniFiles.ReadInstrumentIni("AltGroup","CheckType");
		else
			checkType.Text = "без указателя";


		// checkWidth is free text, so whatever was typed, empty included, is saved and restored
		// unchanged, with no numeric check here.
		if (IniFiles.ReadInstrumentIni("AltGroup","CheckWidth") != null)
			checkWidth.Text = IniFiles.ReadInstrumentIni("AltGroup","CheckWidth");
		else
			checkWidth.Text = "4";

				
		if (IniFiles.ReadInstrumentIni("AltGroup","ActualRangeMin") != null)
			actualRangeMin.Text = IniFiles.ReadInstrumentIni("AltGroup","ActualRangeMin");
		else
			actualRangeMin.Text = "0";
		if (IniFiles.ReadInstrumentIni("AltGroup","ActualRangeMax") != null)
			actualRangeMax.Text = IniFiles.ReadInstrumentIni("AltGroup","ActualRangeMax");
		else
			actualRangeMax.Text = "10";
		if (IniFiles.ReadInstrumentIni("AltGroup","ScaleRangeMin") != null)
			scaleRangeMin.Text = IniFiles.ReadInstrumentIni("AltGroup","ScaleRangeMin");
		else
			scaleRangeMin.Text = "0";
		if (IniFiles.ReadInstrumentIni("AltGroup","ScaleRangeMax") != null)
			scaleRangeMax.Text = IniFiles.ReadInstrumentIni("AltGroup","ScaleRangeMax");
		else
			scaleRangeMax.Text = "0";

		if (IniFiles.ReadInstrumentIni("AltGroup","IndexInterval") != null)
			indexInterval.Text = IniFiles.ReadInstrumentIni("AltGroup","IndexInterval");
		else
			indexInterval.Text = "5";
		if (IniFiles.ReadInstrumentIni("AltGroup","IndexStep") != null)
			indexStep.Text = IniFiles.ReadInstrumentIni("AltGroup","IndexStep");
		else
			indexStep.Text = "5";
		if (IniFiles.ReadInstrumentIni("AltGroup","MinorDivision") != null)
			indexMinorDivision.Text = IniFiles.ReadInstrumentIni("AltGroup","MinorDivision");
		else
			indexMinorDivision.Text = "5";
		if (IniFiles.ReadInstrumentIni("AltGroup","IndexStart") != null)
			indexStart.Text = IniFiles.ReadInstrumentIni("AltGroup","IndexStart");
		else
			indexStart.Text = "1";
		if (IniFiles.ReadInstrumentIni("AltGroup","IndexEnd") != null)
			indexEnd.Text = IniFiles.ReadInstrumentIni("AltGroup","IndexEnd");
		else
			indexEnd.Text = "1";
		// Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding spaces.
		// Any other stored text throws FormatException out of the Activated handler.
		if (IniFiles.ReadInstrumentIni("AltGroup","RedLineDirMinMax") != null)
			redlineDirMinMax.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni("AltGroup","RedLineDirMinMax"));
		else
			redlineDirMinMax.Checked = false;
		// A missing key leaves this box checked and the other cleared, matching their starting
		// state in InitializeComponent.
		if (IniFiles.ReadInstrumentIni("AltGroup","RedLineDirMaxMin") != null)
			redlineDirMaxMin.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni("AltGroup","RedLineDirMaxMin"));
		else
			redlineDirMaxMin.Checked = true;
	}

	private void OkButton_Click(object sender, System.EventArgs e)
	{
		// Writing comes before Close, so the values are already in the file when the caller
		// resumes after the dialog.
		WriteSettingsIni();
		Close();
	}

	private void CancelButton_Click(object sender, System.EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Runs on the first activation only, so edits not yet saved stay when the dialog regains
	/// focus.
	/// </summary>
	private void SettingsForm_Activated(object sender, System.EventArgs e)
	{
		// The handler is removed before loading, so a later activation cannot run the load again
		// even if LoadSettingsIni throws.
		this.Activated -= new System.EventHandler(this.SettingsForm_Activated);
		LoadSettingsIni();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Child components are released only on an explicit Dispose call, while base.Dispose runs
		// in both cases.
		if (disposing)
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}


	/// <summary>
	/// Builds and positions the controls inside SuspendLayout and ResumeLayout pairs so layout runs
	/// once per group. Several controls have a Name that differs from their field, such as
	/// checkInterval named "panelIntervalText", so any lookup by name must use the strings set
	/// here. checkInterval and checkType get the same two items, and LoadSettingsIni defaults both
	/// to the first.
	/// </summary>
	private void InitializeComponent()
	{
		this.OK_Button = new System.Windows.Forms.Button();
		this.cancelButton = new System.Windows.Forms.Button();
		this.sizeGroup = new System.Windows.Forms.GroupBox();
		this.checkInterval = new System.Windows.Forms.ComboBox();
		this.checkIntervalLabel = new System.Windows.Forms.Label();
		this.checkWidth = new System.Windows.Forms.TextBox();
		this.width = new System.Windows.Forms.ComboBox();
		this.widthLabel = new System.Windows.Forms.Label();
		this.rangesGroup = new System.Windows.Forms.GroupBox();
		this.gapLabel = new System.Windows.Forms.Label();
		this.actualRangeMin = new System.Windows.Forms.TextBox();
		this.actualRangeMax = new System.Windows.Forms.TextBox();
		this.factLabel = new System.Windows.Forms.Label();
		this.scaleGapLabel = new System.Windows.Forms.Label();
		this.scaleRangeMin = new System.Windows.Forms.TextBox();
		this.scaleRangeMax = new System.Windows.Forms.TextBox();
		this.scaleLabel = new System.Windows.Forms.Label();
		this.rTypeGroup = new System.Windows.Forms.GroupBox();
		this.redlineDirMaxMin = new System.Windows.Forms.CheckBox();
		this.redlineDirMinMax = new System.Windows.Forms.CheckBox();
		this.indexGroup = new System.Windows.Forms.GroupBox();
		this.indexEndLabel = new System.Windows.Forms.Label();
		this.indexStartLabel = new System.Windows.Forms.Label();
		this.indexEnd = new System.Windows.Forms.ComboBox();
		this.indexStart = new System.Windows.Forms.ComboBox();
		this.scaleGroup = new System.Windows.Forms.GroupBox();
		this.indexStep = new System.Windows.Forms.TextBox();
		this.indexStepLabel = new System.Windows.Forms.Label();
		this.indexInterval = new System.Windows.Forms.TextBox();
		this.indexIntervalLabel = new System.Windows.Forms.Label();
		this.indexMinorDivision = new System.Windows.Forms.TextBox();
		this.label13 = new System.Windows.Forms.Label();
		this.checkType = new System.Windows.Forms.ComboBox();
		this.label6 = new System.Windows.Forms.Label();
		this.sizeGroup.SuspendLayout();
		this.rangesGroup.SuspendLayout();
		this.rTypeGroup.SuspendLayout();
		this.indexGroup.SuspendLayout();
		this.scaleGroup.SuspendLayout();
		this.SuspendLayout();
		// 
		// OK_Button
		// 
		this.OK_Button.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.OK_Button.Location = new System.Drawing.Point(16, 472);
		this.OK_Button.Name = "OK_Button";
		this.OK_Button.Size = new System.Drawing.Size(79, 27);
		this.OK_Button.TabIndex = 0;
		this.OK_Button.Text = "Сохранить";
		this.OK_Button.UseVisualStyleBackColor = true;
		this.OK_Button.Click += new System.EventHandler(this.OkButton_Click);
		// 
		// cancelButton
		// 
		this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.cancelButton.Location = new System.Drawing.Point(213, 470);
		this.cancelButton.Name = "cancelButton";
		this.cancelButton.Size = new System.Drawing.Size(81, 29);
		this.cancelButton.TabIndex = 1;
		this.cancelButton.Text = "Отмена";
		this.cancelButton.UseVisualStyleBackColor = true;
		this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
		// 
		// sizeGroup
		// 
		this.sizeGroup.Controls.Add(this.checkType);
		this.sizeGroup.Controls.Add(this.label6);
		this.sizeGroup.Controls.Add(this.checkInterval);
		this.sizeGroup.Controls.Add(this.checkIntervalLabel);
		this.sizeGroup.Controls.Add(this.checkWidth);
		this.sizeGroup.Controls.Add(this.width);
		this.sizeGroup.Controls.Add(this.widthLabel);
		this.sizeGroup.Location = new System.Drawing.Point(15, 17);
		this.sizeGroup.Name = "sizeGroup";
		this.sizeGroup.Size = new System.Drawing.Size(280, 115);
		this.sizeGroup.TabIndex = 3;
		this.sizeGroup.TabStop = false;
		this.sizeGroup.Text = "Индикатор";
		// 
		// panelIntervalText
		// 
		this.checkInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.checkInterval.FormattingEnabled = true;
		this.checkInterval.Items.AddRange(new object[] {
		"без указателя",
		"стрелка"});
		this.checkInterval.Location = new System.Drawing.Point(145, 50);
		this.checkInterval.MaxDropDownItems = 2;
		this.checkInterval.Name = "panelIntervalText";
		this.checkInterval.Size = new System.Drawing.Size(62, 21);
		this.checkInterval.TabIndex = 9;
		// 
		// checkIntervalLabel
		// 
		this.checkIntervalLabel.AutoSize = true;
		this.checkIntervalLabel.Location = new System.Drawing.Point(6, 53);
		this.checkIntervalLabel.Name = "checkIntervalLabel";
		this.checkIntervalLabel.Size = new System.Drawing.Size(71, 13);
		this.checkIntervalLabel.TabIndex = 8;
		this.checkIntervalLabel.Text = "Интервал проверки";
		// 
		// panelWidthText
		// 
		this.checkWidth.Location = new System.Drawing.Point(87, 50);
		this.checkWidth.Name = "panelWidthText";
		this.checkWidth.Size = new System.Drawing.Size(42, 20);
		this.checkWidth.TabIndex = 7;
		this.checkWidth.Text = "4";
		// 
		// widthCombo
		// 
		this.width.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.width.FormattingEnabled = true;
		this.width.Items.AddRange(new object[] {
		"1",
		"2",
		"3",
		"4"});
		this.width.Location = new System.Drawing.Point(71, 19);
		this.width.MaxDropDownItems = 2;
		this.width.Name = "widthCombo";
		this.width.Size = new System.Drawing.Size(62, 21);
		this.width.TabIndex = 6;
		// 
		// widthLabel
		// 
		this.widthLabel.AutoSize = true;
		this.widthLabel.Location = new System.Drawing.Point(7, 22);
		this.widthLabel.Name = "widthLabel";
		this.widthLabel.Size = new System.Drawing.Size(40, 13);
		this.widthLabel.TabIndex = 2;
		this.widthLabel.Text = "Size";
		// 
		// actualLabel
		// 
		this.rangesGroup.Controls.Add(this.gapLabel);
		this.rangesGroup.Controls.Add(this.actualRangeMin);
		this.rangesGroup.Controls.Add(this.actualRangeMax);
		this.rangesGroup.Controls.Add(this.factLabel);
		this.rangesGroup.Controls.Add(this.scaleGapLabel);
		this.rangesGroup.Controls.Add(this.scaleRangeMin);
		this.rangesGroup.Controls.Add(this.scaleRangeMax);
		this.rangesGroup.Controls.Add(this.scaleLabel);
		this.rangesGroup.Location = new System.Drawing.Point(16, 141);
		this.rangesGroup.Name = "actualLabel";
		this.rangesGroup.Size = new System.Drawing.Size(279, 91);
		this.rangesGroup.TabIndex = 7;
		this.rangesGroup.TabStop = false;
		this.rangesGroup.Text = "Диапазоны";
		// 
		// gapLabel
		// 
		this.gapLabel.AutoSize = true;
		this.gapLabel.Location = new System.Drawing.Point(136, 26);
		this.gapLabel.Name = "gapLabel";
		this.gapLabel.Size = new System.Drawing.Size(16, 13);
		this.gapLabel.TabIndex = 6;
		this.gapLabel.Text = "...";
		this.gapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// actualRangeMin
		// 
		this.actualRangeMin.AcceptsReturn = true;
		this.actualRangeMin.Location = new System.Drawing.Point(80, 23);
		this.actualRangeMin.Name = "actualRangeMin";
		this.actualRangeMin.Size = new System.Drawing.Size(41, 20);
		this.actualRangeMin.TabIndex = 5;
		this.actualRangeMin.Text = "0";
		this.actualRangeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// actualRangeMax
		// 
		this.actualRangeMax.Location = new System.Drawing.Point(161, 23);
		this.actualRangeMax.Name = "actualRangeMax";
		this.actualRangeMax.Size = new System.Drawing.Size(45, 20);
		this.actualRangeMax.TabIndex = 7;
		this.actualRangeMax.Text = "10";
		this.actualRangeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// factLabel
		// 
		this.factLabel.AutoSize = true;
		this.factLabel.Location = new System.Drawing.Point(20, 26);
		this.factLabel.Name = "factLabel";
		this.factLabel.Size = new System.Drawing.Size(36, 13);
		this.factLabel.TabIndex = 4;
		this.factLabel.Text = "Диапаз";
		// 
		// scaleGapLabel
		// 
		this.scaleGapLabel.AutoSize = true;
		this.scaleGapLabel.Location = new System.Drawing.Point(136, 56);
		this.scaleGapLabel.Name = "scaleGapLabel";
		this.scaleGapLabel.Size = new System.Drawing.Size(16, 13);
		this.scaleGapLabel.TabIndex = 2;
		this.scaleGapLabel.Text = "...";
		this.scaleGapLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// scaleRangeMin
		// 
		this.scaleRangeMin.AcceptsReturn = true;
		this.scaleRangeMin.Location = new System.Drawing.Point(80, 53);
		this.scaleRangeMin.Name = "scaleRangeMin";
		this.scaleRangeMin.Size = new System.Drawing.Size(41, 20);
		this.scaleRangeMin.TabIndex = 1;
		this.scaleRangeMin.Text = "0";
		this.scaleRangeMin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// scaleRangeMax
		// 
		this.scaleRangeMax.Location = new System.Drawing.Point(161, 53);
		this.scaleRangeMax.Name = "scaleRangeMax";
		this.scaleRangeMax.Size = new System.Drawing.Size(45, 20);
		this.scaleRangeMax.TabIndex = 3;
		this.scaleRangeMax.Text = "0";
		this.scaleRangeMax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// scaleLabel
		// 
		this.scaleLabel.AutoSize = true;
		this.scaleLabel.Location = new System.Drawing.Point(20, 56);
		this.scaleLabel.Name = "scaleLabel";
		this.scaleLabel.Size = new System.Drawing.Size(38, 13);
		this.scaleLabel.TabIndex = 0;
		this.scaleLabel.Text = "Шкала";
		// 
		// rTypeGroup
		// 
		this.rTypeGroup.Controls.Add(this.redlineDirMaxMin);
		this.rTypeGroup.Controls.Add(this.redlineDirMinMax);
		this.rTypeGroup.Location = new System.Drawing.Point(16, 345);
		this.rTypeGroup.Name = "rTypeGroup";
		this.rTypeGroup.Size = new System.Drawing.Size(278, 50);
		this.rTypeGroup.TabIndex = 24;
		this.rTypeGroup.TabStop = false;
		this.rTypeGroup.Text = "Направление шкалы";
		// 
		// redlineDirMaxMin
		// 
		this.redlineDirMaxMin.AutoSize = true;
		this.redlineDirMaxMin.Checked = true;
		this.redlineDirMaxMin.CheckState = System.Windows.Forms.CheckState.Checked;
		this.redlineDirMaxMin.Location = new System.Drawing.Point(124, 23);
		this.redlineDirMaxMin.Name = "redlineDirMaxMin";
		this.redlineDirMaxMin.Size = new System.Drawing.Size(109, 17);
		this.redlineDirMaxMin.TabIndex = 1;
		this.redlineDirMaxMin.Text = "Больше - лучше";
		this.redlineDirMaxMin.UseVisualStyleBackColor = true;
		// 
		// redlineDirMinMax
		// 
		this.redlineDirMinMax.AutoSize = true;
		this.redlineDirMinMax.Location = new System.Drawing.Point(14, 23);
		this.redlineDirMinMax.Name = "redlineDirMinMax";
		this.redlineDirMinMax.Size = new System.Drawing.Size(101, 17);
		this.redlineDirMinMax.TabIndex = 0;
		this.redlineDirMinMax.Text = "Меньше - лучше";
		this.redlineDirMinMax.UseVisualStyleBackColor = true;
		// 
		// indexGroup
		// 
		this.indexGroup.Controls.Add(this.indexEndLabel);
		this.indexGroup.Controls.Add(this.indexStartLabel);
		this.indexGroup.Controls.Add(this.indexEnd);
		this.indexGroup.Controls.Add(this.indexStart);
		this.indexGroup.Location = new System.Drawing.Point(16, 405);
		this.indexGroup.Name = "indexGroup";
		this.indexGroup.Size = new System.Drawing.Size(278, 50);
		this.indexGroup.TabIndex = 23;
		this.indexGroup.TabStop = false;
		this.indexGroup.Text = "Индекс";
		// 
		// indexEndLabel
		// 
		this.indexEndLabel.AutoSize = true;
		this.indexEndLabel.Location = new System.Drawing.Point(155, 23);
		this.indexEndLabel.Name = "indexEndLabel";
		this.indexEndLabel.Size = new System.Drawing.Size(32, 13);
		this.indexEndLabel.TabIndex = 12;
		this.indexEndLabel.Text = "Конец";
		// 
		// indexStartLabel
		// 
		this.indexStartLabel.AutoSize = true;
		this.indexStartLabel.Location = new System.Drawing.Point(11, 23);
		this.indexStartLabel.Name = "indexStartLabel";
		this.indexStartLabel.Size = new System.Drawing.Size(36, 13);
		this.indexStartLabel.TabIndex = 11;
		this.indexStartLabel.Text = "Начало";
		// 
		// indexEnd
		// 
		this.indexEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.indexEnd.FormattingEnabled = true;
		this.indexEnd.Items.AddRange(new object[] {
		"1",
		"2",
		"3",
		"4",
		"5",
		"6",
		"7",
		"8",
		"9",
		"10"});
		this.indexEnd.Location = new System.Drawing.Point(197, 19);
		this.indexEnd.MaxDropDownItems = 2;
		this.indexEnd.Name = "indexEnd";
		this.indexEnd.Size = new System.Drawing.Size(43, 21);
		this.indexEnd.TabIndex = 10;
		// 
		// indexStart
		// 
		this.indexStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.indexStart.FormattingEnabled = true;
		this.indexStart.Items.AddRange(new object[] {
		"1",
		"2",
		"3",
		"4",
		"5",
		"6",
		"7",
		"8",
		"9",
		"10"});
		this.indexStart.Location = new System.Drawing.Point(52, 19);
		this.indexStart.MaxDropDownItems = 2;
		this.indexStart.Name = "indexStart";
		this.indexStart.Size = new System.Drawing.Size(37, 21);
		this.indexStart.TabIndex = 9;
		// 
		// checkGroup
		// 
		this.scaleGroup.Controls.Add(this.indexStep);
		this.scaleGroup.Controls.Add(this.indexStepLabel);
		this.scaleGroup.Controls.Add(this.indexInterval);
		this.scaleGroup.Controls.Add(this.indexIntervalLabel);
		this.scaleGroup.Controls.Add(this.indexMinorDivision);
		this.scaleGroup.Controls.Add(this.label13);
		this.scaleGroup.Location = new System.Drawing.Point(15, 247);
		this.scaleGroup.Name = "checkGroup";
		this.scaleGroup.Size = new System.Drawing.Size(279, 82);
		this.scaleGroup.TabIndex = 27;
		this.scaleGroup.TabStop = false;
		this.scaleGroup.Text = "Шкала";
		// 
		// indexStep
		// 
		this.indexStep.Location = new System.Drawing.Point(241, 52);
		this.indexStep.Name = "indexStep";
		this.indexStep.Size = new System.Drawing.Size(26, 20);
		this.indexStep.TabIndex = 22;
		this.indexStep.Text = "1";
		this.indexStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// indexStepLabel
		// 
		this.indexStepLabel.AutoSize = true;
		this.indexStepLabel.Location = new System.Drawing.Point(137, 55);
		this.indexStepLabel.Name = "indexStepLabel";
		this.indexStepLabel.Size = new System.Drawing.Size(100, 13);
		this.indexStepLabel.TabIndex = 21;
		this.indexStepLabel.Text = "Шаг";
		// 
		// indexInterval
		// 
		this.indexInterval.Location = new System.Drawing.Point(80, 52);
		this.indexInterval.Name = "indexInterval";
		this.indexInterval.Size = new System.Drawing.Size(41, 20);
		this.indexInterval.TabIndex = 10;
		this.indexInterval.Text = "10";
		this.indexInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// indexIntervalLabel
		// 
		this.indexIntervalLabel.AutoSize = true;
		this.indexIntervalLabel.Location = new System.Drawing.Point(11, 55);
		this.indexIntervalLabel.Name = "indexIntervalLabel";
		this.indexIntervalLabel.Size = new System.Drawing.Size(63, 13);
		this.indexIntervalLabel.TabIndex = 19;
		this.indexIntervalLabel.Text = "Подписи b=";
		// 
		// indexMinorDivision
		// 
		this.indexMinorDivision.Location = new System.Drawing.Point(80, 22);
		this.indexMinorDivision.Name = "indexMinorDivision";
		this.indexMinorDivision.Size = new System.Drawing.Size(41, 20);
		this.indexMinorDivision.TabIndex = 18;
		this.indexMinorDivision.Text = "1";
		this.indexMinorDivision.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		// 
		// label13
		// 
		this.label13.AutoSize = true;
		this.label13.Location = new System.Drawing.Point(11, 25);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(63, 13);
		this.label13.TabIndex = 17;
		this.label13.Text = "Расстояние до";
		// 
		// panelTypeCombo
		// 
		this.checkType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.checkType.FormattingEnabled = true;
		this.checkType.Items.AddRange(new object[] {
		"без указателя",
		"стрелка"});
		this.checkType.Location = new System.Drawing.Point(145, 81);
		this.checkType.MaxDropDownItems = 2;
		this.checkType.Name = "panelTypeCombo";
		this.checkType.Size = new System.Drawing.Size(62, 21);
		this.checkType.TabIndex = 11;
		// 
		// label6
		// 
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(6, 84);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(86, 13);
		this.label6.TabIndex = 10;
		this.label6.Text = "Указатель границы РКУ";
		// 
		// SettingsForm
		// 
		this.AcceptButton = this.OK_Button;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.cancelButton;
		this.ClientSize = new System.Drawing.Size(312, 517);
		this.ControlBox = false;
		this.Controls.Add(this.scaleGroup);
		this.Controls.Add(this.rTypeGroup);
		this.Controls.Add(this.indexGroup);
		this.Controls.Add(this.rangesGroup);
		this.Controls.Add(this.sizeGroup);
		this.Controls.Add(this.cancelButton);
		this.Controls.Add(this.OK_Button);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "AltGroup";
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Приборная группа";
		this.TopMost = true;
		this.Activated += new System.EventHandler(this.SettingsForm_Activated);
		this.sizeGroup.ResumeLayout(false);
		this.sizeGroup.PerformLayout();
		this.rangesGroup.ResumeLayout(false);
		this.rangesGroup.PerformLayout();
		this.rTypeGroup.ResumeLayout(false);
		this.rTypeGroup.PerformLayout();
		this.indexGroup.ResumeLayout(false);
		this.indexGroup.PerformLayout();
		this.scaleGroup.ResumeLayout(false);
		this.scaleGroup.PerformLayout();
		this.ResumeLayout(false);
	}
}
