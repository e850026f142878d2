/*
 * Lets the user edit the navigation display's settings and keeps them in the instrument ini file
 * through Utility.IniFiles. On its first activation the form loads the stored values into its
 * controls, leaving the designer defaults in place for absent keys. Save writes every control back
 * and closes the form, while Close closes it without writing. Colours are held in the LinkColor of
 * link labels, each of which opens the shared colour dialog; numbers are held in NumericUpDown
 * controls whose designer ranges limit what can be loaded. Save and load use the same section and
 * key pairs, so a key changed in one method must be changed in the other.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Utility;

/// <summary>
/// ControlBox is off, so the dialog can only be left through cmdSave (which Enter also triggers as
/// AcceptButton) or cmdClose (which Escape also triggers as CancelButton).
/// </summary>
public sealed class SettingsForm : System.Windows.Forms.Form
{

	//Form overrides dispose to clean up the component list.
	protected override void Dispose(bool disposing)
	{
		// The null check is needed because InitializeComponent does not assign components.
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Button cmdSave;
	private System.Windows.Forms.Button cmdClose;
	/// <summary>
	/// The designer hides this group and places it where Frame4 is, yet both of its checkboxes are
	/// still loaded and saved.
	/// </summary>
	private System.Windows.Forms.GroupBox fraDisplay;
	private System.Windows.Forms.CheckBox chkMapDistance;
	private System.Windows.Forms.CheckBox chkVisual;
	private System.Windows.Forms.CheckBox Check1;
	private System.Windows.Forms.CheckBox Check2;
	private System.Windows.Forms.GroupBox Frame2;
	private System.Windows.Forms.GroupBox Frame1;
	private System.Windows.Forms.GroupBox Frame3;
	/// <summary>
	/// One colour dialog serves every colour link; the click handler reconfigures it on each use,
	/// overriding the designer's AllowFullOpen = false.
	/// </summary>
	private System.Windows.Forms.ColorDialog CommonDialog1Color;
	private System.Windows.Forms.GroupBox fraEnlargeTraffic;
	private System.Windows.Forms.GroupBox fraEnlargeElevation;
	private System.Windows.Forms.Label Label1;
	private System.Windows.Forms.Label Label2;
	private System.Windows.Forms.Label Label3;
	private System.Windows.Forms.Label Label4;
	private System.Windows.Forms.GroupBox fraUpDownVSIGraph;
	private System.Windows.Forms.Label Label5;
	private System.Windows.Forms.Label Label6;
	private System.Windows.Forms.Label Label7;
	private System.Windows.Forms.Label Label8;
	private System.Windows.Forms.FontDialog CommonDialog1Font;
	/// <summary>
	/// Each colour link keeps its setting in LinkColor, which is the value SaveIniFileValues
	/// writes; the colour in the field name is only the designer's starting colour.
	/// </summary>
	private System.Windows.Forms.LinkLabel lnkCommonDialog1White;
	private System.Windows.Forms.LinkLabel lnkCommonDialog1Orchid;
	private System.Windows.Forms.LinkLabel lnkCommonDialog1Cyan;
	private System.Windows.Forms.LinkLabel lnkCommonDialog1Cyan2;
	private System.Windows.Forms.Label Label9;
	private System.Windows.Forms.Label Label10;
	private System.Windows.Forms.Label Label11;
	private System.Windows.Forms.Label Label12;
	private System.Windows.Forms.Label Label13;
	private System.Windows.Forms.Label Label14;
	private System.Windows.Forms.Label Label15;
	private System.Windows.Forms.Label Label16;
	private System.Windows.Forms.Label Label17;
	private System.Windows.Forms.LinkLabel lnkCommonDialog1Yellow;
	private System.Windows.Forms.Label Label18;
	private System.Windows.Forms.Label Label19;
	private System.Windows.Forms.Label Label20;
	private System.Windows.Forms.LinkLabel lnkCommonDialog1Green;
	private System.Windows.Forms.LinkLabel lnkCommonDialog1Blue;
	private System.Windows.Forms.LinkLabel lnkCommonDialog1Teal;
	/// <summary>
	/// Designer ranges are 1 to 64 for widths, 1 to 99 for heights, and 1 to 24 for the traffic
	/// multiplier and the VSI add-ahead. ReadIniFileValues assigns stored numbers to Value, and the
	/// Value setter throws for any number outside these ranges.
	/// </summary>
	private System.Windows.Forms.NumericUpDown TxtEnlargeTrafficWidthPixels2;
	private System.Windows.Forms.NumericUpDown TxtFrame2WidthPixels;
	private System.Windows.Forms.NumericUpDown TxtFrame1WidthPixels;
	private System.Windows.Forms.NumericUpDown TxtFrame3WidthPixels;
	private System.Windows.Forms.NumericUpDown TxtEnlargeElevationWidthPixels2;
	private System.Windows.Forms.NumericUpDown TxtUpDownVSIGraphWidthPixels;
	private System.Windows.Forms.NumericUpDown TxtEnlargeTrafficMultiplier;
	private System.Windows.Forms.NumericUpDown TxtEnlargeElevationHeightPixels2;
	private System.Windows.Forms.NumericUpDown TxtUpDownVSIGraphPixelsAddAhead;
	private System.Windows.Forms.NumericUpDown TxtFrame2HeightPixels;
	private System.Windows.Forms.NumericUpDown TxtFrame1HeightPixels;
	private System.Windows.Forms.NumericUpDown TxtFrame3HeightPixels;
	private System.Windows.Forms.GroupBox Frame5;
	private System.Windows.Forms.LinkLabel lnkCommonDialog1Font;
	private System.Windows.Forms.Label Label21;
	private System.Windows.Forms.Label Label22;
	private System.Windows.Forms.Label Label23;
	/// <summary>
	/// Free text, saved exactly as typed with no numeric check.
	/// </summary>
	private System.Windows.Forms.TextBox txtDisplayDistance;
	private System.Windows.Forms.GroupBox Frame4;
	/// <summary>
	/// The captions of these two radios are the same values that SaveIniFileValues writes for the
	/// altitude reference.
	/// </summary>
	private System.Windows.Forms.RadioButton optMSL;
	private System.Windows.Forms.RadioButton optRel;
	private System.Windows.Forms.Panel Panel1;
	private System.Windows.Forms.Panel Panel2;
	private System.Windows.Forms.GroupBox Frame6;
	private System.Windows.Forms.CheckBox chkInfrared;
	private System.Windows.Forms.CheckBox chkElevation;
	private System.Windows.Forms.GroupBox fraAutopilotActiveColor;
	/// <summary>
	/// The three autopilot combos are DropDownLists that share the same ten items, and the first
	/// item doubles as their load fallback.
	/// </summary>
	private System.Windows.Forms.ComboBox cmbAutopilotActiveHeadingType;
	private System.Windows.Forms.Label Label36;
	private System.Windows.Forms.Label Label35;
	private System.Windows.Forms.Label Label34;
	private System.Windows.Forms.ComboBox cmbAutopilotActiveSpeedType;
	private System.Windows.Forms.ComboBox cmbAutopilotActiveAltitudeType;
	private System.Windows.Forms.Panel Panel3;
	private System.Windows.Forms.Panel Panel4;
	private System.Windows.Forms.Panel Panel5;
	private System.Windows.Forms.Panel Panel6;
	private System.Windows.Forms.Panel Panel7;
	private System.Windows.Forms.Panel Panel8;
	private System.Windows.Forms.Panel Panel9;
	private System.Windows.Forms.Panel Panel10;
	private System.Windows.Forms.GroupBox Frame7;
	private System.Windows.Forms.ComboBox cmbMode;

	/// <summary>
	/// Nothing is read here; loading waits for the first activation, so constructing the form does
	/// not touch the ini file.
	/// </summary>
	public SettingsForm()
	{
		//This call is required by the Windows Form Designer.
		InitializeComponent();
	}

	/// <summary>
	/// Everything is stored as strings: booleans through bool.ToString ("True" or "False"), numbers
	/// through the decimal Value, and colours as signed ARGB integers. For example,
	/// Color.White.ToArgb() is -1, so it is written as "-1".
	/// </summary>
	private void SaveIniFileValues()
	{
		// Display distance, the altitude reference, elevation and infrared go to section
		// k.fe(975018625); the autopilot and mode combos go to k.fe(975018226); the remaining
		// settings go to k.fe(975018684).
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018625), k.fe(975018671), txtDisplayDistance.Text);
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018673), chkMapDistance.Checked.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018716), chkVisual.Checked.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018726), TxtEnlargeTrafficMultiplier.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018509), TxtEnlargeTrafficWidthPixels2.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018515), lnkCommonDialog1Orchid.LinkColor.ToArgb().ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018554), lnkCommonDialog1White.LinkColor.ToArgb().ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018561), TxtEnlargeElevationHeightPixels2.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018599), TxtEnlargeElevationWidthPixels2.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018893), lnkCommonDialog1Yellow.LinkColor.ToArgb().ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018900), TxtUpDownVSIGraphPixelsAddAhead.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018936), TxtUpDownVSIGraphWidthPixels.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018975), lnkCommonDialog1Cyan2.LinkColor.ToArgb().ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018983), lnkCommonDialog1Cyan.LinkColor.ToArgb().ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018763), TxtFrame1HeightPixels.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018777), TxtFrame1WidthPixels.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018791), TxtFrame2HeightPixels.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018805), TxtFrame2WidthPixels.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018819), TxtFrame3WidthPixels.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018833), TxtFrame3HeightPixels.Value.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018879), lnkCommonDialog1Green.LinkColor.ToArgb().ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018126), lnkCommonDialog1Blue.LinkColor.ToArgb().ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018113), lnkCommonDialog1Teal.LinkColor.ToArgb().ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018128), Check1.Checked.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018175), Check2.Checked.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018684), k.fe(975018189), lnkCommonDialog1Font.Text);
		// Only optRel is tested, so any other state is written as optMSL's caption value,
		// including the case where neither radio is checked.
		if (optRel.Checked) {
			Utility.IniFiles.WriteInstrumentIni(k.fe(975018625), k.fe(975018201), k.fe(975018218));
		} else {
			Utility.IniFiles.WriteInstrumentIni(k.fe(975018625), k.fe(975018201), k.fe(975018209));
		}
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018226), k.fe(975018014), cmbAutopilotActiveAltitudeType.Text);
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018226), k.fe(975018000), cmbAutopilotActiveSpeedType.Text);
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018226), k.fe(975018016), cmbAutopilotActiveHeadingType.Text);
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018226), k.fe(975018034), cmbMode.Text);
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018625), k.fe(975018054), chkElevation.Checked.ToString());
		Utility.IniFiles.WriteInstrumentIni(k.fe(975018625), k.fe(975018069), chkInfrared.Checked.ToString());
	}
	/// <summary>
	/// Each key is read twice, once for the null test and once for the value. A null reply leaves
	/// the control as the designer set it, except for the four combos and two checkboxes below,
	/// which get explicit fallbacks. bool.Parse, int.Parse and Convert.ToBoolean throw on text they
	/// cannot read, so a hand-edited value such as "yes" ends the load at that key.
	/// </summary>
	private void ReadIniFileValues()
	{
		if (IniFiles.ReadInstrumentIni(k.fe(975018226), k.fe(975018014)) != null) {
			cmbAutopilotActiveAltitudeType.Text = IniFiles.ReadInstrumentIni(k.fe(975018226), k.fe(975018014));
		} else {
			// The fallback is the first item in the list of each autopilot combo.
			cmbAutopilotActiveAltitudeType.Text = k.fe(975018083);
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018226), k.fe(975018000)) != null) {
			cmbAutopilotActiveSpeedType.Text = IniFiles.ReadInstrumentIni(k.fe(975018226), k.fe(975018000));
		} else {
			cmbAutopilotActiveSpeedType.Text = k.fe(975018083);
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018226), k.fe(975018016)) != null) {
			cmbAutopilotActiveHeadingType.Text = IniFiles.ReadInstrumentIni(k.fe(975018226), k.fe(975018016));
		} else {
			cmbAutopilotActiveHeadingType.Text = k.fe(975018083);
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018226), k.fe(975018034)) != null) {
			cmbMode.Text = IniFiles.ReadInstrumentIni(k.fe(975018226), k.fe(975018034));
		} else {
			// The fallback is the same value used as the key name, and it is also the first of
			// cmbMode's two items.
			cmbMode.Text = k.fe(975018034);
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018054)) != null) {
			chkElevation.Checked = System.Convert.ToBoolean(IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018054)));
		} else {
			// These fallbacks match the designer state: elevation checked, infrared unchecked.
			chkElevation.Checked = true;
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018069)) != null) {
			chkInfrared.Checked = System.Convert.ToBoolean(IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018069)));
		} else {
			chkInfrared.Checked = false;
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018671)) != null) {
			txtDisplayDistance.Text = IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018671));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018673)) != null) {
			chkMapDistance.Checked = bool.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018673)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018716)) != null) {
			chkVisual.Checked = bool.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018716)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018726)) != null) {
			TxtEnlargeTrafficMultiplier.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018726)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018509)) != null) {
			TxtEnlargeTrafficWidthPixels2.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018509)));
		}
		// Stored colours are applied through DisplayLinkPropertySettings so that the text and all
		// three link colours stay in step.
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018554)) != null) {
			DisplayLinkPropertySettings(lnkCommonDialog1White, IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018554)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018515)) != null) {
			DisplayLinkPropertySettings(lnkCommonDialog1Orchid, IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018515)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018561)) != null) {
			TxtEnlargeElevationHeightPixels2.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018561)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018599)) != null) {
			TxtEnlargeElevationWidthPixels2.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018599)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018893)) != null) {
			DisplayLinkPropertySettings(lnkCommonDialog1Yellow, IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018893)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018900)) != null) {
			TxtUpDownVSIGraphPixelsAddAhead.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018900)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018936)) != null) {
			TxtUpDownVSIGraphWidthPixels.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018936)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018983)) != null) {
			DisplayLinkPropertySettings(lnkCommonDialog1Cyan, IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018983)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018975)) != null) {
			DisplayLinkPropertySettings(lnkCommonDialog1Cyan2, IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018975)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018763)) != null) {
			TxtFrame1HeightPixels.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018763)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018777)) != null) {
			TxtFrame1WidthPixels.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018777)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018126)) != null) {
			DisplayLinkPropertySettings(lnkCommonDialog1Blue, IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018126)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018791)) != null) {
			TxtFrame2HeightPixels.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018791)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018805)) != null) {
			TxtFrame2WidthPixels.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018805)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018879)) != null) {
			DisplayLinkPropertySettings(lnkCommonDialog1Green, IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018879)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018819)) != null) {
			TxtFrame3WidthPixels.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018819)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018833)) != null) {
			TxtFrame3HeightPixels.Value = int.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018833)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018113)) != null) {
			DisplayLinkPropertySettings(lnkCommonDialog1Teal, IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018113)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018175)) != null) {
			Check2.Checked = bool.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018175)));
		}
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018128)) != null) {
			Check1.Checked = bool.Parse(IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018128)));
		}
		// Both radios are set from one stored value. A value equal to optRel's caption checks
		// optRel, a value equal to optMSL's caption checks optMSL, and any other value leaves both
		// unchecked. A missing key keeps the designer's default of optRel.
		if (IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018201)) != null) {
			optRel.Checked = IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018201)) == k.fe(975018218);
			optMSL.Checked = IniFiles.ReadInstrumentIni(k.fe(975018625), k.fe(975018201)) == k.fe(975018209);
		}
		// The font link is hidden by the designer, but its text is still restored here and written
		// back unchanged on save.
		if (IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018189)) != null) {
			lnkCommonDialog1Font.Text = IniFiles.ReadInstrumentIni(k.fe(975018684), k.fe(975018189));
		}
	}

	/// <summary>
	/// Saving happens before closing, so an exception thrown while writing leaves the form open
	/// with the user's edits intact.
	/// </summary>
	private void cmdSave_Click(System.Object eventSender, System.EventArgs eventArgs)
	{

		SaveIniFileValues();

		Close();
	}


	/// <summary>
	/// Edits are discarded. Because this button is the CancelButton, Escape also lands here.
	/// </summary>
	private void cmdClose_Click(System.Object eventSender, System.EventArgs eventArgs)
	{
		Close();
	}

	private void SettingsForm_Activated(object eventSender, System.EventArgs eventArgs)
	{
		// Removing the handler first makes the load run only once per form instance. Activated
		// fires again whenever focus returns, for example after the colour dialog closes, and
		// reloading then would overwrite the user's unsaved edits.
		Activated -= SettingsForm_Activated;
		//get actual values
		ReadIniFileValues();
	}
	/// <summary>
	/// Every colour link shares this handler; the sender identifies which link is edited.
	/// </summary>
	private void lnkCommonDialog1Color_LinkClicked(object eventSender, System.Windows.Forms.LinkLabelLinkClickedEventArgs eventArgs)
	{
		LinkLabel active;
		Color setcolor;

		active = (LinkLabel)eventSender;
		// The dialog opens on the link's current colour, so pressing OK without a change keeps
		// that colour.
		CommonDialog1Color.Color = active.ActiveLinkColor;
		CommonDialog1Color.FullOpen = true;
		CommonDialog1Color.AllowFullOpen = true;
		CommonDialog1Color.AnyColor = true;
		CommonDialog1Color.SolidColorOnly = false;

		// A cancelled dialog leaves the link untouched.
		if (CommonDialog1Color.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
			setcolor = CommonDialog1Color.Color;

			// All three link colours are set so the link looks the same in every state; LinkColor
			// is the one that gets saved.
			active.Text = string.Format(k.fe(975018107), setcolor.Name);
			active.VisitedLinkColor = setcolor;
			active.ActiveLinkColor = setcolor;
			active.LinkColor = setcolor;
		}
	}
	/// <summary>
	/// Parses a stored signed ARGB integer and applies it the same way the dialog handler does; for
	/// example, "-1" gives opaque white.
	/// </summary>
	private void DisplayLinkPropertySettings(System.Windows.Forms.LinkLabel active, string LinkColor)
	{

		// Color.FromArgb returns an unnamed colour, so its Name is the hex ARGB value, e.g.
		// "ffffffff", rather than a colour word.
		Color setcolor = Color.FromArgb(int.Parse(LinkColor));

		active.Text = string.Format(k.fe(975018107), setcolor.Name);
		active.VisitedLinkColor = setcolor;
		active.ActiveLinkColor = setcolor;
		active.LinkColor = setcolor;
	}


	/// <summary>
	/// Only the chosen font's Name reaches the link text, and therefore the ini file; size and
	/// style from the dialog are not kept.
	/// </summary>
	private void lnkCommonDialog1Font_LinkClicked(object eventSender, System.Windows.Forms.LinkLabelLinkClickedEventArgs eventArgs)
	{
		if (CommonDialog1Font.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
			Font f = CommonDialog1Font.Font;

			lnkCommonDialog1Font.Text = string.Format(k.fe(975018107), f.Name);
		}

	}

	//NOTE: The following procedure is required by the Windows Form Designer
	//It can be modified using the Windows Form Designer.  
	//Do not modify it using the code editor.
	private void InitializeComponent()
	{
		cmdSave = new Button();
		cmdClose = new Button();
		fraDisplay = new GroupBox();
		chkVisual = new CheckBox();
		chkMapDistance = new CheckBox();
		Check1 = new CheckBox();
		Check2 = new CheckBox();
		Frame2 = new GroupBox();
		Panel7 = new Panel();
		lnkCommonDialog1Green = new LinkLabel();
		TxtFrame2HeightPixels = new NumericUpDown();
		TxtFrame2WidthPixels = new NumericUpDown();
		Label9 = new Label();
		Label10 = new Label();
		Label11 = new Label();
		Frame1 = new GroupBox();
		Panel3 = new Panel();
		lnkCommonDialog1Blue = new LinkLabel();
		TxtFrame1HeightPixels = new NumericUpDown();
		TxtFrame1WidthPixels = new NumericUpDown();
		Label12 = new Label();
		Label13 = new Label();
		Label14 = new Label();
		Frame3 = new GroupBox();
		Panel8 = new Panel();
		lnkCommonDialog1Teal = new LinkLabel();
		TxtFrame3HeightPixels = new NumericUpDown();
		TxtFrame3WidthPixels = new NumericUpDown();
		Label15 = new Label();
		Label16 = new Label();
		Label17 = new Label();
		CommonDialog1Color = new ColorDialog();
		fraEnlargeTraffic = new GroupBox();
		Panel4 = new Panel();
		lnkCommonDialog1Orchid = new LinkLabel();
		Panel5 = new Panel();
		lnkCommonDialog1White = new LinkLabel();
		TxtEnlargeTrafficMultiplier = new NumericUpDown();
		TxtEnlargeTrafficWidthPixels2 = new NumericUpDown();
		Label1 = new Label();
		Label2 = new Label();
		Label3 = new Label();
		Label4 = new Label();
		fraEnlargeElevation = new GroupBox();
		Panel6 = new Panel();
		lnkCommonDialog1Yellow = new LinkLabel();
		TxtEnlargeElevationHeightPixels2 = new NumericUpDown();
		TxtEnlargeElevationWidthPixels2 = new NumericUpDown();
		Label18 = new Label();
		Label19 = new Label();
		Label20 = new Label();
		fraUpDownVSIGraph = new GroupBox();
		Panel9 = new Panel();
		lnkCommonDialog1Cyan2 = new LinkLabel();
		Panel10 = new Panel();
		lnkCommonDialog1Cyan = new LinkLabel();
		TxtUpDownVSIGraphPixelsAddAhead = new NumericUpDown();
		TxtUpDownVSIGraphWidthPixels = new NumericUpDown();
		Label5 = new Label();
		Label6 = new Label();
		Label7 = new Label();
		Label8 = new Label();
		CommonDialog1Font = new FontDialog();
		Frame5 = new GroupBox();
		lnkCommonDialog1Font = new LinkLabel();
		Label21 = new Label();
		Label22 = new Label();
		Label23 = new Label();
		txtDisplayDistance = new TextBox();
		Frame4 = new GroupBox();
		optMSL = new RadioButton();
		optRel = new RadioButton();
		Panel1 = new Panel();
		Panel2 = new Panel();
		Frame6 = new GroupBox();
		chkInfrared = new CheckBox();
		chkElevation = new CheckBox();
		fraAutopilotActiveColor = new GroupBox();
		cmbAutopilotActiveHeadingType = new ComboBox();
		Label36 = new Label();
		Label35 = new Label();
		Label34 = new Label();
		cmbAutopilotActiveSpeedType = new ComboBox();
		cmbAutopilotActiveAltitudeType = new ComboBox();
		Frame7 = new GroupBox();
		cmbMode = new ComboBox();
		fraDisplay.SuspendLayout();
		Frame2.SuspendLayout();
		Panel7.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)TxtFrame2HeightPixels).BeginInit();
		((System.ComponentModel.ISupportInitialize)TxtFrame2WidthPixels).BeginInit();
		Frame1.SuspendLayout();
		Panel3.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)TxtFrame1HeightPixels).BeginInit();
		((System.ComponentModel.ISupportInitialize)TxtFrame1WidthPixels).BeginInit();
		Frame3.SuspendLayout();
		Panel8.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)TxtFrame3HeightPixels).BeginInit();
		((System.ComponentModel.ISupportInitialize)TxtFrame3WidthPixels).BeginInit();
		fraEnlargeTraffic.SuspendLayout();
		Panel4.SuspendLayout();
		Panel5.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)TxtEnlargeTrafficMultiplier).BeginInit();
		((System.ComponentModel.ISupportInitialize)TxtEnlargeTrafficWidthPixels2).BeginInit();
		fraEnlargeElevation.SuspendLayout();
		Panel6.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)TxtEnlargeElevationHeightPixels2).BeginInit();
		((System.ComponentModel.ISupportInitialize)TxtEnlargeElevationWidthPixels2).BeginInit();
		fraUpDownVSIGraph.SuspendLayout();
		Panel9.SuspendLayout();
		Panel10.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)TxtUpDownVSIGraphPixelsAddAhead).BeginInit();
		((System.ComponentModel.ISupportInitialize)TxtUpDownVSIGraphWidthPixels).BeginInit();
		Frame5.SuspendLayout();
		Frame4.SuspendLayout();
		Frame6.SuspendLayout();
		fraAutopilotActiveColor.SuspendLayout();
		Frame7.SuspendLayout();
		SuspendLayout();

		cmdSave.ForeColor = Color.Black;
		cmdSave.ImageAlign = ContentAlignment.MiddleLeft;
		cmdSave.Location = new Point(12, 531);
		cmdSave.Name = k.fe(975018097);
		cmdSave.Size = new Size(79, 27);
		cmdSave.TabIndex = 0;
		cmdSave.Text = k.fe(975018375);
		cmdSave.UseVisualStyleBackColor = true;
		cmdSave.Click += cmdSave_Click;

		cmdClose.DialogResult = DialogResult.Cancel;
		cmdClose.ForeColor = Color.Black;
		cmdClose.Location = new Point(698, 530);
		cmdClose.Name = k.fe(975018394);
		cmdClose.Size = new Size(81, 29);
		cmdClose.TabIndex = 1;
		cmdClose.Text = k.fe(975018412);
		cmdClose.UseVisualStyleBackColor = true;
		cmdClose.Click += cmdClose_Click;

		fraDisplay.Controls.Add(chkVisual);
		fraDisplay.Controls.Add(chkMapDistance);
		fraDisplay.Location = new Point(550, 9);
		fraDisplay.Name = k.fe(975018401);
		fraDisplay.Size = new Size(229, 66);
		fraDisplay.TabIndex = 3;
		fraDisplay.TabStop = false;
		fraDisplay.Text = k.fe(975018417);
		fraDisplay.Visible = false;

		chkVisual.AutoSize = true;
		chkVisual.Location = new Point(14, 48);
		chkVisual.Name = k.fe(975018460);
		chkVisual.Size = new Size(107, 17);
		chkVisual.TabIndex = 1;
		chkVisual.Text = k.fe(975018478);
		chkVisual.UseVisualStyleBackColor = true;

		chkMapDistance.AutoSize = true;
		chkMapDistance.Location = new Point(14, 25);
		chkMapDistance.Name = k.fe(975018491);
		chkMapDistance.Size = new Size(174, 17);
		chkMapDistance.TabIndex = 0;
		chkMapDistance.Text = k.fe(975018253);
		chkMapDistance.UseVisualStyleBackColor = true;

		Check1.AutoSize = true;
		Check1.Location = new Point(14, 155);
		Check1.Name = k.fe(975018283);
		Check1.Size = new Size(156, 17);
		Check1.TabIndex = 1;
		Check1.Text = k.fe(975018296);
		Check1.UseVisualStyleBackColor = true;

		Check2.AutoSize = true;
		Check2.Location = new Point(14, 135);
		Check2.Name = k.fe(975018331);
		Check2.Size = new Size(97, 17);
		Check2.TabIndex = 0;
		Check2.Text = k.fe(975018347);
		Check2.UseVisualStyleBackColor = true;

		Frame2.Controls.Add(Panel7);
		Frame2.Controls.Add(TxtFrame2HeightPixels);
		Frame2.Controls.Add(TxtFrame2WidthPixels);
		Frame2.Controls.Add(Label9);
		Frame2.Controls.Add(Label10);
		Frame2.Controls.Add(Label11);
		Frame2.ForeColor = SystemColors.ControlText;
		Frame2.Location = new Point(550, 280);
		Frame2.Name = k.fe(975018356);
		Frame2.Size = new Size(230, 109);
		Frame2.TabIndex = 5;
		Frame2.TabStop = false;
		Frame2.Text = k.fe(975019652);

		Panel7.BackColor = Color.Black;
		Panel7.BorderStyle = BorderStyle.FixedSingle;
		Panel7.Controls.Add(lnkCommonDialog1Green);
		Panel7.Location = new Point(85, 74);
		Panel7.Name = k.fe(975019675);
		Panel7.Size = new Size(135, 24);
		Panel7.TabIndex = 19;

		lnkCommonDialog1Green.ActiveLinkColor = Color.LimeGreen;
		lnkCommonDialog1Green.AutoSize = true;
		lnkCommonDialog1Green.LinkColor = Color.LimeGreen;
		lnkCommonDialog1Green.Location = new Point(3, 4);
		lnkCommonDialog1Green.Name = k.fe(975019692);
		lnkCommonDialog1Green.Size = new Size(58, 13);
		lnkCommonDialog1Green.TabIndex = 10;
		lnkCommonDialog1Green.TabStop = true;
		lnkCommonDialog1Green.Text = k.fe(975019709);
		lnkCommonDialog1Green.VisitedLinkColor = Color.LimeGreen;
		lnkCommonDialog1Green.LinkClicked += lnkCommonDialog1Color_LinkClicked;

		TxtFrame2HeightPixels.Location = new Point(85, 23);
		TxtFrame2HeightPixels.Maximum = 99;
		TxtFrame2HeightPixels.Minimum = 1;
		TxtFrame2HeightPixels.Name = k.fe(975019725);
		TxtFrame2HeightPixels.Size = new Size(39, 20);
		TxtFrame2HeightPixels.TabIndex = 18;
		TxtFrame2HeightPixels.Value = 5;

		TxtFrame2WidthPixels.Location = new Point(85, 48);
		TxtFrame2WidthPixels.Maximum = 64;
		TxtFrame2WidthPixels.Minimum = 1;
		TxtFrame2WidthPixels.Name = k.fe(975019737);
		TxtFrame2WidthPixels.Size = new Size(39, 20);
		TxtFrame2WidthPixels.TabIndex = 11;
		TxtFrame2WidthPixels.Value = 8;

		Label9.AutoSize = true;
		Label9.Location = new Point(11, 82);
		Label9.Name = k.fe(975019749);
		Label9.Size = new Size(31, 13);
		Label9.TabIndex = 9;
		Label9.Text = k.fe(975019767);

		Label10.AutoSize = true;
		Label10.Location = new Point(11, 50);
		Label10.Name = k.fe(975019531);
		Label10.Size = new Size(51, 13);
		Label10.TabIndex = 8;
		Label10.Text = k.fe(975019549);

		Label11.AutoSize = true;
		Label11.Location = new Point(11, 25);
		Label11.Name = k.fe(975019565);
		Label11.Size = new Size(63, 13);
		Label11.TabIndex = 7;
		Label11.Text = k.fe(975019583);

		Frame1.Controls.Add(Panel3);
		Frame1.Controls.Add(TxtFrame1HeightPixels);
		Frame1.Controls.Add(TxtFrame1WidthPixels);
		Frame1.Controls.Add(Label12);
		Frame1.Controls.Add(Label13);
		Frame1.Controls.Add(Label14);
		Frame1.ForeColor = SystemColors.ControlText;
		Frame1.Location = new Point(286, 407);
		Frame1.Name = k.fe(975019597);
		Frame1.Size = new Size(234, 108);
		Frame1.TabIndex = 6;
		Frame1.TabStop = false;
		Frame1.Text = k.fe(975019613);

		Panel3.BackColor = Color.Black;
		Panel3.BorderStyle = BorderStyle.FixedSingle;
		Panel3.Controls.Add(lnkCommonDialog1Blue);
		Panel3.Location = new Point(86, 76);
		Panel3.Name = k.fe(975019600);
		Panel3.Size = new Size(135, 24);
		Panel3.TabIndex = 17;

		lnkCommonDialog1Blue.ActiveLinkColor = Color.LightBlue;
		lnkCommonDialog1Blue.AutoSize = true;
		lnkCommonDialog1Blue.LinkColor = Color.LightBlue;
		lnkCommonDialog1Blue.Location = new Point(2, 5);
		lnkCommonDialog1Blue.Name = k.fe(975019621);
		lnkCommonDialog1Blue.Size = new Size(51, 13);
		lnkCommonDialog1Blue.TabIndex = 14;
		lnkCommonDialog1Blue.TabStop = true;
		lnkCommonDialog1Blue.Text = k.fe(975019634);
		lnkCommonDialog1Blue.VisitedLinkColor = Color.LightBlue;
		lnkCommonDialog1Blue.LinkClicked += lnkCommonDialog1Color_LinkClicked;

		TxtFrame1HeightPixels.Location = new Point(86, 23);
		TxtFrame1HeightPixels.Maximum = 99;
		TxtFrame1HeightPixels.Minimum = 1;
		TxtFrame1HeightPixels.Name = k.fe(975019906);
		TxtFrame1HeightPixels.Size = new Size(39, 20);
		TxtFrame1HeightPixels.TabIndex = 16;
		TxtFrame1HeightPixels.Value = 5;

		TxtFrame1WidthPixels.Location = new Point(86, 48);
		TxtFrame1WidthPixels.Maximum = 64;
		TxtFrame1WidthPixels.Minimum = 1;
		TxtFrame1WidthPixels.Name = k.fe(975019950);
		TxtFrame1WidthPixels.Size = new Size(39, 20);
		TxtFrame1WidthPixels.TabIndex = 15;
		TxtFrame1WidthPixels.Value = 8;

		Label12.AutoSize = true;
		Label12.Location = new Point(11, 80);
		Label12.Name = k.fe(975019962);
		Label12.Size = new Size(31, 13);
		Label12.TabIndex = 9;
		Label12.Text = k.fe(975019767);

		Label13.AutoSize = true;
		Label13.Location = new Point(11, 50);
		Label13.Name = k.fe(975019980);
		Label13.Size = new Size(51, 13);
		Label13.TabIndex = 8;
		Label13.Text = k.fe(975019549);

		Label14.AutoSize = true;
		Label14.Location = new Point(11, 25);
		Label14.Name = k.fe(975019998);
		Label14.Size = new Size(63, 13);
		Label14.TabIndex = 7;
		Label14.Text = k.fe(975019583);

		Frame3.Controls.Add(Panel8);
		Frame3.Controls.Add(TxtFrame3HeightPixels);
		Frame3.Controls.Add(TxtFrame3WidthPixels);
		Frame3.Controls.Add(Label15);
		Frame3.Controls.Add(Label16);
		Frame3.Controls.Add(Label17);
		Frame3.ForeColor = SystemColors.ControlText;
		Frame3.Location = new Point(550, 407);
		Frame3.Name = k.fe(975019984);
		Frame3.Size = new Size(230, 106);
		Frame3.TabIndex = 7;
		Frame3.TabStop = false;
		Frame3.Text = k.fe(975020000);

		Panel8.BackColor = Color.Black;
		Panel8.BorderStyle = BorderStyle.FixedSingle;
		Panel8.Controls.Add(lnkCommonDialog1Teal);
		Panel8.Location = new Point(85, 74);
		Panel8.Name = k.fe(975019803);
		Panel8.Size = new Size(135, 24);
		Panel8.TabIndex = 18;

		lnkCommonDialog1Teal.ActiveLinkColor = Color.Teal;
		lnkCommonDialog1Teal.AutoSize = true;
		lnkCommonDialog1Teal.LinkColor = Color.Teal;
		lnkCommonDialog1Teal.Location = new Point(3, 4);
		lnkCommonDialog1Teal.Name = k.fe(975019820);
		lnkCommonDialog1Teal.Size = new Size(28, 13);
		lnkCommonDialog1Teal.TabIndex = 13;
		lnkCommonDialog1Teal.TabStop = true;
		lnkCommonDialog1Teal.Text = k.fe(975019837);
		lnkCommonDialog1Teal.VisitedLinkColor = Color.Teal;
		lnkCommonDialog1Teal.LinkClicked += lnkCommonDialog1Color_LinkClicked;

		TxtFrame3HeightPixels.Location = new Point(85, 23);
		TxtFrame3HeightPixels.Maximum = 99;
		TxtFrame3HeightPixels.Minimum = 1;
		TxtFrame3HeightPixels.Name = k.fe(975019824);
		TxtFrame3HeightPixels.Size = new Size(39, 20);
		TxtFrame3HeightPixels.TabIndex = 17;
		TxtFrame3HeightPixels.Value = 5;

		TxtFrame3WidthPixels.Location = new Point(85, 48);
		TxtFrame3WidthPixels.Maximum = 64;
		TxtFrame3WidthPixels.Minimum = 1;
		TxtFrame3WidthPixels.Name = k.fe(975019868);
		TxtFrame3WidthPixels.Size = new Size(39, 20);
		TxtFrame3WidthPixels.TabIndex = 14;
		TxtFrame3WidthPixels.Value = 8;

		Label15.AutoSize = true;
		Label15.Location = new Point(11, 82);
		Label15.Name = k.fe(975019880);
		Label15.Size = new Size(31, 13);
		Label15.TabIndex = 12;
		Label15.Text = k.fe(975019767);

		Label16.AutoSize = true;
		Label16.Location = new Point(11, 50);
		Label16.Name = k.fe(975019898);
		Label16.Size = new Size(51, 13);
		Label16.TabIndex = 11;
		Label16.Text = k.fe(975019549);

		Label17.AutoSize = true;
		Label17.Location = new Point(11, 25);
		Label17.Name = k.fe(975019148);
		Label17.Size = new Size(63, 13);
		Label17.TabIndex = 10;
		Label17.Text = k.fe(975019583);

		CommonDialog1Color.AllowFullOpen = false;
		CommonDialog1Color.AnyColor = true;

		fraEnlargeTraffic.Controls.Add(Panel4);
		fraEnlargeTraffic.Controls.Add(Panel5);
		fraEnlargeTraffic.Controls.Add(Check1);
		fraEnlargeTraffic.Controls.Add(TxtEnlargeTrafficMultiplier);
		fraEnlargeTraffic.Controls.Add(Check2);
		fraEnlargeTraffic.Controls.Add(TxtEnlargeTrafficWidthPixels2);
		fraEnlargeTraffic.Controls.Add(Label1);
		fraEnlargeTraffic.Controls.Add(Label2);
		fraEnlargeTraffic.Controls.Add(Label3);
		fraEnlargeTraffic.Controls.Add(Label4);
		fraEnlargeTraffic.ForeColor = SystemColors.ControlText;
		fraEnlargeTraffic.Location = new Point(286, 88);
		fraEnlargeTraffic.Name = k.fe(975019166);
		fraEnlargeTraffic.Size = new Size(234, 179);
		fraEnlargeTraffic.TabIndex = 8;
		fraEnlargeTraffic.TabStop = false;
		fraEnlargeTraffic.Text = k.fe(975019182);

		Panel4.BackColor = Color.Black;
		Panel4.BorderStyle = BorderStyle.FixedSingle;
		Panel4.Controls.Add(lnkCommonDialog1Orchid);
		Panel4.Location = new Point(85, 100);
		Panel4.Name = k.fe(975019169);
		Panel4.Size = new Size(135, 24);
		Panel4.TabIndex = 10;

		lnkCommonDialog1Orchid.ActiveLinkColor = Color.MediumOrchid;
		lnkCommonDialog1Orchid.AutoSize = true;
		lnkCommonDialog1Orchid.LinkColor = Color.MediumOrchid;
		lnkCommonDialog1Orchid.Location = new Point(2, 5);
		lnkCommonDialog1Orchid.Name = k.fe(975019186);
		lnkCommonDialog1Orchid.Size = new Size(75, 13);
		lnkCommonDialog1Orchid.TabIndex = 5;
		lnkCommonDialog1Orchid.TabStop = true;
		lnkCommonDialog1Orchid.Text = k.fe(975019223);
		lnkCommonDialog1Orchid.VisitedLinkColor = Color.MediumOrchid;
		lnkCommonDialog1Orchid.LinkClicked += lnkCommonDialog1Color_LinkClicked;

		Panel5.BackColor = Color.Black;
		Panel5.BorderStyle = BorderStyle.FixedSingle;
		Panel5.Controls.Add(lnkCommonDialog1White);
		Panel5.Location = new Point(85, 43);
		Panel5.Name = k.fe(975019234);
		Panel5.Size = new Size(135, 24);
		Panel5.TabIndex = 9;

		lnkCommonDialog1White.ActiveLinkColor = Color.White;
		lnkCommonDialog1White.AutoSize = true;
		lnkCommonDialog1White.LinkColor = Color.White;
		lnkCommonDialog1White.Location = new Point(2, 5);
		lnkCommonDialog1White.Name = k.fe(975019255);
		lnkCommonDialog1White.Size = new Size(35, 13);
		lnkCommonDialog1White.TabIndex = 4;
		lnkCommonDialog1White.TabStop = true;
		lnkCommonDialog1White.Text = k.fe(975019032);
		lnkCommonDialog1White.VisitedLinkColor = Color.White;
		lnkCommonDialog1White.LinkClicked += lnkCommonDialog1Color_LinkClicked;

		TxtEnlargeTrafficMultiplier.Location = new Point(85, 77);
		TxtEnlargeTrafficMultiplier.Maximum = 24;
		TxtEnlargeTrafficMultiplier.Minimum = 1;
		TxtEnlargeTrafficMultiplier.Name = k.fe(975019052);
		TxtEnlargeTrafficMultiplier.Size = new Size(39, 20);
		TxtEnlargeTrafficMultiplier.TabIndex = 7;
		TxtEnlargeTrafficMultiplier.Value = 2;

		TxtEnlargeTrafficWidthPixels2.Location = new Point(85, 19);
		TxtEnlargeTrafficWidthPixels2.Maximum = 64;
		TxtEnlargeTrafficWidthPixels2.Minimum = 1;
		TxtEnlargeTrafficWidthPixels2.Name = k.fe(975019057);
		TxtEnlargeTrafficWidthPixels2.Size = new Size(39, 20);
		TxtEnlargeTrafficWidthPixels2.TabIndex = 6;
		TxtEnlargeTrafficWidthPixels2.Value = 8;

		Label1.AutoSize = true;
		Label1.Location = new Point(11, 106);
		Label1.Name = k.fe(975019093);
		Label1.Size = new Size(54, 13);
		Label1.TabIndex = 3;
		Label1.Text = k.fe(975019110);

		Label2.AutoSize = true;
		Label2.Location = new Point(11, 79);
		Label2.Name = k.fe(975019127);
		Label2.Size = new Size(58, 13);
		Label2.TabIndex = 2;
		Label2.Text = k.fe(975019400);

		Label3.AutoSize = true;
		Label3.Location = new Point(11, 49);
		Label3.Name = k.fe(975019417);
		Label3.Size = new Size(55, 13);
		Label3.TabIndex = 1;
		Label3.Text = k.fe(975019434);

		Label4.AutoSize = true;
		Label4.Location = new Point(11, 21);
		Label4.Name = k.fe(975019451);
		Label4.Size = new Size(51, 13);
		Label4.TabIndex = 0;
		Label4.Text = k.fe(975019549);

		fraEnlargeElevation.Controls.Add(Panel6);
		fraEnlargeElevation.Controls.Add(TxtEnlargeElevationHeightPixels2);
		fraEnlargeElevation.Controls.Add(TxtEnlargeElevationWidthPixels2);
		fraEnlargeElevation.Controls.Add(Label18);
		fraEnlargeElevation.Controls.Add(Label19);
		fraEnlargeElevation.Controls.Add(Label20);
		fraEnlargeElevation.ForeColor = SystemColors.ControlText;
		fraEnlargeElevation.Location = new Point(286, 280);
		fraEnlargeElevation.Name = k.fe(975019468);
		fraEnlargeElevation.Size = new Size(234, 109);
		fraEnlargeElevation.TabIndex = 9;
		fraEnlargeElevation.TabStop = false;
		fraEnlargeElevation.Text = k.fe(975019484);

		Panel6.BackColor = Color.Black;
		Panel6.BorderStyle = BorderStyle.FixedSingle;
		Panel6.Controls.Add(lnkCommonDialog1Yellow);
		Panel6.Location = new Point(86, 75);
		Panel6.Name = k.fe(975019500);
		Panel6.Size = new Size(135, 24);
		Panel6.TabIndex = 11;

		lnkCommonDialog1Yellow.ActiveLinkColor = Color.Yellow;
		lnkCommonDialog1Yellow.AutoSize = true;
		lnkCommonDialog1Yellow.LinkColor = Color.Yellow;
		lnkCommonDialog1Yellow.Location = new Point(2, 5);
		lnkCommonDialog1Yellow.Name = k.fe(975019489);
		lnkCommonDialog1Yellow.Size = new Size(38, 13);
		lnkCommonDialog1Yellow.TabIndex = 7;
		lnkCommonDialog1Yellow.TabStop = true;
		lnkCommonDialog1Yellow.Text = k.fe(975019270);
		lnkCommonDialog1Yellow.VisitedLinkColor = Color.Yellow;
		lnkCommonDialog1Yellow.LinkClicked += lnkCommonDialog1Color_LinkClicked;

		TxtEnlargeElevationHeightPixels2.Location = new Point(86, 23);
		TxtEnlargeElevationHeightPixels2.Maximum = 99;
		TxtEnlargeElevationHeightPixels2.Minimum = 1;
		TxtEnlargeElevationHeightPixels2.Name = k.fe(975019291);
		TxtEnlargeElevationHeightPixels2.Size = new Size(39, 20);
		TxtEnlargeElevationHeightPixels2.TabIndex = 10;
		TxtEnlargeElevationHeightPixels2.Value = 5;

		TxtEnlargeElevationWidthPixels2.Location = new Point(86, 48);
		TxtEnlargeElevationWidthPixels2.Maximum = 64;
		TxtEnlargeElevationWidthPixels2.Minimum = 1;
		TxtEnlargeElevationWidthPixels2.Name = k.fe(975019327);
		TxtEnlargeElevationWidthPixels2.Size = new Size(39, 20);
		TxtEnlargeElevationWidthPixels2.TabIndex = 9;
		TxtEnlargeElevationWidthPixels2.Value = 8;

		Label18.AutoSize = true;
		Label18.Location = new Point(11, 80);
		Label18.Name = k.fe(975019331);
		Label18.Size = new Size(31, 13);
		Label18.TabIndex = 6;
		Label18.Text = k.fe(975019767);

		Label19.AutoSize = true;
		Label19.Location = new Point(11, 50);
		Label19.Name = k.fe(975019349);
		Label19.Size = new Size(51, 13);
		Label19.TabIndex = 5;
		Label19.Text = k.fe(975019549);

		Label20.AutoSize = true;
		Label20.Location = new Point(11, 25);
		Label20.Name = k.fe(975019367);
		Label20.Size = new Size(63, 13);
		Label20.TabIndex = 1;
		Label20.Text = k.fe(975019583);

		fraUpDownVSIGraph.Controls.Add(Panel9);
		fraUpDownVSIGraph.Controls.Add(Panel10);
		fraUpDownVSIGraph.Controls.Add(TxtUpDownVSIGraphPixelsAddAhead);
		fraUpDownVSIGraph.Controls.Add(TxtUpDownVSIGraphWidthPixels);
		fraUpDownVSIGraph.Controls.Add(Label5);
		fraUpDownVSIGraph.Controls.Add(Label6);
		fraUpDownVSIGraph.Controls.Add(Label7);
		fraUpDownVSIGraph.Controls.Add(Label8);
		fraUpDownVSIGraph.ForeColor = SystemColors.ControlText;
		fraUpDownVSIGraph.Location = new Point(550, 88);
		fraUpDownVSIGraph.Name = k.fe(975019385);
		fraUpDownVSIGraph.Size = new Size(230, 179);
		fraUpDownVSIGraph.TabIndex = 10;
		fraUpDownVSIGraph.TabStop = false;
		fraUpDownVSIGraph.Text = k.fe(975016585);

		Panel9.BackColor = Color.Black;
		Panel9.BorderStyle = BorderStyle.FixedSingle;
		Panel9.Controls.Add(lnkCommonDialog1Cyan2);
		Panel9.Location = new Point(85, 116);
		Panel9.Name = k.fe(975016623);
		Panel9.Size = new Size(135, 24);
		Panel9.TabIndex = 20;

		lnkCommonDialog1Cyan2.ActiveLinkColor = Color.Cyan;
		lnkCommonDialog1Cyan2.AutoSize = true;
		lnkCommonDialog1Cyan2.LinkColor = Color.Cyan;
		lnkCommonDialog1Cyan2.Location = new Point(3, 4);
		lnkCommonDialog1Cyan2.Name = k.fe(975016609);
		lnkCommonDialog1Cyan2.Size = new Size(31, 13);
		lnkCommonDialog1Cyan2.TabIndex = 6;
		lnkCommonDialog1Cyan2.TabStop = true;
		lnkCommonDialog1Cyan2.Text = k.fe(975016643);
		lnkCommonDialog1Cyan2.VisitedLinkColor = Color.Cyan;
		lnkCommonDialog1Cyan2.LinkClicked += lnkCommonDialog1Color_LinkClicked;

		Panel10.BackColor = Color.Black;
		Panel10.BorderStyle = BorderStyle.FixedSingle;
		Panel10.Controls.Add(lnkCommonDialog1Cyan);
		Panel10.Location = new Point(85, 48);
		Panel10.Name = k.fe(975016662);
		Panel10.Size = new Size(135, 24);
		Panel10.TabIndex = 19;

		lnkCommonDialog1Cyan.ActiveLinkColor = Color.Cyan;
		lnkCommonDialog1Cyan.AutoSize = true;
		lnkCommonDialog1Cyan.LinkColor = Color.Cyan;
		lnkCommonDialog1Cyan.Location = new Point(3, 5);
		lnkCommonDialog1Cyan.Name = k.fe(975016683);
		lnkCommonDialog1Cyan.Size = new Size(31, 13);
		lnkCommonDialog1Cyan.TabIndex = 7;
		lnkCommonDialog1Cyan.TabStop = true;
		lnkCommonDialog1Cyan.Text = k.fe(975016643);
		lnkCommonDialog1Cyan.VisitedLinkColor = Color.Cyan;
		lnkCommonDialog1Cyan.LinkClicked += lnkCommonDialog1Color_LinkClicked;

		TxtUpDownVSIGraphPixelsAddAhead.Location = new Point(85, 91);
		TxtUpDownVSIGraphPixelsAddAhead.Maximum = 24;
		TxtUpDownVSIGraphPixelsAddAhead.Minimum = 1;
		TxtUpDownVSIGraphPixelsAddAhead.Name = k.fe(975016461);
		TxtUpDownVSIGraphPixelsAddAhead.Size = new Size(39, 20);
		TxtUpDownVSIGraphPixelsAddAhead.TabIndex = 9;
		TxtUpDownVSIGraphPixelsAddAhead.Value = 2;

		TxtUpDownVSIGraphWidthPixels.Location = new Point(85, 25);
		TxtUpDownVSIGraphWidthPixels.Maximum = 64;
		TxtUpDownVSIGraphWidthPixels.Minimum = 1;
		TxtUpDownVSIGraphWidthPixels.Name = k.fe(975016495);
		TxtUpDownVSIGraphWidthPixels.Size = new Size(39, 20);
		TxtUpDownVSIGraphWidthPixels.TabIndex = 8;
		TxtUpDownVSIGraphWidthPixels.Value = 8;

		Label5.AutoSize = true;
		Label5.Location = new Point(11, 123);
		Label5.Name = k.fe(975016496);
		Label5.Size = new Size(54, 13);
		Label5.TabIndex = 3;
		Label5.Text = k.fe(975019110);

		Label6.AutoSize = true;
		Label6.Location = new Point(11, 93);
		Label6.Name = k.fe(975016517);
		Label6.Size = new Size(58, 13);
		Label6.TabIndex = 2;
		Label6.Text = k.fe(975019400);

		Label7.AutoSize = true;
		Label7.Location = new Point(11, 55);
		Label7.Name = k.fe(975016534);
		Label7.Size = new Size(55, 13);
		Label7.TabIndex = 1;
		Label7.Text = k.fe(975019434);

		Label8.AutoSize = true;
		Label8.Location = new Point(11, 27);
		Label8.Name = k.fe(975016552);
		Label8.Size = new Size(51, 13);
		Label8.TabIndex = 0;
		Label8.Text = k.fe(975019549);

		CommonDialog1Font.Font = new Font(k.fe(975016570), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);

		Frame5.Controls.Add(lnkCommonDialog1Font);
		Frame5.Controls.Add(Label21);
		Frame5.Controls.Add(Label22);
		Frame5.Controls.Add(Label23);
		Frame5.Controls.Add(txtDisplayDistance);
		Frame5.ForeColor = SystemColors.ControlText;
		Frame5.Location = new Point(286, 9);
		Frame5.Name = k.fe(975016846);
		Frame5.Size = new Size(234, 73);
		Frame5.TabIndex = 3;
		Frame5.TabStop = false;
		Frame5.Text = k.fe(975016862);

		lnkCommonDialog1Font.ActiveLinkColor = SystemColors.ControlText;
		lnkCommonDialog1Font.AutoSize = true;
		lnkCommonDialog1Font.LinkColor = SystemColors.ControlText;
		lnkCommonDialog1Font.Location = new Point(84, 45);
		lnkCommonDialog1Font.Name = k.fe(975016876);
		lnkCommonDialog1Font.Size = new Size(27, 13);
		lnkCommonDialog1Font.TabIndex = 4;
		lnkCommonDialog1Font.TabStop = true;
		lnkCommonDialog1Font.Text = k.fe(975016570);
		lnkCommonDialog1Font.Visible = false;
		lnkCommonDialog1Font.VisitedLinkColor = SystemColors.ControlText;
		lnkCommonDialog1Font.LinkClicked += lnkCommonDialog1Font_LinkClicked;

		Label21.AutoSize = true;
		Label21.Location = new Point(11, 45);
		Label21.Name = k.fe(975016865);
		Label21.Size = new Size(57, 13);
		Label21.TabIndex = 3;
		Label21.Text = k.fe(975016882);
		Label21.Visible = false;

		Label22.AutoSize = true;
		Label22.Location = new Point(133, 21);
		Label22.Name = k.fe(975016899);
		Label22.Size = new Size(20, 13);
		Label22.TabIndex = 2;
		Label22.Text = k.fe(975016916);

		Label23.AutoSize = true;
		Label23.Location = new Point(11, 21);
		Label23.Name = k.fe(975016941);
		Label23.Size = new Size(68, 13);
		Label23.TabIndex = 1;
		Label23.Text = k.fe(975016958);

		txtDisplayDistance.Location = new Point(85, 18);
		txtDisplayDistance.Name = k.fe(975016716);
		txtDisplayDistance.Size = new Size(40, 20);
		txtDisplayDistance.TabIndex = 0;
		txtDisplayDistance.Text = k.fe(975016730);

		Frame4.Controls.Add(optMSL);
		Frame4.Controls.Add(optRel);
		Frame4.Controls.Add(Panel1);
		Frame4.Controls.Add(Panel2);
		Frame4.ForeColor = SystemColors.ControlText;
		Frame4.Location = new Point(550, 9);
		Frame4.Name = k.fe(975016721);
		Frame4.Size = new Size(230, 69);
		Frame4.TabIndex = 4;
		Frame4.TabStop = false;
		Frame4.Text = k.fe(975016766);

		optMSL.AutoSize = true;
		optMSL.Location = new Point(109, 19);
		optMSL.Name = k.fe(975016783);
		optMSL.Size = new Size(59, 17);
		optMSL.TabIndex = 9;
		optMSL.Text = k.fe(975018209);
		optMSL.UseVisualStyleBackColor = true;

		optRel.AutoSize = true;
		optRel.Checked = true;
		optRel.Location = new Point(14, 19);
		optRel.Name = k.fe(975016798);
		optRel.Size = new Size(42, 17);
		optRel.TabIndex = 8;
		optRel.TabStop = true;
		optRel.Text = k.fe(975018218);
		optRel.UseVisualStyleBackColor = true;

		Panel1.BackColor = Color.Silver;
		Panel1.BorderStyle = BorderStyle.FixedSingle;
		Panel1.Location = new Point(174, 21);
		Panel1.Name = k.fe(975016787);
		Panel1.Size = new Size(24, 24);
		Panel1.TabIndex = 7;

		Panel2.BackColor = Color.Silver;
		Panel2.BorderStyle = BorderStyle.FixedSingle;
		Panel2.Location = new Point(64, 21);
		Panel2.Name = k.fe(975016804);
		Panel2.Size = new Size(24, 32);
		Panel2.TabIndex = 6;

		Frame6.Controls.Add(chkInfrared);
		Frame6.Controls.Add(chkElevation);
		Frame6.Location = new Point(12, 463);
		Frame6.Name = k.fe(975016824);
		Frame6.Size = new Size(256, 50);
		Frame6.TabIndex = 21;
		Frame6.TabStop = false;
		Frame6.Text = k.fe(975016072);

		chkInfrared.AutoSize = true;
		chkInfrared.ForeColor = SystemColors.ControlText;
		chkInfrared.Location = new Point(124, 23);
		chkInfrared.Name = k.fe(975016109);
		chkInfrared.Size = new Size(109, 17);
		chkInfrared.TabIndex = 1;
		chkInfrared.Text = k.fe(975016125);
		chkInfrared.UseVisualStyleBackColor = true;

		chkElevation.AutoSize = true;
		chkElevation.Checked = true;
		chkElevation.CheckState = CheckState.Checked;
		chkElevation.ForeColor = SystemColors.ControlText;
		chkElevation.Location = new Point(14, 23);
		chkElevation.Name = k.fe(975016132);
		chkElevation.Size = new Size(101, 17);
		chkElevation.TabIndex = 0;
		chkElevation.Text = k.fe(975016149);
		chkElevation.UseVisualStyleBackColor = true;

		fraAutopilotActiveColor.Controls.Add(cmbAutopilotActiveHeadingType);
		fraAutopilotActiveColor.Controls.Add(Label36);
		fraAutopilotActiveColor.Controls.Add(Label35);
		fraAutopilotActiveColor.Controls.Add(Label34);
		fraAutopilotActiveColor.Controls.Add(cmbAutopilotActiveSpeedType);
		fraAutopilotActiveColor.Controls.Add(cmbAutopilotActiveAltitudeType);
		fraAutopilotActiveColor.Location = new Point(12, 88);
		fraAutopilotActiveColor.Name = k.fe(975016191);
		fraAutopilotActiveColor.Size = new Size(255, 110);
		fraAutopilotActiveColor.TabIndex = 20;
		fraAutopilotActiveColor.TabStop = false;
		fraAutopilotActiveColor.Text = k.fe(975015948);

		cmbAutopilotActiveHeadingType.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbAutopilotActiveHeadingType.FormattingEnabled = true;
		cmbAutopilotActiveHeadingType.Items.AddRange(new object[] { k.fe(975018083), k.fe(975015959), k.fe(975015983), k.fe(975015975), k.fe(975015999), k.fe(975015991), k.fe(975016015), k.fe(975016007), k.fe(975016031), k.fe(975016023) });
		cmbAutopilotActiveHeadingType.Location = new Point(124, 76);
		cmbAutopilotActiveHeadingType.MaxDropDownItems = 2;
		cmbAutopilotActiveHeadingType.Name = k.fe(975016044);
		cmbAutopilotActiveHeadingType.Size = new Size(43, 21);
		cmbAutopilotActiveHeadingType.TabIndex = 14;

		Label36.AutoSize = true;
		Label36.ForeColor = SystemColors.ControlText;
		Label36.Location = new Point(16, 79);
		Label36.Name = k.fe(975016060);
		Label36.Size = new Size(81, 13);
		Label36.TabIndex = 13;
		Label36.Text = k.fe(975016334);

		Label35.AutoSize = true;
		Label35.ForeColor = SystemColors.ControlText;
		Label35.Location = new Point(16, 51);
		Label35.Name = k.fe(975016347);
		Label35.Size = new Size(66, 13);
		Label35.TabIndex = 12;
		Label35.Text = k.fe(975016365);

		Label34.AutoSize = true;
		Label34.ForeColor = SystemColors.ControlText;
		Label34.Location = new Point(16, 23);
		Label34.Name = k.fe(975016379);
		Label34.Size = new Size(76, 13);
		Label34.TabIndex = 11;
		Label34.Text = k.fe(975016397);

		cmbAutopilotActiveSpeedType.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbAutopilotActiveSpeedType.FormattingEnabled = true;
		cmbAutopilotActiveSpeedType.Items.AddRange(new object[] { k.fe(975018083), k.fe(975015959), k.fe(975015983), k.fe(975015975), k.fe(975015999), k.fe(975015991), k.fe(975016015), k.fe(975016007), k.fe(975016031), k.fe(975016023) });
		cmbAutopilotActiveSpeedType.Location = new Point(124, 48);
		cmbAutopilotActiveSpeedType.MaxDropDownItems = 2;
		cmbAutopilotActiveSpeedType.Name = k.fe(975016408);
		cmbAutopilotActiveSpeedType.Size = new Size(43, 21);
		cmbAutopilotActiveSpeedType.TabIndex = 10;

		cmbAutopilotActiveAltitudeType.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbAutopilotActiveAltitudeType.FormattingEnabled = true;
		cmbAutopilotActiveAltitudeType.Items.AddRange(new object[] { k.fe(975018083), k.fe(975015959), k.fe(975015983), k.fe(975015975), k.fe(975015999), k.fe(975015991), k.fe(975016015), k.fe(975016007), k.fe(975016031), k.fe(975016023) });
		cmbAutopilotActiveAltitudeType.Location = new Point(124, 20);
		cmbAutopilotActiveAltitudeType.MaxDropDownItems = 2;
		cmbAutopilotActiveAltitudeType.Name = k.fe(975016429);
		cmbAutopilotActiveAltitudeType.Size = new Size(43, 21);
		cmbAutopilotActiveAltitudeType.TabIndex = 9;

		Frame7.Controls.Add(cmbMode);
		Frame7.Location = new Point(12, 9);
		Frame7.Name = k.fe(975016445);
		Frame7.Size = new Size(256, 73);
		Frame7.TabIndex = 22;
		Frame7.TabStop = false;
		Frame7.Text = k.fe(975016202);

		cmbMode.DropDownStyle = ComboBoxStyle.DropDownList;
		cmbMode.FormattingEnabled = true;
		cmbMode.Items.AddRange(new object[] { k.fe(975018034), k.fe(975016217) });
		cmbMode.Location = new Point(15, 32);
		cmbMode.MaxDropDownItems = 2;
		cmbMode.Name = k.fe(975016235);
		cmbMode.Size = new Size(82, 21);
		cmbMode.TabIndex = 8;

		AcceptButton = cmdSave;
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		BackColor = SystemColors.Control;
		CancelButton = cmdClose;
		ClientSize = new Size(791, 569);
		ControlBox = false;
		Controls.Add(Frame7);
		Controls.Add(Frame6);
		Controls.Add(fraAutopilotActiveColor);
		Controls.Add(Frame4);
		Controls.Add(Frame5);
		Controls.Add(fraUpDownVSIGraph);
		Controls.Add(fraEnlargeElevation);
		Controls.Add(fraEnlargeTraffic);
		Controls.Add(Frame3);
		Controls.Add(Frame1);
		Controls.Add(Frame2);
		Controls.Add(cmdClose);
		Controls.Add(cmdSave);
		Controls.Add(fraDisplay);
		ForeColor = Color.Silver;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = k.fe(975016253);
		ShowInTaskbar = false;
		SizeGripStyle = SizeGripStyle.Hide;
		StartPosition = FormStartPosition.CenterParent;
		Text = k.fe(975016268);
		TopMost = true;
		Activated += SettingsForm_Activated;

		fraDisplay.ResumeLayout(false);
		fraDisplay.PerformLayout();
		Frame2.ResumeLayout(false);
		Frame2.PerformLayout();
		Panel7.ResumeLayout(false);
		Panel7.PerformLayout();
		((System.ComponentModel.ISupportInitialize)TxtFrame2HeightPixels).EndInit();
		((System.ComponentModel.ISupportInitialize)TxtFrame2WidthPixels).EndInit();
		Frame1.ResumeLayout(false);
		Frame1.PerformLayout();
		Panel3.ResumeLayout(false);
		Panel3.PerformLayout();
		((System.ComponentModel.ISupportInitialize)TxtFrame1HeightPixels).EndInit();
		((System.ComponentModel.ISupportInitialize)TxtFrame1WidthPixels).EndInit();
		Frame3.ResumeLayout(false);
		Frame3.PerformLayout();
		Panel8.ResumeLayout(false);
		Panel8.PerformLayout();
		((System.ComponentModel.ISupportInitialize)TxtFrame3HeightPixels).EndInit();
		((System.ComponentModel.ISupportInitialize)TxtFrame3WidthPixels).EndInit();
		fraEnlargeTraffic.ResumeLayout(false);
		fraEnlargeTraffic.PerformLayout();
		Panel4.ResumeLayout(false);
		Panel4.PerformLayout();
		Panel5.ResumeLayout(false);
		Panel5.PerformLayout();
		((System.ComponentModel.ISupportInitialize)TxtEnlargeTrafficMultiplier).EndInit();
		((System.ComponentModel.ISupportInitialize)TxtEnlargeTrafficWidthPixels2).EndInit();
		fraEnlargeElevation.ResumeLayout(false);
		fraEnlargeElevation.PerformLayout();
		Panel6.ResumeLayout(false);
		Panel6.PerformLayout();
		((System.ComponentModel.ISupportInitialize)TxtEnlargeElevationHeightPixels2).EndInit();
		((System.ComponentModel.ISupportInitialize)TxtEnlargeElevationWidthPixels2).EndInit();
		fraUpDownVSIGraph.ResumeLayout(false);
		fraUpDownVSIGraph.PerformLayout();
		Panel9.ResumeLayout(false);
		Panel9.PerformLayout();
		Panel10.ResumeLayout(false);
		Panel10.PerformLayout();
		((System.ComponentModel.ISupportInitialize)TxtUpDownVSIGraphPixelsAddAhead).EndInit();
		((System.ComponentModel.ISupportInitialize)TxtUpDownVSIGraphWidthPixels).EndInit();
		Frame5.ResumeLayout(false);
		Frame5.PerformLayout();
		Frame4.ResumeLayout(false);
		Frame4.PerformLayout();
		Frame6.ResumeLayout(false);
		Frame6.PerformLayout();
		fraAutopilotActiveColor.ResumeLayout(false);
		fraAutopilotActiveColor.PerformLayout();
		Frame7.ResumeLayout(false);
		ResumeLayout(false);
	}

}
