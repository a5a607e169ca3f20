using System;
using System.Windows.Forms;

namespace Teldazo.Windows
{
	public static class FLGeneral
	{
		/// <summary>
		/// Shows the text above the exception's message in an error box.
		/// </summary>
		public static void ErrorMessageBox(string text, Exception ex)
		{
			MessageBox.Show(text + "\r\n\r\n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
