using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new MainForm());
    }
}

[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
[DebuggerNonUserCode]
internal sealed class LocalizedText
{
    private static ResourceManager resourceManager;

    private static CultureInfo resourceCulture;

    internal LocalizedText()
    {
    }

    internal static ResourceManager GetResourceManager()
    {
        if (resourceManager == null)
        {
            resourceManager = new ResourceManager(FrameInspector.GetString(1944070758), typeof(LocalizedText).Assembly);
        }

        return resourceManager;
    }

    internal static CultureInfo GetCulture()
    {
        return resourceCulture;
    }

    internal static void SetCulture(CultureInfo value)
    {
        resourceCulture = value;
    }
}

public sealed class InstrumentSettingsForm : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button okButton;
    private System.Windows.Forms.Button cancelButton;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBox1;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.CheckBox checkBox1;
    private System.Windows.Forms.CheckBox checkBox2;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox comboBox2;
    private System.Windows.Forms.ComboBox comboBox3;
    private System.Windows.Forms.ComboBox comboBox4;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox comboBox5;
    private System.Windows.Forms.GroupBox groupBox4;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.TextBox textBox5;
    private System.Windows.Forms.TextBox textBox6;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label10;

    public InstrumentSettingsForm()
    {
        InitializeComponent();
    }

    private static string Section
    {
        get { return FrameInspector.GetString(1944070765); }
    }

    private static void WriteSetting(int keyId, string value)
    {
        Utility.IniFiles.WriteInstrumentIni(Section, FrameInspector.GetString(keyId), value);
    }

    private static string ReadSetting(int keyId)
    {
        return Utility.IniFiles.ReadInstrumentIni(Section, FrameInspector.GetString(keyId));
    }

    private static string ReadSetting(int keyId, string defaultValue)
    {
        string value = ReadSetting(keyId);
        return value != null ? value : defaultValue;
    }

    private void SaveSettings()
    {
        WriteSetting(1944070780, comboBox1.Text);
        WriteSetting(1944070729, comboBox4.Text);
        WriteSetting(1944070741, comboBox5.Text);
        WriteSetting(1944070697, textBox1.Text);
        WriteSetting(1944070711, textBox5.Text);
        WriteSetting(1944070663, textBox6.Text);
        WriteSetting(1944070673, textBox2.Text);
        WriteSetting(1944070886, textBox3.Text);
        WriteSetting(1944070897, textBox4.Text);
        WriteSetting(1944070851, comboBox3.Text);
        WriteSetting(1944070861, comboBox2.Text);
        WriteSetting(1944070878, checkBox2.Checked.ToString());
        WriteSetting(1944070829, checkBox1.Checked.ToString());
    }

    private void LoadSettings()
    {
        comboBox1.Text = ReadSetting(1944070780, FrameInspector.GetString(1944070787));
        comboBox4.Text = ReadSetting(1944070729, FrameInspector.GetString(1944070795));
        comboBox5.Text = ReadSetting(1944070741, FrameInspector.GetString(1944070807));
        textBox1.Text = ReadSetting(1944070697, FrameInspector.GetString(1944071011));
        textBox5.Text = ReadSetting(1944070711, FrameInspector.GetString(1944071022));
        textBox6.Text = ReadSetting(1944070663, FrameInspector.GetString(1944071030));
        textBox2.Text = ReadSetting(1944070673, FrameInspector.GetString(1944071030));
        textBox3.Text = ReadSetting(1944070886, FrameInspector.GetString(1944071037));
        textBox4.Text = ReadSetting(1944070897, FrameInspector.GetString(1944071037));
        comboBox3.Text = ReadSetting(1944070851, FrameInspector.GetString(1944070787));
        comboBox2.Text = ReadSetting(1944070861, FrameInspector.GetString(1944070787));

        string secondOption = ReadSetting(1944070878);
        checkBox2.Checked = secondOption != null ? Convert.ToBoolean(secondOption) : false;

        string firstOption = ReadSetting(1944070829);
        checkBox1.Checked = firstOption != null ? Convert.ToBoolean(firstOption) : true;
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        SaveSettings();
        Close();
    }

    private void CancelButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void InstrumentSettingsForm_Activated(object sender, EventArgs e)
    {
        Activated -= new EventHandler(InstrumentSettingsForm_Activated);
        LoadSettings();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        okButton = new System.Windows.Forms.Button();
        cancelButton = new System.Windows.Forms.Button();
        groupBox1 = new System.Windows.Forms.GroupBox();
        label5 = new System.Windows.Forms.Label();
        comboBox5 = new System.Windows.Forms.ComboBox();
        comboBox4 = new System.Windows.Forms.ComboBox();
        label4 = new System.Windows.Forms.Label();
        textBox1 = new System.Windows.Forms.TextBox();
        comboBox1 = new System.Windows.Forms.ComboBox();
        label1 = new System.Windows.Forms.Label();
        groupBox2 = new System.Windows.Forms.GroupBox();
        checkBox1 = new System.Windows.Forms.CheckBox();
        checkBox2 = new System.Windows.Forms.CheckBox();
        groupBox3 = new System.Windows.Forms.GroupBox();
        label2 = new System.Windows.Forms.Label();
        label3 = new System.Windows.Forms.Label();
        comboBox2 = new System.Windows.Forms.ComboBox();
        comboBox3 = new System.Windows.Forms.ComboBox();
        groupBox4 = new System.Windows.Forms.GroupBox();
        label6 = new System.Windows.Forms.Label();
        textBox2 = new System.Windows.Forms.TextBox();
        textBox3 = new System.Windows.Forms.TextBox();
        label7 = new System.Windows.Forms.Label();
        label8 = new System.Windows.Forms.Label();
        textBox4 = new System.Windows.Forms.TextBox();
        textBox5 = new System.Windows.Forms.TextBox();
        textBox6 = new System.Windows.Forms.TextBox();
        label9 = new System.Windows.Forms.Label();
        label10 = new System.Windows.Forms.Label();
        groupBox1.SuspendLayout();
        groupBox2.SuspendLayout();
        groupBox3.SuspendLayout();
        groupBox4.SuspendLayout();
        this.SuspendLayout();

        okButton.ImageAlign = ContentAlignment.MiddleLeft;
        okButton.Location = new Point(16, 385);
        okButton.Name = FrameInspector.GetString(1944070984);
        okButton.Size = new Size(79, 27);
        okButton.TabIndex = 0;
        okButton.Text = FrameInspector.GetString(1944070998);
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(OkButton_Click);

        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(191, 385);
        cancelButton.Name = FrameInspector.GetString(1944071005);
        cancelButton.Size = new Size(81, 29);
        cancelButton.TabIndex = 1;
        cancelButton.Text = FrameInspector.GetString(1944070959);
        cancelButton.UseVisualStyleBackColor = true;
        cancelButton.Click += new EventHandler(CancelButton_Click);

        groupBox1.Controls.Add(label5);
        groupBox1.Controls.Add(comboBox5);
        groupBox1.Controls.Add(comboBox4);
        groupBox1.Controls.Add(label4);
        groupBox1.Controls.Add(textBox1);
        groupBox1.Controls.Add(comboBox1);
        groupBox1.Controls.Add(label1);
        groupBox1.Location = new Point(15, 17);
        groupBox1.Name = FrameInspector.GetString(1944070968);
        groupBox1.Size = new Size(257, 115);
        groupBox1.TabIndex = 3;
        groupBox1.TabStop = false;
        groupBox1.Text = FrameInspector.GetString(1944070920);

        label5.AutoSize = true;
        label5.Location = new Point(7, 85);
        label5.Name = FrameInspector.GetString(1944070935);
        label5.Size = new Size(83, 13);
        label5.TabIndex = 13;
        label5.Text = FrameInspector.GetString(1944071136);

        comboBox5.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox5.FormattingEnabled = true;
        comboBox5.Items.AddRange(new object[] { FrameInspector.GetString(1944070795), FrameInspector.GetString(1944070807) });
        comboBox5.Location = new Point(105, 82);
        comboBox5.MaxDropDownItems = 2;
        comboBox5.Name = FrameInspector.GetString(1944071163);
        comboBox5.Size = new Size(74, 21);
        comboBox5.TabIndex = 12;

        comboBox4.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox4.FormattingEnabled = true;
        comboBox4.Items.AddRange(new object[] { FrameInspector.GetString(1944070795), FrameInspector.GetString(1944070807) });
        comboBox4.Location = new Point(135, 50);
        comboBox4.MaxDropDownItems = 2;
        comboBox4.Name = FrameInspector.GetString(1944071117);
        comboBox4.Size = new Size(67, 21);
        comboBox4.TabIndex = 9;

        label4.AutoSize = true;
        label4.Location = new Point(6, 53);
        label4.Name = FrameInspector.GetString(1944071135);
        label4.Size = new Size(57, 13);
        label4.TabIndex = 8;
        label4.Text = FrameInspector.GetString(1944071080);

        textBox1.Location = new Point(87, 50);
        textBox1.Name = FrameInspector.GetString(1944071099);
        textBox1.Size = new Size(42, 20);
        textBox1.TabIndex = 7;
        textBox1.Text = FrameInspector.GetString(1944071011);
        textBox1.TextAlign = HorizontalAlignment.Right;

        comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox1.FormattingEnabled = true;
        comboBox1.Items.AddRange(new object[]
        {
            FrameInspector.GetString(1944070787),
            FrameInspector.GetString(1944071046),
            FrameInspector.GetString(1944071054),
            FrameInspector.GetString(1944071062)
        });
        comboBox1.Location = new Point(71, 19);
        comboBox1.MaxDropDownItems = 2;
        comboBox1.Name = FrameInspector.GetString(1944071070);
        comboBox1.Size = new Size(62, 21);
        comboBox1.TabIndex = 6;

        label1.AutoSize = true;
        label1.Location = new Point(7, 22);
        label1.Name = FrameInspector.GetString(1944070249);
        label1.Size = new Size(40, 13);
        label1.TabIndex = 2;
        label1.Text = FrameInspector.GetString(1944070780);

        groupBox2.Controls.Add(checkBox1);
        groupBox2.Controls.Add(checkBox2);
        groupBox2.Location = new Point(15, 264);
        groupBox2.Name = FrameInspector.GetString(1944070266);
        groupBox2.Size = new Size(256, 50);
        groupBox2.TabIndex = 24;
        groupBox2.TabStop = false;
        groupBox2.Text = FrameInspector.GetString(1944070218);

        checkBox1.AutoSize = true;
        checkBox1.Checked = true;
        checkBox1.CheckState = CheckState.Checked;
        checkBox1.Location = new Point(124, 23);
        checkBox1.Name = FrameInspector.GetString(1944070179);
        checkBox1.Size = new Size(109, 17);
        checkBox1.TabIndex = 1;
        checkBox1.Text = FrameInspector.GetString(1944070195);
        checkBox1.UseVisualStyleBackColor = true;

        checkBox2.AutoSize = true;
        checkBox2.Location = new Point(14, 23);
        checkBox2.Name = FrameInspector.GetString(1944070154);
        checkBox2.Size = new Size(101, 17);
        checkBox2.TabIndex = 0;
        checkBox2.Text = FrameInspector.GetString(1944070171);
        checkBox2.UseVisualStyleBackColor = true;

        groupBox3.Controls.Add(label2);
        groupBox3.Controls.Add(label3);
        groupBox3.Controls.Add(comboBox2);
        groupBox3.Controls.Add(comboBox3);
        groupBox3.Location = new Point(15, 320);
        groupBox3.Name = FrameInspector.GetString(1944070381);
        groupBox3.Size = new Size(256, 50);
        groupBox3.TabIndex = 23;
        groupBox3.TabStop = false;
        groupBox3.Text = FrameInspector.GetString(1944070397);

        label2.AutoSize = true;
        label2.Location = new Point(121, 23);
        label2.Name = FrameInspector.GetString(1944070354);
        label2.Size = new Size(32, 13);
        label2.TabIndex = 12;
        label2.Text = FrameInspector.GetString(1944070367);

        label3.AutoSize = true;
        label3.Location = new Point(11, 23);
        label3.Name = FrameInspector.GetString(1944070314);
        label3.Size = new Size(36, 13);
        label3.TabIndex = 11;
        label3.Text = FrameInspector.GetString(1944070324);

        comboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox2.FormattingEnabled = true;
        comboBox2.Items.AddRange(new object[]
        {
            FrameInspector.GetString(1944070787),
            FrameInspector.GetString(1944071046),
            FrameInspector.GetString(1944071054),
            FrameInspector.GetString(1944071062),
            FrameInspector.GetString(1944070272),
            FrameInspector.GetString(1944070280),
            FrameInspector.GetString(1944070288),
            FrameInspector.GetString(1944070296),
            FrameInspector.GetString(1944070496),
            FrameInspector.GetString(1944070504)
        });
        comboBox2.Location = new Point(163, 19);
        comboBox2.MaxDropDownItems = 2;
        comboBox2.Name = FrameInspector.GetString(1944070513);
        comboBox2.Size = new Size(43, 21);
        comboBox2.TabIndex = 10;

        comboBox3.DropDownStyle = ComboBoxStyle.DropDownList;
        comboBox3.FormattingEnabled = true;
        comboBox3.Items.AddRange(new object[]
        {
            FrameInspector.GetString(1944070787),
            FrameInspector.GetString(1944071046),
            FrameInspector.GetString(1944071054),
            FrameInspector.GetString(1944071062),
            FrameInspector.GetString(1944070272),
            FrameInspector.GetString(1944070280),
            FrameInspector.GetString(1944070288),
            FrameInspector.GetString(1944070296),
            FrameInspector.GetString(1944070496),
            FrameInspector.GetString(1944070504)
        });
        comboBox3.Location = new Point(52, 19);
        comboBox3.MaxDropDownItems = 2;
        comboBox3.Name = FrameInspector.GetString(1944070466);
        comboBox3.Size = new Size(37, 21);
        comboBox3.TabIndex = 9;

        groupBox4.Controls.Add(label6);
        groupBox4.Controls.Add(textBox2);
        groupBox4.Controls.Add(textBox3);
        groupBox4.Controls.Add(label7);
        groupBox4.Controls.Add(label8);
        groupBox4.Controls.Add(textBox4);
        groupBox4.Controls.Add(textBox5);
        groupBox4.Controls.Add(textBox6);
        groupBox4.Controls.Add(label9);
        groupBox4.Controls.Add(label10);
        groupBox4.Location = new Point(16, 138);
        groupBox4.Name = FrameInspector.GetString(1944070476);
        groupBox4.Size = new Size(255, 110);
        groupBox4.TabIndex = 25;
        groupBox4.TabStop = false;
        groupBox4.Text = FrameInspector.GetString(1944070492);

        label6.AutoSize = true;
        label6.Location = new Point(133, 52);
        label6.Name = FrameInspector.GetString(1944070450);
        label6.Size = new Size(16, 13);
        label6.TabIndex = 19;
        label6.Text = FrameInspector.GetString(1944070463);
        label6.TextAlign = ContentAlignment.MiddleLeft;

        textBox2.AcceptsReturn = true;
        textBox2.Location = new Point(77, 49);
        textBox2.Name = FrameInspector.GetString(1944070404);
        textBox2.Size = new Size(41, 20);
        textBox2.TabIndex = 18;
        textBox2.Text = FrameInspector.GetString(1944071030);
        textBox2.TextAlign = HorizontalAlignment.Right;

        textBox3.Location = new Point(158, 49);
        textBox3.Name = FrameInspector.GetString(1944070426);
        textBox3.Size = new Size(45, 20);
        textBox3.TabIndex = 20;
        textBox3.Text = FrameInspector.GetString(1944071037);
        textBox3.TextAlign = HorizontalAlignment.Right;

        label7.AutoSize = true;
        label7.Location = new Point(17, 52);
        label7.Name = FrameInspector.GetString(1944070634);
        label7.Size = new Size(38, 13);
        label7.TabIndex = 17;
        label7.Text = FrameInspector.GetString(1944070647);

        label8.AutoSize = true;
        label8.Location = new Point(133, 24);
        label8.Name = FrameInspector.GetString(1944070592);
        label8.Size = new Size(16, 13);
        label8.TabIndex = 2;
        label8.Text = FrameInspector.GetString(1944070463);
        label8.TextAlign = ContentAlignment.MiddleLeft;

        textBox4.Location = new Point(77, 79);
        textBox4.Name = FrameInspector.GetString(1944070610);
        textBox4.Size = new Size(41, 20);
        textBox4.TabIndex = 16;
        textBox4.Text = FrameInspector.GetString(1944071037);
        textBox4.TextAlign = HorizontalAlignment.Right;

        textBox5.AcceptsReturn = true;
        textBox5.Location = new Point(77, 21);
        textBox5.Name = FrameInspector.GetString(1944070621);
        textBox5.Size = new Size(41, 20);
        textBox5.TabIndex = 1;
        textBox5.Text = FrameInspector.GetString(1944071022);
        textBox5.TextAlign = HorizontalAlignment.Right;

        textBox6.Location = new Point(158, 21);
        textBox6.Name = FrameInspector.GetString(1944070578);
        textBox6.Size = new Size(45, 20);
        textBox6.TabIndex = 3;
        textBox6.Text = FrameInspector.GetString(1944071030);
        textBox6.TextAlign = HorizontalAlignment.Right;

        label9.AutoSize = true;
        label9.Location = new Point(17, 82);
        label9.Name = FrameInspector.GetString(1944070589);
        label9.Size = new Size(43, 13);
        label9.TabIndex = 15;
        label9.Text = FrameInspector.GetString(1944070542);

        label10.AutoSize = true;
        label10.Location = new Point(17, 24);
        label10.Name = FrameInspector.GetString(1944070552);
        label10.Size = new Size(36, 13);
        label10.TabIndex = 0;
        label10.Text = FrameInspector.GetString(1944071781);

        AcceptButton = okButton;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(287, 432);
        ControlBox = false;
        this.Controls.Add(groupBox4);
        this.Controls.Add(groupBox2);
        this.Controls.Add(groupBox3);
        this.Controls.Add(groupBox1);
        this.Controls.Add(cancelButton);
        this.Controls.Add(okButton);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        MinimizeBox = false;
        this.Name = FrameInspector.GetString(1944070765);
        ShowIcon = false;
        ShowInTaskbar = false;
        SizeGripStyle = SizeGripStyle.Hide;
        StartPosition = FormStartPosition.CenterParent;
        this.Text = FrameInspector.GetString(1944071793);
        TopMost = true;
        Activated += new EventHandler(InstrumentSettingsForm_Activated);
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        groupBox3.ResumeLayout(false);
        groupBox3.PerformLayout();
        groupBox4.ResumeLayout(false);
        groupBox4.PerformLayout();
        this.ResumeLayout(false);
    }
}
