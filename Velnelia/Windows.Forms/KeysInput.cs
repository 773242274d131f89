using System.Windows.Forms;

namespace Velnelia.Windows.Forms
{
    /// <summary>
    /// A box that takes the key combination pressed in it and shows it. KeyData holds the whole
    /// combination; KeyCode, Alt, Control and Shift read and change its parts.
    /// </summary>
    public class KeysInput : TextBox
    {
        private Keys keyData;

        public KeysInput()
        {
            ReadOnly = true;
            ShowKeyData();
        }

        public Keys KeyData
        {
            get { return keyData; }
            set
            {
                keyData = value;
                ShowKeyData();
            }
        }

        public Keys KeyCode
        {
            get { return keyData & Keys.KeyCode; }
            set { KeyData = (keyData & Keys.Modifiers) | (value & Keys.KeyCode); }
        }

        public bool Alt
        {
            get { return HasModifier(Keys.Alt); }
            set { SetModifier(Keys.Alt, value); }
        }

        public bool Control
        {
            get { return HasModifier(Keys.Control); }
            set { SetModifier(Keys.Control, value); }
        }

        public bool Shift
        {
            get { return HasModifier(Keys.Shift); }
            set { SetModifier(Keys.Shift, value); }
        }

        private bool HasModifier(Keys modifier)
        {
            return (keyData & modifier) == modifier;
        }

        private void SetModifier(Keys modifier, bool value)
        {
            KeyData = value ? keyData | modifier : keyData & ~modifier;
        }

        private void ShowKeyData()
        {
            Text = keyData.ToString();
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            KeyData = e.KeyData;
            e.SuppressKeyPress = true;
            base.OnKeyDown(e);
        }
    }
}
