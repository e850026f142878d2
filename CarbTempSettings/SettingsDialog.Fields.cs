/*
 * Holds the control fields of the settings dialog. InitializeComponent creates and places them,
 * LoadSettingsIni fills them from the instrument INI, and SaveSettingsIni writes their Text or
 * Checked values back. Because the two partial declarations merge, the class is both public and
 * sealed.
 */
using System.Windows.Forms;
using IniFiles = Utility.IniFiles;


sealed partial class SettingsDialog : Form
{
	#region Required designer variable.

	/// <summary>
	/// Dispose releases this container only when disposing is true and the container is not null.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

	#endregion
	private Button btn_OK;
	private Button btn_Cancel;
	private GroupBox gb_view;
	private Label lbl_Scale;
	private ComboBox cb_Scale;
	private GroupBox gb_Color_changing_ranges;
	private GroupBox gb_Misc;
	private CheckBox chk_Auto_nite_colors;
	private CheckBox chk_Show_temperature_bug;
	private GroupBox gb_Temperature_menu;
	private Label lbl_Right_menu;
	private Label lbl_Left_menu;
	private ComboBox cb_Right_menu;
	private ComboBox cb_Left_menu;
	private Label lbl_Temperature;
	private ComboBox cb_Temperature;
	private Label lbl_Left_boot_to;
	/// <summary>
	/// This pair is stored under the Left_bottom_alarm_color_changing1 and
	/// Right_bottom_alarm_color_changing1 keys, so key names do not follow field names.
	/// </summary>
	private TextBox tb_Left_boot_from;
	private TextBox tb_Left_boot_to;
	private Label lbl_Left_boot;
	private Label lbl_Right_bottom_unit;
	private Label lbl_Right_bottom_range;
	private TextBox tb_Right_bottom_range;
	private Label lbl_Left_bottom_unit;
	private Label lbl_Left_bottom_range;
	private TextBox tb_Left_bottom_range;
	private Label lbl_Right_boot_to;
	/// <summary>
	/// This pair is stored under the Right_bottom_alarm_range and Top_alarm_range keys.
	/// </summary>
	private TextBox tb_Right_boot_from;
	private TextBox tb_Right_boot_to;
	private Label lbl_Right_boot;
	private Label lbl_Top_alarm_to;
	private TextBox tb_Top_alarm_from;
	private TextBox tb_Top_alarm_to;
	private Label lbl_Top_alarm;
	private GroupBox gb_Colors;
	private TextBox tb_Needle_color;
	private Label lbl_Needle_color;
	private TextBox tb_Outside_temperature_color;
	private Label lbl_Outside_temperature_color;
	private TextBox tb_Inside_temperature_color;
	private Label lbl_Inside_temperature_color;


}
