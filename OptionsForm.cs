/*
 * Edits copies of the launcher's options in a modal dialog. The constructor fills the controls
 * from the passed CommonOptions and ViewOptions, reading them without changing them. The View
 * tab's sample text box holds the chosen font and colors until OK. OK checks that both combo box
 * texts parse as integers, then writes every control into this form's own option objects and
 * closes with DialogResult.OK. The caller reads the CommonOptions and ViewOptions properties
 * afterwards.
 */
using System;
using System.Windows.Forms;
using Velnelia.Windows.Forms;

namespace CommandTagLauncher {
	public partial class OptionsForm : Form {
		/// <summary>
		/// These are new objects, not the ones given to the constructor, so edits reach the caller
		/// only through the properties.
		/// </summary>
		private CommonOptions commonOptions = new CommonOptions();
		private ViewOptions viewOptions = new ViewOptions();

		/// <summary>
		/// InitializeComponent must run first because it creates the controls. LoadOptions then
		/// replaces the designer's placeholder keys.
		/// </summary>
		public OptionsForm(CommonOptions commonOptions, ViewOptions viewOptions) {
			InitializeComponent();
			InitializeFontDialog1();
			LoadOptions(commonOptions, viewOptions);
		}

		private void InitializeFontDialog1() {
			fontDialog1.ShowEffects = false;
			fontDialog1.ShowApply = false;
			fontDialog1.ShowHelp = false;
			fontDialog1.AllowVerticalFonts = false;
		}

		private void LoadOptions(CommonOptions commonOptions, ViewOptions viewOptions) {
			labeledKeysInputToggleMainWindowVisible.KeysInput.KeyData = commonOptions.ToggleMainWindowVisibleKey;
			labeledKeysInputCaptureCurrentProgramKey.KeysInput.KeyData = commonOptions.CaptureCurrentProgramKey;
			labeledKeysInputExecute.KeysInput.KeyData = commonOptions.ExecuteKey;
			labeledKeysInputExecuteWithInputArguments.KeysInput.KeyData = commonOptions.ExecuteWithInputArgumentsKey;
			labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.KeyData = commonOptions.ExecuteWithMostRecentUsedArgumentsKey;

			checkBoxHideWhenLoaded.Checked = commonOptions.HideWhenLoaded;
			checkBoxConfirmWhenRemovingItems.Checked = commonOptions.ConfirmWhenRemovingItems;
			checkBoxConfirmWhenClearArgumentsHistory.Checked = commonOptions.ConfirmWhenClearArgumentsHistory;
			labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox.Text
				= commonOptions.CommandsArgumentsHistoryMaxCount.ToString();
			labeledComboBoxMaxShowItemsCount.ComboBox.Text = commonOptions.MaxShowItemsCount.ToString();

			// Seeding the dialog makes it open on the current font rather than a default one.
			fontDialog1.Font = viewOptions.Font;
			labeledTextBoxFontSample.TextBox.Font = viewOptions.Font;
			labeledTextBoxFontSample.TextBox.ForeColor = viewOptions.TextForeColor;
			labeledTextBoxFontSample.TextBox.BackColor = viewOptions.TextBackColor;

			// The settings this form does not show are carried over, so OK leaves them as they were.
			this.commonOptions.InitialSearch = commonOptions.InitialSearch;
			this.commonOptions.RomajiMatching = commonOptions.RomajiMatching;
			this.commonOptions.TopMost = commonOptions.TopMost;
			this.viewOptions.InformationPanelCollapsed = viewOptions.InformationPanelCollapsed;
		}

		public CommonOptions CommonOptions {
			get { return commonOptions; }
		}
		public ViewOptions ViewOptions {
			get { return viewOptions; }
		}

		/// <summary>
		/// On Cancel the sample keeps its previous font. SetViewOption reads the font from the
		/// sample text box.
		/// </summary>
		private void buttonFont_Click(object sender, EventArgs e) {
			DialogResult result = fontDialog1.ShowDialog();
			if (result == System.Windows.Forms.DialogResult.OK) {
				labeledTextBoxFontSample.TextBox.Font = fontDialog1.Font;
			}
		}

