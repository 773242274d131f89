using System.Drawing;
using System.Windows.Forms;

namespace Velnelia.Windows.Forms
{
    /// <summary>
    /// A title label over one inner control, laid out in two rows: the label sized to its text and
    /// the control taking the rest.
    /// </summary>
    public class LabeledControl<TControl> : UserControl where TControl : Control, new()
    {
        private readonly Label title = new Label();
        private readonly TableLayoutPanel panel = new TableLayoutPanel();

        public LabeledControl()
        {
            title.AutoSize = true;
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = 1;
            panel.RowCount = 2;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            panel.RowStyles.Add(new RowStyle());
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panel.Controls.Add(title, 0, 0);
            panel.Controls.Add(InnerControl, 0, 1);
            Controls.Add(panel);
        }

        protected TControl InnerControl { get; } = new TControl();

        public string TitleText
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public Font TitleFont
        {
            get { return title.Font; }
            set { title.Font = value; }
        }

        public AnchorStyles TitleAnchor
        {
            get { return title.Anchor; }
            set { title.Anchor = value; }
        }

        public DockStyle TitleDock
        {
            get { return title.Dock; }
            set { title.Dock = value; }
        }

        public Color TitleBackColor
        {
            get { return title.BackColor; }
            set { title.BackColor = value; }
        }

        public Color TitleForeColor
        {
            get { return title.ForeColor; }
            set { title.ForeColor = value; }
        }
    }

    public class LabeledTextBox : LabeledControl<TextBox>
    {
        public TextBox TextBox
        {
            get { return InnerControl; }
        }
    }

    public class LabeledComboBox : LabeledControl<ComboBox>
    {
        public ComboBox ComboBox
        {
            get { return InnerControl; }
        }
    }

    public class LabeledKeysInput : LabeledControl<KeysInput>
    {
        public KeysInput KeysInput
        {
            get { return InnerControl; }
        }
    }
}
