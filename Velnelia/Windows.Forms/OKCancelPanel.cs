using System.Windows.Forms;

namespace Velnelia.Windows.Forms
{
    /// <summary>
    /// An OK and a Cancel button side by side, each in its own half of the panel. The form sets
    /// their text, results and handlers.
    /// </summary>
    public class OKCancelPanel : UserControl
    {
        public OKCancelPanel()
        {
            var panel = new TableLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.ColumnCount = 2;
            panel.RowCount = 1;
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            panel.Controls.Add(OKButton, 0, 0);
            panel.Controls.Add(CancelButton, 1, 0);
            Controls.Add(panel);
        }

        public Button OKButton { get; } = new Button();

        public Button CancelButton { get; } = new Button();
    }
}
