/*
 * Writes the bill of materials rows for one job, and for one list area when one is given, to a
 * comma- or tab-separated text file. The columns and their order come from the BOMExportList
 * option table. The constructor points the inherited dataset at the BOM target and sets packaging
 * to Plain, so the package is the export file itself. Export reports progress from 10 to 85 while
 * it writes rows, then runs the base CreatePackage and TransferPackage and reports 100.
 */
using System;
using System.IO;
using Teldazo.General;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace SelteTec
{
	/// <summary>
	/// BOMExport exports the Bill of Materials to a seperated value file
	/// </summary>
	public class BOMExport : ListExport
	{
		public BOMExport(string sourceFile) : base(sourceFile)
		{
			_cyveviaListDS.LinkTarget = LinkCommon.LinkTarget.BOM;
			_packageMethod = PackageMethod.Plain;
		}

		/// <summary>
		/// Creates a delimited version of the Bill of Materials
		/// </summary>
		public override void Export(string jobNumber, int? listAreaID, bool includeNonParts)
		{
			_jobNumber = jobNumber;
			_listAreaID = listAreaID;
			string separator = "";
			int count = 0;
			OnProgressUpdate(10, "Creating Export File");

			switch (LinkCommon.Options.Instance.BOMExportFormat) {
				case LinkCommon.BOMExportFormat.CSV:
					separator = ",";
				break;
				case LinkCommon.BOMExportFormat.TAB:
					separator = "\t";
				break;
			}

			var dv = new System.Data.DataView(_cyveviaListDS.BOM);
			// Single quotes in the job number are doubled for the filter syntax, so O'Neil becomes
			// 'O''Neil'. ListAreaFilter adds the list area condition only when a list area is set.
			dv.RowFilter = string.Format("JobNumber = '{0}'", (_jobNumber ?? "").Replace("'", "''")) + ListAreaFilter;

			var writer = new System.IO.StreamWriter(_targetFilePath, false, System.Text.Encoding.UTF8);
			try {
				//Write the title row
				string strText = "";
				bool first = true;
				int recordCount = _cyveviaListDS.BOM.Count;
				// The header lists the configured column names in the option table's order. The
				// data loop below uses the same order, so each name sits above its values.
				foreach (System.Data.DataRow itm in LinkCommon.Options.Instance.BOMExportList.Rows) {
					string strData = itm["ColumnName"].ToString();
					if (!first) {
						strText += separator + strData;
					}else{
						first = false;
						strText += strData;
					}
				}
				writer.WriteLine(strText);
				foreach (DataRowView oRow in dv) {
					count++;
					strText = "";
					first = true;
					foreach (System.Data.DataRow itm in LinkCommon.Options.Instance.BOMExportList.Rows) {
						string strField = itm["ColumnName"].ToString();
						string strData = "";
						if (strField == "Description") {
							// Each value is wrapped in double quotes, and any quote inside it is
							// doubled, so 6" Pipe is written as "6"" Pipe". Description is
							// prefixed with the imperial size, so 1½ and Tee give "1½ - Tee". With
							// TranslateSizes on, that becomes "1 1/2 - Tee".
							strData = "\"" + (oRow["ImperialSize"] + " - " + oRow[strField]).Replace("\"", "\"\"") + "\"";
							if (LinkCommon.Options.Instance.TranslateSizes) {
								strData = strData.Replace("¼", " 1/4");
								strData = strData.Replace("½", " 1/2");
								strData = strData.Replace("¾", " 3/4");
								strData = strData.Replace("°", "");
							}
						} else {
							strData = "\"" + oRow[strField].ToString().Replace("\"", "\"\"") + "\"";
						}
						if (!first) {
							strText += separator + strData;
						}else{
							first = false;
							strText += strData;
						}
					}
					writer.WriteLine(strText);
					if ((count % 10) == 0) {
						// recordCount is the whole BOM table, not the filtered view. With 200
						// rows, the 100th row reports 100*75/200+10 = 47.
						OnProgressUpdate(((count * 75) / recordCount) + 10, string.Format("{0} rows processed", count));
					}
				}
			}
			finally {
				writer?.Dispose();
			}
			// PackageAndSend replaces any transfer method set earlier with EmailAndDownload.
			if (Package == PackageSettings.PackageAndSend) _transferMethod = LinkCommon.TransferMethod.EmailAndDownload;
			CreatePackage();
			TransferPackage();

			OnProgressUpdate(100, "Export complete.");

		}

		public override string TargetFilePath 
		{
			get 
			{
				return _targetFilePath;
			}
			set 
			{
				_targetFilePath = value;
			}
		}

		public override string TargetFile 
		{
			get 
			{
				return System.IO.Path.GetFileName(_targetFilePath);
			}
			set 
			{
				throw(new System.ApplicationException("The Target File is a Read only property"));
			}
		}
	}
}
