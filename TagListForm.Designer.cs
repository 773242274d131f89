namespace CommandTagLauncher
{
    partial class TagListForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.listBoxTags = new System.Windows.Forms.ListBox();
            this.tableLayoutPanelRoot = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxTags
            // 
            this.listBoxTags.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxTags.FormattingEnabled = true;
            this.listBoxTags.ItemHeight = 12;
            this.listBoxTags.Location = new System.Drawing.Point(3, 3);
            this.listBoxTags.Name = "listBoxTags";
            this.listBoxTags.Size = new System.Drawing.Size(275, 532);
            this.listBoxTags.TabIndex = 0;
            this.listBoxTags.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxTags_KeyDown);
            this.listBoxTags.Click += new System.EventHandler(this.listBoxTags_Click);
            // 
            // tableLayoutPanelRoot
            // 
            this.tableLayoutPanelRoot.ColumnCount = 1;
            this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRoot.Controls.Add(this.listBoxTags, 0, 0);
            this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
            this.tableLayoutPanelRoot.RowCount = 1;
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRoot.Size = new System.Drawing.Size(281, 541);
            this.tableLayoutPanelRoot.TabIndex = 1;
            // 
            // TagListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 541);
            this.Controls.Add(this.tableLayoutPanelRoot);
            this.Name = "TagListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "タグを選択してください";
            this.TopMost = true;
            this.tableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListBox listBoxTags;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRoot;
    }
}
