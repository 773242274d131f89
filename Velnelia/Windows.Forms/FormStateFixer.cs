using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Velnelia.Xml.Serialization;

namespace Velnelia.Windows.Forms
{
    /// <summary>
    /// Keeps a form's place, size and window state across runs: the Fixer restores them when the
    /// Target loads and stores them when it has closed.
    /// </summary>
    public class FormStateFixer : Component
    {
        private Form target;

        public FormStateFixer(IContainer container)
        {
            container.Add(this);
        }

        public XMLFixer Fixer { get; set; }

        public Form Target
        {
            get { return target; }
            set
            {
                target = value;
                target.Load += (sender, e) => Fixer.Restore(target);
                target.FormClosed += (sender, e) => Fixer.Store(target);
            }
        }

        /// <summary>
        /// Stores the form state in an XML file; a relative FileName lies beside the exe.
        /// </summary>
        public class XMLFixer
        {
            public string FileName { get; set; }

            public Encoding Encoding { get; set; }

            private string FilePath
            {
                get { return Path.Combine(Application.StartupPath, FileName); }
            }

            internal void Restore(Form form)
            {
                if (!File.Exists(FilePath))
                {
                    return;
                }

                var state = SimpleXmlSerializer.Deserialize<FormState>(FilePath, Encoding);
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = state.Bounds;
                form.WindowState = state.WindowState;
            }

            internal void Store(Form form)
            {
                var state = new FormState();
                state.Bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
                state.WindowState = form.WindowState;
                using (var writer = new StreamWriter(FilePath, false, Encoding))
                {
                    new XmlSerializer(typeof(FormState)).Serialize(writer, state);
                }
            }
        }

        public class FormState
        {
            public Rectangle Bounds { get; set; }

            public FormWindowState WindowState { get; set; }
        }
    }
}
