/*
 * Builds a fixed window whose label shows the running assembly's version; its single button is
 * both AcceptButton and CancelButton, so Enter and Esc also close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Plain about box, opened by the About button of SettingsForm. It reads and writes nothing; OK,
/// Enter or Esc close it.
/// </summary>
public sealed class AboutDialog : Form
{
	private Label infoLabel;
	private Button okButton;

	public AboutDialog()
	{
		InitializeComponent();
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		Close();
	}

	private void InitializeComponent()
	{
		infoLabel = new Label();
		okButton = new Button();
		SuspendLayout();
		infoLabel.Location = new Point(12, 12);
		infoLabel.Name = "infoLabel";
		infoLabel.Size = new Size(236, 40);
		infoLabel.Text = "Fuel quantity indicator\r\nVersion " + typeof(AboutDialog).Assembly.GetName().Version;
		okButton.Location = new Point(88, 60);
		okButton.Name = "okButton";
		okButton.Size = new Size(79, 27);
		okButton.Text = "OK";
		okButton.Click += OkButton_Click;
		AcceptButton = okButton;
		CancelButton = okButton;
		ControlBox = false;
		Controls.Add(infoLabel);
		Controls.Add(okButton);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		ClientSize = new Size(260, 110);
		Name = "AboutDialog";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "About";
		TopMost = true;
		ResumeLayout(false);
	}
}
