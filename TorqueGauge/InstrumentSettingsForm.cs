/*
 * Edits the instrument settings stored in the "FormMain" section of the instrument ini file
 * through IniFiles. The values are loaded into the controls on the form's first activation and
 * written back only when OK is pressed, while Cancel closes without saving. Interface radio
 * buttons switch the target-level caption and whether the chassis number can be edited.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;
using MemoryMap;

public sealed partial class InstrumentSettingsForm : Form
{
	private const string IniSection = "FormMain";

	public InstrumentSettingsForm()
	{
		InitializeComponent();
	}

	#region SECONDARY FUNCTIONS SETTING -- (Customized by User in this Region)
	/// <summary>
	/// The argument is used as the ini section name. Null or "GPIB" selects GPIB, "VXI" selects
	/// rbtVXI_PIP, and any other text, such as the "VXIpnp" that WriteINIfile stores, selects
	/// rbtVXI and enables the chassis box.
	/// </summary>
	private void SelectInterface(string path)
	{
		string Interface = IniFiles.ReadInstrumentIni(path, "Interface");

		if (Interface == null || Interface == "GPIB")
		{
			this.rbtGPIB.Checked = true;
		}
		else if (Interface == "VXI")
		{
			this.rbtVXI_PIP.Checked = true;
		}
		else
		{
			this.rbtVXI.Checked = true;
			this.txtChassis.Enabled = true;
		}

	}

	/// <summary>
	/// Returns the stored value, or defaultValue when the key reads back as null.
	/// </summary>
	private static string ReadIni(string key, string defaultValue)
	{
		string value = IniFiles.ReadInstrumentIni(IniSection, key);
		return value != null ? value : defaultValue;
	}

	private void ReadINIfile()
	{
		this.cmbLAN.Text = ReadIni("LAN番号", "1");
		this.txtTargetLevel.Text = ReadIni("TargetLevel", "1");
		SelectInterface(IniSection);
		this.txtChassis.Text = ReadIni("Chassis", "1");
		this.txtNatanzGPIB.Text = ReadIni("GPIBBoard", "5");
		this.txtPrimaryGPIBBoard.Text = ReadIni("PrimaryGPIB", "1");
		// PAD is assigned after PrimaryGPIB, so any change of the PAD text fires
		// txtNatanzPAD_TextChanged and replaces the loaded PrimaryGPIB value with the PAD value.
		this.txtNatanzPAD.Text = ReadIni("PAD", "1");
		this.cmbFreqSpace.Text = ReadIni("刻間隔：", "100");
		this.txtMNum.Text = ReadIni("回数：", "16");
		this.txtM.Text = ReadIni("ModulationRange", "5");
		this.cmbWaitFrom.Text = ReadIni("WaitFrom", "1");
		this.cmbWaitTo.Text = ReadIni("WaitTo", "1");

		// Missing keys give AMData false and Recall true. A stored value must parse as a boolean,
		// such as the "True" or "False" written by WriteINIfile.
		string amData = IniFiles.ReadInstrumentIni(IniSection, "AMData");
		this.chkAMData.Checked = amData != null ? Convert.ToBoolean(amData) : false;

		string recall = IniFiles.ReadInstrumentIni(IniSection, "Recall");
		this.chkRecall.Checked = recall != null ? Convert.ToBoolean(recall) : true;
	}

	private void WriteINIfile()
	{
		IniFiles.WriteInstrumentIni(IniSection, "TargetLevel", this.txtTargetLevel.Text);

		// If no interface button is checked, the Interface key is left unchanged.
		if (this.rbtGPIB.Checked)
		{
			IniFiles.WriteInstrumentIni(IniSection, "Interface", "GPIB");
		}
		else if (this.rbtVXI_PIP.Checked)
		{
			IniFiles.WriteInstrumentIni(IniSection, "Interface", "VXI");
		}
		else if (this.rbtVXI.Checked)
		{
			IniFiles.WriteInstrumentIni(IniSection, "Interface", "VXIpnp");
		}

		IniFiles.WriteInstrumentIni(IniSection, "LAN番号", this.cmbLAN.Text);
		IniFiles.WriteInstrumentIni(IniSection, "Chassis", this.txtChassis.Text);
		IniFiles.WriteInstrumentIni(IniSection, "GPIBBoard", this.txtNatanzGPIB.Text);
		IniFiles.WriteInstrumentIni(IniSection, "PrimaryGPIB", this.txtPrimaryGPIBBoard.Text);
		IniFiles.WriteInstrumentIni(IniSection, "PAD", this.txtNatanzPAD.Text);
		IniFiles.WriteInstrumentIni(IniSection, "刻間隔：", this.cmbFreqSpace.Text);
		IniFiles.WriteInstrumentIni(IniSection, "回数：", this.txtMNum.Text);
		IniFiles.WriteInstrumentIni(IniSection, "ModulationRange", this.txtM.Text);
		IniFiles.WriteInstrumentIni(IniSection, "WaitFrom", this.cmbWaitFrom.Text);
		IniFiles.WriteInstrumentIni(IniSection, "WaitTo", this.cmbWaitTo.Text);
		IniFiles.WriteInstrumentIni(IniSection, "AMData", this.chkAMData.Checked.ToString());
		IniFiles.WriteInstrumentIni(IniSection, "Recall", this.chkRecall.Checked.ToString());
	}
	#endregion

	private void btnOk_Click(object sender, EventArgs e)
	{
		WriteINIfile();
		this.Close();
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		this.Close();
	}

	private void FormMain_Activated(object sender, EventArgs e)
	{
		// Unsubscribing first means settings load only on the first activation, so returning to
		// the form later keeps the user's unsaved edits.
		this.Activated -= new System.EventHandler(this.FormMain_Activated);
		ReadINIfile();
	}

	private void txtNatanzPAD_TextChanged(object sender, EventArgs e)
	{
		this.txtPrimaryGPIBBoard.Text = this.txtNatanzPAD.Text;
	}

	/// <summary>
	/// Shared by all three interface buttons. The result depends only on which button is checked
	/// now.
	/// </summary>
	private void rbInterface_CheckedChanged(object sender, EventArgs e)
	{
		if (this.rbtGPIB.Checked)
		{
			this.lblTargetLevel.Text = "目標値：";
			this.txtChassis.Enabled = false;
		}
		else if (this.rbtVXI_PIP.Checked)
		{
			this.lblTargetLevel.Text = "目標値(VXI)：";
			this.txtChassis.Enabled = false;
		}
		else if (this.rbtVXI.Checked)
		{
			this.lblTargetLevel.Text = "目標値(VXIpnp)：";
			this.txtChassis.Enabled = true;
		}
	}
}
