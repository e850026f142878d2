/*
 * Shows a fixed tool window of instrument options and keeps them in one section of the instrument
 * ini through Utility.IniFiles. The constructor only builds the controls with their designer
 * values. The first Activated event detaches its own handler and calls InitIni, which overwrites
 * each control from its stored key or from a hard-coded default. OK runs TakeOverSettings, which
 * writes every control back under the same section and keys, then closes; Cancel only closes.
 * Reading and writing rely on identical key strings and stored values on both sides, so a key or
 * value renamed in one method must be renamed in the other.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility;

/// <summary>
/// Setup.
/// </summary>
public sealed class SettingsForm : Form
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    System.ComponentModel.IContainer components;

    /// <summary>
    /// Set as the form's AcceptButton, so pressing Enter also runs btnOk_Click and with it the
    /// save.
    /// </summary>
    private System.Windows.Forms.Button btnOk;
    /// <summary>
    /// Set as the form's CancelButton with DialogResult.Cancel, so pressing Escape clicks it and
    /// closes without writing anything.
    /// </summary>
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.GroupBox groupBox1;
    /// <summary>
    /// Drop-down list with the two entries "kt/kph" and "mph/kph". Its Text is stored as is under
    /// the key "kt/kph".
    /// </summary>
    private System.Windows.Forms.ComboBox cboUnit;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.CheckBox cbxSlipScala;
    private System.Windows.Forms.CheckBox cbxYawScala;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.RadioButton rbCruiseMode;
    private System.Windows.Forms.RadioButton rbLandingMode;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label lblDistance;
    /// <summary>
    /// Both IAS combos hold the same ten entries, from "60 KT" down to "15 KT" in steps of 5 kt.
    /// The "60 KT" fallback in InitIni is the first of them.
    /// </summary>
    private System.Windows.Forms.ComboBox cboStallIAS;
    private System.Windows.Forms.ComboBox cboDistance;
    private System.Windows.Forms.GroupBox groupBox5;
    private System.Windows.Forms.CheckBox cbxCruiseReference;
    private System.Windows.Forms.CheckBox cbxCircuitOfThreeDegree;
    private System.Windows.Forms.GroupBox groupBox6;
    /// <summary>
    /// The designer text "1" equals the value InitIni falls back to when the key is absent.
    /// </summary>
    private System.Windows.Forms.TextBox tbxThreeDegreeRange;
    /// <summary>
    /// The designer text "20" equals the InitIni fallback for a missing key.
    /// </summary>
    private System.Windows.Forms.TextBox tbxMaxIasDistance;
    private System.Windows.Forms.Label lbl;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox cbxShowSetup;
    private System.Windows.Forms.GroupBox groupBox8;
    /// <summary>
    /// The three SYS buttons share groupBox8, so checking one by click or in code unchecks the
    /// other two. That is why InitIni sets only the chosen button.
    /// </summary>
    private System.Windows.Forms.RadioButton rbSYS1;
    private System.Windows.Forms.RadioButton rbSYS2;
    private System.Windows.Forms.RadioButton rbSYS3;

    /// <summary>
    /// Constructor.
    /// </summary>
    public SettingsForm()
    {
        // Only builds the controls and hooks Activated. Stored settings are not read here, so the
        // controls hold designer values until the form is first activated.
        this.InitializeComponent();
    }
    /// <summary>
    /// Write settings to ini-file.
    /// </summary>
    private void TakeOverSettings()
    {
        // The section name is this.Name, which InitializeComponent sets to "Setup" and not the
        // class name, so renaming the form in the designer moves every stored key to a new
        // section.
        Utility.IniFiles.WriteInstrumentIni(this.Name, "kt/kph", this.cboUnit.Text);
        // bool.ToString writes "True" or "False", which are the forms that Convert.ToBoolean and
        // bool.Parse in InitIni read back.
        Utility.IniFiles.WriteInstrumentIni(this.Name, "cbxSlipScala.Checked", this.cbxSlipScala.Checked.ToString());
        Utility.IniFiles.WriteInstrumentIni(this.Name, "cbxYawScala.Checked", this.cbxYawScala.Checked.ToString());
        // Only one of the two mode radio buttons can be checked, so an unchecked cruise button is
        // stored as landing mode.
        if (this.rbCruiseMode.Checked)
        {
            // The stored value is the control name, and InitIni tests for exactly "rbCruiseMode".
            Utility.IniFiles.WriteInstrumentIni(this.Name, "Flugmodus", "rbCruiseMode");
        }
        else
        {
            Utility.IniFiles.WriteInstrumentIni(this.Name, "Flugmodus", "rbLandingMode");
        }

        // The text boxes and combo texts are written exactly as shown. Nothing here checks that
        // the box values are numbers.
        Utility.IniFiles.WriteInstrumentIni(this.Name, "cboDistance.Text", this.cboDistance.Text);
        Utility.IniFiles.WriteInstrumentIni(this.Name, "cboStallIAS.Text", this.cboStallIAS.Text);
        Utility.IniFiles.WriteInstrumentIni(this.Name, "cbxCircuitOfThreeDegree.Checked", this.cbxCircuitOfThreeDegree.Checked.ToString());
        Utility.IniFiles.WriteInstrumentIni(this.Name, "cbxCruiseReference.Checked", this.cbxCruiseReference.Checked.ToString());
        Utility.IniFiles.WriteInstrumentIni(this.Name, "cbxShowSetup.Checked", this.cbxShowSetup.Checked.ToString());
        Utility.IniFiles.WriteInstrumentIni(this.Name, "tbxMaxIasDistance.Text", this.tbxMaxIasDistance.Text);
        Utility.IniFiles.WriteInstrumentIni(this.Name, "tbxThreeDegreeRange.Text", this.tbxThreeDegreeRange.Text);

        // The SYS 1 choice is stored as "SYS 1" while the other two use their control names.
        // InitIni compares against these exact strings, so any change must be made on both sides.
        if (this.rbSYS3.Checked)
        {
            // If none of the three buttons is checked, the chain writes nothing and the earlier
            // stored value stays in place.
            Utility.IniFiles.WriteInstrumentIni(this.Name, "Systemausfallmodus", "rbSYS3");
        }
        else if (this.rbSYS2.Checked)
        {
            Utility.IniFiles.WriteInstrumentIni(this.Name, "Systemausfallmodus", "rbSYS2");
        }
        else if (this.rbSYS1.Checked)
        {
            Utility.IniFiles.WriteInstrumentIni(this.Name, "Systemausfallmodus", "SYS 1");
        }
    }

    /// <summary>
    /// Read settings from ini-file into the controls.
    /// </summary>
    private void InitIni()
    {
        // This runs on the first Activated event only, so switching away from the dialog and back
        // keeps unsaved edits. A key missing from the file comes back as null and takes the
        // default in the else branch.
        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "cboDistance.Text") != null)
        {
            // Each setting calls ReadInstrumentIni twice, once for the null test and once for the
            // value, so the lookup runs twice per key.
            this.cboDistance.Text = Utility.IniFiles.ReadInstrumentIni(this.Name, "cboDistance.Text");
        }
        else
        {
            this.cboDistance.Text = "60 KT";
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "cboStallIAS.Text") != null)
        {
            this.cboStallIAS.Text = Utility.IniFiles.ReadInstrumentIni(this.Name, "cboStallIAS.Text");
        }
        else
        {
            this.cboStallIAS.Text = "60 KT";
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxCircuitOfThreeDegree.Checked") != null)
        {
            // Convert.ToBoolean here and bool.Parse below accept only "True" or "False" in any
            // case, with surrounding whitespace allowed. Any other stored text throws a
            // FormatException out of the Activated handler.
            this.cbxCircuitOfThreeDegree.Checked = System.Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxCircuitOfThreeDegree.Checked"));
        }
        else
        {
            // Matches the designer's checked state, so in effect a missing key leaves this box as
            // designed.
            this.cbxCircuitOfThreeDegree.Checked = true;
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxCruiseReference.Checked") != null)
        {
            this.cbxCruiseReference.Checked = System.Convert.ToBoolean(Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxCruiseReference.Checked"));
        }
        else
        {
            this.cbxCruiseReference.Checked = false;
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxShowSetup.Checked") != null)
        {
            // The missing-key default is false, although the designer starts this box checked. The
            // value from the file or this default wins over the designer value.
            this.cbxShowSetup.Checked = bool.Parse(Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxShowSetup.Checked"));
        }
        else
        {
            this.cbxShowSetup.Checked = false;
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "tbxMaxIasDistance.Text") != null)
        {
            this.tbxMaxIasDistance.Text = Utility.IniFiles.ReadInstrumentIni(this.Name, "tbxMaxIasDistance.Text");
        }
        else
        {
            this.tbxMaxIasDistance.Text = "20";
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "tbxThreeDegreeRange.Text") != null)
        {
            this.tbxThreeDegreeRange.Text = Utility.IniFiles.ReadInstrumentIni(this.Name, "tbxThreeDegreeRange.Text");
        }
        else
        {
            this.tbxThreeDegreeRange.Text = "1";
        }

        // The key "kt/kph" is also the first unit entry, which is used as the default when the key
        // is absent.
        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "kt/kph") != null)
        {
            this.cboUnit.Text = Utility.IniFiles.ReadInstrumentIni(this.Name, "kt/kph");
        }
        else
        {
            this.cboUnit.Text = "kt/kph";
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxSlipScala.Checked") != null)
        {
            // The null test above matters here: bool.Parse rejects null with an
            // ArgumentNullException, whereas Convert.ToBoolean returns false for a null string.
            this.cbxSlipScala.Checked = bool.Parse(Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxSlipScala.Checked"));
        }
        else
        {
            this.cbxSlipScala.Checked = true;
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxYawScala.Checked") != null)
        {
            this.cbxYawScala.Checked = bool.Parse(Utility.IniFiles.ReadInstrumentIni(this.Name, "cbxYawScala.Checked"));
        }
        else
        {
            // The missing-key default is false, although the designer starts this box checked.
            this.cbxYawScala.Checked = false;
        }

        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "Flugmodus") != null)
        {
            // Any stored value other than "rbCruiseMode" selects landing mode.
            if (Utility.IniFiles.ReadInstrumentIni(this.Name, "Flugmodus") == "rbCruiseMode")
            {
                // Checking one mode button unchecks its sibling in groupBox3, so only the chosen
                // button is set. The test above is an ordinal, case-sensitive compare, so a stored
                // "rbcruisemode" selects landing mode.
                this.rbCruiseMode.Checked = true;
            }
            else
            {
                this.rbLandingMode.Checked = true;
            }
        }
        else
        {
            this.rbLandingMode.Checked = true;
        }

        // An unknown stored value selects SYS 3, but a missing key selects SYS 1. The designer
        // default of SYS 3 is therefore overridden on first use.
        if (Utility.IniFiles.ReadInstrumentIni(this.Name, "Systemausfallmodus") != null)
        {
            // This compare is case-sensitive too. A stored "rbsys2" matches none of the three
            // strings and ends in the SYS 3 branch.
            if (Utility.IniFiles.ReadInstrumentIni(this.Name, "Systemausfallmodus") == "rbSYS3")
            {
                this.rbSYS3.Checked = true;
            }
            else if (Utility.IniFiles.ReadInstrumentIni(this.Name, "Systemausfallmodus") == "rbSYS2")
            {
                this.rbSYS2.Checked = true;
            }
            else if (Utility.IniFiles.ReadInstrumentIni(this.Name, "Systemausfallmodus") == "SYS 1")
            {
                this.rbSYS1.Checked = true;
            }
            else
            {
                this.rbSYS3.Checked = true;
            }
        }
        else
        {
            this.rbSYS1.Checked = true;
        }
    }

    private void btnOk_Click(object sender, System.EventArgs e)
    {
        // Settings are written only on OK, and before Close, so the dialog's values are still
        // readable.
        this.TakeOverSettings();
        // If TakeOverSettings throws, Close is not reached and the dialog stays open with the
        // user's edits.
        this.Close();
    }

    /// <summary>
    /// Escape reaches this handler too, because btnCancel is the CancelButton.
    /// </summary>
    private void btnCancel_Click(object sender, System.EventArgs e)
    {
        // Cancel writes nothing. Since InitIni reloads from the file on the next activation, edits
        // are dropped.
        this.Close();
    }

    /// <summary>
    /// Activated fires on the first show and on every later return of focus to the form; the ini
    /// is read on the first one only.
    /// </summary>
    private void Setup_Activated(object sender, System.EventArgs e)
    {
        // The handler removes itself before reading. If InitIni then throws on a bad boolean,
        // later activations do not retry the load, and the controls keep whatever was set before
        // the failure.
        this.Activated -= new System.EventHandler(this.Setup_Activated);
        this.InitIni();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // components stays null unless the designer adds a component that needs a container, hence
        // the check.
        if (disposing && (this.components != null))
        {
            // Disposes the container and the components it holds. base.Dispose then disposes the
            // form and its child controls.
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// Befehle innerhalb diese Methode nicht mit dem Code-/Editor bearbeiten.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnOk = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.cboUnit = new System.Windows.Forms.ComboBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.cbxYawScala = new System.Windows.Forms.CheckBox();
        this.cbxSlipScala = new System.Windows.Forms.CheckBox();
        this.groupBox3 = new System.Windows.Forms.GroupBox();
        this.rbCruiseMode = new System.Windows.Forms.RadioButton();
        this.rbLandingMode = new System.Windows.Forms.RadioButton();
        this.groupBox4 = new System.Windows.Forms.GroupBox();
        this.label2 = new System.Windows.Forms.Label();
        this.lblDistance = new System.Windows.Forms.Label();
        this.cboStallIAS = new System.Windows.Forms.ComboBox();
        this.cboDistance = new System.Windows.Forms.ComboBox();
        this.groupBox5 = new System.Windows.Forms.GroupBox();
        this.cbxCruiseReference = new System.Windows.Forms.CheckBox();
        this.cbxCircuitOfThreeDegree = new System.Windows.Forms.CheckBox();
        this.groupBox6 = new System.Windows.Forms.GroupBox();
        this.tbxThreeDegreeRange = new System.Windows.Forms.TextBox();
        this.tbxMaxIasDistance = new System.Windows.Forms.TextBox();
        this.lbl = new System.Windows.Forms.Label();
        this.label3 = new System.Windows.Forms.Label();
        this.cbxShowSetup = new System.Windows.Forms.CheckBox();
        this.groupBox8 = new System.Windows.Forms.GroupBox();
        this.rbSYS1 = new System.Windows.Forms.RadioButton();
        this.rbSYS2 = new System.Windows.Forms.RadioButton();
        this.rbSYS3 = new System.Windows.Forms.RadioButton();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox3.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.groupBox6.SuspendLayout();
        this.groupBox8.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnOk
        // 
        this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnOk.Location = new System.Drawing.Point(12, 501);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(79, 27);
        this.btnOk.TabIndex = 0;
        this.btnOk.Text = "OK";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(213, 501);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(81, 29);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.cboUnit);
        this.groupBox1.Location = new System.Drawing.Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(283, 56);
        this.groupBox1.TabIndex = 10;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Unit";
        // 
        // cboUnit
        // 
        this.cboUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboUnit.FormattingEnabled = true;
        this.cboUnit.Items.AddRange(new object[] {
        "kt/kph",
        "mph/kph"});
        this.cboUnit.Location = new System.Drawing.Point(18, 23);
        this.cboUnit.MaxDropDownItems = 2;
        this.cboUnit.Name = "cboUnit";
        this.cboUnit.Size = new System.Drawing.Size(82, 21);
        this.cboUnit.TabIndex = 8;
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.cbxYawScala);
        this.groupBox2.Controls.Add(this.cbxSlipScala);
        this.groupBox2.Location = new System.Drawing.Point(13, 173);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(283, 54);
        this.groupBox2.TabIndex = 11;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "ST&&SL-Skala";
        // 
        // cbxYawScala
        // 
        this.cbxYawScala.AutoSize = true;
        this.cbxYawScala.Checked = true;
        this.cbxYawScala.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbxYawScala.Location = new System.Drawing.Point(152, 26);
        this.cbxYawScala.Name = "cbxYawScala";
        this.cbxYawScala.Size = new System.Drawing.Size(117, 17);
        this.cbxYawScala.TabIndex = 1;
        this.cbxYawScala.Text = "ST mit 1-Strich-Skala";
        this.cbxYawScala.UseVisualStyleBackColor = true;
        // 
        // cbxSlipScala
        // 
        this.cbxSlipScala.AutoSize = true;
        this.cbxSlipScala.Checked = true;
        this.cbxSlipScala.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbxSlipScala.Location = new System.Drawing.Point(17, 26);
        this.cbxSlipScala.Name = "cbxSlipScala";
        this.cbxSlipScala.Size = new System.Drawing.Size(121, 17);
        this.cbxSlipScala.TabIndex = 0;
        this.cbxSlipScala.Text = "SL mit 2-Strich-Skala";
        this.cbxSlipScala.UseVisualStyleBackColor = true;
        // 
        // groupBox3
        // 
        this.groupBox3.Controls.Add(this.rbCruiseMode);
        this.groupBox3.Controls.Add(this.rbLandingMode);
        this.groupBox3.Location = new System.Drawing.Point(12, 234);
        this.groupBox3.Name = "groupBox3";
        this.groupBox3.Size = new System.Drawing.Size(282, 49);
        this.groupBox3.TabIndex = 12;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = "Flugmodus";
        // 
        // rbCruiseMode
        // 
        this.rbCruiseMode.AutoSize = true;
        this.rbCruiseMode.Location = new System.Drawing.Point(153, 22);
        this.rbCruiseMode.Name = "rbCruiseMode";
        this.rbCruiseMode.Size = new System.Drawing.Size(46, 17);
        this.rbCruiseMode.TabIndex = 1;
        this.rbCruiseMode.Text = "Cruise";
        this.rbCruiseMode.UseVisualStyleBackColor = true;
        // 
        // rbLandingMode
        // 
        this.rbLandingMode.AutoSize = true;
        this.rbLandingMode.Checked = true;
        this.rbLandingMode.Location = new System.Drawing.Point(18, 22);
        this.rbLandingMode.Name = "rbLandingMode";
        this.rbLandingMode.Size = new System.Drawing.Size(63, 17);
        this.rbLandingMode.TabIndex = 0;
        this.rbLandingMode.TabStop = true;
        this.rbLandingMode.Text = "Landing Mode";
        this.rbLandingMode.UseVisualStyleBackColor = true;
        // 
        // groupBox4
        // 
        this.groupBox4.Controls.Add(this.label2);
        this.groupBox4.Controls.Add(this.lblDistance);
        this.groupBox4.Controls.Add(this.cboStallIAS);
        this.groupBox4.Controls.Add(this.cboDistance);
        this.groupBox4.Location = new System.Drawing.Point(12, 436);
        this.groupBox4.Name = "groupBox4";
        this.groupBox4.Size = new System.Drawing.Size(282, 50);
        this.groupBox4.TabIndex = 13;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = "Reference IAS";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(121, 23);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(32, 13);
        this.label2.TabIndex = 12;
        this.label2.Text = "Outer";
        // 
        // lblDistance
        // 
        this.lblDistance.AutoSize = true;
        this.lblDistance.Location = new System.Drawing.Point(11, 23);
        this.lblDistance.Name = "lblDistance";
        this.lblDistance.Size = new System.Drawing.Size(36, 13);
        this.lblDistance.TabIndex = 11;
        this.lblDistance.Text = "Stall :";
        // 
        // cboStallIAS
        // 
        this.cboStallIAS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboStallIAS.FormattingEnabled = true;
        this.cboStallIAS.Items.AddRange(new object[] {
        "60 KT",
        "55 KT",
        "50 KT",
        "45 KT",
        "40 KT",
        "35 KT",
        "30 KT",
        "25 KT",
        "20 KT",
        "15 KT"});
        this.cboStallIAS.Location = new System.Drawing.Point(163, 19);
        this.cboStallIAS.MaxDropDownItems = 2;
        this.cboStallIAS.Name = "cboStallIAS";
        this.cboStallIAS.Size = new System.Drawing.Size(43, 21);
        this.cboStallIAS.TabIndex = 10;
        // 
        // cboDistance
        // 
        this.cboDistance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cboDistance.FormattingEnabled = true;
        this.cboDistance.Items.AddRange(new object[] {
        "60 KT",
        "55 KT",
        "50 KT",
        "45 KT",
        "40 KT",
        "35 KT",
        "30 KT",
        "25 KT",
        "20 KT",
        "15 KT"});
        this.cboDistance.Location = new System.Drawing.Point(52, 19);
        this.cboDistance.MaxDropDownItems = 2;
        this.cboDistance.Name = "cboDistance";
        this.cboDistance.Size = new System.Drawing.Size(37, 21);
        this.cboDistance.TabIndex = 9;
        // 
        // groupBox5
        // 
        this.groupBox5.Controls.Add(this.cbxCruiseReference);
        this.groupBox5.Controls.Add(this.cbxCircuitOfThreeDegree);
        this.groupBox5.Location = new System.Drawing.Point(13, 374);
        this.groupBox5.Name = "groupBox5";
        this.groupBox5.Size = new System.Drawing.Size(281, 50);
        this.groupBox5.TabIndex = 16;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = "Cirquit Of Three Degree";
        // 
        // cbxCruiseReference
        // 
        this.cbxCruiseReference.AutoSize = true;
        this.cbxCruiseReference.Location = new System.Drawing.Point(152, 23);
        this.cbxCruiseReference.Name = "cbxCruiseReference";
        this.cbxCruiseReference.Size = new System.Drawing.Size(109, 17);
        this.cbxCruiseReference.TabIndex = 1;
        this.cbxCruiseReference.Text = "Cruise Reference";
        this.cbxCruiseReference.UseVisualStyleBackColor = true;
        // 
        // cbxCircuitOfThreeDegree
        // 
        this.cbxCircuitOfThreeDegree.AutoSize = true;
        this.cbxCircuitOfThreeDegree.Checked = true;
        this.cbxCircuitOfThreeDegree.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbxCircuitOfThreeDegree.Location = new System.Drawing.Point(14, 23);
        this.cbxCircuitOfThreeDegree.Name = "cbxCircuitOfThreeDegree";
        this.cbxCircuitOfThreeDegree.Size = new System.Drawing.Size(101, 17);
        this.cbxCircuitOfThreeDegree.TabIndex = 0;
        this.cbxCircuitOfThreeDegree.Text = "Control Circuit";
        this.cbxCircuitOfThreeDegree.UseVisualStyleBackColor = true;
        // 
        // groupBox6
        // 
        this.groupBox6.Controls.Add(this.tbxThreeDegreeRange);
        this.groupBox6.Controls.Add(this.tbxMaxIasDistance);
        this.groupBox6.Controls.Add(this.lbl);
        this.groupBox6.Controls.Add(this.label3);
        this.groupBox6.Controls.Add(this.cbxShowSetup);
        this.groupBox6.Location = new System.Drawing.Point(13, 293);
        this.groupBox6.Name = "groupBox6";
        this.groupBox6.Size = new System.Drawing.Size(281, 72);
        this.groupBox6.TabIndex = 17;
        this.groupBox6.TabStop = false;
        this.groupBox6.Text = "Cirquit Of Three Degree";
        // 
        // tbxThreeDegreeRange
        // 
        this.tbxThreeDegreeRange.Location = new System.Drawing.Point(207, 42);
        this.tbxThreeDegreeRange.Name = "tbxThreeDegreeRange";
        this.tbxThreeDegreeRange.Size = new System.Drawing.Size(22, 20);
        this.tbxThreeDegreeRange.TabIndex = 5;
        this.tbxThreeDegreeRange.Text = "1";
        // 
        // tbxMaxIasDistance
        // 
        this.tbxMaxIasDistance.Location = new System.Drawing.Point(78, 42);
        this.tbxMaxIasDistance.Name = "tbxMaxIasDistance";
        this.tbxMaxIasDistance.Size = new System.Drawing.Size(23, 20);
        this.tbxMaxIasDistance.TabIndex = 4;
        this.tbxMaxIasDistance.Text = "20";
        // 
        // lbl
        // 
        this.lbl.AutoSize = true;
        this.lbl.Location = new System.Drawing.Point(127, 45);
        this.lbl.Name = "lbl";
        this.lbl.Size = new System.Drawing.Size(83, 13);
        this.lbl.TabIndex = 3;
        this.lbl.Text = "three degree at";
        // 
        // label3
        // 
        this.label3.AutoSize = true;
        this.label3.Location = new System.Drawing.Point(15, 45);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(66, 13);
        this.label3.TabIndex = 2;
        this.label3.Text = "IAS view at";
        // 
        // cbxShowSetup
        // 
        this.cbxShowSetup.AutoSize = true;
        this.cbxShowSetup.Checked = true;
        this.cbxShowSetup.CheckState = System.Windows.Forms.CheckState.Checked;
        this.cbxShowSetup.Location = new System.Drawing.Point(18, 22);
        this.cbxShowSetup.Name = "cbxShowSetup";
        this.cbxShowSetup.Size = new System.Drawing.Size(116, 17);
        this.cbxShowSetup.TabIndex = 1;
        this.cbxShowSetup.Text = "Show three degree";
        this.cbxShowSetup.UseVisualStyleBackColor = true;
        // 
        // groupBox8
        // 
        this.groupBox8.Controls.Add(this.rbSYS1);
        this.groupBox8.Controls.Add(this.rbSYS2);
        this.groupBox8.Controls.Add(this.rbSYS3);
        this.groupBox8.Location = new System.Drawing.Point(12, 83);
        this.groupBox8.Name = "groupBox8";
        this.groupBox8.Size = new System.Drawing.Size(284, 78);
        this.groupBox8.TabIndex = 24;
        this.groupBox8.TabStop = false;
        this.groupBox8.Text = "Systemausfallmodus";
        // 
        // rbSYS1
        // 
        this.rbSYS1.AutoSize = true;
        this.rbSYS1.Location = new System.Drawing.Point(18, 47);
        this.rbSYS1.Name = "rbSYS1";
        this.rbSYS1.Size = new System.Drawing.Size(62, 17);
        this.rbSYS1.TabIndex = 2;
        this.rbSYS1.TabStop = true;
        this.rbSYS1.Text = "SYS 1";
        this.rbSYS1.UseVisualStyleBackColor = true;
        // 
        // rbSYS2
        // 
        this.rbSYS2.AutoSize = true;
        this.rbSYS2.Location = new System.Drawing.Point(142, 24);
        this.rbSYS2.Name = "rbSYS2";
        this.rbSYS2.Size = new System.Drawing.Size(91, 17);
        this.rbSYS2.TabIndex = 1;
        this.rbSYS2.TabStop = true;
        this.rbSYS2.Text = "SYS 2";
        this.rbSYS2.UseVisualStyleBackColor = true;
        // 
        // rbSYS3
        // 
        this.rbSYS3.AutoSize = true;
        this.rbSYS3.Checked = true;
        this.rbSYS3.Location = new System.Drawing.Point(18, 24);
        this.rbSYS3.Name = "rbSYS3";
        this.rbSYS3.Size = new System.Drawing.Size(95, 17);
        this.rbSYS3.TabIndex = 0;
        this.rbSYS3.TabStop = true;
        this.rbSYS3.Text = "SYS 3";
        this.rbSYS3.UseVisualStyleBackColor = true;
        // 
        // SettingsForm
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(308, 542);
        this.ControlBox = false;
        this.Controls.Add(this.groupBox8);
        this.Controls.Add(this.groupBox6);
        this.Controls.Add(this.groupBox5);
        this.Controls.Add(this.groupBox4);
        this.Controls.Add(this.groupBox3);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Setup";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Install";
        this.TopMost = true;
        this.Activated += new System.EventHandler(this.Setup_Activated);
        this.groupBox1.ResumeLayout(false);
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.groupBox6.ResumeLayout(false);
        this.groupBox6.PerformLayout();
        this.groupBox8.ResumeLayout(false);
        this.groupBox8.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion
}
