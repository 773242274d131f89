namespace CommandTagLauncher {
	partial class OptionsForm {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows フォームデザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.tableLayoutPanelRoot = new System.Windows.Forms.TableLayoutPanel();
			this.okCancelPanel1 = new Velnelia.Windows.Forms.OKCancelPanel();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageKeyBind = new System.Windows.Forms.TabPage();
			this.groupBoxLocalHotKey = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelLocalKeyBind = new System.Windows.Forms.TableLayoutPanel();
			this.labeledKeysInputExecuteWithInputArguments = new Velnelia.Windows.Forms.LabeledKeysInput();
			this.labeledKeysInputExecuteWithMostRecentUsedArguments = new Velnelia.Windows.Forms.LabeledKeysInput();
			this.labeledKeysInputExecute = new Velnelia.Windows.Forms.LabeledKeysInput();
			this.groupBoxSystemHotKey = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelSystemKeyBind = new System.Windows.Forms.TableLayoutPanel();
			this.labeledKeysInputToggleMainWindowVisible = new Velnelia.Windows.Forms.LabeledKeysInput();
			this.labeledKeysInputCaptureCurrentProgramKey = new Velnelia.Windows.Forms.LabeledKeysInput();
			this.tabPageView = new System.Windows.Forms.TabPage();
			this.buttonTextBackColor = new System.Windows.Forms.Button();
			this.buttonTextForeColor = new System.Windows.Forms.Button();
			this.labeledTextBoxFontSample = new Velnelia.Windows.Forms.LabeledTextBox();
			this.buttonFont = new System.Windows.Forms.Button();
			this.tabPageEtc = new System.Windows.Forms.TabPage();
			this.labeledComboBoxMaxShowItemsCount = new Velnelia.Windows.Forms.LabeledComboBox();
			this.checkBoxConfirmWhenRemovingItems = new System.Windows.Forms.CheckBox();
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount = new Velnelia.Windows.Forms.LabeledComboBox();
			this.checkBoxHideWhenLoaded = new System.Windows.Forms.CheckBox();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.checkBoxConfirmWhenClearArgumentsHistory = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanelRoot.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPageKeyBind.SuspendLayout();
			this.groupBoxLocalHotKey.SuspendLayout();
			this.tableLayoutPanelLocalKeyBind.SuspendLayout();
			this.groupBoxSystemHotKey.SuspendLayout();
			this.tableLayoutPanelSystemKeyBind.SuspendLayout();
			this.tabPageView.SuspendLayout();
			this.tabPageEtc.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelRoot
			// 
			this.tableLayoutPanelRoot.ColumnCount = 1;
			this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelRoot.Controls.Add(this.okCancelPanel1, 0, 1);
			this.tableLayoutPanelRoot.Controls.Add(this.tabControl1, 0, 0);
			this.tableLayoutPanelRoot.Location = new System.Drawing.Point(12, 12);
			this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
			this.tableLayoutPanelRoot.RowCount = 2;
			this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelRoot.Size = new System.Drawing.Size(575, 464);
			this.tableLayoutPanelRoot.TabIndex = 0;
			// 
			// okCancelPanel1
			// 
			// 
			// okCancelPanel1.CancelButton
			// 
			this.okCancelPanel1.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.okCancelPanel1.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.okCancelPanel1.CancelButton.Location = new System.Drawing.Point(389, 7);
			this.okCancelPanel1.CancelButton.Name = "buttonCancel";
			this.okCancelPanel1.CancelButton.TabIndex = 1;
			this.okCancelPanel1.CancelButton.Text = "Cancel(&C)";
			this.okCancelPanel1.CancelButton.UseVisualStyleBackColor = true;
			this.okCancelPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.okCancelPanel1.Location = new System.Drawing.Point(3, 424);
			this.okCancelPanel1.Name = "okCancelPanel1";
			// 
			// okCancelPanel1.OKButton
			// 
			this.okCancelPanel1.OKButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.okCancelPanel1.OKButton.Location = new System.Drawing.Point(104, 7);
			this.okCancelPanel1.OKButton.Name = "buttonOK";
			this.okCancelPanel1.OKButton.TabIndex = 0;
			this.okCancelPanel1.OKButton.Text = "OK(&O)";
			this.okCancelPanel1.OKButton.UseVisualStyleBackColor = true;
			this.okCancelPanel1.OKButton.Click += new System.EventHandler(this.okCancelPanel1_OKButton_Click);
			this.okCancelPanel1.Size = new System.Drawing.Size(569, 37);
			this.okCancelPanel1.TabIndex = 1;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageKeyBind);
			this.tabControl1.Controls.Add(this.tabPageView);
			this.tabControl1.Controls.Add(this.tabPageEtc);
			this.tabControl1.Location = new System.Drawing.Point(3, 3);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(554, 415);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageKeyBind
			// 
			this.tabPageKeyBind.Controls.Add(this.groupBoxLocalHotKey);
			this.tabPageKeyBind.Controls.Add(this.groupBoxSystemHotKey);
			this.tabPageKeyBind.Location = new System.Drawing.Point(4, 21);
			this.tabPageKeyBind.Name = "tabPageKeyBind";
			this.tabPageKeyBind.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageKeyBind.Size = new System.Drawing.Size(546, 390);
			this.tabPageKeyBind.TabIndex = 0;
			this.tabPageKeyBind.Text = "キーバインド";
			this.tabPageKeyBind.UseVisualStyleBackColor = true;
			// 
			// groupBoxLocalHotKey
			// 
			this.groupBoxLocalHotKey.Controls.Add(this.tableLayoutPanelLocalKeyBind);
			this.groupBoxLocalHotKey.Location = new System.Drawing.Point(6, 164);
			this.groupBoxLocalHotKey.Name = "groupBoxLocalHotKey";
			this.groupBoxLocalHotKey.Size = new System.Drawing.Size(476, 220);
			this.groupBoxLocalHotKey.TabIndex = 1;
			this.groupBoxLocalHotKey.TabStop = false;
			this.groupBoxLocalHotKey.Text = "ローカル";
			// 
			// tableLayoutPanelLocalKeyBind
			// 
			this.tableLayoutPanelLocalKeyBind.ColumnCount = 1;
			this.tableLayoutPanelLocalKeyBind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 449F));
			this.tableLayoutPanelLocalKeyBind.Controls.Add(this.labeledKeysInputExecuteWithInputArguments, 0, 1);
			this.tableLayoutPanelLocalKeyBind.Controls.Add(this.labeledKeysInputExecuteWithMostRecentUsedArguments, 0, 2);
			this.tableLayoutPanelLocalKeyBind.Controls.Add(this.labeledKeysInputExecute, 0, 0);
			this.tableLayoutPanelLocalKeyBind.Location = new System.Drawing.Point(15, 18);
			this.tableLayoutPanelLocalKeyBind.Name = "tableLayoutPanelLocalKeyBind";
			this.tableLayoutPanelLocalKeyBind.RowCount = 3;
			this.tableLayoutPanelLocalKeyBind.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanelLocalKeyBind.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.tableLayoutPanelLocalKeyBind.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelLocalKeyBind.Size = new System.Drawing.Size(442, 185);
			this.tableLayoutPanelLocalKeyBind.TabIndex = 0;
			// 
			// labeledKeysInputExecuteWithInputArguments
			// 
			// 
			// labeledKeysInputExecuteWithInputArguments.KeysInput
			// 
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.Alt = false;
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.Control = false;
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.KeyCode = System.Windows.Forms.Keys.A;
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.KeyData = System.Windows.Forms.Keys.A;
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.Location = new System.Drawing.Point(3, 15);
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.Name = "KeysInput";
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.Shift = false;
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.Size = new System.Drawing.Size(384, 32);
			this.labeledKeysInputExecuteWithInputArguments.KeysInput.TabIndex = 1;
			this.labeledKeysInputExecuteWithInputArguments.Location = new System.Drawing.Point(3, 63);
			this.labeledKeysInputExecuteWithInputArguments.Name = "labeledKeysInputExecuteWithInputArguments";
			this.labeledKeysInputExecuteWithInputArguments.Size = new System.Drawing.Size(390, 50);
			this.labeledKeysInputExecuteWithInputArguments.TabIndex = 1;
			this.labeledKeysInputExecuteWithInputArguments.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledKeysInputExecuteWithInputArguments.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledKeysInputExecuteWithInputArguments.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledKeysInputExecuteWithInputArguments.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledKeysInputExecuteWithInputArguments.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledKeysInputExecuteWithInputArguments.TitleText = "引数を指定して実行(&A)";
			// 
			// labeledKeysInputExecuteWithMostRecentUsedArguments
			// 
			// 
			// labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput
			// 
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.Alt = false;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.Control = false;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.KeyCode = System.Windows.Forms.Keys.A;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.KeyData = System.Windows.Forms.Keys.A;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.Location = new System.Drawing.Point(3, 15);
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.Name = "KeysInput";
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.Shift = false;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.Size = new System.Drawing.Size(384, 29);
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.KeysInput.TabIndex = 1;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.Location = new System.Drawing.Point(3, 123);
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.Name = "labeledKeysInputExecuteWithMostRecentUsedArguments";
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.Size = new System.Drawing.Size(390, 47);
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.TabIndex = 2;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledKeysInputExecuteWithMostRecentUsedArguments.TitleText = "引数履歴の1番上の項目を使って実行(&H)";
			// 
			// labeledKeysInputExecute
			// 
			// 
			// labeledKeysInputExecute.KeysInput
			// 
			this.labeledKeysInputExecute.KeysInput.Alt = false;
			this.labeledKeysInputExecute.KeysInput.Control = false;
			this.labeledKeysInputExecute.KeysInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledKeysInputExecute.KeysInput.KeyCode = System.Windows.Forms.Keys.A;
			this.labeledKeysInputExecute.KeysInput.KeyData = System.Windows.Forms.Keys.A;
			this.labeledKeysInputExecute.KeysInput.Location = new System.Drawing.Point(3, 15);
			this.labeledKeysInputExecute.KeysInput.Name = "KeysInput";
			this.labeledKeysInputExecute.KeysInput.Shift = false;
			this.labeledKeysInputExecute.KeysInput.Size = new System.Drawing.Size(384, 32);
			this.labeledKeysInputExecute.KeysInput.TabIndex = 1;
			this.labeledKeysInputExecute.Location = new System.Drawing.Point(3, 3);
			this.labeledKeysInputExecute.Name = "labeledKeysInputExecute";
			this.labeledKeysInputExecute.Size = new System.Drawing.Size(390, 50);
			this.labeledKeysInputExecute.TabIndex = 0;
			this.labeledKeysInputExecute.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledKeysInputExecute.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledKeysInputExecute.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledKeysInputExecute.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledKeysInputExecute.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledKeysInputExecute.TitleText = "実行(&E)";
			// 
			// groupBoxSystemHotKey
			// 
			this.groupBoxSystemHotKey.Controls.Add(this.tableLayoutPanelSystemKeyBind);
			this.groupBoxSystemHotKey.Location = new System.Drawing.Point(6, 6);
			this.groupBoxSystemHotKey.Name = "groupBoxSystemHotKey";
			this.groupBoxSystemHotKey.Size = new System.Drawing.Size(476, 152);
			this.groupBoxSystemHotKey.TabIndex = 0;
			this.groupBoxSystemHotKey.TabStop = false;
			this.groupBoxSystemHotKey.Text = "システム";
			// 
			// tableLayoutPanelSystemKeyBind
			// 
			this.tableLayoutPanelSystemKeyBind.ColumnCount = 1;
			this.tableLayoutPanelSystemKeyBind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSystemKeyBind.Controls.Add(this.labeledKeysInputToggleMainWindowVisible, 0, 0);
			this.tableLayoutPanelSystemKeyBind.Controls.Add(this.labeledKeysInputCaptureCurrentProgramKey, 0, 1);
			this.tableLayoutPanelSystemKeyBind.Location = new System.Drawing.Point(15, 26);
			this.tableLayoutPanelSystemKeyBind.Name = "tableLayoutPanelSystemKeyBind";
			this.tableLayoutPanelSystemKeyBind.RowCount = 2;
			this.tableLayoutPanelSystemKeyBind.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSystemKeyBind.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelSystemKeyBind.Size = new System.Drawing.Size(442, 120);
			this.tableLayoutPanelSystemKeyBind.TabIndex = 0;
			// 
			// labeledKeysInputToggleMainWindowVisible
			// 
			// 
			// labeledKeysInputToggleMainWindowVisible.KeysInput
			// 
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.Alt = false;
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.Control = false;
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.KeyCode = System.Windows.Forms.Keys.A;
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.KeyData = System.Windows.Forms.Keys.A;
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.Location = new System.Drawing.Point(3, 15);
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.Name = "KeysInput";
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.Shift = false;
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.Size = new System.Drawing.Size(424, 34);
			this.labeledKeysInputToggleMainWindowVisible.KeysInput.TabIndex = 1;
			this.labeledKeysInputToggleMainWindowVisible.Location = new System.Drawing.Point(3, 3);
			this.labeledKeysInputToggleMainWindowVisible.Name = "labeledKeysInputToggleMainWindowVisible";
			this.labeledKeysInputToggleMainWindowVisible.Size = new System.Drawing.Size(430, 52);
			this.labeledKeysInputToggleMainWindowVisible.TabIndex = 0;
			this.labeledKeysInputToggleMainWindowVisible.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledKeysInputToggleMainWindowVisible.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledKeysInputToggleMainWindowVisible.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledKeysInputToggleMainWindowVisible.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledKeysInputToggleMainWindowVisible.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledKeysInputToggleMainWindowVisible.TitleText = "メインウィンドウの表示・非表示(&T)";
			// 
			// labeledKeysInputCaptureCurrentProgramKey
			// 
			// 
			// labeledKeysInputCaptureCurrentProgramKey.KeysInput
			// 
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.Alt = false;
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.Control = false;
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.KeyCode = System.Windows.Forms.Keys.None;
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.KeyData = System.Windows.Forms.Keys.None;
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.Location = new System.Drawing.Point(3, 15);
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.Name = "KeysInput";
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.Shift = false;
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.Size = new System.Drawing.Size(388, 32);
			this.labeledKeysInputCaptureCurrentProgramKey.KeysInput.TabIndex = 1;
			this.labeledKeysInputCaptureCurrentProgramKey.Location = new System.Drawing.Point(3, 63);
			this.labeledKeysInputCaptureCurrentProgramKey.Name = "labeledKeysInputCaptureCurrentProgramKey";
			this.labeledKeysInputCaptureCurrentProgramKey.Size = new System.Drawing.Size(394, 50);
			this.labeledKeysInputCaptureCurrentProgramKey.TabIndex = 1;
			this.labeledKeysInputCaptureCurrentProgramKey.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledKeysInputCaptureCurrentProgramKey.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledKeysInputCaptureCurrentProgramKey.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledKeysInputCaptureCurrentProgramKey.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledKeysInputCaptureCurrentProgramKey.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledKeysInputCaptureCurrentProgramKey.TitleText = "キャプチャ登録(&R)";
			// 
			// tabPageView
			// 
			this.tabPageView.Controls.Add(this.buttonTextBackColor);
			this.tabPageView.Controls.Add(this.buttonTextForeColor);
			this.tabPageView.Controls.Add(this.labeledTextBoxFontSample);
			this.tabPageView.Controls.Add(this.buttonFont);
			this.tabPageView.Location = new System.Drawing.Point(4, 21);
			this.tabPageView.Name = "tabPageView";
			this.tabPageView.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageView.Size = new System.Drawing.Size(546, 390);
			this.tabPageView.TabIndex = 1;
			this.tabPageView.Text = "外観";
			this.tabPageView.UseVisualStyleBackColor = true;
			// 
			// buttonTextBackColor
			// 
			this.buttonTextBackColor.Location = new System.Drawing.Point(173, 20);
			this.buttonTextBackColor.Name = "buttonTextBackColor";
			this.buttonTextBackColor.Size = new System.Drawing.Size(75, 23);
			this.buttonTextBackColor.TabIndex = 2;
			this.buttonTextBackColor.Text = "背景色(&B)";
			this.buttonTextBackColor.UseVisualStyleBackColor = true;
			this.buttonTextBackColor.Click += new System.EventHandler(this.buttonTextBackColor_Click);
			// 
			// buttonTextForeColor
			// 
			this.buttonTextForeColor.Location = new System.Drawing.Point(92, 20);
			this.buttonTextForeColor.Name = "buttonTextForeColor";
			this.buttonTextForeColor.Size = new System.Drawing.Size(75, 23);
			this.buttonTextForeColor.TabIndex = 1;
			this.buttonTextForeColor.Text = "文字色(&T)";
			this.buttonTextForeColor.UseVisualStyleBackColor = true;
			this.buttonTextForeColor.Click += new System.EventHandler(this.buttonTextForeColor_Click);
			// 
			// labeledTextBoxFontSample
			// 
			this.labeledTextBoxFontSample.Location = new System.Drawing.Point(6, 59);
			this.labeledTextBoxFontSample.Name = "labeledTextBoxFontSample";
			this.labeledTextBoxFontSample.Size = new System.Drawing.Size(521, 232);
			this.labeledTextBoxFontSample.TabIndex = 3;
			// 
			// labeledTextBoxFontSample.TextBox
			// 
			this.labeledTextBoxFontSample.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxFontSample.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxFontSample.TextBox.Name = "";
			this.labeledTextBoxFontSample.TextBox.Size = new System.Drawing.Size(515, 19);
			this.labeledTextBoxFontSample.TextBox.TabIndex = 1;
			this.labeledTextBoxFontSample.TextBox.Text = "abcedfg";
			this.labeledTextBoxFontSample.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxFontSample.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxFontSample.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxFontSample.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxFontSample.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxFontSample.TitleText = "サンプル";
			// 
			// buttonFont
			// 
			this.buttonFont.Location = new System.Drawing.Point(6, 20);
			this.buttonFont.Name = "buttonFont";
			this.buttonFont.Size = new System.Drawing.Size(80, 23);
			this.buttonFont.TabIndex = 0;
			this.buttonFont.Text = "フォント(&F)";
			this.buttonFont.UseVisualStyleBackColor = true;
			this.buttonFont.Click += new System.EventHandler(this.buttonFont_Click);
			// 
			// tabPageEtc
			// 
			this.tabPageEtc.Controls.Add(this.checkBoxConfirmWhenClearArgumentsHistory);
			this.tabPageEtc.Controls.Add(this.labeledComboBoxMaxShowItemsCount);
			this.tabPageEtc.Controls.Add(this.checkBoxConfirmWhenRemovingItems);
			this.tabPageEtc.Controls.Add(this.labeledComboBoxCommandsArgumentsHistoryMaxCount);
			this.tabPageEtc.Controls.Add(this.checkBoxHideWhenLoaded);
			this.tabPageEtc.Location = new System.Drawing.Point(4, 21);
			this.tabPageEtc.Name = "tabPageEtc";
			this.tabPageEtc.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageEtc.Size = new System.Drawing.Size(546, 390);
			this.tabPageEtc.TabIndex = 2;
			this.tabPageEtc.Text = "その他";
			this.tabPageEtc.UseVisualStyleBackColor = true;
			// 
			// labeledComboBoxMaxShowItemsCount
			// 
			// 
			// labeledComboBoxMaxShowItemsCount.ComboBox
			// 
			this.labeledComboBoxMaxShowItemsCount.ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledComboBoxMaxShowItemsCount.ComboBox.Location = new System.Drawing.Point(3, 15);
			this.labeledComboBoxMaxShowItemsCount.ComboBox.Name = "";
			this.labeledComboBoxMaxShowItemsCount.ComboBox.Size = new System.Drawing.Size(173, 20);
			this.labeledComboBoxMaxShowItemsCount.ComboBox.TabIndex = 1;
			this.labeledComboBoxMaxShowItemsCount.Location = new System.Drawing.Point(18, 104);
			this.labeledComboBoxMaxShowItemsCount.Name = "labeledComboBoxMaxShowItemsCount";
			this.labeledComboBoxMaxShowItemsCount.Size = new System.Drawing.Size(179, 40);
			this.labeledComboBoxMaxShowItemsCount.TabIndex = 2;
			this.labeledComboBoxMaxShowItemsCount.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledComboBoxMaxShowItemsCount.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledComboBoxMaxShowItemsCount.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledComboBoxMaxShowItemsCount.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledComboBoxMaxShowItemsCount.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledComboBoxMaxShowItemsCount.TitleText = "表示アイテム最大数(&M)";
			// 
			// checkBoxConfirmWhenRemovingItems
			// 
			this.checkBoxConfirmWhenRemovingItems.AutoSize = true;
			this.checkBoxConfirmWhenRemovingItems.Location = new System.Drawing.Point(18, 161);
			this.checkBoxConfirmWhenRemovingItems.Name = "checkBoxConfirmWhenRemovingItems";
			this.checkBoxConfirmWhenRemovingItems.Size = new System.Drawing.Size(172, 16);
			this.checkBoxConfirmWhenRemovingItems.TabIndex = 2;
			this.checkBoxConfirmWhenRemovingItems.Text = "コマンドを削除する時に確認(&R)";
			this.checkBoxConfirmWhenRemovingItems.UseVisualStyleBackColor = true;
			// 
			// labeledComboBoxCommandsArgumentsHistoryMaxCount
			// 
			// 
			// labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox
			// 
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox.Location = new System.Drawing.Point(3, 15);
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox.Name = "";
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox.Size = new System.Drawing.Size(173, 20);
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.ComboBox.TabIndex = 1;
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.Location = new System.Drawing.Point(18, 50);
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.Name = "labeledComboBoxCommandsArgumentsHistoryMaxCount";
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.Size = new System.Drawing.Size(179, 48);
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.TabIndex = 1;
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledComboBoxCommandsArgumentsHistoryMaxCount.TitleText = "引数履歴保存数(&H)";
			// 
			// checkBoxHideWhenLoaded
			// 
			this.checkBoxHideWhenLoaded.AutoSize = true;
			this.checkBoxHideWhenLoaded.Location = new System.Drawing.Point(18, 16);
			this.checkBoxHideWhenLoaded.Name = "checkBoxHideWhenLoaded";
			this.checkBoxHideWhenLoaded.Size = new System.Drawing.Size(179, 16);
			this.checkBoxHideWhenLoaded.TabIndex = 0;
			this.checkBoxHideWhenLoaded.Text = "起動直後にタスクトレイに格納(&L)";
			this.checkBoxHideWhenLoaded.UseVisualStyleBackColor = true;
			// 
			// checkBoxConfirmWhenClearArgumentsHistory
			// 
			this.checkBoxConfirmWhenClearArgumentsHistory.AutoSize = true;
			this.checkBoxConfirmWhenClearArgumentsHistory.Location = new System.Drawing.Point(18, 199);
			this.checkBoxConfirmWhenClearArgumentsHistory.Name = "checkBoxConfirmWhenClearArgumentsHistory";
			this.checkBoxConfirmWhenClearArgumentsHistory.Size = new System.Drawing.Size(185, 16);
			this.checkBoxConfirmWhenClearArgumentsHistory.TabIndex = 4;
			this.checkBoxConfirmWhenClearArgumentsHistory.Text = "引数履歴をクリアする時に確認(&A)";
			this.checkBoxConfirmWhenClearArgumentsHistory.UseVisualStyleBackColor = true;
			// 
			// OptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(612, 488);
			this.Controls.Add(this.tableLayoutPanelRoot);
			this.Name = "OptionsForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "オプション";
			this.TopMost = true;
			this.tableLayoutPanelRoot.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPageKeyBind.ResumeLayout(false);
			this.groupBoxLocalHotKey.ResumeLayout(false);
			this.tableLayoutPanelLocalKeyBind.ResumeLayout(false);
			this.groupBoxSystemHotKey.ResumeLayout(false);
			this.tableLayoutPanelSystemKeyBind.ResumeLayout(false);
			this.tabPageView.ResumeLayout(false);
			this.tabPageEtc.ResumeLayout(false);
			this.tabPageEtc.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRoot;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageKeyBind;
		private System.Windows.Forms.TabPage tabPageView;
		private System.Windows.Forms.TabPage tabPageEtc;
		private System.Windows.Forms.CheckBox checkBoxHideWhenLoaded;
		private Velnelia.Windows.Forms.OKCancelPanel okCancelPanel1;
		private System.Windows.Forms.GroupBox groupBoxLocalHotKey;
		private System.Windows.Forms.GroupBox groupBoxSystemHotKey;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelLocalKeyBind;
		private Velnelia.Windows.Forms.LabeledComboBox labeledComboBoxCommandsArgumentsHistoryMaxCount;
		private System.Windows.Forms.Button buttonFont;
		private Velnelia.Windows.Forms.LabeledTextBox labeledTextBoxFontSample;
		private System.Windows.Forms.Button buttonTextBackColor;
		private System.Windows.Forms.Button buttonTextForeColor;
		private System.Windows.Forms.FontDialog fontDialog1;
		private Velnelia.Windows.Forms.LabeledKeysInput labeledKeysInputExecuteWithMostRecentUsedArguments;
		private Velnelia.Windows.Forms.LabeledKeysInput labeledKeysInputExecuteWithInputArguments;
		private Velnelia.Windows.Forms.LabeledKeysInput labeledKeysInputExecute;
		private Velnelia.Windows.Forms.LabeledKeysInput labeledKeysInputToggleMainWindowVisible;
		private System.Windows.Forms.CheckBox checkBoxConfirmWhenRemovingItems;
		private Velnelia.Windows.Forms.LabeledKeysInput labeledKeysInputCaptureCurrentProgramKey;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSystemKeyBind;
		private Velnelia.Windows.Forms.LabeledComboBox labeledComboBoxMaxShowItemsCount;
		private System.Windows.Forms.CheckBox checkBoxConfirmWhenClearArgumentsHistory;
	}
}
