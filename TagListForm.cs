/*
 * Tag picker dialog: the caller fills it with SetContents, shows it, and on OK reads Result, the
 * text of the chosen item.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CommandTagLauncher
{
    public partial class TagListForm : Form
    {
        /// <summary>
        /// Stays empty unless an item was chosen.
        /// </summary>
        private string result = string.Empty;

        public TagListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds to any items already present rather than replacing them.
        /// </summary>
        public void SetContents(string[] contents)
        {
            listBoxTags.Items.AddRange(contents);
        }

        #region Events

        public string Result
        {
            get { return result; }
        }

        private void listBoxTags_Click(object sender, EventArgs e)
        {
            CheckAndReturn();
        }

        private void listBoxTags_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Enter)
            {
                CheckAndReturn();
            }
        }

        private void CheckAndReturn()
        {
            // A click or Enter with nothing selected leaves the dialog open.
            if (-1 < listBoxTags.SelectedIndex)
            {
                SetResultAndReturnOK();
            }
        }

        private void SetResultAndReturnOK()
        {
            SetResult();
            DialogResult = DialogResult.OK;
        }

        private void SetResult()
        {
            // Items come from the string array given to SetContents, so the cast holds.
            result = (string)listBoxTags.SelectedItem;
        }

        #endregion
    }
}
