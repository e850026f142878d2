/*
 * Edits instrument settings kept under the CarbTempEFIS_Console section through Utility.IniFiles.
 * On the form's first activation, LoadSettingsIni copies each stored value into its control, or a
 * fixed fallback when the key reads back null. OK runs SaveSettingsIni, which writes every control
 * back as text, and then closes; Cancel only closes. Load and save use the same key-to-control
 * pairs, so a value saved from one control comes back into that same control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IniFiles = Utility.IniFiles;




public partial class SettingsDialog : Form
{

	/// <summary>
	/// Only builds the controls; stored values are loaded later, on the first activation.
	/// </summary>
	public SettingsDialog()
	{
		InitializeComponent();
	}

	/// <summary>
	/// Writes all 17 keys, each taken straight from the control's current text with no parsing.
	/// Check boxes go through bool.ToString, giving "True" or "False", which is the form
	/// Convert.ToBoolean in LoadSettingsIni reads back.
	/// </summary>
	private void SaveSettingsIni()
	{

		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Scale", cb_Scale.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Temperature", cb_Temperature.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Right_bottom_range", tb_Right_bottom_range.Text);
		// From here key names and field names diverge: Right_bottom_alarm_range comes from
		// tb_Right_boot_from and Top_alarm_range from tb_Right_boot_to. LoadSettingsIni uses the
		// same pairing, so change both methods together.
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Left_bottom_alarm_range", tb_Left_bottom_range.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Right_bottom_alarm_range", tb_Right_boot_from.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Top_alarm_range", tb_Right_boot_to.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Left_bottom_alarm_color_changing1", tb_Left_boot_from.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Right_bottom_alarm_color_changing1", tb_Left_boot_to.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Top_alarm_color_changing1", tb_Top_alarm_from.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Top_alarm_color_changing2", tb_Top_alarm_to.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Outside_temperature_color", tb_Outside_temperature_color.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Inside_temperature_color", tb_Inside_temperature_color.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Needle_color", tb_Needle_color.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Left_menu", cb_Left_menu.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Right_menu", cb_Right_menu.Text);
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Show_temperature_bug", chk_Show_temperature_bug.Checked.ToString());
		IniFiles.WriteInstrumentIni("CarbTempEFIS_Console", "Auto_nite_colors", chk_Auto_nite_colors.Checked.ToString());

	}

	/// <summary>
	/// Each key is read twice, once to test for null and once to take the value; a null result
	/// selects the else branch. Each text-box fallback repeats the Text the designer assigns, so a
	/// missing key leaves that box showing the same value, e.g. "120" for tb_Right_bottom_range.
	/// </summary>
	private void LoadSettingsIni()
	{
		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Scale") != null)
		{
			cb_Scale.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Scale");
		}
		else
		{
			// "C" is one of cb_Scale's four drop-down items (C, K, F, R).
			cb_Scale.Text = "C";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Temperature") != null)
		{
			cb_Temperature.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Temperature");
		}
		else
		{
			// "Deg C" is one of cb_Temperature's two items, the other being "Air".
			cb_Temperature.Text = "Deg C";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Right_bottom_range") != null)
		{
			tb_Right_bottom_range.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Right_bottom_range");
		}
		else
		{
			tb_Right_bottom_range.Text = "120";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Left_bottom_alarm_range") != null)
		{
			tb_Left_bottom_range.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Left_bottom_alarm_range");
		}
		else
		{
			tb_Left_bottom_range.Text = "40";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Right_bottom_alarm_range") != null)
		{
			tb_Right_boot_from.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Right_bottom_alarm_range");
		}
		else
		{
			tb_Right_boot_from.Text = "40";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Top_alarm_range") != null)
		{
			tb_Right_boot_to.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Top_alarm_range");
		}
		else
		{
			tb_Right_boot_to.Text = "60";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Left_bottom_alarm_color_changing1") != null)
		{
			tb_Left_boot_from.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Left_bottom_alarm_color_changing1");
		}
		else
		{
			tb_Left_boot_from.Text = "60";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Right_bottom_alarm_color_changing1") != null)
		{
			tb_Left_boot_to.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Right_bottom_alarm_color_changing1");
		}
		else
		{
			tb_Left_boot_to.Text = "100";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Top_alarm_color_changing1") != null)
		{
			tb_Top_alarm_from.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Top_alarm_color_changing1");
		}
		else
		{
			tb_Top_alarm_from.Text = "30";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Top_alarm_color_changing2") != null)
		{
			tb_Top_alarm_to.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Top_alarm_color_changing2");
		}
		else
		{
			tb_Top_alarm_to.Text = "40";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Outside_temperature_color") != null)
		{
			tb_Outside_temperature_color.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Outside_temperature_color");
		}
		else
		{
			tb_Outside_temperature_color.Text = "60";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Inside_temperature_color") != null)
		{
			tb_Inside_temperature_color.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Inside_temperature_color");
		}
		else
		{
			tb_Inside_temperature_color.Text = "C";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Needle_color") != null)
		{
			tb_Needle_color.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Needle_color");
		}
		else
		{
			tb_Needle_color.Text = "60";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Left_menu") != null)
		{
			cb_Left_menu.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Left_menu");
		}
		else
		{
			// "C" is the first item in both the left and right menu lists.
			cb_Left_menu.Text = "C";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Right_menu") != null)
		{
			cb_Right_menu.Text = IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Right_menu");
		}
		else
		{
			cb_Right_menu.Text = "C";
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Show_temperature_bug") != null)
		{
			// Convert.ToBoolean accepts "True" or "False" in any letter case with surrounding
			// white space. Any other text throws FormatException, which skips the remaining step,
			// so chk_Auto_nite_colors keeps its designer state.
			chk_Show_temperature_bug.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Show_temperature_bug"));
		}
		else
		{
			chk_Show_temperature_bug.Checked = false;
		}

		if (IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Auto_nite_colors") != null)
		{
			chk_Auto_nite_colors.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni("CarbTempEFIS_Console", "Auto_nite_colors"));
		}
		else
		{
			// Defaults to checked, matching the designer's initial state, while the
			// temperature-bug box defaults to unchecked.
			chk_Auto_nite_colors.Checked = true;
		}



	}


	/// <summary>
	/// Saves before closing; pressing Enter also lands here because btn_OK is the form's
	/// AcceptButton.
	/// </summary>
	private void btn_OK_Click(object sender, EventArgs e)
	{
		SaveSettingsIni();
		Close();
	}

	/// <summary>
	/// Closes without writing, so edits since the load are dropped; Escape also triggers this
	/// because btn_Cancel is the CancelButton and carries DialogResult.Cancel.
	/// </summary>
	private void btn_Cancel_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Loads from the INI on the first activation only, so edits not yet saved stay when the dialog
	/// regains focus.
	/// </summary>
	private void Console_Activated(object sender, EventArgs e)
	{
		// The handler is detached before loading runs, so even if loading throws, later
		// activations do not call it again.
		Activated -= new System.EventHandler(Console_Activated);
		LoadSettingsIni();
	}


	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// Per the standard dispose pattern, managed components are released only on an explicit
		// Dispose call, not from a finalizer.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}


	#region Windows Form Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		btn_OK = new Button();
		btn_Cancel = new Button();
		gb_view = new GroupBox();
		lbl_Left_bottom_unit = new Label();
		lbl_Left_bottom_range = new Label();
		tb_Left_bottom_range = new TextBox();
		lbl_Right_bottom_unit = new Label();
		lbl_Right_bottom_range = new Label();
		tb_Right_bottom_range = new TextBox();
		lbl_Temperature = new Label();
		cb_Temperature = new ComboBox();
		cb_Scale = new ComboBox();
		lbl_Scale = new Label();
		gb_Color_changing_ranges = new GroupBox();
		lbl_Top_alarm_to = new Label();
		tb_Top_alarm_from = new TextBox();
		tb_Top_alarm_to = new TextBox();
		lbl_Top_alarm = new Label();
		lbl_Right_boot_to = new Label();
		tb_Right_boot_from = new TextBox();
		tb_Right_boot_to = new TextBox();
		lbl_Right_boot = new Label();
		lbl_Left_boot_to = new Label();
		tb_Left_boot_from = new TextBox();
		tb_Left_boot_to = new TextBox();
		lbl_Left_boot = new Label();
		gb_Misc = new GroupBox();
		chk_Auto_nite_colors = new CheckBox();
		chk_Show_temperature_bug = new CheckBox();
		gb_Temperature_menu = new GroupBox();
		lbl_Right_menu = new Label();
		lbl_Left_menu = new Label();
		cb_Right_menu = new ComboBox();
		cb_Left_menu = new ComboBox();
		gb_Colors = new GroupBox();
		tb_Outside_temperature_color = new TextBox();
		lbl_Outside_temperature_color = new Label();
		tb_Needle_color = new TextBox();
		lbl_Needle_color = new Label();
		tb_Inside_temperature_color = new TextBox();
		lbl_Inside_temperature_color = new Label();
		gb_view.SuspendLayout();
		gb_Color_changing_ranges.SuspendLayout();
		gb_Misc.SuspendLayout();
		gb_Temperature_menu.SuspendLayout();
		gb_Colors.SuspendLayout();
		SuspendLayout();
		//
		// btn_OK
		//
		btn_OK.ImageAlign = ContentAlignment.MiddleLeft;
		btn_OK.Location = new Point(15, 483);
		btn_OK.Name = "btn_OK";
		btn_OK.Size = new Size(79, 27);
		btn_OK.TabIndex = 0;
		btn_OK.Text = "OK";
		btn_OK.UseVisualStyleBackColor = true;
		btn_OK.Click += new System.EventHandler(btn_OK_Click);
		//
		// btn_Cancel
		//
		btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		btn_Cancel.Location = new Point(190, 483);
		btn_Cancel.Name = "btn_Cancel";
		btn_Cancel.Size = new Size(81, 29);
		btn_Cancel.TabIndex = 1;
		btn_Cancel.Text = "Cancel";
		btn_Cancel.UseVisualStyleBackColor = true;
		btn_Cancel.Click += new System.EventHandler(btn_Cancel_Click);
		//
		// gb_view
		//
		gb_view.Controls.Add(lbl_Left_bottom_unit);
		gb_view.Controls.Add(lbl_Left_bottom_range);
		gb_view.Controls.Add(tb_Left_bottom_range);
		gb_view.Controls.Add(lbl_Right_bottom_unit);
		gb_view.Controls.Add(lbl_Right_bottom_range);
		gb_view.Controls.Add(tb_Right_bottom_range);
		gb_view.Controls.Add(lbl_Temperature);
		gb_view.Controls.Add(cb_Temperature);
		gb_view.Controls.Add(cb_Scale);
		gb_view.Controls.Add(lbl_Scale);
		gb_view.Location = new Point(15, 17);
		gb_view.Name = "gb_view";
		gb_view.Size = new Size(256, 144);
		gb_view.TabIndex = 3;
		gb_view.TabStop = false;
		gb_view.Text = "Display Settings";
		//
		// lbl_Right_bottom_alarm_range
		//
		lbl_Left_bottom_unit.AutoSize = true;
		lbl_Left_bottom_unit.Location = new Point(156, 90);
		lbl_Left_bottom_unit.Name = "lbl_Right_bottom_alarm_range";
		lbl_Left_bottom_unit.Size = new Size(37, 13);
		lbl_Left_bottom_unit.TabIndex = 19;
		lbl_Left_bottom_unit.Text = "Deg C";

		//
		// lbl_Left_bottom_alarm_range
		//
		lbl_Left_bottom_range.AutoSize = true;
		lbl_Left_bottom_range.Location = new Point(12, 90);
		lbl_Left_bottom_range.Name = "lbl_Left_bottom_alarm_range";
		lbl_Left_bottom_range.Size = new Size(79, 13);
		lbl_Left_bottom_range.TabIndex = 18;
		lbl_Left_bottom_range.Text = "Left bottom range";
		//
		// tb_Left_bottom_alarm_range
		//
		tb_Left_bottom_range.AcceptsReturn = true;
		tb_Left_bottom_range.Location = new Point(107, 87);
		tb_Left_bottom_range.Name = "tb_Left_bottom_alarm_range";
		tb_Left_bottom_range.Size = new Size(42, 20);
		tb_Left_bottom_range.TabIndex = 17;
		tb_Left_bottom_range.Text = "40";
		tb_Left_bottom_range.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lbl_Right_bottom_alarm_range
		//
		lbl_Right_bottom_unit.AutoSize = true;
		lbl_Right_bottom_unit.Location = new Point(156, 115);
		lbl_Right_bottom_unit.Name = "lbl_Right_bottom_alarm_range";
		lbl_Right_bottom_unit.Size = new Size(37, 13);
		lbl_Right_bottom_unit.TabIndex = 16;
		lbl_Right_bottom_unit.Text = "Deg C";
		//
		// lbl_Right_bottom_alarm_range
		//
		lbl_Right_bottom_range.AutoSize = true;
		lbl_Right_bottom_range.Location = new Point(12, 115);
		lbl_Right_bottom_range.Name = "lbl_Right_bottom_alarm_range";
		lbl_Right_bottom_range.Size = new Size(82, 13);
		lbl_Right_bottom_range.TabIndex = 15;
		lbl_Right_bottom_range.Text = "Right bottom range";
		//
		// tb_Right_bottom_alarm_range
		//
		tb_Right_bottom_range.Location = new Point(107, 112);
		tb_Right_bottom_range.Name = "tb_Right_bottom_alarm_range";
		tb_Right_bottom_range.Size = new Size(42, 20);
		tb_Right_bottom_range.TabIndex = 14;
		tb_Right_bottom_range.Text = "120";
		tb_Right_bottom_range.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lbl_Temperature
		//
		lbl_Temperature.AutoSize = true;
		lbl_Temperature.Location = new Point(12, 54);
		lbl_Temperature.Name = "lbl_Temperature";
		lbl_Temperature.Size = new Size(83, 13);
		lbl_Temperature.TabIndex = 13;
		lbl_Temperature.Text = "Alarm temperature";
		//
		// cb_Temperature
		//
		cb_Temperature.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cb_Temperature.FormattingEnabled = true;
		cb_Temperature.Items.AddRange(new object[] { "Air", "Deg C" });
		cb_Temperature.Location = new Point(107, 51);
		cb_Temperature.MaxDropDownItems = 2;
		cb_Temperature.Name = "cb_Temperature";
		cb_Temperature.Size = new Size(74, 21);
		cb_Temperature.TabIndex = 12;
		//
		// cb_Sccale
		//
		cb_Scale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cb_Scale.FormattingEnabled = true;
		cb_Scale.Items.AddRange(new object[] { "C", "K", "F", "R" });
		cb_Scale.Location = new Point(107, 19);
		cb_Scale.MaxDropDownItems = 2;
		cb_Scale.Name = "cb_Sccale";
		cb_Scale.Size = new Size(62, 21);
		cb_Scale.TabIndex = 6;
		//
		// lbl_Scale
		//
		lbl_Scale.AutoSize = true;
		lbl_Scale.Location = new Point(12, 22);
		lbl_Scale.Name = "lbl_Scale";
		lbl_Scale.Size = new Size(40, 13);
		lbl_Scale.TabIndex = 2;
		lbl_Scale.Text = "Scale";
		//
		// gb_Color_changing_ranges
		//
		gb_Color_changing_ranges.Controls.Add(lbl_Top_alarm_to);
		gb_Color_changing_ranges.Controls.Add(tb_Top_alarm_from);
		gb_Color_changing_ranges.Controls.Add(tb_Top_alarm_to);
		gb_Color_changing_ranges.Controls.Add(lbl_Top_alarm);
		gb_Color_changing_ranges.Controls.Add(lbl_Right_boot_to);
		gb_Color_changing_ranges.Controls.Add(tb_Right_boot_from);
		gb_Color_changing_ranges.Controls.Add(tb_Right_boot_to);
		gb_Color_changing_ranges.Controls.Add(lbl_Right_boot);
		gb_Color_changing_ranges.Controls.Add(lbl_Left_boot_to);
		gb_Color_changing_ranges.Controls.Add(tb_Left_boot_from);
		gb_Color_changing_ranges.Controls.Add(tb_Left_boot_to);
		gb_Color_changing_ranges.Controls.Add(lbl_Left_boot);
		gb_Color_changing_ranges.Location = new Point(16, 170);
		gb_Color_changing_ranges.Name = "gb_Color_changing_ranges";
		gb_Color_changing_ranges.Size = new Size(255, 98);
		gb_Color_changing_ranges.TabIndex = 7;
		gb_Color_changing_ranges.TabStop = false;
		gb_Color_changing_ranges.Text = "Color changing ranges";
		//
		// lbl_Top_alarm_Deg_C_1
		//
		lbl_Top_alarm_to.AutoSize = true;
		lbl_Top_alarm_to.Location = new Point(151, 23);
		lbl_Top_alarm_to.Name = "lbl_Top_alarm_Deg_C_1";
		lbl_Top_alarm_to.Size = new Size(16, 13);
		lbl_Top_alarm_to.TabIndex = 31;
		lbl_Top_alarm_to.Text = "to";
		lbl_Top_alarm_to.TextAlign = ContentAlignment.MiddleLeft;
		//
		// tb_Top_alarm_Deg_C_1
		//
		tb_Top_alarm_from.AcceptsReturn = true;
		tb_Top_alarm_from.Location = new Point(95, 20);
		tb_Top_alarm_from.Name = "tb_Top_alarm_Deg_C_1";
		tb_Top_alarm_from.Size = new Size(41, 20);
		tb_Top_alarm_from.TabIndex = 30;
		tb_Top_alarm_from.Text = "30";
		tb_Top_alarm_from.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// tb_Top_alarm_Deg_C_2
		//
		tb_Top_alarm_to.Location = new Point(176, 20);
		tb_Top_alarm_to.Name = "tb_Top_alarm_Deg_C_2";
		tb_Top_alarm_to.Size = new Size(45, 20);
		tb_Top_alarm_to.TabIndex = 32;
		tb_Top_alarm_to.Text = "40";
		tb_Top_alarm_to.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lbl_Top_alarm_range
		//
		lbl_Top_alarm.AutoSize = true;
		lbl_Top_alarm.Location = new Point(11, 23);
		lbl_Top_alarm.Name = "lbl_Top_alarm_range";
		lbl_Top_alarm.Size = new Size(63, 13);
		lbl_Top_alarm.TabIndex = 29;
		lbl_Top_alarm.Text = "Top alarm 1";
		//
		// lbl_Right_bottom_alarm_Deg_C_1
		//
		lbl_Right_boot_to.AutoSize = true;
		lbl_Right_boot_to.Location = new Point(151, 48);
		lbl_Right_boot_to.Name = "lbl_Right_bottom_alarm_Deg_C_1";
		lbl_Right_boot_to.Size = new Size(16, 13);
		lbl_Right_boot_to.TabIndex = 27;
		lbl_Right_boot_to.Text = "to";
		lbl_Right_boot_to.TextAlign = ContentAlignment.MiddleLeft;
		//
		// tb_Right_bottom_alarm_Deg_C_1
		//
		tb_Right_boot_from.AcceptsReturn = true;
		tb_Right_boot_from.Location = new Point(95, 45);
		tb_Right_boot_from.Name = "tb_Right_bottom_alarm_Deg_C_1";
		tb_Right_boot_from.Size = new Size(41, 20);
		tb_Right_boot_from.TabIndex = 26;
		tb_Right_boot_from.Text = "40";
		tb_Right_boot_from.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// tb_Right_bottom_alarm_Deg_C_2
		//
		tb_Right_boot_to.Location = new Point(176, 45);
		tb_Right_boot_to.Name = "tb_Right_bottom_alarm_Deg_C_2";
		tb_Right_boot_to.Size = new Size(45, 20);
		tb_Right_boot_to.TabIndex = 28;
		tb_Right_boot_to.Text = "60";
		tb_Right_boot_to.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lbl_Right_bottom_alarm_range
		//
		lbl_Right_boot.AutoSize = true;
		lbl_Right_boot.Location = new Point(11, 48);
		lbl_Right_boot.Name = "lbl_Right_bottom_alarm_range";
		lbl_Right_boot.Size = new Size(36, 13);
		lbl_Right_boot.TabIndex = 25;
		lbl_Right_boot.Text = "R boot";
		//
		// lbl_Left_bottom_alarm_Deg_C_1
		//
		lbl_Left_boot_to.AutoSize = true;
		lbl_Left_boot_to.Location = new Point(151, 73);
		lbl_Left_boot_to.Name = "lbl_Left_bottom_alarm_Deg_C_1";
		lbl_Left_boot_to.Size = new Size(16, 13);
		lbl_Left_boot_to.TabIndex = 23;
		lbl_Left_boot_to.Text = "to";
		lbl_Left_boot_to.TextAlign = ContentAlignment.MiddleLeft;
		//
		// tb_Left_bottom_alarm_Deg_C_1
		//
		tb_Left_boot_from.AcceptsReturn = true;
		tb_Left_boot_from.Location = new Point(95, 70);
		tb_Left_boot_from.Name = "tb_Left_bottom_alarm_Deg_C_1";
		tb_Left_boot_from.Size = new Size(41, 20);
		tb_Left_boot_from.TabIndex = 22;
		tb_Left_boot_from.Text = "60";
		tb_Left_boot_from.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// tb_Left_bottom_alarm_Deg_C_2
		//
		tb_Left_boot_to.Location = new Point(176, 70);
		tb_Left_boot_to.Name = "tb_Left_bottom_alarm_Deg_C_2";
		tb_Left_boot_to.Size = new Size(45, 20);
		tb_Left_boot_to.TabIndex = 24;
		tb_Left_boot_to.Text = "100";
		tb_Left_boot_to.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lbl_Left_bottom_alarm_range
		//
		lbl_Left_boot.AutoSize = true;
		lbl_Left_boot.Location = new Point(11, 73);
		lbl_Left_boot.Name = "lbl_Left_bottom_alarm_range";
		lbl_Left_boot.Size = new Size(67, 13);
		lbl_Left_boot.TabIndex = 21;
		lbl_Left_boot.Text = "L boot alarm";
		//
		// gb_Misc
		//
		gb_Misc.Controls.Add(chk_Auto_nite_colors);
		gb_Misc.Controls.Add(chk_Show_temperature_bug);
		gb_Misc.Location = new Point(15, 358);
		gb_Misc.Name = "gb_Misc";
		gb_Misc.Size = new Size(256, 50);
		gb_Misc.TabIndex = 24;
		gb_Misc.TabStop = false;
		gb_Misc.Text = "Miscellaneous settings";
		//
		// chk_Auto_nite_colors
		//
		chk_Auto_nite_colors.AutoSize = true;
		chk_Auto_nite_colors.Checked = true;
		chk_Auto_nite_colors.CheckState = System.Windows.Forms.CheckState.Checked;
		chk_Auto_nite_colors.Location = new Point(124, 23);
		chk_Auto_nite_colors.Name = "chk_Auto_nite_colors";
		chk_Auto_nite_colors.Size = new Size(109, 17);
		chk_Auto_nite_colors.TabIndex = 1;
		chk_Auto_nite_colors.Text = "Auto night colors";
		chk_Auto_nite_colors.UseVisualStyleBackColor = true;
		//
		// chk_Show_temperature_bug
		//
		chk_Show_temperature_bug.AutoSize = true;
		chk_Show_temperature_bug.Location = new Point(14, 23);
		chk_Show_temperature_bug.Name = "chk_Show_temperature_bug";
		chk_Show_temperature_bug.Size = new Size(101, 17);
		chk_Show_temperature_bug.TabIndex = 0;
		chk_Show_temperature_bug.Text = "Show temp bug";
		chk_Show_temperature_bug.UseVisualStyleBackColor = true;
		//
		// gb_Temperature_menu
		//
		gb_Temperature_menu.Controls.Add(lbl_Right_menu);
		gb_Temperature_menu.Controls.Add(lbl_Left_menu);
		gb_Temperature_menu.Controls.Add(cb_Right_menu);
		gb_Temperature_menu.Controls.Add(cb_Left_menu);
		gb_Temperature_menu.Location = new Point(15, 418);
		gb_Temperature_menu.Name = "gb_Temperature_menu";
		gb_Temperature_menu.Size = new Size(256, 50);
		gb_Temperature_menu.TabIndex = 23;
		gb_Temperature_menu.TabStop = false;
		gb_Temperature_menu.Text = "Temperature menu";
		//
		// lbl_Right_menu
		//
		lbl_Right_menu.AutoSize = true;
		lbl_Right_menu.Location = new Point(121, 23);
		lbl_Right_menu.Name = "lbl_Right_menu";
		lbl_Right_menu.Size = new Size(32, 13);
		lbl_Right_menu.TabIndex = 12;
		lbl_Right_menu.Text = "Right";
		//
		// lbl_Left_menu
		//
		lbl_Left_menu.AutoSize = true;
		lbl_Left_menu.Location = new Point(11, 23);
		lbl_Left_menu.Name = "lbl_Left_menu";
		lbl_Left_menu.Size = new Size(36, 13);
		lbl_Left_menu.TabIndex = 11;
		lbl_Left_menu.Text = "Top L";
		//
		// cb_Right_menu
		//
		cb_Right_menu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cb_Right_menu.FormattingEnabled = true;
		cb_Right_menu.Items.AddRange(new object[] { "C", "K", "F", "R", "Outside", "Dew Point", "Outside+DP", "Last 5 min. min/max", "All values", "60" });
		cb_Right_menu.Location = new Point(163, 19);
		cb_Right_menu.MaxDropDownItems = 2;
		cb_Right_menu.Name = "cb_Right_menu";
		cb_Right_menu.Size = new Size(43, 21);
		cb_Right_menu.TabIndex = 10;
		//
		// cb_Left_menu
		//
		cb_Left_menu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		cb_Left_menu.FormattingEnabled = true;
		cb_Left_menu.Items.AddRange(new object[] { "C", "K", "F", "R", "Outside", "Dew Point", "Outside+DP", "Last 5 min. min/max", "All values", "60" });
		cb_Left_menu.Location = new Point(52, 19);
		cb_Left_menu.MaxDropDownItems = 2;
		cb_Left_menu.Name = "cb_Left_menu";
		cb_Left_menu.Size = new Size(37, 21);
		cb_Left_menu.TabIndex = 9;
		//
		// gb_Colors
		//
		gb_Colors.Controls.Add(tb_Inside_temperature_color);
		gb_Colors.Controls.Add(lbl_Inside_temperature_color);
		gb_Colors.Controls.Add(tb_Needle_color);
		gb_Colors.Controls.Add(lbl_Needle_color);
		gb_Colors.Controls.Add(tb_Outside_temperature_color);
		gb_Colors.Controls.Add(lbl_Outside_temperature_color);
		gb_Colors.Location = new Point(16, 277);
		gb_Colors.Name = "gb_Colors";
		gb_Colors.Size = new Size(254, 70);
		gb_Colors.TabIndex = 25;
		gb_Colors.TabStop = false;
		gb_Colors.Text = "Colors (White, Red, Orange, Yellow, Green, Cyan, Blue, Magenta)";
		//
		// tb_Outside_temperature_color
		//
		tb_Outside_temperature_color.AcceptsReturn = true;
		tb_Outside_temperature_color.Location = new Point(96, 16);
		tb_Outside_temperature_color.Name = "tb_Outside_temperature_color";
		tb_Outside_temperature_color.Size = new Size(41, 20);
		tb_Outside_temperature_color.TabIndex = 32;
		tb_Outside_temperature_color.Text = "60";
		tb_Outside_temperature_color.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lbl_Outside_temperature_color
		//
		lbl_Outside_temperature_color.AutoSize = true;
		lbl_Outside_temperature_color.Location = new Point(7, 19);
		lbl_Outside_temperature_color.Name = "lbl_Outside_temperature_color";
		lbl_Outside_temperature_color.Size = new Size(71, 13);
		lbl_Outside_temperature_color.TabIndex = 31;
		lbl_Outside_temperature_color.Text = "Outside color";
		//
		// tb_Needle_color
		//
		tb_Needle_color.AcceptsReturn = true;
		tb_Needle_color.Location = new Point(96, 41);
		tb_Needle_color.Name = "tb_Needle_color";
		tb_Needle_color.Size = new Size(41, 20);
		tb_Needle_color.TabIndex = 34;
		tb_Needle_color.Text = "60";
		tb_Needle_color.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lbl_Needle_color
		//
		lbl_Needle_color.AutoSize = true;
		lbl_Needle_color.Location = new Point(7, 44);
		lbl_Needle_color.Name = "lbl_Needle_color";
		lbl_Needle_color.Size = new Size(69, 13);
		lbl_Needle_color.TabIndex = 33;
		lbl_Needle_color.Text = "Needle color";
		//
		// tb_Inside_temperature_color
		//
		tb_Inside_temperature_color.AcceptsReturn = true;
		tb_Inside_temperature_color.Location = new Point(217, 16);
		tb_Inside_temperature_color.Name = "tb_Inside_temperature_color";
		tb_Inside_temperature_color.Size = new Size(27, 20);
		tb_Inside_temperature_color.TabIndex = 36;
		tb_Inside_temperature_color.Text = "C";
		tb_Inside_temperature_color.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		//
		// lbl_Inside_temperature_color
		//
		lbl_Inside_temperature_color.AutoSize = true;
		lbl_Inside_temperature_color.Location = new Point(151, 19);
		lbl_Inside_temperature_color.Name = "lbl_Inside_temperature_color";
		lbl_Inside_temperature_color.Size = new Size(66, 13);
		lbl_Inside_temperature_color.TabIndex = 35;
		lbl_Inside_temperature_color.Text = "Inside color";
		//
		// Console
		//
		AcceptButton = btn_OK;
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		CancelButton = btn_Cancel;
		ClientSize = new Size(287, 523);
		ControlBox = false;
		Controls.Add(gb_Colors);
		Controls.Add(gb_Misc);
		Controls.Add(gb_Temperature_menu);
		Controls.Add(gb_Color_changing_ranges);
		Controls.Add(gb_view);
		Controls.Add(btn_Cancel);
		Controls.Add(btn_OK);
		FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "CarbTempEFIS_Console";
		ShowIcon = false;
		ShowInTaskbar = false;
		SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		Text = "Carb Temperature EFIS Console";
		TopMost = true;
		Activated += new System.EventHandler(Console_Activated);
		gb_view.ResumeLayout(false);
		gb_view.PerformLayout();
		gb_Color_changing_ranges.ResumeLayout(false);
		gb_Color_changing_ranges.PerformLayout();
		gb_Misc.ResumeLayout(false);
		gb_Misc.PerformLayout();
		gb_Temperature_menu.ResumeLayout(false);
		gb_Temperature_menu.PerformLayout();
		gb_Colors.ResumeLayout(false);
		gb_Colors.PerformLayout();
		ResumeLayout(false);
	}
	#endregion

}