		private void buttonTextForeColor_Click(object sender, EventArgs e) {
			labeledTextBoxFontSample.TextBox.ForeColor = GetColorWithDialog(
				labeledTextBoxFontSample.TextBox.ForeColor);
		}

		private void buttonTextBackColor_Click(object sender, EventArgs e) {
			labeledTextBoxFontSample.TextBox.BackColor = GetColorWithDialog(
				labeledTextBoxFontSample.TextBox.BackColor);
		}

		/// <summary>
		/// Returns initialColor when the dialog is cancelled, so the click handlers can assign the
		/// result without checking it.
		/// </summary>
		private System.Drawing.Color GetColorWithDialog(System.Drawing.Color initialColor) {
			var colorDialog = new ColorDialog();
			colorDialog.Color = initialColor;

			var result = initialColor;
			try {
				if (colorDialog.ShowDialog() == DialogResult.OK) {
					result = colorDialog.Color;
				}
			} finally {
				colorDialog.Dispose();
			}
			return result;
		}

		/// <summary>
		/// When validation fails, DialogResult stays unset and the form stays open for correction.
		/// Only this handler closes the dialog with OK.
		/// </summary>
		private void okCancelPanel1_OKButton_Click(object sender, EventArgs e) {
			if (IsValid() == true) {
				SetResults();
				this.DialogResult = DialogResult.OK;
			} else {
				MessageBox.Show("編集結果が不正です。引数履歴保存数などを確認してください。");
			}
		}

		/// <summary>
		/// Parsing is used only as a check. "12" passes, while "12a" (FormatException) or
		/// "3000000000" (OverflowException) makes it return false.
		/// </summary>
		private bool IsValid() {
			try {
				Convert.ToInt32(labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox.Text);
				Convert.ToInt32(labeledComboBoxMaxShowItemsCount.ComboBox.Text);
			} catch (Exception) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs only after IsValid has succeeded, so the conversions in SetCommonOption do not
		/// throw.
		/// </summary>
		private void SetResults() {
			SetCommonOption();
			SetViewOption();
		}

		private void SetViewOption() {
			viewOptions.Font = fontDialog1.Font;
			viewOptions.Font = labeledTextBoxFontSample.TextBox.Font;
			viewOptions.TextForeColor = labeledTextBoxFontSample.TextBox.ForeColor;
			viewOptions.TextBackColor = labeledTextBoxFontSample.TextBox.BackColor;
		}

		private void SetCommonOption() {
			commonOptions.ToggleMainWindowVisibleKey = labeledKeysInputToggleMainWindowVisible.KeysInput.KeyData;
			commonOptions.CaptureCurrentProgramKey = labeledKeysInputCaptureCurrentProgramKey.KeysInput.KeyData;
			commonOptions.ExecuteKey = labeledKeysInputExecute.KeysInput.KeyData;
			commonOptions.ExecuteWithInputArgumentsKey = labeledKeysInputExecuteWithInputArguments.KeysInput.KeyData;
			commonOptions.ExecuteWithMostRecentUsedArgumentsKey
				= labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.KeyData;

			commonOptions.HideWhenLoaded = checkBoxHideWhenLoaded.Checked;
			commonOptions.ConfirmWhenRemovingItems = checkBoxConfirmWhenRemovingItems.Checked;
			commonOptions.ConfirmWhenClearArgumentsHistory = checkBoxConfirmWhenClearArgumentsHistory.Checked;
			// Relies on IsValid having parsed this same text a moment earlier.
			commonOptions.CommandsArgumentsHistoryMaxCount
				= Convert.ToInt32(labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox.Text);
			commonOptions.MaxShowItemsCount = Convert.ToInt32(labeledComboBoxMaxShowItemsCount.ComboBox.Text);
		}
	}
}
