using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utility;

/// <summary>
/// Settings dialog for the instrument. It exposes no properties: values are passed only through the
/// instrument INI file, read on first activation and written on OK.
/// </summary>
public sealed class InstrumentSettingsForm : Form
{
    private IContainer components;
    private Button okButton;
    private Button cancelButton;
    private GroupBox groupBox1;
    private Label label1;
    private ComboBox comboBoxResolution;
    private GroupBox groupBox2;
    private Label label4;
    private TextBox textBox8;
    private TextBox textBox2;
    private TextBox textBox3;
    private Label label9;
    private Label label3;
    private GroupBox groupBox4;
    private CheckBox checkBox4;
    private CheckBox checkBox3;
    private GroupBox groupBox5;
    private Label label15;
    private Label label14;
    private ComboBox comboBox2;
    private ComboBox comboBox1;
    private Label label6;
    private TextBox textBox4;
    private TextBox textBox5;
    private Label label5;
    private ComboBox comboBoxOvf2;
    private Label label2;
    private TextBox textBox1;
    private TextBox textBox9;
    private Label label10;
    private Label label8;
    private TextBox textBox6;
    private TextBox textBox7;
    private Label label7;
    private CheckBox checkBox2;
    private CheckBox checkBox1;
    private GroupBox groupBox3;
    private TextBox textBox11;
    private Label label12;
    private TextBox textBox10;
    private Label label11;
    private TextBox textBox12;
    private Label label13;

