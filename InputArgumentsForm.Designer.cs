namespace CommandTagLauncher
{
    partial class InputArgumentsForm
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
            this.labeledComboBoxArguments = new Velnelia.Windows.Forms.LabeledComboBox();
            this.tableLayoutPanelRoot = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelRoot.SuspendLayout();
            this.SuspendLayout();
            // 
            // labeledComboBoxArguments
            // 
            this.labeledComboBoxArguments.ComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.labeledComboBoxArguments.ComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.labeledComboBoxArguments.ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labeledComboBoxArguments.ComboBox.Location = new System.Drawing.Point(3, 15);
            this.labeledComboBoxArguments.ComboBox.Name = "";
            this.labeledComboBoxArguments.ComboBox.Size = new System.Drawing.Size(554, 20);
            this.labeledComboBoxArguments.ComboBox.TabIndex = 1;
            this.labeledComboBoxArguments.ComboBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.labeledComboBoxArguments_ComboBox_KeyDown);
            this.labeledComboBoxArguments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labeledComboBoxArguments.Location = new System.Drawing.Point(3, 3);
            this.labeledComboBoxArguments.Name = "labeledComboBoxArguments";
            this.labeledComboBoxArguments.Size = new System.Drawing.Size(560, 53);
            this.labeledComboBoxArguments.TabIndex = 0;
            this.labeledComboBoxArguments.TitleAnchor = System.Windows.Forms.AnchorStyles.Left;
            this.labeledComboBoxArguments.TitleBackColor = System.Drawing.SystemColors.Control;
            this.labeledComboBoxArguments.TitleDock = System.Windows.Forms.DockStyle.None;
            this.labeledComboBoxArguments.TitleFont = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labeledComboBoxArguments.TitleForeColor = System.Drawing.SystemColors.ControlText;
            this.labeledComboBoxArguments.TitleText = "title";
            // 
            // tableLayoutPanelRoot
            // 
            this.tableLayoutPanelRoot.ColumnCount = 1;
            this.tableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRoot.Controls.Add(this.labeledComboBoxArguments, 0, 0);
            this.tableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelRoot.Name = "tableLayoutPanelRoot";
            this.tableLayoutPanelRoot.RowCount = 1;
            this.tableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelRoot.Size = new System.Drawing.Size(566, 59);
            this.tableLayoutPanelRoot.TabIndex = 1;
            // 
            // InputArgumentsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(566, 59);
            this.Controls.Add(this.tableLayoutPanelRoot);
            this.Name = "InputArgumentsForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "引数の入力";
            this.TopMost = true;
            this.tableLayoutPanelRoot.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Velnelia.Windows.Forms.LabeledComboBox labeledComboBoxArguments;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRoot;
    }
}
