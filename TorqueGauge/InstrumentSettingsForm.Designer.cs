public sealed partial class InstrumentSettingsForm
{
    /// <summary>
    /// Holds components the designer registers for disposal; it stays null when no such components
    /// were added, which Dispose checks for.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
    protected override void Dispose(bool disposing)
    {
        // Managed children are released only on an explicit dispose, never from the finalizer path
        // where they may already be collected.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // The base class must still run on both paths so the form's window handle and child
        // controls are released.
        base.Dispose(disposing);
    }

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
    /// コード エディターで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
        this.btnOk = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.gpbInterface = new System.Windows.Forms.GroupBox();
        this.rbtVXI_PIP = new System.Windows.Forms.RadioButton();
        this.rbtVXI = new System.Windows.Forms.RadioButton();
        this.rbtGPIB = new System.Windows.Forms.RadioButton();
        this.cmbLAN = new System.Windows.Forms.ComboBox();
        this.lblLAN = new System.Windows.Forms.Label();
        this.gpbNatanzGPIB = new System.Windows.Forms.GroupBox();
        this.lblNatanzGPIB = new System.Windows.Forms.Label();
        this.txtNatanzPAD = new System.Windows.Forms.TextBox();
        this.txtNatanzGPIB = new System.Windows.Forms.TextBox();
        this.txtPrimaryGPIBBoard = new System.Windows.Forms.TextBox();
        this.lblPrimaryGPIB = new System.Windows.Forms.Label();
        this.lblPAD = new System.Windows.Forms.Label();
        this.gpbChassis = new System.Windows.Forms.GroupBox();
        this.txtChassis = new System.Windows.Forms.TextBox();
        this.lblChassis = new System.Windows.Forms.Label();
        this.gbxIQElement = new System.Windows.Forms.GroupBox();
        this.txtM = new System.Windows.Forms.TextBox();
        this.lblM = new System.Windows.Forms.Label();
        this.cmbFreqSpace = new System.Windows.Forms.ComboBox();
        this.lblContFreq = new System.Windows.Forms.Label();
        this.txtMNum = new System.Windows.Forms.TextBox();
        this.txtTargetLevel = new System.Windows.Forms.TextBox();
        this.lblMNum = new System.Windows.Forms.Label();
        this.lblTargetLevel = new System.Windows.Forms.Label();
        this.gpbLmBandWidth = new System.Windows.Forms.GroupBox();
        this.gpbOutputAdjust = new System.Windows.Forms.GroupBox();
        this.lblWaitTo = new System.Windows.Forms.Label();
        this.lblWaitFrom = new System.Windows.Forms.Label();
        this.cmbWaitTo = new System.Windows.Forms.ComboBox();
        this.cmbWaitFrom = new System.Windows.Forms.ComboBox();
        this.chkRecall = new System.Windows.Forms.CheckBox();
        this.chkAMData = new System.Windows.Forms.CheckBox();
        this.gpbInterface.SuspendLayout();
        this.gpbNatanzGPIB.SuspendLayout();
        this.gpbChassis.SuspendLayout();
        this.gbxIQElement.SuspendLayout();
        this.gpbLmBandWidth.SuspendLayout();
        this.gpbOutputAdjust.SuspendLayout();
        this.SuspendLayout();
        // 
        // btnOk
        // 
        this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.btnOk.Location = new System.Drawing.Point(15, 524);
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
        this.btnCancel.Location = new System.Drawing.Point(190, 524);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(81, 29);
        this.btnCancel.TabIndex = 1;
        this.btnCancel.Text = "キャンセル";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // gpbInterface
        // 
        this.gpbInterface.Controls.Add(this.rbtVXI_PIP);
        this.gpbInterface.Controls.Add(this.rbtVXI);
        this.gpbInterface.Controls.Add(this.rbtGPIB);
        this.gpbInterface.Controls.Add(this.cmbLAN);
        this.gpbInterface.Controls.Add(this.lblLAN);
        this.gpbInterface.Location = new System.Drawing.Point(15, 17);
        this.gpbInterface.Name = "gpbInterface";
        this.gpbInterface.Size = new System.Drawing.Size(260, 91);
        this.gpbInterface.TabIndex = 3;
        this.gpbInterface.TabStop = false;
        this.gpbInterface.Text = "通信インターフェイス";
        // 
        // rbtVXI_PIP
        // 
        this.rbtVXI_PIP.AutoSize = true;
        this.rbtVXI_PIP.Location = new System.Drawing.Point(88, 56);
        this.rbtVXI_PIP.Name = "rbtVXI_PIP";
        this.rbtVXI_PIP.Size = new System.Drawing.Size(39, 17);
        this.rbtVXI_PIP.TabIndex = 16;
        this.rbtVXI_PIP.Text = "VXI";
        this.rbtVXI_PIP.UseVisualStyleBackColor = true;
        this.rbtVXI_PIP.CheckedChanged += new System.EventHandler(this.rbInterface_CheckedChanged);
        // 
        // rbtVXI
        // 
        this.rbtVXI.AutoSize = true;
        this.rbtVXI.Location = new System.Drawing.Point(166, 56);
        this.rbtVXI.Name = "rbtVXI";
        this.rbtVXI.Size = new System.Drawing.Size(79, 17);
        this.rbtVXI.TabIndex = 15;
        this.rbtVXI.Text = "VXIpnp.IP";
        this.rbtVXI.UseVisualStyleBackColor = true;
        this.rbtVXI.CheckedChanged += new System.EventHandler(this.rbInterface_CheckedChanged);
        // 
        // rbtGPIB
        // 
        this.rbtGPIB.AutoSize = true;
        this.rbtGPIB.Checked = true;
        this.rbtGPIB.Location = new System.Drawing.Point(10, 56);
        this.rbtGPIB.Name = "rbtGPIB";
        this.rbtGPIB.Size = new System.Drawing.Size(47, 17);
        this.rbtGPIB.TabIndex = 14;
        this.rbtGPIB.TabStop = true;
        this.rbtGPIB.Text = "GPIB";
        this.rbtGPIB.UseVisualStyleBackColor = true;
        this.rbtGPIB.CheckedChanged += new System.EventHandler(this.rbInterface_CheckedChanged);
        // 
        // cmbLAN
        // 
        this.cmbLAN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbLAN.FormattingEnabled = true;
        this.cmbLAN.Items.AddRange(new object[] {
        "1",
        "2",
        "3",
        "4"});
        this.cmbLAN.Location = new System.Drawing.Point(65, 19);
        this.cmbLAN.MaxDropDownItems = 2;
        this.cmbLAN.Name = "cmbLAN";
        this.cmbLAN.Size = new System.Drawing.Size(62, 21);
        this.cmbLAN.TabIndex = 6;
        // 
        // lblLAN
        // 
        this.lblLAN.AutoSize = true;
        this.lblLAN.Location = new System.Drawing.Point(7, 22);
        this.lblLAN.Name = "lblLAN";
        this.lblLAN.Size = new System.Drawing.Size(40, 13);
        this.lblLAN.TabIndex = 2;
        this.lblLAN.Text = "LAN番号";
        // 
        // gpbNatanzGPIB
        // 
        this.gpbNatanzGPIB.Controls.Add(this.lblNatanzGPIB);
        this.gpbNatanzGPIB.Controls.Add(this.txtNatanzPAD);
        this.gpbNatanzGPIB.Controls.Add(this.txtNatanzGPIB);
        this.gpbNatanzGPIB.Controls.Add(this.txtPrimaryGPIBBoard);
        this.gpbNatanzGPIB.Controls.Add(this.lblPrimaryGPIB);
        this.gpbNatanzGPIB.Controls.Add(this.lblPAD);
        this.gpbNatanzGPIB.Location = new System.Drawing.Point(15, 316);
        this.gpbNatanzGPIB.Name = "gpbNatanzGPIB";
        this.gpbNatanzGPIB.Size = new System.Drawing.Size(259, 85);
        this.gpbNatanzGPIB.TabIndex = 7;
        this.gpbNatanzGPIB.TabStop = false;
        this.gpbNatanzGPIB.Text = "GPIBインターフェイス";
        // 
        // lblNatanzGPIB
        // 
        this.lblNatanzGPIB.AutoSize = true;
        this.lblNatanzGPIB.Location = new System.Drawing.Point(133, 24);
        this.lblNatanzGPIB.Name = "lblNatanzGPIB";
        this.lblNatanzGPIB.Size = new System.Drawing.Size(16, 13);
        this.lblNatanzGPIB.TabIndex = 2;
        this.lblNatanzGPIB.Text = "--------";
        this.lblNatanzGPIB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // txtNatanzPAD
        // 
        this.txtNatanzPAD.Location = new System.Drawing.Point(77, 50);
        this.txtNatanzPAD.Name = "txtNatanzPAD";
        this.txtNatanzPAD.Size = new System.Drawing.Size(41, 20);
        this.txtNatanzPAD.TabIndex = 16;
        this.txtNatanzPAD.Text = "1";
        this.txtNatanzPAD.TextChanged += new System.EventHandler(this.txtNatanzPAD_TextChanged);
        // 
        // txtNatanzGPIB
        // 
        this.txtNatanzGPIB.AcceptsReturn = true;
        this.txtNatanzGPIB.Location = new System.Drawing.Point(77, 21);
        this.txtNatanzGPIB.Name = "txtNatanzGPIB";
        this.txtNatanzGPIB.Size = new System.Drawing.Size(41, 20);
        this.txtNatanzGPIB.TabIndex = 1;
        this.txtNatanzGPIB.Text = "5";
        // 
        // txtPrimaryGPIBBoard
        // 
        this.txtPrimaryGPIBBoard.Location = new System.Drawing.Point(158, 21);
        this.txtPrimaryGPIBBoard.Name = "txtPrimaryGPIBBoard";
        this.txtPrimaryGPIBBoard.ReadOnly = true;
        this.txtPrimaryGPIBBoard.Size = new System.Drawing.Size(45, 20);
        this.txtPrimaryGPIBBoard.TabIndex = 3;
        this.txtPrimaryGPIBBoard.Text = "------";
        // 
        // lblPrimaryGPIB
        // 
        this.lblPrimaryGPIB.AutoSize = true;
        this.lblPrimaryGPIB.Location = new System.Drawing.Point(17, 53);
        this.lblPrimaryGPIB.Name = "lblPrimaryGPIB";
        this.lblPrimaryGPIB.Size = new System.Drawing.Size(43, 13);
        this.lblPrimaryGPIB.TabIndex = 15;
        this.lblPrimaryGPIB.Text = "NatanzPAD";
        // 
        // lblPAD
        // 
        this.lblPAD.AutoSize = true;
        this.lblPAD.Location = new System.Drawing.Point(17, 24);
        this.lblPAD.Name = "lblPAD";
        this.lblPAD.Size = new System.Drawing.Size(36, 13);
        this.lblPAD.TabIndex = 0;
        this.lblPAD.Text = "GPIB-";
        // 
        // gpbChassis
        // 
        this.gpbChassis.Controls.Add(this.lblChassis);
        this.gpbChassis.Controls.Add(this.txtChassis);
        this.gpbChassis.Location = new System.Drawing.Point(15, 254);
        this.gpbChassis.Name = "gpbChassis";
        this.gpbChassis.Size = new System.Drawing.Size(259, 48);
        this.gpbChassis.TabIndex = 6;
        this.gpbChassis.TabStop = false;
        this.gpbChassis.Text = "チャッシーインターフェイス";
        // 
        // txtChassis
        // 
        this.txtChassis.Enabled = false;
        this.txtChassis.Location = new System.Drawing.Point(109, 19);
        this.txtChassis.Name = "txtChassis";
        this.txtChassis.Size = new System.Drawing.Size(42, 20);
        this.txtChassis.TabIndex = 0;
        this.txtChassis.Text = "9";
        // 
        // lblChassis
        // 
        this.lblChassis.AutoSize = true;
        this.lblChassis.Location = new System.Drawing.Point(17, 22);
        this.lblChassis.Name = "lblChassis";
        this.lblChassis.Size = new System.Drawing.Size(88, 13);
        this.lblChassis.TabIndex = 1;
        this.lblChassis.Text = "チャッシー番号";
        // 
        // gbxIQElement
        // 
        this.gbxIQElement.Controls.Add(this.txtM);
        this.gbxIQElement.Controls.Add(this.lblM);
        this.gbxIQElement.Controls.Add(this.cmbFreqSpace);
        this.gbxIQElement.Controls.Add(this.txtMNum);
        this.gbxIQElement.Controls.Add(this.lblContFreq);
        this.gbxIQElement.Controls.Add(this.lblMNum);
        this.gbxIQElement.Controls.Add(this.lblTargetLevel);
        this.gbxIQElement.Controls.Add(this.txtTargetLevel);
        this.gbxIQElement.Location = new System.Drawing.Point(15, 114);
        this.gbxIQElement.Name = "gbxIQElement";
        this.gbxIQElement.Size = new System.Drawing.Size(259, 129);
        this.gbxIQElement.TabIndex = 5;
        this.gbxIQElement.TabStop = false;
        this.gbxIQElement.Text = "変調素子の設定";
        // 
        // txtM
        // 
        this.txtM.Location = new System.Drawing.Point(109, 100);
        this.txtM.Name = "txtM";
        this.txtM.Size = new System.Drawing.Size(42, 20);
        this.txtM.TabIndex = 7;
        this.txtM.Text = "------";
        // 
        // lblM
        // 
        this.lblM.AutoSize = true;
        this.lblM.Location = new System.Drawing.Point(17, 103);
        this.lblM.Name = "lblM";
        this.lblM.Size = new System.Drawing.Size(71, 13);
        this.lblM.TabIndex = 6;
        this.lblM.Text = "変調レンジ：";
        // 
        // cmbFreqSpace
        // 
        this.cmbFreqSpace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbFreqSpace.FormattingEnabled = true;
        this.cmbFreqSpace.Items.AddRange(new object[] {
        "1",
        "10",
        "100",
        "1000"});
        this.cmbFreqSpace.Location = new System.Drawing.Point(109, 46);
        this.cmbFreqSpace.Name = "cmbFreqSpace";
        this.cmbFreqSpace.Size = new System.Drawing.Size(99, 21);
        this.cmbFreqSpace.TabIndex = 5;
        // 
        // lblContFreq
        // 
        this.lblContFreq.AutoSize = true;
        this.lblContFreq.Location = new System.Drawing.Point(17, 76);
        this.lblContFreq.Name = "lblContFreq";
        this.lblContFreq.Size = new System.Drawing.Size(34, 13);
        this.lblContFreq.TabIndex = 3;
        this.lblContFreq.Text = "回数：";
        // 
        // txtMNum
        // 
        this.txtMNum.Location = new System.Drawing.Point(109, 73);
        this.txtMNum.Name = "txtMNum";
        this.txtMNum.Size = new System.Drawing.Size(42, 20);
        this.txtMNum.TabIndex = 4;
        this.txtMNum.Text = "16";
        // 
        // txtTargetLevel
        // 
        this.txtTargetLevel.Location = new System.Drawing.Point(109, 19);
        this.txtTargetLevel.Name = "txtTargetLevel";
        this.txtTargetLevel.Size = new System.Drawing.Size(42, 20);
        this.txtTargetLevel.TabIndex = 0;
        this.txtTargetLevel.Text = "1";
        // 
        // lblMNum
        // 
        this.lblMNum.AutoSize = true;
        this.lblMNum.Location = new System.Drawing.Point(17, 49);
        this.lblMNum.Name = "lblMNum";
        this.lblMNum.Size = new System.Drawing.Size(48, 13);
        this.lblMNum.TabIndex = 2;
        this.lblMNum.Text = "刻間隔：";
        // 
        // lblTargetLevel
        // 
        this.lblTargetLevel.AutoSize = true;
        this.lblTargetLevel.Location = new System.Drawing.Point(17, 22);
        this.lblTargetLevel.Name = "lblTargetLevel";
        this.lblTargetLevel.Size = new System.Drawing.Size(52, 13);
        this.lblTargetLevel.TabIndex = 1;
        this.lblTargetLevel.Text = "目標値：";
        // 
        // gpbLmBandWidth
        // 
        this.gpbLmBandWidth.Controls.Add(this.chkRecall);
        this.gpbLmBandWidth.Controls.Add(this.chkAMData);
        this.gpbLmBandWidth.Location = new System.Drawing.Point(15, 408);
        this.gpbLmBandWidth.Name = "gpbLmBandWidth";
        this.gpbLmBandWidth.Size = new System.Drawing.Size(256, 50);
        this.gpbLmBandWidth.TabIndex = 24;
        this.gpbLmBandWidth.TabStop = false;
        this.gpbLmBandWidth.Text = "LMバンド幅";
        // 
        // gpbOutputAdjust
        // 
        this.gpbOutputAdjust.Controls.Add(this.lblWaitTo);
        this.gpbOutputAdjust.Controls.Add(this.lblWaitFrom);
        this.gpbOutputAdjust.Controls.Add(this.cmbWaitTo);
        this.gpbOutputAdjust.Controls.Add(this.cmbWaitFrom);
        this.gpbOutputAdjust.Location = new System.Drawing.Point(15, 468);
        this.gpbOutputAdjust.Name = "gpbOutputAdjust";
        this.gpbOutputAdjust.Size = new System.Drawing.Size(256, 50);
        this.gpbOutputAdjust.TabIndex = 23;
        this.gpbOutputAdjust.TabStop = false;
        this.gpbOutputAdjust.Text = "出力調整の待機";
        // 
        // lblWaitTo
        // 
        this.lblWaitTo.AutoSize = true;
        this.lblWaitTo.Location = new System.Drawing.Point(121, 23);
        this.lblWaitTo.Name = "lblWaitTo";
        this.lblWaitTo.Size = new System.Drawing.Size(32, 13);
        this.lblWaitTo.TabIndex = 12;
        this.lblWaitTo.Text = "終了：";
        // 
        // lblWaitFrom
        // 
        this.lblWaitFrom.AutoSize = true;
        this.lblWaitFrom.Location = new System.Drawing.Point(11, 23);
        this.lblWaitFrom.Name = "lblWaitFrom";
        this.lblWaitFrom.Size = new System.Drawing.Size(36, 13);
        this.lblWaitFrom.TabIndex = 11;
        this.lblWaitFrom.Text = "開始：";
        // 
        // cmbWaitTo
        // 
        this.cmbWaitTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbWaitTo.FormattingEnabled = true;
        this.cmbWaitTo.Items.AddRange(new object[] {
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
        this.cmbWaitTo.Location = new System.Drawing.Point(163, 19);
        this.cmbWaitTo.MaxDropDownItems = 2;
        this.cmbWaitTo.Name = "cmbWaitTo";
        this.cmbWaitTo.Size = new System.Drawing.Size(43, 21);
        this.cmbWaitTo.TabIndex = 10;
        // 
        // cmbWaitFrom
        // 
        this.cmbWaitFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbWaitFrom.FormattingEnabled = true;
        this.cmbWaitFrom.Items.AddRange(new object[] {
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
        this.cmbWaitFrom.Location = new System.Drawing.Point(52, 19);
        this.cmbWaitFrom.MaxDropDownItems = 2;
        this.cmbWaitFrom.Name = "cmbWaitFrom";
        this.cmbWaitFrom.Size = new System.Drawing.Size(37, 21);
        this.cmbWaitFrom.TabIndex = 9;
        // 
        // chkRecall
        // 
        this.chkRecall.AutoSize = true;
        this.chkRecall.Checked = true;
        this.chkRecall.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkRecall.Location = new System.Drawing.Point(124, 23);
        this.chkRecall.Name = "chkRecall";
        this.chkRecall.Size = new System.Drawing.Size(109, 17);
        this.chkRecall.TabIndex = 1;
        this.chkRecall.Text = "測定完了後に復帰";
        this.chkRecall.UseVisualStyleBackColor = true;
        // 
        // chkAMData
        // 
        this.chkAMData.AutoSize = true;
        this.chkAMData.Location = new System.Drawing.Point(14, 23);
        this.chkAMData.Name = "chkAMData";
        this.chkAMData.Size = new System.Drawing.Size(101, 17);
        this.chkAMData.TabIndex = 0;
        this.chkAMData.Text = "AM一発測定あり";
        this.chkAMData.UseVisualStyleBackColor = true;
        // 
        // InstrumentSettingsForm
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(287, 563);
        this.ControlBox = false;
        this.Controls.Add(this.gpbLmBandWidth);
        this.Controls.Add(this.gpbOutputAdjust);
        this.Controls.Add(this.gpbNatanzGPIB);
        this.Controls.Add(this.gpbChassis);
        this.Controls.Add(this.gbxIQElement);
        this.Controls.Add(this.gpbInterface);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormMain";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "測定条件";
        this.TopMost = true;
        this.Activated += new System.EventHandler(this.FormMain_Activated);
        this.gpbInterface.ResumeLayout(false);
        this.gpbInterface.PerformLayout();
        this.gpbNatanzGPIB.ResumeLayout(false);
        this.gpbNatanzGPIB.PerformLayout();
        this.gpbChassis.ResumeLayout(false);
        this.gpbChassis.PerformLayout();
        this.gbxIQElement.ResumeLayout(false);
        this.gbxIQElement.PerformLayout();
        this.gpbLmBandWidth.ResumeLayout(false);
        this.gpbLmBandWidth.PerformLayout();
        this.gpbOutputAdjust.ResumeLayout(false);
        this.gpbOutputAdjust.PerformLayout();
        this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// Control fields are assigned only in InitializeComponent, so any use before the constructor
    /// has called it finds them null.
    /// </summary>
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.GroupBox gpbInterface;
    private System.Windows.Forms.Label lblLAN;
    private System.Windows.Forms.GroupBox gpbNatanzGPIB;
    private System.Windows.Forms.TextBox txtNatanzGPIB;
    private System.Windows.Forms.TextBox txtPrimaryGPIBBoard;
    private System.Windows.Forms.Label lblPrimaryGPIB;
    private System.Windows.Forms.Label lblPAD;
    private System.Windows.Forms.GroupBox gpbChassis;
    private System.Windows.Forms.TextBox txtChassis;
    private System.Windows.Forms.Label lblChassis;
    private System.Windows.Forms.GroupBox gbxIQElement;
    private System.Windows.Forms.TextBox txtTargetLevel;
    private System.Windows.Forms.Label lblTargetLevel;
    private System.Windows.Forms.Label lblContFreq;
    private System.Windows.Forms.TextBox txtMNum;
    private System.Windows.Forms.Label lblMNum;
    private System.Windows.Forms.GroupBox gpbLmBandWidth;
    private System.Windows.Forms.GroupBox gpbOutputAdjust;
    private System.Windows.Forms.Label lblWaitTo;
    private System.Windows.Forms.Label lblWaitFrom;
    private System.Windows.Forms.ComboBox cmbWaitTo;
    private System.Windows.Forms.ComboBox cmbWaitFrom;
    private System.Windows.Forms.ComboBox cmbFreqSpace;
    private System.Windows.Forms.RadioButton rbtVXI_PIP;
    private System.Windows.Forms.RadioButton rbtVXI;
    private System.Windows.Forms.RadioButton rbtGPIB;
    private System.Windows.Forms.Label lblM;
    private System.Windows.Forms.TextBox txtM;
    private System.Windows.Forms.Label lblNatanzGPIB;
    private System.Windows.Forms.TextBox txtNatanzPAD;
    private System.Windows.Forms.ComboBox cmbLAN;
    private System.Windows.Forms.CheckBox chkRecall;
    private System.Windows.Forms.CheckBox chkAMData;
}
