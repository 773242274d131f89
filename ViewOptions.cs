/*
 * Holds display settings for the text colors, the font and the information panel state, each a
 * field default exposed through a plain read/write property.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace CommandTagLauncher
{
	public class ViewOptions
	{
		private Color textBackColor = Color.Black;

		public Color TextBackColor {
			get { return textBackColor; }
			set { textBackColor = value; }
		}

		private Color textForeColor = Color.White;

		public Color TextForeColor {
			get { return textForeColor; }
			set { textForeColor = value; }
		}

		/// <summary>
		/// Each instance creates its own Font, and the setter simply swaps in the assigned
		/// reference.
		/// </summary>
		private Font font = new Font("MS UI Gothic", 12f);

		public Font Font {
			get { return font; }
			set { font = value; }
		}

		private bool informationPanelCollapsed;

		public bool InformationPanelCollapsed {
			get { return informationPanelCollapsed; }
			set { informationPanelCollapsed = value; }
		}
	}
}
