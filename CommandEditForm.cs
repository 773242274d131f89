/*
 * Shows a dialog that edits one command in place, either a file command or a group command.
 * SetCommand chooses the mode from the command's runtime type, copies its values into the controls
 * and collapses the split-container panel of the other kind; that collapsed state is later read
 * back to tell the mode. On OK, text fields are trimmed, the name and file path are checked, and
 * only then are control values written into the stored command object and DialogResult set to OK.
 * Group members are typed one name per line and resolved against the list given by
 * SetChildCommandsReferencesResolveSource. The tag button reads a tag file beside the executable,
 * creating it first if absent, and appends the tag picked in TagListForm.
 */
using Velnelia.Diagnostics;
using Velnelia.Windows.Forms;
using Velnelia.Collections.Specialized;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CommandTagLauncher {
	/// <summary>
	/// コマンドの編集を行うフォームです。
	/// </summary>
	public class CommandEditForm : Form {

		#region フィールド
		/// <summary>
		/// Path of the sample tag file; it is copied to create the tag file when that file does not
		/// exist yet.
		/// </summary>
		private readonly string sampleTagsFileName = Path.Combine(Application.StartupPath, "SampleTags.txt");

		/// <summary>
		/// Path of the tag file that LoadContents reads with UTF-8 encoding.
		/// </summary>
		private readonly string tagsFileName = Path.Combine(Application.StartupPath, "Tags.txt");

		/// <summary>
		/// 子要素となりうるコマンドのリストです。グループコマンドの編集の際に使用されます。
		/// </summary>
		private List<Command> childCommandsReferencesResolveSource;

		/// <summary>
		/// ファイルコマンドです。
		/// </summary>
		private FileCommand fileCommand;

		/// <summary>
		/// グループコマンドです。
		/// </summary>
		private GroupCommand groupCommand;

		/// <summary>
		/// Disposed in Dispose only when it is non-null.
		/// </summary>
		private IContainer components;
		private TableLayoutPanel tableLayoutPanelBasic;
		private LabeledTextBox labeledTextBoxName;
		private LabeledTextBox labeledTextBoxDefaultArguments;
		private LabeledTextBox labeledTextBoxDescription;
		private SplitContainer splitContainerSubClassSpecialized;
		private TableLayoutPanel tableLayoutPanelFileCommandSpecialized;
		private TableLayoutPanel tableLayoutPanelEdit;
		private LabeledTextBox labeledTextBoxFileName;
		private TableLayoutPanel tableLayoutPanelCommandSpecialized;
		private LabeledComboBox labeledComboBoxWindowStyle;
		private LabeledTextBox labeledTextBoxWorkingDirectory;
		private CheckBox checkBoxMultipleExecution;
		private LabeledTextBox labeledTextBoxVerb;
		private TableLayoutPanel tableLayoutPanelGroupCommandSpecialized;
		private LabeledTextBox labeledTextBoxTags;
		private TableLayoutPanel tableLayoutPanelRoot;
		private OKCancelPanel okCancelPanel1;
		private LabeledTextBox labeledTextBoxGroupMembers;
		private LabeledComboBox labeledComboBoxProcessPriority;
		private TableLayoutPanel tableLayoutPanelTag;
		private Button buttonAddTag;
		private TableLayoutPanel tableLayoutPanelTagOperations;
		#endregion

		#region コンストラクタ
		/// <summary>
		/// コマンド編集ウィンドウを初期化します。
		/// </summary>
		public CommandEditForm() {
			// SetCommand is expected before the dialog is shown, because SetResult writes into the
			// command it stores.
			this.InitializeComponent();
		}
		#endregion

		#region パブリック メソッド
		/// <summary>
		/// 編集対象のコマンドを設定します。
		/// </summary>
		/// <param name="command">設定するコマンド</param>
		public void SetCommand(Command command) {
			// Any command that is not a FileCommand is cast to GroupCommand, so another subtype
			// throws InvalidCastException here.
			if (command is FileCommand)
				this.SetFileCommandMode((FileCommand)command);
			else
				this.SetGroupCommandMode((GroupCommand)command);
		}

		/// <summary>
		/// 子要素となりうるコマンドのリストを設定します。グループコマンド編集の際に使用されます。
		/// </summary>
		/// <param name="childCommandsReferencesSource">子要素となりうるコマンドのリスト</param>
		public void SetChildCommandsReferencesResolveSource(List<Command> childCommandsReferencesSource) {
			// The reference is kept as given; it is read only when OK resolves group member names.
			this.childCommandsReferencesResolveSource = childCommandsReferencesSource;
		}
		#endregion

		#region protectedメソッド
		/// <summary>
		/// プロジェクトから使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// InitializeComponent で使用します。
		/// </summary>
		private void InitializeComponent() {
			this.tableLayoutPanelBasic = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelTag = new System.Windows.Forms.TableLayoutPanel();
			this.labeledTextBoxTags = new Velnelia.Windows.Forms.LabeledTextBox();
			this.tableLayoutPanelTagOperations = new System.Windows.Forms.TableLayoutPanel();
			this.buttonAddTag = new System.Windows.Forms.Button();
			this.labeledTextBoxDescription = new Velnelia.Windows.Forms.LabeledTextBox();
			this.labeledTextBoxName = new Velnelia.Windows.Forms.LabeledTextBox();
			this.labeledTextBoxDefaultArguments = new Velnelia.Windows.Forms.LabeledTextBox();
			this.splitContainerSubClassSpecialized = new System.Windows.Forms.SplitContainer();
			this.tableLayoutPanelFileCommandSpecialized = new System.Windows.Forms.TableLayoutPanel();
			this.labeledTextBoxFileName = new Velnelia.Windows.Forms.LabeledTextBox();
			this.labeledComboBoxWindowStyle = new Velnelia.Windows.Forms.LabeledComboBox();
			this.labeledTextBoxWorkingDirectory = new Velnelia.Windows.Forms.LabeledTextBox();
			this.checkBoxMultipleExecution = new System.Windows.Forms.CheckBox();
			this.labeledTextBoxVerb = new Velnelia.Windows.Forms.LabeledTextBox();
			this.labeledComboBoxProcessPriority = new Velnelia.Windows.Forms.LabeledComboBox();
			this.tableLayoutPanelGroupCommandSpecialized = new System.Windows.Forms.TableLayoutPanel();
			this.labeledTextBoxGroupMembers = new Velnelia.Windows.Forms.LabeledTextBox();
			this.tableLayoutPanelEdit = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelCommandSpecialized = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanelRoot = new System.Windows.Forms.TableLayoutPanel();
			this.okCancelPanel1 = new Velnelia.Windows.Forms.OKCancelPanel();
			this.tableLayoutPanelBasic.SuspendLayout();
			this.tableLayoutPanelTag.SuspendLayout();
			this.tableLayoutPanelTagOperations.SuspendLayout();
			this.splitContainerSubClassSpecialized.Panel1.SuspendLayout();
			this.splitContainerSubClassSpecialized.Panel2.SuspendLayout();
			this.splitContainerSubClassSpecialized.SuspendLayout();
			this.tableLayoutPanelFileCommandSpecialized.SuspendLayout();
			this.tableLayoutPanelGroupCommandSpecialized.SuspendLayout();
			this.tableLayoutPanelEdit.SuspendLayout();
			this.tableLayoutPanelCommandSpecialized.SuspendLayout();
			this.tableLayoutPanelRoot.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelBasic
			// 
			this.tableLayoutPanelBasic.ColumnCount = 1;
			this.tableLayoutPanelBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 344F));
			this.tableLayoutPanelBasic.Controls.Add(this.tableLayoutPanelTag, 0, 2);
			this.tableLayoutPanelBasic.Controls.Add(this.labeledTextBoxDescription, 0, 3);
			this.tableLayoutPanelBasic.Controls.Add(this.labeledTextBoxName, 0, 0);
			this.tableLayoutPanelBasic.Controls.Add(this.labeledTextBoxDefaultArguments, 0, 1);
			this.tableLayoutPanelBasic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelBasic.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanelBasic.Name = "tableLayoutPanelBasic";
			this.tableLayoutPanelBasic.RowCount = 4;
			this.tableLayoutPanelBasic.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBasic.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelBasic.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelBasic.Size = new System.Drawing.Size(344, 495);
			this.tableLayoutPanelBasic.TabIndex = 0;
			// 
			// tableLayoutPanelTag
			// 
			this.tableLayoutPanelTag.ColumnCount = 2;
			this.tableLayoutPanelTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTag.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelTag.Controls.Add(this.labeledTextBoxTags, 0, 0);
			this.tableLayoutPanelTag.Controls.Add(this.tableLayoutPanelTagOperations, 1, 0);
			this.tableLayoutPanelTag.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelTag.Location = new System.Drawing.Point(3, 89);
			this.tableLayoutPanelTag.Name = "tableLayoutPanelTag";
			this.tableLayoutPanelTag.RowCount = 1;
			this.tableLayoutPanelTag.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTag.Size = new System.Drawing.Size(338, 198);
			this.tableLayoutPanelTag.TabIndex = 2;
			// 
			// labeledTextBoxTags
			// 
			this.labeledTextBoxTags.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxTags.Location = new System.Drawing.Point(3, 3);
			this.labeledTextBoxTags.Name = "labeledTextBoxTags";
			this.labeledTextBoxTags.Size = new System.Drawing.Size(221, 192);
			this.labeledTextBoxTags.TabIndex = 0;
			// 
			// labeledTextBoxTags.TextBox
			// 
			this.labeledTextBoxTags.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxTags.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxTags.TextBox.Multiline = true;
			this.labeledTextBoxTags.TextBox.Name = "";
			this.labeledTextBoxTags.TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.labeledTextBoxTags.TextBox.Size = new System.Drawing.Size(215, 174);
			this.labeledTextBoxTags.TextBox.TabIndex = 1;
			this.labeledTextBoxTags.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxTags.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxTags.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxTags.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxTags.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxTags.TitleText = "タグ(&T)";
			// 
			// tableLayoutPanelTagOperations
			// 
			this.tableLayoutPanelTagOperations.ColumnCount = 1;
			this.tableLayoutPanelTagOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTagOperations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanelTagOperations.Controls.Add(this.buttonAddTag, 0, 0);
			this.tableLayoutPanelTagOperations.Location = new System.Drawing.Point(230, 3);
			this.tableLayoutPanelTagOperations.Name = "tableLayoutPanelTagOperations";
			this.tableLayoutPanelTagOperations.RowCount = 1;
			this.tableLayoutPanelTagOperations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelTagOperations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanelTagOperations.Size = new System.Drawing.Size(105, 100);
			this.tableLayoutPanelTagOperations.TabIndex = 1;
			// 
			// buttonAddTag
			// 
			this.buttonAddTag.Location = new System.Drawing.Point(3, 3);
			this.buttonAddTag.Name = "buttonAddTag";
			this.buttonAddTag.Size = new System.Drawing.Size(93, 39);
			this.buttonAddTag.TabIndex = 0;
			this.buttonAddTag.Text = "タグを追加(&B)";
			this.buttonAddTag.UseVisualStyleBackColor = true;
			this.buttonAddTag.Click += new System.EventHandler(this.buttonAddTag_Click);
			// 
			// labeledTextBoxDescription
			// 
			this.labeledTextBoxDescription.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxDescription.Location = new System.Drawing.Point(3, 293);
			this.labeledTextBoxDescription.Name = "labeledTextBoxDescription";
			this.labeledTextBoxDescription.Size = new System.Drawing.Size(338, 199);
			this.labeledTextBoxDescription.TabIndex = 3;
			// 
			// labeledTextBoxDescription.TextBox
			// 
			this.labeledTextBoxDescription.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxDescription.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxDescription.TextBox.Multiline = true;
			this.labeledTextBoxDescription.TextBox.Name = "";
			this.labeledTextBoxDescription.TextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.labeledTextBoxDescription.TextBox.Size = new System.Drawing.Size(332, 181);
			this.labeledTextBoxDescription.TextBox.TabIndex = 1;
			this.labeledTextBoxDescription.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxDescription.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxDescription.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxDescription.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxDescription.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxDescription.TitleText = "説明(&D)";
			// 
			// labeledTextBoxName
			// 
			this.labeledTextBoxName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxName.Location = new System.Drawing.Point(3, 3);
			this.labeledTextBoxName.Name = "labeledTextBoxName";
			this.labeledTextBoxName.Size = new System.Drawing.Size(338, 37);
			this.labeledTextBoxName.TabIndex = 0;
			// 
			// labeledTextBoxName.TextBox
			// 
			this.labeledTextBoxName.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxName.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxName.TextBox.Name = "";
			this.labeledTextBoxName.TextBox.Size = new System.Drawing.Size(332, 19);
			this.labeledTextBoxName.TextBox.TabIndex = 1;
			this.labeledTextBoxName.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxName.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxName.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxName.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxName.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxName.TitleText = "名前(&N)";
			// 
			// labeledTextBoxDefaultArguments
			// 
			this.labeledTextBoxDefaultArguments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxDefaultArguments.Location = new System.Drawing.Point(3, 46);
			this.labeledTextBoxDefaultArguments.Name = "labeledTextBoxDefaultArguments";
			this.labeledTextBoxDefaultArguments.Size = new System.Drawing.Size(338, 37);
			this.labeledTextBoxDefaultArguments.TabIndex = 1;
			// 
			// labeledTextBoxDefaultArguments.TextBox
			// 
			this.labeledTextBoxDefaultArguments.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxDefaultArguments.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxDefaultArguments.TextBox.Name = "";
			this.labeledTextBoxDefaultArguments.TextBox.Size = new System.Drawing.Size(332, 19);
			this.labeledTextBoxDefaultArguments.TextBox.TabIndex = 1;
			this.labeledTextBoxDefaultArguments.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxDefaultArguments.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxDefaultArguments.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxDefaultArguments.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxDefaultArguments.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxDefaultArguments.TitleText = "デフォルト引数(&A)";
			// 
			// splitContainerSubClassSpecialized
			// 
			this.splitContainerSubClassSpecialized.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerSubClassSpecialized.Location = new System.Drawing.Point(3, 3);
			this.splitContainerSubClassSpecialized.Name = "splitContainerSubClassSpecialized";
			this.splitContainerSubClassSpecialized.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainerSubClassSpecialized.Panel1
			// 
			this.splitContainerSubClassSpecialized.Panel1.Controls.Add(this.tableLayoutPanelFileCommandSpecialized);
			// 
			// splitContainerSubClassSpecialized.Panel2
			// 
			this.splitContainerSubClassSpecialized.Panel2.Controls.Add(this.tableLayoutPanelGroupCommandSpecialized);
			this.splitContainerSubClassSpecialized.Size = new System.Drawing.Size(339, 489);
			this.splitContainerSubClassSpecialized.SplitterDistance = 230;
			this.splitContainerSubClassSpecialized.TabIndex = 8;
			// 
			// tableLayoutPanelFileCommandSpecialized
			// 
			this.tableLayoutPanelFileCommandSpecialized.ColumnCount = 1;
			this.tableLayoutPanelFileCommandSpecialized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelFileCommandSpecialized.Controls.Add(this.labeledTextBoxFileName, 0, 0);
			this.tableLayoutPanelFileCommandSpecialized.Controls.Add(this.labeledComboBoxWindowStyle, 0, 1);
			this.tableLayoutPanelFileCommandSpecialized.Controls.Add(this.labeledTextBoxWorkingDirectory, 0, 2);
			this.tableLayoutPanelFileCommandSpecialized.Controls.Add(this.checkBoxMultipleExecution, 0, 3);
			this.tableLayoutPanelFileCommandSpecialized.Controls.Add(this.labeledTextBoxVerb, 0, 4);
			this.tableLayoutPanelFileCommandSpecialized.Controls.Add(this.labeledComboBoxProcessPriority, 0, 5);
			this.tableLayoutPanelFileCommandSpecialized.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelFileCommandSpecialized.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelFileCommandSpecialized.Name = "tableLayoutPanelFileCommandSpecialized";
			this.tableLayoutPanelFileCommandSpecialized.RowCount = 6;
			this.tableLayoutPanelFileCommandSpecialized.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFileCommandSpecialized.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFileCommandSpecialized.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFileCommandSpecialized.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFileCommandSpecialized.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelFileCommandSpecialized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
			this.tableLayoutPanelFileCommandSpecialized.Size = new System.Drawing.Size(339, 230);
			this.tableLayoutPanelFileCommandSpecialized.TabIndex = 0;
			// 
			// labeledTextBoxFileName
			// 
			this.labeledTextBoxFileName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxFileName.Location = new System.Drawing.Point(3, 3);
			this.labeledTextBoxFileName.Name = "labeledTextBoxFileName";
			this.labeledTextBoxFileName.Size = new System.Drawing.Size(333, 38);
			this.labeledTextBoxFileName.TabIndex = 0;
			// 
			// labeledTextBoxFileName.TextBox
			// 
			this.labeledTextBoxFileName.TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.labeledTextBoxFileName.TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystem;
			this.labeledTextBoxFileName.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxFileName.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxFileName.TextBox.Name = "";
			this.labeledTextBoxFileName.TextBox.Size = new System.Drawing.Size(327, 19);
			this.labeledTextBoxFileName.TextBox.TabIndex = 1;
			this.labeledTextBoxFileName.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxFileName.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxFileName.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxFileName.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxFileName.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxFileName.TitleText = "ファイル名(&F)";
			// 
			// labeledComboBoxWindowStyle
			// 
			this.labeledComboBoxWindowStyle.ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledComboBoxWindowStyle.ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.labeledComboBoxWindowStyle.ComboBox.Items.AddRange(new object[] {
            "通常",
            "非表示",
            "最小化",
            "最大化"});
			this.labeledComboBoxWindowStyle.ComboBox.Location = new System.Drawing.Point(3, 15);
			this.labeledComboBoxWindowStyle.ComboBox.Name = "";
			this.labeledComboBoxWindowStyle.ComboBox.Size = new System.Drawing.Size(327, 20);
			this.labeledComboBoxWindowStyle.ComboBox.TabIndex = 1;
			this.labeledComboBoxWindowStyle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledComboBoxWindowStyle.Location = new System.Drawing.Point(3, 47);
			this.labeledComboBoxWindowStyle.Name = "labeledComboBoxWindowStyle";
			this.labeledComboBoxWindowStyle.Size = new System.Drawing.Size(333, 40);
			this.labeledComboBoxWindowStyle.TabIndex = 1;
			this.labeledComboBoxWindowStyle.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledComboBoxWindowStyle.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledComboBoxWindowStyle.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledComboBoxWindowStyle.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledComboBoxWindowStyle.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledComboBoxWindowStyle.TitleText = "ウィンドウスタイル(&W)";
			// 
			// labeledTextBoxWorkingDirectory
			// 
			this.labeledTextBoxWorkingDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxWorkingDirectory.Location = new System.Drawing.Point(3, 93);
			this.labeledTextBoxWorkingDirectory.Name = "labeledTextBoxWorkingDirectory";
			this.labeledTextBoxWorkingDirectory.Size = new System.Drawing.Size(333, 38);
			this.labeledTextBoxWorkingDirectory.TabIndex = 2;
			// 
			// labeledTextBoxWorkingDirectory.TextBox
			// 
			this.labeledTextBoxWorkingDirectory.TextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.labeledTextBoxWorkingDirectory.TextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
			this.labeledTextBoxWorkingDirectory.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxWorkingDirectory.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxWorkingDirectory.TextBox.Name = "";
			this.labeledTextBoxWorkingDirectory.TextBox.Size = new System.Drawing.Size(327, 19);
			this.labeledTextBoxWorkingDirectory.TextBox.TabIndex = 1;
			this.labeledTextBoxWorkingDirectory.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxWorkingDirectory.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxWorkingDirectory.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxWorkingDirectory.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxWorkingDirectory.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxWorkingDirectory.TitleText = "作業ディレクトリ(&E)";
			// 
			// checkBoxMultipleExecution
			// 
			this.checkBoxMultipleExecution.AutoSize = true;
			this.checkBoxMultipleExecution.Location = new System.Drawing.Point(3, 137);
			this.checkBoxMultipleExecution.Name = "checkBoxMultipleExecution";
			this.checkBoxMultipleExecution.Size = new System.Drawing.Size(123, 16);
			this.checkBoxMultipleExecution.TabIndex = 3;
			this.checkBoxMultipleExecution.Text = "複数起動の許可(&M)";
			this.checkBoxMultipleExecution.UseVisualStyleBackColor = true;
			// 
			// labeledTextBoxVerb
			// 
			this.labeledTextBoxVerb.Location = new System.Drawing.Point(3, 159);
			this.labeledTextBoxVerb.Name = "labeledTextBoxVerb";
			this.labeledTextBoxVerb.Size = new System.Drawing.Size(333, 41);
			this.labeledTextBoxVerb.TabIndex = 4;
			// 
			// labeledTextBoxVerb.TextBox
			// 
			this.labeledTextBoxVerb.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxVerb.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxVerb.TextBox.Name = "";
			this.labeledTextBoxVerb.TextBox.Size = new System.Drawing.Size(327, 19);
			this.labeledTextBoxVerb.TextBox.TabIndex = 1;
			this.labeledTextBoxVerb.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxVerb.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxVerb.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxVerb.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxVerb.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxVerb.TitleText = "動詞(&V)";
			// 
			// labeledComboBoxProcessPriority
			// 
			this.labeledComboBoxProcessPriority.ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledComboBoxProcessPriority.ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.labeledComboBoxProcessPriority.ComboBox.Items.AddRange(new object[] {
            "制御しない",
            "リアルタイム",
            "高",
            "通常以上",
            "通常",
            "通常以下",
            "アイドル"});
			this.labeledComboBoxProcessPriority.ComboBox.Location = new System.Drawing.Point(3, 15);
			this.labeledComboBoxProcessPriority.ComboBox.Name = "";
			this.labeledComboBoxProcessPriority.ComboBox.Size = new System.Drawing.Size(327, 20);
			this.labeledComboBoxProcessPriority.ComboBox.TabIndex = 1;
			this.labeledComboBoxProcessPriority.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledComboBoxProcessPriority.Location = new System.Drawing.Point(3, 206);
			this.labeledComboBoxProcessPriority.Name = "labeledComboBoxProcessPriority";
			this.labeledComboBoxProcessPriority.Size = new System.Drawing.Size(333, 49);
			this.labeledComboBoxProcessPriority.TabIndex = 5;
			this.labeledComboBoxProcessPriority.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledComboBoxProcessPriority.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledComboBoxProcessPriority.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledComboBoxProcessPriority.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledComboBoxProcessPriority.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledComboBoxProcessPriority.TitleText = "プロセス優先度(&P)";
			// 
			// tableLayoutPanelGroupCommandSpecialized
			// 
			this.tableLayoutPanelGroupCommandSpecialized.ColumnCount = 1;
			this.tableLayoutPanelGroupCommandSpecialized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelGroupCommandSpecialized.Controls.Add(this.labeledTextBoxGroupMembers, 0, 0);
			this.tableLayoutPanelGroupCommandSpecialized.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelGroupCommandSpecialized.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelGroupCommandSpecialized.Name = "tableLayoutPanelGroupCommandSpecialized";
			this.tableLayoutPanelGroupCommandSpecialized.RowCount = 1;
			this.tableLayoutPanelGroupCommandSpecialized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelGroupCommandSpecialized.Size = new System.Drawing.Size(339, 255);
			this.tableLayoutPanelGroupCommandSpecialized.TabIndex = 0;
			// 
			// labeledTextBoxGroupMembers
			// 
			this.labeledTextBoxGroupMembers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxGroupMembers.Location = new System.Drawing.Point(3, 3);
			this.labeledTextBoxGroupMembers.Name = "labeledTextBoxGroupMembers";
			this.labeledTextBoxGroupMembers.Size = new System.Drawing.Size(333, 249);
			this.labeledTextBoxGroupMembers.TabIndex = 0;
			// 
			// labeledTextBoxGroupMembers.TextBox
			// 
			this.labeledTextBoxGroupMembers.TextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labeledTextBoxGroupMembers.TextBox.Location = new System.Drawing.Point(3, 15);
			this.labeledTextBoxGroupMembers.TextBox.Multiline = true;
			this.labeledTextBoxGroupMembers.TextBox.Name = "";
			this.labeledTextBoxGroupMembers.TextBox.Size = new System.Drawing.Size(327, 231);
			this.labeledTextBoxGroupMembers.TextBox.TabIndex = 1;
			this.labeledTextBoxGroupMembers.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
			this.labeledTextBoxGroupMembers.TitleBackColor = System.Drawing.SystemColors.Control;
			this.labeledTextBoxGroupMembers.TitleDock = System.Windows.Forms.DockStyle.None;
			this.labeledTextBoxGroupMembers.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.labeledTextBoxGroupMembers.TitleForeColor = System.Drawing.SystemColors.ControlText;
			this.labeledTextBoxGroupMembers.TitleText = "グループメンバ(&G)";
			// 
			// tableLayoutPanelEdit
			// 
			this.tableLayoutPanelEdit.ColumnCount = 2;
			this.tableLayoutPanelEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelEdit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelEdit.Controls.Add(this.tableLayoutPanelBasic, 0, 0);
			this.tableLayoutPanelEdit.Controls.Add(this.tableLayoutPanelCommandSpecialized, 1, 0);
			this.tableLayoutPanelEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelEdit.Location = new System.Drawing.Point(3, 3);
			this.tableLayoutPanelEdit.Name = "tableLayoutPanelEdit";
			this.tableLayoutPanelEdit.RowCount = 1;
			this.tableLayoutPanelEdit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelEdit.Size = new System.Drawing.Size(701, 501);
			this.tableLayoutPanelEdit.TabIndex = 0;
			// 
			// tableLayoutPanelCommandSpecialized
			// 
			this.tableLayoutPanelCommandSpecialized.ColumnCount = 1;
			this.tableLayoutPanelCommandSpecialized.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelCommandSpecialized.Controls.Add(this.splitContainerSubClassSpecialized, 0, 0);
			this.tableLayoutPanelCommandSpecialized.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelCommandSpecialized.Location = new System.Drawing.Point(353, 3);
			this.tableLayoutPanelCommandSpecialized.Name = "tableLayoutPanelCommandSpecialized";
			this.tableLayoutPanelCommandSpecialized.RowCount = 1;
			this.tableLayoutPanelCommandSpecialized.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelCommandSpecialized.Size = new System.Drawing.Size(345, 495);
			this.tableLayoutPanelCommandSpecialized.TabIndex = 0;
			// 
			// tableLayoutPanelRoot
			// 
			this.tableLayoutPanelRoot.ColumnCount = 1;
			this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelRoot.Controls.Add(this.okCancelPanel1, 0, 1);
			this.tableLayoutPanelRoot.Controls.Add(this.tableLayoutPanelEdit, 0, 0);
			this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
			this.tableLayoutPanelRoot.RowCount = 2;
			this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanelRoot.Size = new System.Drawing.Size(707, 557);
			this.tableLayoutPanelRoot.TabIndex = 0;
			// 
			// okCancelPanel1
			// 
			// 
			// okCancelPanel1.CancelButton
			// 
			this.okCancelPanel1.CancelButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.okCancelPanel1.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.okCancelPanel1.CancelButton.Location = new System.Drawing.Point(488, 10);
			this.okCancelPanel1.CancelButton.Name = "buttonCancel";
			this.okCancelPanel1.CancelButton.TabIndex = 1;
			this.okCancelPanel1.CancelButton.Text = "Cancel(&C)";
			this.okCancelPanel1.CancelButton.UseVisualStyleBackColor = true;
			this.okCancelPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.okCancelPanel1.Location = new System.Drawing.Point(3, 510);
			this.okCancelPanel1.Name = "okCancelPanel1";
			// 
			// okCancelPanel1.OKButton
			// 
			this.okCancelPanel1.OKButton.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.okCancelPanel1.OKButton.Location = new System.Drawing.Point(137, 10);
			this.okCancelPanel1.OKButton.Name = "buttonOK";
			this.okCancelPanel1.OKButton.TabIndex = 0;
			this.okCancelPanel1.OKButton.Text = "OK(&O)";
			this.okCancelPanel1.OKButton.UseVisualStyleBackColor = true;
			this.okCancelPanel1.OKButton.Click += new System.EventHandler(this.okCancelPanel1_OKButton_Click);
			this.okCancelPanel1.Size = new System.Drawing.Size(701, 44);
			this.okCancelPanel1.TabIndex = 1;
			// 
			// CommandEditForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(707, 557);
			this.Controls.Add(this.tableLayoutPanelRoot);
			this.Name = "CommandEditForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "コマンド編集";
			this.TopMost = true;
			this.tableLayoutPanelBasic.ResumeLayout(false);
			this.tableLayoutPanelTag.ResumeLayout(false);
			this.tableLayoutPanelTagOperations.ResumeLayout(false);
			this.splitContainerSubClassSpecialized.Panel1.ResumeLayout(false);
			this.splitContainerSubClassSpecialized.Panel2.ResumeLayout(false);
			this.splitContainerSubClassSpecialized.ResumeLayout(false);
			this.tableLayoutPanelFileCommandSpecialized.ResumeLayout(false);
			this.tableLayoutPanelFileCommandSpecialized.PerformLayout();
			this.tableLayoutPanelGroupCommandSpecialized.ResumeLayout(false);
			this.tableLayoutPanelEdit.ResumeLayout(false);
			this.tableLayoutPanelCommandSpecialized.ResumeLayout(false);
			this.tableLayoutPanelRoot.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// OKボタンがクリックされた際の処理です。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">発生させたイベント</param>
		private void okCancelPanel1_OKButton_Click(object sender, EventArgs e) {
			// Normalizing first means validation sees trimmed text, so a name of only spaces
			// becomes empty and is rejected.
			this.Normalize();
			// When validation fails, DialogResult stays unset and the dialog remains open for
			// correction.
			if (this.IsValid()) this.ReturnOK();
		}

		/// <summary>
		/// 編集結果を設定し、DialogResult を OK に設定します。
		/// </summary>
		private void ReturnOK() {
			// The command is updated before DialogResult is set, because setting it on a modal
			// form closes the dialog.
			this.SetResult();
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// データの整合性をチェックします。
		/// </summary>
		/// <returns>正しいデータの場合は true、間違っていれば false</returns>
		private bool IsValid() {
			// The name is checked for both modes; the file checks below apply only in file command
			// mode, and group mode has no further check.
			if (this.labeledTextBoxName.TextBox.Text == string.Empty) {
				MessageBox.Show("コマンド名を入力してください。");
				return false;
			} else if (this.IsFileCommandMode()) {
				string path = this.labeledTextBoxFileName.TextBox.Text;
				if (path == string.Empty) {
					MessageBox.Show("ファイル名を入力してください。");
					return false;
				} else if (!File.Exists(path)) {
					MessageBox.Show(path + " が見つかりません。");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// このウィンドウが扱うデータの正規化を行います。
		/// </summary>
		private void Normalize() {
			// The description and tags are not trimmed here; tags are trimmed line by line when
			// they are saved.
			this.NormalizeName();
			this.NormalizeLabeledTextBoxText(this.labeledTextBoxDefaultArguments);
			this.NormalizeLabeledTextBoxText(this.labeledTextBoxFileName);
			this.NormalizeLabeledTextBoxText(this.labeledTextBoxVerb);
			this.NormalizeLabeledTextBoxText(this.labeledTextBoxWorkingDirectory);
		}
		/// <summary>
		/// 名前を正規化します。
		/// </summary>
		private void NormalizeName() {
			// Double quotes and colons are removed from the name, e.g. "a:b" becomes ab, and then
			// the blanks they enclosed are trimmed.
			this.labeledTextBoxName.TextBox.Text = this.labeledTextBoxName.TextBox.Text.Replace("\"", string.Empty);
			this.labeledTextBoxName.TextBox.Text = this.labeledTextBoxName.TextBox.Text.Replace(":", string.Empty);
			// Trimming runs after the removals so spaces exposed by them also go, e.g. ` "x:y" `
			// becomes ` xy ` and then `xy`.
			this.NormalizeLabeledTextBoxText(this.labeledTextBoxName);
		}

		/// <summary>
		/// LabeledTextBoxの正規化を行います。
		/// 具体的には、Textプロパティの文字列をTrimします。
		/// </summary>
		/// <param name="labeledTextBox">正規化を行うLabeledTextBox</param>
		private void NormalizeLabeledTextBoxText(LabeledTextBox labeledTextBox) {
			labeledTextBox.TextBox.Text = labeledTextBox.TextBox.Text.Trim();
		}

		/// <summary>
		/// 編集結果をコマンドに設定します。
		/// </summary>
		private void SetResult() {
			// The mode comes from the collapsed panel, not from which command field is set.
			if (this.IsFileCommandMode()) {
				this.SetResultAsCommand(this.fileCommand);
				this.SetResultAsFileCommand(this.fileCommand);
			} else {
				this.SetResultAsCommand(this.groupCommand);
				this.SetResultAsGroupCommand(this.groupCommand);
			}
		}

		/// <summary>
		/// コマンド共通の編集結果を設定します。
		/// </summary>
		/// <param name="command">設定するコマンド</param>
		private void SetResultAsCommand(Command command) {
			command.Name = this.labeledTextBoxName.TextBox.Text;
			command.DefaultArguments = this.labeledTextBoxDefaultArguments.TextBox.Text;
			command.Description = this.labeledTextBoxDescription.TextBox.Text;
			// Tags gets a new list built from the text box lines, replacing the old list.
			command.Tags = this.GetNormalizedItems(this.labeledTextBoxTags.TextBox.Lines);
		}

		/// <summary>
		/// 対象アイテムの正規化したリストを取得します。
		/// </summary>
		/// <param name="source">正規化対象のアイテムリスト</param>
		/// <returns>アイテムリスト</returns>
		private List<string> GetNormalizedItems(string[] source) {
			// Order and duplicates are kept; e.g. lines " a ", "", "  ", "b" give the list a, b.
			List<string> result = new List<string>();
			foreach (string item in source) {
				// 空白は除く
				string trimmedItem = item.Trim();
				if (trimmedItem != string.Empty) result.Add(trimmedItem);
			}

			return result;
		}

		/// <summary>
		/// ファイルコマンドとして編集結果を設定します。
		/// </summary>
		/// <param name="command">設定するコマンド</param>
		private void SetResultAsFileCommand(FileCommand command) {
			command.FileName = this.labeledTextBoxFileName.TextBox.Text;
			command.Verb = this.labeledTextBoxVerb.TextBox.Text;
			command.WorkingDirectory = this.labeledTextBoxWorkingDirectory.TextBox.Text;
			// SelectedIndex is cast straight to the enum, so the combo item order must match the
			// enum values; ProcessWindowStyle is Normal 0, Hidden 1, Minimized 2, Maximized 3,
			// matching the four items.
			command.WindowStyle = (ProcessWindowStyle)this.labeledComboBoxWindowStyle.ComboBox.SelectedIndex;
			// The same index mapping holds for the seven priority items and ProcessPriority.
			command.ProcessPriority = (ProcessPriority)this.labeledComboBoxProcessPriority.ComboBox.SelectedIndex;
			command.MultipleExecution = this.checkBoxMultipleExecution.Checked;
		}

		/// <summary>
		/// グループコマンドメンバを設定する
		/// </summary>
		/// <param name="command">設定するコマンド</param>
		private void SetResultAsGroupCommand(GroupCommand command) {
			// Existing members are dropped first, so the group ends up holding only the names that
			// resolve below.
			command.Items.Clear();

			// 正規化した文字列リストを取得する
			List<string> names = this.GetNormalizedItems(this.labeledTextBoxGroupMembers.TextBox.Lines);

			// 子要素となりうるコマンドのリストを参照しながら、names から Items に変換する
			this.ResolveChildCommandsReferences(command, names);
		}

		/// <summary>
		/// 子要素となりうるコマンドのリストを参照しながら、名前のリストを Commands リストに変換します。
		/// </summary>
		/// <param name="command">子要素を解決するグループコマンド</param>
		/// <param name="childNames">子要素の名前のリスト</param>
		private void ResolveChildCommandsReferences(GroupCommand command, List<string> childNames) {
			// Each name is looked up on its own, so a name listed twice is added twice when found.
			foreach (string name in childNames) {
				Command refCommand = Commands.Find(name, this.childCommandsReferencesResolveSource);
				if (refCommand == null) {
					string message = name + " というコマンドが見つかりませんでした。";
					// An unknown name is only reported and skipped; this runs after validation, so
					// the dialog still closes with OK.
					MessageBox.Show(message);
				} else {
					command.Items.Add(refCommand);
				}
			}
		}

		/// <summary>
		/// ファイルコマンド編集用のパネルを表示します。
		/// ファイルコマンド編集モードにします。
		/// </summary>
		private void ShowFileCommandSpecializedPanel() {
			// Exactly one panel stays collapsed in each mode; IsFileCommandMode reads
			// Panel2Collapsed.
			this.splitContainerSubClassSpecialized.Panel1Collapsed = false;
			this.splitContainerSubClassSpecialized.Panel2Collapsed = true;
		}

		/// <summary>
		/// グループコマンド編集用のパネルを表示します。
		/// グループコマンド編集モードにします。
		/// </summary>
		private void ShowGroupCommandSpecializedPanel() {
			this.splitContainerSubClassSpecialized.Panel1Collapsed = true;
			this.splitContainerSubClassSpecialized.Panel2Collapsed = false;
		}

		/// <summary>
		/// ファイルコマンドの編集モードにします。
		/// </summary>
		/// <param name="command">編集するファイルコマンド</param>
		private void SetFileCommandMode(FileCommand command) {
			// Stored so that SetResult writes the edits back into this same object.
			this.fileCommand = command;
			this.UpdateFromCommand(command);
			this.UpdateFromFileCommand(command);
			this.ShowFileCommandSpecializedPanel();
		}

		/// <summary>
		/// ファイルコマンドに基づいて、ファイルコマンド編集用の画面を更新します。
		/// </summary>
		/// <param name="command">ディスプレイに反映するファイルコマンド</param>
		private void UpdateFromFileCommand(FileCommand command) {
			this.labeledTextBoxFileName.TextBox.Text = command.FileName;
			this.labeledTextBoxVerb.TextBox.Text = command.Verb;
			this.labeledTextBoxWorkingDirectory.TextBox.Text = command.WorkingDirectory;
			// The enum value is used as the item index, the reverse of the cast in
			// SetResultAsFileCommand.
			this.labeledComboBoxWindowStyle.ComboBox.SelectedIndex = (int)command.WindowStyle;
			this.labeledComboBoxProcessPriority.ComboBox.SelectedIndex = (int)command.ProcessPriority;
			this.checkBoxMultipleExecution.Checked = command.MultipleExecution;
		}

		/// <summary>
		/// グループコマンドの編集モードにします。
		/// </summary>
		/// <param name="command">編集するグループコマンド</param>
		private void SetGroupCommandMode(GroupCommand command) {
			this.groupCommand = command;
			this.UpdateFromCommand(command);
			this.UpdateFromGroupCommand(command);
			this.ShowGroupCommandSpecializedPanel();
		}

		/// <summary>
		/// グループコマンドに基づいて、グループコマンド編集用の画面を更新します。
		/// </summary>
		/// <param name="command">ディスプレイに反映するグループコマンド</param>
		private void UpdateFromGroupCommand(GroupCommand command) {
			// Each name is followed by CRLF, leaving an empty last line that GetNormalizedItems
			// drops on OK.
			foreach (Command item in command.Items) {
				this.labeledTextBoxGroupMembers.TextBox.AppendText(item.Name + "\r\n");
			}
		}

		/// <summary>
		/// コマンドに基づいて、ディスプレイを更新します。
		/// </summary>
		/// <param name="command">ディスプレイに反映するコマンド</param>
		private void UpdateFromCommand(Command command) {
			this.labeledTextBoxName.TextBox.Text = command.Name;
			this.labeledTextBoxDefaultArguments.TextBox.Text = command.DefaultArguments;
			this.labeledTextBoxDescription.TextBox.Text = command.Description;
			// The trailing CRLF leaves an empty last line, which AddTag checks to avoid inserting
			// a blank line.
			foreach (string tag in command.Tags) this.labeledTextBoxTags.TextBox.AppendText(tag + "\r\n");
		}

		/// <summary>
		/// ファイルコマンド編集モードか否かを判別します。
		/// </summary>
		/// <returns>ファイルコマンド編集モードならtrue、グループコマンド編集モードならfalse </returns>
		private bool IsFileCommandMode() {
			// True when the group panel is collapsed, which ShowFileCommandSpecializedPanel sets.
			return this.splitContainerSubClassSpecialized.Panel2Collapsed;
		}


		#endregion

		/// <summary>
		/// Opens the tag picker; the chosen tag is appended to the tags text box.
		/// </summary>
		private void buttonAddTag_Click(object sender, EventArgs e) {
			this.ShowAddTagForm();
		}

		/// <summary>
		/// タグ追加フォームを表示します。
		/// </summary>
		private void ShowAddTagForm() {
			string[] tags;
			try {
				// Reading or creating the tag file can throw; the error is shown and no picker
				// opens.
				tags = this.LoadContents();
			} catch (Exception exception) {
				MessageBox.Show("タグファイルの読み込みに失敗しました。\r\n" + exception.Message);
				return;
			}
			// An empty tag list is reported instead of opening an empty picker.
			if (tags.Length == 0) {
				MessageBox.Show("タグファイルが空です。");
				return;
			}
			// The using block disposes the picker after its modal result has been read.
			using (var form = new TagListForm()) {
				form.SetContents(tags);
				if (form.ShowDialog() == DialogResult.OK) {
					this.AddTag(form.Result);
				}
			}
		}

		/// <summary>
		/// タグを追加します。
		/// </summary>
		/// <param name="tag">タグ</param>
		private void AddTag(string tag) {
			TextBox tagsTextBox = this.labeledTextBoxTags.TextBox;
			bool needNL = true;
			// e.g. text "a\r\nb" ends in "b", so "\r\nc" is appended; text "a\r\n" ends in an
			// empty line, and an empty box has no lines, so plain "c" is appended.
			if (tagsTextBox.Lines.Length == 0 || tagsTextBox.Lines[tagsTextBox.Lines.Length - 1] == "") {
				needNL = false;
			}
			if (needNL == false) tagsTextBox.AppendText(tag);
			else tagsTextBox.AppendText("\r\n" + tag);
		}

		/// <summary>
		/// コンテンツを読み込みます。
		/// </summary>
		/// <returns>コンテンツ</returns>
		private string[] LoadContents() {
			// 無ければ、タグファイルを作る
			if (!File.Exists(this.tagsFileName)) {
				// Created only when missing, so a tag file that already exists is never
				// overwritten.
				this.CreateTagsFile();
			}

			// A StringList read from the tag file as UTF-8 is turned into the array that is passed
			// to TagListForm.
			return new StringList(this.tagsFileName, Encoding.UTF8).ToArray();
		}

		/// <summary>
		/// タグファイルを作成します。
		/// </summary>
		private void CreateTagsFile() {
			// 簡易サンプルがあれば、それをコピーする
			if (File.Exists(this.sampleTagsFileName)) {
				// File.Copy without overwrite is enough here, since this runs only when the tag
				// file does not exist.
				File.Copy(this.sampleTagsFileName, this.tagsFileName);
				return;
			}
			// 簡易サンプルが無ければ、空ファイルを作る
			StringList fileContent = new StringList();
			// Saving an empty StringList leaves a tag file in place, so later calls skip creation.
			fileContent.SaveToFile(this.tagsFileName, Encoding.UTF8);
		}

	}
}