    /// <summary>
    /// Nothing is loaded here. Loading waits for the first Activated event.
    /// </summary>
    public InstrumentSettingsForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Every control is stored under the same section as a separate key. Each section/key pair here
    /// must match the one read in LoadGuiSettings, or the value will not survive a reopen. Text is
    /// written exactly as typed, with no parsing or range checking.
    /// </summary>
    private void SaveGuiSettings()
    {
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491709), comboBoxResolution.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491656), comboBoxOvf2.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491674), textBox1.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491621), textBox11.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491636), textBox12.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491592), textBox10.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491614), textBox2.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491566), textBox3.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491576), textBox4.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491534), textBox5.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491550), textBox6.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491500), textBox7.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491516), textBox8.Text);
        // bool.ToString() writes "True" or "False", which Convert.ToBoolean reads back on load.
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491475), checkBox1.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491425), textBox9.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491447), checkBox2.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491397), comboBox1.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491415), comboBox2.Text);
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491362), checkBox3.Checked.ToString());
        IniFiles.WriteInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491383), checkBox4.Checked.ToString());
    }

    /// <summary>
    /// A null read means the key is absent, and the fallback in the else branch is used. An empty
    /// string is not null, so it is assigned as-is. Each key is read twice: once for the test and
    /// once for the value.
    /// </summary>
    private void LoadGuiSettings()
    {
        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491709)) != null)
        {
            comboBoxResolution.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491709));
        }
        else
        {
            comboBoxResolution.Text = StringDecoder.ak(1517491333);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491656)) != null)
        {
            comboBoxOvf2.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491656));
        }
        else
        {
            comboBoxOvf2.Text = StringDecoder.ak(1517491341);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491674)) != null)
        {
            textBox1.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491674));
        }
        else
        {
            // The fallbacks here, not the designer values, are what the user sees when a key is
            // absent. Some differ from the designer's initial values, for example textBox8,
            // textBox11, textBox12 and checkBox1.
            textBox1.Text = StringDecoder.ak(1517491354);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491621)) != null)
        {
            textBox11.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491621));
        }
        else
        {
            textBox11.Text = StringDecoder.ak(1517491303);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491636)) != null)
        {
            textBox12.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491636));
        }
        else
        {
            textBox12.Text = StringDecoder.ak(1517491309);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491592)) != null)
        {
            textBox10.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491592));
        }
        else
        {
            textBox10.Text = StringDecoder.ak(1517491317);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491614)) != null)
        {
            textBox2.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491614));
        }
        else
        {
            textBox2.Text = StringDecoder.ak(1517491266);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491566)) != null)
        {
            textBox3.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491566));
        }
        else
        {
            textBox3.Text = StringDecoder.ak(1517491279);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491576)) != null)
        {
            textBox4.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491576));
        }
        else
        {
            textBox4.Text = StringDecoder.ak(1517491279);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491534)) != null)
        {
            textBox5.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491534));
        }
        else
        {
            textBox5.Text = StringDecoder.ak(1517491284);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491550)) != null)
        {
            textBox6.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491550));
        }
        else
        {
            textBox6.Text = StringDecoder.ak(1517491233);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491500)) != null)
        {
            textBox7.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491500));
        }
        else
        {
            textBox7.Text = StringDecoder.ak(1517491233);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491516)) != null)
        {
            textBox8.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491516));
        }
        else
        {
            textBox8.Text = StringDecoder.ak(1517491266);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491475)) != null)
        {
            // Convert.ToBoolean throws FormatException for any text other than "True" or "False"
            // (case and surrounding whitespace ignored). A hand-edited value can therefore stop
            // the load partway through, leaving later controls at their designer values.
            checkBox1.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491475)));
        }
        else
        {
            // The default is checked even though the designer leaves checkBox1 unchecked.
            checkBox1.Checked = true;
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491425)) != null)
        {
            textBox9.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491425));
        }
        else
        {
            textBox9.Text = StringDecoder.ak(1517491284);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491447)) != null)
        {
            checkBox2.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491447)));
        }
        else
        {
            checkBox2.Checked = true;
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491397)) != null)
        {
            comboBox1.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491397));
        }
        else
        {
            comboBox1.Text = StringDecoder.ak(1517491333);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491415)) != null)
        {
            comboBox2.Text = IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491415));
        }
        else
        {
            comboBox2.Text = StringDecoder.ak(1517491333);
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491362)) != null)
        {
            checkBox3.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491362)));
        }
        else
        {
            checkBox3.Checked = false;
        }

        if (IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491383)) != null)
        {
            checkBox4.Checked = Convert.ToBoolean(IniFiles.ReadInstrumentIni(StringDecoder.ak(1517491692), StringDecoder.ak(1517491383)));
        }
        else
        {
            checkBox4.Checked = true;
        }
    }

    /// <summary>
    /// Also reached by Enter, because okButton is the form's AcceptButton. Settings are saved
    /// before closing, so they are on disk once the dialog is gone.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        this.SaveGuiSettings();

        this.Close();
    }

    /// <summary>
    /// Closes without writing anything, so edits are discarded. Escape does the same through
    /// CancelButton, and the button's DialogResult is Cancel.
    /// </summary>
    private void cancelButton_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    private void InstrumentSettingsForm_Activated(object sender, EventArgs e)
    {
        // Unsubscribing first makes loading happen only on the first activation. Otherwise,
        // whenever the window became active again, the stored values would overwrite whatever the
        // user had typed since.
        base.Activated -= new EventHandler(this.InstrumentSettingsForm_Activated);
        // Runs after InitializeComponent, so when a key is present its stored value replaces the
        // designer's initial value.
        this.LoadGuiSettings();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.okButton = new Button();
        this.cancelButton = new Button();
        this.groupBox1 = new GroupBox();
        this.comboBoxOvf2 = new ComboBox();
        this.label2 = new Label();
        this.textBox1 = new TextBox();
        this.comboBoxResolution = new ComboBox();
        this.label1 = new Label();
        this.groupBox2 = new GroupBox();
        this.checkBox2 = new CheckBox();
        this.checkBox1 = new CheckBox();
        this.label8 = new Label();
        this.textBox6 = new TextBox();
        this.textBox7 = new TextBox();
        this.label7 = new Label();
        this.textBox9 = new TextBox();
        this.label10 = new Label();
        this.label6 = new Label();
        this.textBox4 = new TextBox();
        this.textBox5 = new TextBox();
        this.label5 = new Label();
        this.label4 = new Label();
        this.textBox8 = new TextBox();
        this.textBox2 = new TextBox();
        this.textBox3 = new TextBox();
        this.label9 = new Label();
        this.label3 = new Label();
        this.groupBox4 = new GroupBox();
        this.checkBox4 = new CheckBox();
        this.checkBox3 = new CheckBox();
        this.groupBox5 = new GroupBox();
        this.label15 = new Label();
        this.label14 = new Label();
        this.comboBox2 = new ComboBox();
        this.comboBox1 = new ComboBox();
        this.groupBox3 = new GroupBox();
        this.textBox12 = new TextBox();
        this.label13 = new Label();
        this.textBox11 = new TextBox();
        this.label12 = new Label();
        this.textBox10 = new TextBox();
        this.label11 = new Label();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.groupBox4.SuspendLayout();
        this.groupBox5.SuspendLayout();
        this.groupBox3.SuspendLayout();
        base.SuspendLayout();
        this.okButton.ImageAlign = ContentAlignment.MiddleLeft;
        this.okButton.Location = new Point(16, 516);
        this.okButton.Name = StringDecoder.ak(1517491241);
        this.okButton.Size = new Size(79, 27);
        this.okButton.TabIndex = 0;
        this.okButton.Text = StringDecoder.ak(1517491255);
        this.okButton.UseVisualStyleBackColor = true;
        this.okButton.Click += new EventHandler(this.okButton_Click);
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(216, 515);
        this.cancelButton.Name = StringDecoder.ak(1517491260);
        this.cancelButton.Size = new Size(81, 29);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = StringDecoder.ak(1517491214);
        this.cancelButton.UseVisualStyleBackColor = true;
        this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
        this.groupBox1.Controls.Add(this.comboBoxOvf2);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.textBox1);
        this.groupBox1.Controls.Add(this.comboBoxResolution);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Location = new Point(15, 17);
        this.groupBox1.Name = StringDecoder.ak(1517491225);
        this.groupBox1.Size = new Size(288, 91);
        this.groupBox1.TabIndex = 3;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = StringDecoder.ak(1517492201);
        this.comboBoxOvf2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBoxOvf2.FormattingEnabled = true;
        this.comboBoxOvf2.Items.AddRange(new object[] { StringDecoder.ak(1517491341), StringDecoder.ak(1517491709) });
        this.comboBoxOvf2.Location = new Point(119, 56);
        this.comboBoxOvf2.MaxDropDownItems = 2;
        this.comboBoxOvf2.Name = StringDecoder.ak(1517492214);
        this.comboBoxOvf2.Size = new Size(67, 21);
        this.comboBoxOvf2.TabIndex = 9;
        this.label2.AutoSize = true;
        this.label2.Location = new Point(6, 59);
        this.label2.Name = StringDecoder.ak(1517492161);
        this.label2.Size = new Size(54, 13);
        this.label2.TabIndex = 8;
        this.label2.Text = StringDecoder.ak(1517492172);
        this.textBox1.Location = new Point(71, 56);
        this.textBox1.Name = StringDecoder.ak(1517492190);
        this.textBox1.Size = new Size(42, 20);
        this.textBox1.TabIndex = 7;
        this.textBox1.Text = StringDecoder.ak(1517491354);
        this.textBox1.TextAlign = HorizontalAlignment.Right;
        this.comboBoxResolution.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBoxResolution.FormattingEnabled = true;
        this.comboBoxResolution.Items.AddRange(new object[] { StringDecoder.ak(1517491333), StringDecoder.ak(1517492136), StringDecoder.ak(1517492144), StringDecoder.ak(1517492152) });
        this.comboBoxResolution.Location = new Point(71, 19);
        this.comboBoxResolution.MaxDropDownItems = 2;
        this.comboBoxResolution.Name = StringDecoder.ak(1517492096);
        this.comboBoxResolution.Size = new Size(62, 21);
        this.comboBoxResolution.TabIndex = 6;
        this.label1.AutoSize = true;
        this.label1.Location = new Point(7, 22);
        this.label1.Name = StringDecoder.ak(1517492113);
        this.label1.Size = new Size(40, 13);
        this.label1.TabIndex = 2;
        this.label1.Text = StringDecoder.ak(1517491709);
        this.groupBox2.Controls.Add(this.checkBox2);
        this.groupBox2.Controls.Add(this.checkBox1);
        this.groupBox2.Controls.Add(this.label8);
        this.groupBox2.Controls.Add(this.textBox6);
        this.groupBox2.Controls.Add(this.textBox7);
        this.groupBox2.Controls.Add(this.label7);
        this.groupBox2.Controls.Add(this.textBox9);
        this.groupBox2.Controls.Add(this.label10);
        this.groupBox2.Controls.Add(this.label6);
        this.groupBox2.Controls.Add(this.textBox4);
        this.groupBox2.Controls.Add(this.textBox5);
        this.groupBox2.Controls.Add(this.label5);
        this.groupBox2.Controls.Add(this.label4);
        this.groupBox2.Controls.Add(this.textBox8);
        this.groupBox2.Controls.Add(this.textBox2);
        this.groupBox2.Controls.Add(this.textBox3);
        this.groupBox2.Controls.Add(this.label9);
        this.groupBox2.Controls.Add(this.label3);
        this.groupBox2.Location = new Point(16, 114);
        this.groupBox2.Name = StringDecoder.ak(1517492124);
        this.groupBox2.Size = new Size(284, 175);
        this.groupBox2.TabIndex = 7;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = StringDecoder.ak(1517492076);
        this.checkBox2.AutoSize = true;
        this.checkBox2.Checked = true;
        this.checkBox2.CheckState = CheckState.Checked;
        this.checkBox2.Location = new Point(136, 140);
        this.checkBox2.Name = StringDecoder.ak(1517492034);
        this.checkBox2.Size = new Size(133, 17);
        this.checkBox2.TabIndex = 36;
        this.checkBox2.Text = StringDecoder.ak(1517492053);
        this.checkBox2.UseVisualStyleBackColor = true;
        this.checkBox1.AutoSize = true;
        this.checkBox1.Location = new Point(136, 114);
        this.checkBox1.Name = StringDecoder.ak(1517492018);
        this.checkBox1.Size = new Size(118, 17);
        this.checkBox1.TabIndex = 35;
        this.checkBox1.Text = StringDecoder.ak(1517491973);
        this.checkBox1.UseVisualStyleBackColor = true;
        this.label8.AutoSize = true;
        this.label8.Location = new Point(133, 81);
        this.label8.Name = StringDecoder.ak(1517491996);
        this.label8.Size = new Size(16, 13);
        this.label8.TabIndex = 33;
        this.label8.Text = StringDecoder.ak(1517491950);
        this.label8.TextAlign = ContentAlignment.MiddleLeft;
        this.textBox6.AcceptsReturn = true;
        this.textBox6.Location = new Point(77, 78);
        this.textBox6.Name = StringDecoder.ak(1517491957);
        this.textBox6.Size = new Size(44, 20);
        this.textBox6.TabIndex = 32;
        this.textBox6.Text = StringDecoder.ak(1517491233);
        this.textBox6.TextAlign = HorizontalAlignment.Right;
        this.textBox7.Location = new Point(158, 78);
        this.textBox7.Name = StringDecoder.ak(1517491914);
        this.textBox7.Size = new Size(43, 20);
        this.textBox7.TabIndex = 34;
        this.textBox7.Text = StringDecoder.ak(1517491233);
        this.textBox7.TextAlign = HorizontalAlignment.Right;
        this.label7.AutoSize = true;
        this.label7.Location = new Point(17, 81);
        this.label7.Name = StringDecoder.ak(1517491929);
        this.label7.Size = new Size(47, 13);
        this.label7.TabIndex = 31;
        this.label7.Text = StringDecoder.ak(1517491883);
        this.textBox9.Location = new Point(79, 138);
        this.textBox9.Name = StringDecoder.ak(1517491892);
        this.textBox9.Size = new Size(41, 20);
        this.textBox9.TabIndex = 28;
        this.textBox9.Text = StringDecoder.ak(1517491284);
        this.textBox9.TextAlign = HorizontalAlignment.Right;
        this.label10.AutoSize = true;
        this.label10.Location = new Point(19, 141);
        this.label10.Name = StringDecoder.ak(1517491849);
        this.label10.Size = new Size(52, 13);
        this.label10.TabIndex = 27;
        this.label10.Text = StringDecoder.ak(1517491867);
        this.label6.AutoSize = true;
        this.label6.Location = new Point(133, 56);
        this.label6.Name = StringDecoder.ak(1517491812);
        this.label6.Size = new Size(16, 13);
        this.label6.TabIndex = 23;
        this.label6.Text = StringDecoder.ak(1517491950);
        this.label6.TextAlign = ContentAlignment.MiddleLeft;
        this.textBox4.AcceptsReturn = true;
        this.textBox4.Location = new Point(77, 53);
        this.textBox4.Name = StringDecoder.ak(1517491831);
        this.textBox4.Size = new Size(44, 20);
        this.textBox4.TabIndex = 22;
        this.textBox4.Text = StringDecoder.ak(1517491279);
        this.textBox4.TextAlign = HorizontalAlignment.Right;
        this.textBox5.Location = new Point(158, 53);
        this.textBox5.Name = StringDecoder.ak(1517491780);
        this.textBox5.Size = new Size(43, 20);
        this.textBox5.TabIndex = 24;
        this.textBox5.Text = StringDecoder.ak(1517491284);
        this.textBox5.TextAlign = HorizontalAlignment.Right;
        this.label5.AutoSize = true;
        this.label5.Location = new Point(17, 56);
        this.label5.Name = StringDecoder.ak(1517491803);
        this.label5.Size = new Size(47, 13);
        this.label5.TabIndex = 21;
        this.label5.Text = StringDecoder.ak(1517491750);
        this.label4.AutoSize = true;
        this.label4.Location = new Point(133, 24);
        this.label4.Name = StringDecoder.ak(1517491767);
        this.label4.Size = new Size(16, 13);
        this.label4.TabIndex = 2;
        this.label4.Text = StringDecoder.ak(1517491950);
        this.label4.TextAlign = ContentAlignment.MiddleLeft;
        this.textBox8.Location = new Point(79, 112);
        this.textBox8.Name = StringDecoder.ak(1517491713);
        this.textBox8.Size = new Size(41, 20);
        this.textBox8.TabIndex = 16;
        this.textBox8.Text = StringDecoder.ak(1517491233);
        this.textBox8.TextAlign = HorizontalAlignment.Right;
        this.textBox2.AcceptsReturn = true;
        this.textBox2.Location = new Point(77, 21);
        this.textBox2.Name = StringDecoder.ak(1517491735);
        this.textBox2.Size = new Size(41, 20);
        this.textBox2.TabIndex = 1;
        this.textBox2.Text = StringDecoder.ak(1517491266);
        this.textBox2.TextAlign = HorizontalAlignment.Right;
        this.textBox3.Location = new Point(158, 21);
        this.textBox3.Name = StringDecoder.ak(1517490662);
        this.textBox3.Size = new Size(45, 20);
        this.textBox3.TabIndex = 3;
        this.textBox3.Text = StringDecoder.ak(1517491279);
        this.textBox3.TextAlign = HorizontalAlignment.Right;
        this.label9.AutoSize = true;
        this.label9.Location = new Point(19, 115);
        this.label9.Name = StringDecoder.ak(1517490679);
        this.label9.Size = new Size(50, 13);
        this.label9.TabIndex = 15;
        this.label9.Text = StringDecoder.ak(1517490626);
        this.label3.AutoSize = true;
        this.label3.Location = new Point(17, 24);
        this.label3.Name = StringDecoder.ak(1517490636);
        this.label3.Size = new Size(36, 13);
        this.label3.TabIndex = 0;
        this.label3.Text = StringDecoder.ak(1517490655);
        this.groupBox4.Controls.Add(this.checkBox4);
        this.groupBox4.Controls.Add(this.checkBox3);
        this.groupBox4.Location = new Point(16, 394);
        this.groupBox4.Name = StringDecoder.ak(1517490603);
        this.groupBox4.Size = new Size(284, 50);
        this.groupBox4.TabIndex = 24;
        this.groupBox4.TabStop = false;
        this.groupBox4.Text = StringDecoder.ak(1517490619);
        this.checkBox4.AutoSize = true;
        this.checkBox4.Checked = true;
        this.checkBox4.CheckState = CheckState.Checked;
        this.checkBox4.Location = new Point(124, 23);
        this.checkBox4.Name = StringDecoder.ak(1517490578);
        this.checkBox4.Size = new Size(109, 17);
        this.checkBox4.TabIndex = 1;
        this.checkBox4.Text = StringDecoder.ak(1517490530);
        this.checkBox4.UseVisualStyleBackColor = true;
        this.checkBox3.AutoSize = true;
        this.checkBox3.Location = new Point(14, 23);
        this.checkBox3.Name = StringDecoder.ak(1517490555);
        this.checkBox3.Size = new Size(101, 17);
        this.checkBox3.TabIndex = 0;
        this.checkBox3.Text = StringDecoder.ak(1517490506);
        this.checkBox3.UseVisualStyleBackColor = true;
        this.groupBox5.Controls.Add(this.label15);
        this.groupBox5.Controls.Add(this.label14);
        this.groupBox5.Controls.Add(this.comboBox2);
        this.groupBox5.Controls.Add(this.comboBox1);
        this.groupBox5.Location = new Point(16, 453);
        this.groupBox5.Name = StringDecoder.ak(1517490524);
        this.groupBox5.Size = new Size(284, 50);
        this.groupBox5.TabIndex = 23;
        this.groupBox5.TabStop = false;
        this.groupBox5.Text = StringDecoder.ak(1517490476);
        this.label15.AutoSize = true;
        this.label15.Location = new Point(121, 23);
        this.label15.Name = StringDecoder.ak(1517490435);
        this.label15.Size = new Size(32, 13);
        this.label15.TabIndex = 12;
        this.label15.Text = StringDecoder.ak(1517490446);
        this.label14.AutoSize = true;
        this.label14.Location = new Point(11, 23);
        this.label14.Name = StringDecoder.ak(1517490459);
        this.label14.Size = new Size(36, 13);
        this.label14.TabIndex = 11;
        this.label14.Text = StringDecoder.ak(1517490405);
        this.comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox2.FormattingEnabled = true;
        this.comboBox2.Items.AddRange(new object[] { StringDecoder.ak(1517491333), StringDecoder.ak(1517492136), StringDecoder.ak(1517492144), StringDecoder.ak(1517492152), StringDecoder.ak(1517491309), StringDecoder.ak(1517490417), StringDecoder.ak(1517490425), StringDecoder.ak(1517490369), StringDecoder.ak(1517490377), StringDecoder.ak(1517490385) });
        this.comboBox2.Location = new Point(163, 19);
        this.comboBox2.MaxDropDownItems = 2;
        this.comboBox2.Name = StringDecoder.ak(1517490392);
        this.comboBox2.Size = new Size(43, 21);
        this.comboBox2.TabIndex = 10;
        this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        this.comboBox1.FormattingEnabled = true;
        this.comboBox1.Items.AddRange(new object[] { StringDecoder.ak(1517491333), StringDecoder.ak(1517492136), StringDecoder.ak(1517492144), StringDecoder.ak(1517492152), StringDecoder.ak(1517491309), StringDecoder.ak(1517490417), StringDecoder.ak(1517490425), StringDecoder.ak(1517490369), StringDecoder.ak(1517490377), StringDecoder.ak(1517490385) });
        this.comboBox1.Location = new Point(52, 19);
        this.comboBox1.MaxDropDownItems = 2;
        this.comboBox1.Name = StringDecoder.ak(1517490347);
        this.comboBox1.Size = new Size(37, 21);
        this.comboBox1.TabIndex = 9;
        this.groupBox3.Controls.Add(this.textBox12);
        this.groupBox3.Controls.Add(this.label13);
        this.groupBox3.Controls.Add(this.textBox11);
        this.groupBox3.Controls.Add(this.label12);
        this.groupBox3.Controls.Add(this.textBox10);
        this.groupBox3.Controls.Add(this.label11);
        this.groupBox3.Location = new Point(18, 299);
        this.groupBox3.Name = StringDecoder.ak(1517490357);
        this.groupBox3.Size = new Size(282, 82);
        this.groupBox3.TabIndex = 25;
        this.groupBox3.TabStop = false;
        this.groupBox3.Text = StringDecoder.ak(1517490309);
        this.textBox12.Location = new Point(247, 52);
        this.textBox12.Name = StringDecoder.ak(1517490335);
        this.textBox12.Size = new Size(26, 20);
        this.textBox12.TabIndex = 22;
        this.textBox12.Text = StringDecoder.ak(1517490385);
        this.textBox12.TextAlign = HorizontalAlignment.Right;
        this.label13.AutoSize = true;
        this.label13.Location = new Point(143, 55);
        this.label13.Name = StringDecoder.ak(1517490289);
        this.label13.Size = new Size(100, 13);
        this.label13.TabIndex = 21;
        this.label13.Text = StringDecoder.ak(1517490243);
        this.textBox11.Location = new Point(86, 52);
        this.textBox11.Name = StringDecoder.ak(1517490265);
        this.textBox11.Size = new Size(41, 20);
        this.textBox11.TabIndex = 20;
        this.textBox11.Text = StringDecoder.ak(1517491317);
        this.textBox11.TextAlign = HorizontalAlignment.Right;
        this.label12.AutoSize = true;
        this.label12.Location = new Point(17, 55);
        this.label12.Name = StringDecoder.ak(1517490222);
        this.label12.Size = new Size(63, 13);
        this.label12.TabIndex = 19;
        this.label12.Text = StringDecoder.ak(1517490233);
        this.textBox10.Location = new Point(86, 22);
        this.textBox10.Name = StringDecoder.ak(1517490191);
        this.textBox10.Size = new Size(41, 20);
        this.textBox10.TabIndex = 18;
        this.textBox10.Text = StringDecoder.ak(1517491317);
        this.textBox10.TextAlign = HorizontalAlignment.Right;
        this.label11.AutoSize = true;
        this.label11.Location = new Point(17, 25);
        this.label11.Name = StringDecoder.ak(1517491171);
        this.label11.Size = new Size(63, 13);
        this.label11.TabIndex = 17;
        this.label11.Text = StringDecoder.ak(1517491182);
        base.AcceptButton = this.okButton;
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        base.CancelButton = this.cancelButton;
        base.ClientSize = new Size(315, 552);
        base.ControlBox = false;
        base.Controls.Add(this.groupBox3);
        base.Controls.Add(this.groupBox4);
        base.Controls.Add(this.groupBox5);
        base.Controls.Add(this.groupBox2);
        base.Controls.Add(this.groupBox1);
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.okButton);
        base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = StringDecoder.ak(1517491692);
        base.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.SizeGripStyle = SizeGripStyle.Hide;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = StringDecoder.ak(1517491196);
        base.TopMost = true;
        base.Activated += new EventHandler(this.InstrumentSettingsForm_Activated);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.groupBox4.ResumeLayout(false);
        this.groupBox4.PerformLayout();
        this.groupBox5.ResumeLayout(false);
        this.groupBox5.PerformLayout();
        this.groupBox3.ResumeLayout(false);
        this.groupBox3.PerformLayout();
        base.ResumeLayout(false);
    }
}
