using System;

namespace Teldazo.General
{
	/// <summary>
	/// Checks and normalizes values typed into grids and fields.
	/// </summary>
	public static class Validation
	{
		/// <summary>
		/// Turns a typed date into the short date form; an empty text stays empty. Text that is no
		/// date throws a FormatException.
		/// </summary>
		public static string TranslateDate(string value)
		{
			if (value.Trim() == "")
				return "";

			return DateTime.Parse(value).ToShortDateString();
		}
	}
}
