public sealed partial class SettingsForm : global::System.Windows.Forms.Form {
	
	private global::System.ComponentModel.IContainer components;

	private global::System.Windows.Forms.Button okButton;
	
	private global::System.Windows.Forms.Button cancelButton;
	
	private global::System.Windows.Forms.GroupBox mainGroupBox;
	
	private global::System.Windows.Forms.Label mainSelectionLabel;
	
	private global::System.Windows.Forms.GroupBox limitsGroupBox;
	
	private global::System.Windows.Forms.GroupBox optionsGroupBox;
	
	private global::System.Windows.Forms.CheckBox secondOptionCheckBox;
	
	private global::System.Windows.Forms.CheckBox firstOptionCheckBox;
	
	private global::System.Windows.Forms.GroupBox selectionGroupBox;
	
	private global::System.Windows.Forms.Label rightSelectionLabel;
	
	private global::System.Windows.Forms.Label leftSelectionLabel;
	
	private global::System.Windows.Forms.ComboBox rightSelectionComboBox;
	
	private global::System.Windows.Forms.ComboBox leftSelectionComboBox;
	
	private global::System.Windows.Forms.Label mainValueLabel;
	
	private global::System.Windows.Forms.TextBox mainValueTextBox;
	
	private global::System.Windows.Forms.Label secondLimitUnitLabel;
	
	private global::System.Windows.Forms.Label firstLimitLabel;
	
	private global::System.Windows.Forms.TextBox firstLimitTextBox;
	
	private global::System.Windows.Forms.Label firstLimitUnitLabel;
	
	private global::System.Windows.Forms.Label secondLimitLabel;
	
	private global::System.Windows.Forms.TextBox secondLimitTextBox;
	
	private global::System.Windows.Forms.ComboBox mainSelectionComboBox;
	
	private global::System.Windows.Forms.Button aboutButton;
	
	private global::System.Windows.Forms.ComboBox unitsComboBox;
	
	private global::System.Windows.Forms.Label unitsLabel;
	
	private global::System.Windows.Forms.ComboBox modeComboBox;
	
	private global::System.Windows.Forms.Label modeLabel;
	
	private global::System.Windows.Forms.GroupBox rangeGroupBox;
	
	private global::System.Windows.Forms.TextBox rangeFirstTextBox;
	
	private global::System.Windows.Forms.TextBox rangeSecondTextBox;
	
	private global::System.Windows.Forms.Label rangeSecondLabel;
	
	private global::System.Windows.Forms.Label rangeFirstLabel;
}
