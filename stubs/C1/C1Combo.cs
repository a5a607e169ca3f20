// Stands for the ComponentOne List combo (C1.Win.C1List.C1Combo, commercial, not served): a ComboBox
// with only the members the project calls.
using System.Windows.Forms;

namespace C1.Win.C1List
{
	public class C1Combo : ComboBox
	{
		public string DataMember { get; set; }

		/// <summary>
		/// The selected row's position in the bound list; -1 when there is none.
		/// </summary>
		public int Bookmark
		{
			get { return SelectedIndex; }
		}

		/// <summary>
		/// Keeps the column layout when DataSource changes; a ComboBox has none to keep.
		/// </summary>
		public void HoldFields()
		{
		}
	}
}
