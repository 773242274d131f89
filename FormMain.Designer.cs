namespace CommandTagLauncher
{
    partial class FormMain
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            Velnelia.Windows.Forms.FormStateFixer.XMLFixer xmlFixer1 = new Velnelia.Windows.Forms.FormStateFixer.XMLFixer();
            this.tableLayoutPanelCommandInput = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelSearchOptions = new System.Windows.Forms.TableLayoutPanel();
            this.checkBoxRomajiMatching = new System.Windows.Forms.CheckBox();
            this.checkBoxInitialSearch = new System.Windows.Forms.CheckBox();
            this.filterListBox1 = new Velnelia.Windows.Forms.FilterListBox();
            this.labelSelectedItemName = new System.Windows.Forms.Label();
            this.systemHotKeyToggleMainWindowVisible = new Velnelia.Windows.Forms.SystemHotKey(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStripForNotifyIcon1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNewFileCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNewGroupCommand = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuRemoveItems = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCreateTagsFileFromAllTags = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemClearArgumentsHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemView = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDisplayAllTags = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemInformation = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTopMost = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemTool = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemVersion = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelRoot = new System.Windows.Forms.TableLayoutPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tableLayoutPanelInformation = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxInformation = new System.Windows.Forms.TextBox();
            this.formStateFixer1 = new Velnelia.Windows.Forms.FormStateFixer(this.components);
            this.systemHotKeyCaptureCurrentProgram = new Velnelia.Windows.Forms.SystemHotKey(this.components);
            this.tableLayoutPanelCommandInput.SuspendLayout();
            this.tableLayoutPanelSearchOptions.SuspendLayout();
            this.contextMenuStripForNotifyIcon1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.tableLayoutPanelRoot.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanelInformation.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelCommandInput
            // 
            this.tableLayoutPanelCommandInput.ColumnCount = 1;
            this.tableLayoutPanelCommandInput.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCommandInput.Controls.Add(this.tableLayoutPanelSearchOptions, 0, 0);
            this.tableLayoutPanelCommandInput.Controls.Add(this.filterListBox1, 0, 2);
            this.tableLayoutPanelCommandInput.Controls.Add(this.labelSelectedItemName, 0, 1);
            this.tableLayoutPanelCommandInput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCommandInput.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCommandInput.Name = "tableLayoutPanelCommandInput";
            this.tableLayoutPanelCommandInput.RowCount = 3;
            this.tableLayoutPanelCommandInput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCommandInput.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelCommandInput.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelCommandInput.Size = new System.Drawing.Size(392, 423);
            this.tableLayoutPanelCommandInput.TabIndex = 0;
            // 
            // tableLayoutPanelSearchOptions
            // 
            this.tableLayoutPanelSearchOptions.ColumnCount = 2;
            this.tableLayoutPanelSearchOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSearchOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelSearchOptions.Controls.Add(this.checkBoxRomajiMatching, 1, 0);
            this.tableLayoutPanelSearchOptions.Controls.Add(this.checkBoxInitialSearch, 0, 0);
            this.tableLayoutPanelSearchOptions.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanelSearchOptions.Name = "tableLayoutPanelSearchOptions";
            this.tableLayoutPanelSearchOptions.RowCount = 1;
            this.tableLayoutPanelSearchOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelSearchOptions.Size = new System.Drawing.Size(272, 26);
            this.tableLayoutPanelSearchOptions.TabIndex = 0;
            // 
            // checkBoxRomajiMatching
            // 
            this.checkBoxRomajiMatching.AutoSize = true;
            this.checkBoxRomajiMatching.Location = new System.Drawing.Point(141, 3);
            this.checkBoxRomajiMatching.Name = "checkBoxRomajiMatching";
            this.checkBoxRomajiMatching.Size = new System.Drawing.Size(123, 16);
            this.checkBoxRomajiMatching.TabIndex = 1;
            this.checkBoxRomajiMatching.Text = "ローマ字マッチング(&R)";
            this.checkBoxRomajiMatching.UseVisualStyleBackColor = true;
            this.checkBoxRomajiMatching.CheckedChanged += new System.EventHandler(this.checkBoxRomajiMatching_CheckedChanged);
            // 
            // checkBoxInitialSearch
            // 
            this.checkBoxInitialSearch.AutoSize = true;
            this.checkBoxInitialSearch.Location = new System.Drawing.Point(3, 3);
            this.checkBoxInitialSearch.Name = "checkBoxInitialSearch";
            this.checkBoxInitialSearch.Size = new System.Drawing.Size(132, 16);
            this.checkBoxInitialSearch.TabIndex = 0;
            this.checkBoxInitialSearch.Text = "頭文字検索(&I)";
            this.checkBoxInitialSearch.UseVisualStyleBackColor = true;
            this.checkBoxInitialSearch.CheckedChanged += new System.EventHandler(this.checkBoxInitialSearch_CheckedChanged);
            // 
            // filterListBox1
            // 
            this.filterListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterListBox1.FilterText = "";
            this.filterListBox1.HorizontalExtent = 0;
            this.filterListBox1.HorizontalScrollbar = false;
            this.filterListBox1.IsMatchedItem = null;
            this.filterListBox1.ListBoxContextMenuStrip = null;
            this.filterListBox1.Location = new System.Drawing.Point(3, 47);
            this.filterListBox1.MaxShowItemsCount = 0;
            this.filterListBox1.Name = "filterListBox1";
            this.filterListBox1.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.filterListBox1.Size = new System.Drawing.Size(386, 373);
            this.filterListBox1.TabIndex = 2;
            this.filterListBox1.TextBackColor = System.Drawing.Color.Black;
            this.filterListBox1.TextBoxContextMenuStrip = null;
            this.filterListBox1.TextForeColor = System.Drawing.Color.White;
            this.filterListBox1.SelectedIndexChanged += new System.EventHandler(this.filterListBox1_SelectedIndexChanged);
            this.filterListBox1.TextBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.filterListBox1_TextBoxKeyDown);
            this.filterListBox1.MatchedItemsUpdating += new System.EventHandler<System.EventArgs>(this.filterListBox1_MatchedItemsUpdating);
            this.filterListBox1.MatchedItemsUpdated += new System.EventHandler<System.EventArgs>(this.filterListBox1_MatchedItemsUpdated);
            this.filterListBox1.ListBoxKeyDown += new System.Windows.Forms.KeyEventHandler(this.filterListBox1_ListBoxKeyDown);
            // 
            // labelSelectedItemName
            // 
            this.labelSelectedItemName.AutoSize = true;
            this.labelSelectedItemName.Location = new System.Drawing.Point(3, 32);
            this.labelSelectedItemName.Name = "labelSelectedItemName";
            this.labelSelectedItemName.Size = new System.Drawing.Size(35, 12);
            this.labelSelectedItemName.TabIndex = 1;
            this.labelSelectedItemName.Text = "label1";
            // 
            // systemHotKeyToggleMainWindowVisible
            // 
            this.systemHotKeyToggleMainWindowVisible.Enabled = true;
            this.systemHotKeyToggleMainWindowVisible.HotKey = System.Windows.Forms.Keys.None;
            this.systemHotKeyToggleMainWindowVisible.HotKeyPressed += new System.EventHandler(this.systemHotKeyToggleMainWindowVisible_Pressed);
            this.systemHotKeyToggleMainWindowVisible.RegisterHotKeyFailed += new System.EventHandler<Velnelia.Windows.Forms.RegisterHotKeyFailedEventArgs>(this.RegisterHotKeyFailed);
            this.systemHotKeyToggleMainWindowVisible.HotKeyChanged += new System.EventHandler(this.systemHotKeyToggleMainWindowVisible_HotKeyChanged);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStripForNotifyIcon1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStripForNotifyIcon1
            // 
            this.contextMenuStripForNotifyIcon1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemExit});
            this.contextMenuStripForNotifyIcon1.Name = "contextMenuStrip1";
            this.contextMenuStripForNotifyIcon1.Size = new System.Drawing.Size(110, 26);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(109, 22);
            this.toolStripMenuItemExit.Text = "終了(&X)";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemEdit,
            this.toolStripMenuItemView,
            this.toolStripMenuItemTool,
            this.toolStripMenuItemHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(695, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemClose});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(66, 20);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemClose
            // 
            this.toolStripMenuItemClose.Name = "toolStripMenuItemClose";
            this.toolStripMenuItemClose.Size = new System.Drawing.Size(109, 22);
            this.toolStripMenuItemClose.Text = "終了(&X)";
            this.toolStripMenuItemClose.Click += new System.EventHandler(this.toolStripMenuItemClose_Click);
            // 
            // toolStripMenuItemEdit
            // 
            this.toolStripMenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNewFileCommand,
            this.toolStripMenuItemNewGroupCommand,
            this.toolStripMenuItemEditItem,
            this.toolStripMenuRemoveItems,
            this.toolStripSeparator2,
            this.toolStripMenuItemClearArgumentsHistory,
            this.toolStripMenuItemCreateTagsFileFromAllTags});
            this.toolStripMenuItemEdit.Name = "toolStripMenuItemEdit";
            this.toolStripMenuItemEdit.Size = new System.Drawing.Size(56, 20);
            this.toolStripMenuItemEdit.Text = "編集(&E)";
            // 
            // toolStripMenuItemNewFileCommand
            // 
            this.toolStripMenuItemNewFileCommand.Name = "toolStripMenuItemNewFileCommand";
            this.toolStripMenuItemNewFileCommand.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.toolStripMenuItemNewFileCommand.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItemNewFileCommand.Text = "新規ファイルコマンド(&N)";
            this.toolStripMenuItemNewFileCommand.Click += new System.EventHandler(this.toolStripMenuItemNewFileCommand_Click);
            // 
            // toolStripMenuItemNewGroupCommand
            // 
            this.toolStripMenuItemNewGroupCommand.Name = "toolStripMenuItemNewGroupCommand";
            this.toolStripMenuItemNewGroupCommand.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.G)));
            this.toolStripMenuItemNewGroupCommand.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItemNewGroupCommand.Text = "新規グループコマンド(&G)";
            this.toolStripMenuItemNewGroupCommand.Click += new System.EventHandler(this.toolStripMenuItemNewGroupCommand_Click);
            // 
            // toolStripMenuItemEditItem
            // 
            this.toolStripMenuItemEditItem.Name = "toolStripMenuItemEditItem";
            this.toolStripMenuItemEditItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.toolStripMenuItemEditItem.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItemEditItem.Text = "編集(&E)";
            this.toolStripMenuItemEditItem.Click += new System.EventHandler(this.toolStripMenuItemEditItem_Click);
            // 
            // toolStripMenuRemoveItems
            // 
            this.toolStripMenuRemoveItems.Name = "toolStripMenuRemoveItems";
            this.toolStripMenuRemoveItems.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.toolStripMenuRemoveItems.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuRemoveItems.Text = "削除(&D)";
            this.toolStripMenuRemoveItems.Click += new System.EventHandler(this.toolStripMenuRemoveItems_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // toolStripMenuItemCreateTagsFileFromAllTags
            // 
            this.toolStripMenuItemCreateTagsFileFromAllTags.Name = "toolStripMenuItemCreateTagsFileFromAllTags";
            this.toolStripMenuItemCreateTagsFileFromAllTags.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItemCreateTagsFileFromAllTags.Text = "タグリストファイルを作成(&C)";
            this.toolStripMenuItemCreateTagsFileFromAllTags.Click += new System.EventHandler(this.toolStripMenuItemCreateTagsFileFromAllTags_Click);
            // 
            // toolStripMenuItemClearArgumentsHistory
            // 
            this.toolStripMenuItemClearArgumentsHistory.Name = "toolStripMenuItemClearArgumentsHistory";
            this.toolStripMenuItemClearArgumentsHistory.Size = new System.Drawing.Size(221, 22);
            this.toolStripMenuItemClearArgumentsHistory.Text = "引数履歴をクリア(&H)";
            this.toolStripMenuItemClearArgumentsHistory.Click += new System.EventHandler(this.toolStripMenuItemClearArgumentsHistory_Click);
            // 
            // toolStripMenuItemView
            // 
            this.toolStripMenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDisplayAllTags,
            this.toolStripSeparator1,
            this.toolStripMenuItemInformation,
            this.toolStripMenuItemTopMost});
            this.toolStripMenuItemView.Name = "toolStripMenuItemView";
            this.toolStripMenuItemView.Size = new System.Drawing.Size(57, 20);
            this.toolStripMenuItemView.Text = "表示(&V)";
            this.toolStripMenuItemView.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStripMenuItemView_Paint);
            // 
            // toolStripMenuItemDisplayAllTags
            // 
            this.toolStripMenuItemDisplayAllTags.Name = "toolStripMenuItemDisplayAllTags";
            this.toolStripMenuItemDisplayAllTags.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItemDisplayAllTags.Text = "タグ一覧(&T)";
            this.toolStripMenuItemDisplayAllTags.Click += new System.EventHandler(this.toolStripMenuItemDisplayAllTags_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(144, 6);
            // 
            // toolStripMenuItemInformation
            // 
            this.toolStripMenuItemInformation.Name = "toolStripMenuItemInformation";
            this.toolStripMenuItemInformation.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItemInformation.Text = "情報(&C)";
            this.toolStripMenuItemInformation.Click += new System.EventHandler(this.toolStripMenuItemInformation_Click);
            // 
            // toolStripMenuItemTopMost
            // 
            this.toolStripMenuItemTopMost.Name = "toolStripMenuItemTopMost";
            this.toolStripMenuItemTopMost.Size = new System.Drawing.Size(147, 22);
            this.toolStripMenuItemTopMost.Text = "最前面表示(&M)";
            this.toolStripMenuItemTopMost.Click += new System.EventHandler(this.toolStripMenuItemTopMost_Click);
            // 
            // toolStripMenuItemTool
            // 
            this.toolStripMenuItemTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemOptions});
            this.toolStripMenuItemTool.Name = "toolStripMenuItemTool";
            this.toolStripMenuItemTool.Size = new System.Drawing.Size(61, 20);
            this.toolStripMenuItemTool.Text = "ツール(&T)";
            // 
            // toolStripMenuItemOptions
            // 
            this.toolStripMenuItemOptions.Name = "toolStripMenuItemOptions";
            this.toolStripMenuItemOptions.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemOptions.Text = "オプション(&O)";
            this.toolStripMenuItemOptions.Click += new System.EventHandler(this.toolStripMenuItemOptions_Click);
            // 
            // toolStripMenuItemHelp
            // 
            this.toolStripMenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemVersion});
            this.toolStripMenuItemHelp.Name = "toolStripMenuItemHelp";
            this.toolStripMenuItemHelp.Size = new System.Drawing.Size(62, 20);
            this.toolStripMenuItemHelp.Text = "ヘルプ(&H)";
            // 
            // toolStripMenuItemVersion
            // 
            this.toolStripMenuItemVersion.Name = "toolStripMenuItemVersion";
            this.toolStripMenuItemVersion.Size = new System.Drawing.Size(155, 22);
            this.toolStripMenuItemVersion.Text = "バージョン情報(&V)";
            this.toolStripMenuItemVersion.Click += new System.EventHandler(this.toolStripMenuItemVersion_Click);
            // 
            // tableLayoutPanelRoot
            // 
            this.tableLayoutPanelRoot.ColumnCount = 1;
            this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.Controls.Add(this.splitContainer1, 0, 0);
            this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRoot.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
            this.tableLayoutPanelRoot.RowCount = 1;
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRoot.Size = new System.Drawing.Size(695, 429);
            this.tableLayoutPanelRoot.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanelCommandInput);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tableLayoutPanelInformation);
            this.splitContainer1.Size = new System.Drawing.Size(689, 423);
            this.splitContainer1.SplitterDistance = 392;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanelInformation
            // 
            this.tableLayoutPanelInformation.ColumnCount = 1;
            this.tableLayoutPanelInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelInformation.Controls.Add(this.textBoxInformation, 0, 0);
            this.tableLayoutPanelInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelInformation.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelInformation.Name = "tableLayoutPanelInformation";
            this.tableLayoutPanelInformation.RowCount = 1;
            this.tableLayoutPanelInformation.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelInformation.Size = new System.Drawing.Size(293, 423);
            this.tableLayoutPanelInformation.TabIndex = 0;
            // 
            // textBoxInformation
            // 
            this.textBoxInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxInformation.Location = new System.Drawing.Point(3, 3);
            this.textBoxInformation.Multiline = true;
            this.textBoxInformation.Name = "textBoxInformation";
            this.textBoxInformation.Size = new System.Drawing.Size(287, 417);
            this.textBoxInformation.TabIndex = 1;
            // 
            // formStateFixer1
            // 
            xmlFixer1.Encoding = ((System.Text.Encoding)(resources.GetObject("xmlFixer1.Encoding")));
            xmlFixer1.FileName = "Windowstate.xml";
            this.formStateFixer1.Fixer = xmlFixer1;
            this.formStateFixer1.Target = this;
            // 
            // systemHotKeyCaptureCurrentProgram
            // 
            this.systemHotKeyCaptureCurrentProgram.Enabled = true;
            this.systemHotKeyCaptureCurrentProgram.HotKey = System.Windows.Forms.Keys.None;
            this.systemHotKeyCaptureCurrentProgram.HotKeyPressed += new System.EventHandler(this.systemHotKeyCaptureCurrentProgram_HotKeyPressed);
            this.systemHotKeyCaptureCurrentProgram.RegisterHotKeyFailed += new System.EventHandler<Velnelia.Windows.Forms.RegisterHotKeyFailedEventArgs>(this.RegisterHotKeyFailed);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(695, 453);
            this.Controls.Add(this.tableLayoutPanelRoot);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "CommandTagLauncher";
            this.Deactivate += new System.EventHandler(this.FormMain_Deactivate);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormMain_KeyDown);
            this.tableLayoutPanelCommandInput.ResumeLayout(false);
            this.tableLayoutPanelCommandInput.PerformLayout();
            this.tableLayoutPanelSearchOptions.ResumeLayout(false);
            this.tableLayoutPanelSearchOptions.PerformLayout();
            this.contextMenuStripForNotifyIcon1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tableLayoutPanelRoot.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanelInformation.ResumeLayout(false);
            this.tableLayoutPanelInformation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCommandInput;
        private System.Windows.Forms.Label labelSelectedItemName;
        private Velnelia.Windows.Forms.FilterListBox filterListBox1;
        private Velnelia.Windows.Forms.SystemHotKey systemHotKeyToggleMainWindowVisible;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripForNotifyIcon1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSearchOptions;
        private System.Windows.Forms.CheckBox checkBoxRomajiMatching;
        private System.Windows.Forms.CheckBox checkBoxInitialSearch;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRoot;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelInformation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemView;
        private System.Windows.Forms.TextBox textBoxInformation;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemInformation;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTopMost;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewFileCommand;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuRemoveItems;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewGroupCommand;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDisplayAllTags;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemVersion;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemTool;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOptions;
        private Velnelia.Windows.Forms.FormStateFixer formStateFixer1;
        private Velnelia.Windows.Forms.SystemHotKey systemHotKeyCaptureCurrentProgram;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCreateTagsFileFromAllTags;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemClearArgumentsHistory;
    }
}
