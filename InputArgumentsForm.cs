/*
 * Dialog that asks for the arguments to pass to one command. The caller uses SetCommand to title
 * the box with the command name and fill it from that command's argument history, may call SetView
 * for font and colours, and reads Arguments once the dialog returns OK.
 */
using System.Windows.Forms;

namespace CommandTagLauncher
{
    public partial class InputArgumentsForm : Form
    {
        public InputArgumentsForm()
        {
            InitializeComponent();
        }

        public void SetCommand(Command command)
        {
            labeledComboBoxArguments.TitleText = command.Name;
            SetUpLabeledComboBoxArguments(command);
        }

        /// <summary>
        /// The list is replaced, not appended. Selecting index 0 puts the first history entry in
        /// the text box; with no history the text is cleared so no earlier text remains.
        /// </summary>
        private void SetUpLabeledComboBoxArguments(Command command)
        {
            labeledComboBoxArguments.ComboBox.BeginUpdate();
            labeledComboBoxArguments.ComboBox.Items.Clear();
            labeledComboBoxArguments.ComboBox.Items.AddRange(command.ArgumentsHistory.ToArray());

            if (1 <= labeledComboBoxArguments.ComboBox.Items.Count)
            {
                labeledComboBoxArguments.ComboBox.SelectedIndex = 0;
            }
            else
            {
                labeledComboBoxArguments.ComboBox.Text = string.Empty;
            }

            labeledComboBoxArguments.ComboBox.EndUpdate();
        }

        public void SetView(System.Drawing.Font font,
                            System.Drawing.Color backColor,
                            System.Drawing.Color foreColor)
        {
            labeledComboBoxArguments.TitleFont = font;
            labeledComboBoxArguments.ComboBox.Font = font;
            labeledComboBoxArguments.ComboBox.ForeColor = foreColor;
            labeledComboBoxArguments.ComboBox.BackColor = backColor;
            // Height grows with the font: a 12-pixel font gives 12 * 2 + 60 = 84.
            this.Height = font.Height * 2 + 60;
        }

        public string Arguments
        {
            get { return labeledComboBoxArguments.ComboBox.Text; }
        }

        private void labeledComboBoxArguments_ComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyData)
            {
                // Setting DialogResult closes a modal dialog with OK; Escape below only clears the
                // text and leaves the dialog open.
                case Keys.Enter:
                    DialogResult = DialogResult.OK;
                    break;
                case Keys.Escape:
                    labeledComboBoxArguments.ComboBox.Text = string.Empty;
                    break;
                case Keys.A | Keys.Control:
                    labeledComboBoxArguments.ComboBox.SelectAll();
                    break;
                default:
                    break;
            }
        }
    }
}
