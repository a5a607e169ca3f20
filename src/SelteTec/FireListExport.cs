/*
 * Exports one job, or one list area of it, from the loaded CYVEVIA list data into a FireList
 * Access job file, then packages and transfers that file. Export resets the per-run state and
 * copies a template over the target path. It opens FireListDS on that file and fills the job
 * header, one pipe group per pipe with its lines and outlets, and then a final LOOSE PICKS group
 * that the loose, hanger and assembly steps append to. Items with no FireList inventory match are
 * skipped, or, when non-parts are included, written as text into _nonParts, which ends up in the
 * header's NonStock field. Small lookup helpers translate end types, finishes, colors and outlet
 * codes, and GetFeet and GetInches split decimal feet into feet and half inches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Teldazo.General;
using LinkCommon.Datasets;
using LinkCommon;

namespace SelteTec
{
	/// <summary>
	/// Export drives the whole run. The private helpers share state through fields rather than
	/// parameters: the job number and list area set by Export, the output dataset and the non-parts
	/// text.
	/// </summary>
	class FireListExport : ListExport
	{
		/// <summary>
		/// Passed with the target path to build the Access connection string for the job file.
		/// </summary>
		private const string FIRELIST_PW = "fff";

		private const string NIPPLE_CODE = "PD4021";
		
		/// <summary>
		/// Recreated on each Export against the freshly copied job file. Rows added by the populate
		/// methods are written only when Export calls Save.
		/// </summary>
		LinkCommon.Datasets.FireListDS _fireListDS;
		/// <summary>
		/// Accumulates one line per item that cannot be exported as a FireList line, formatted as
		/// description (size) - quantity with CRLF endings. Export clears it first and copies it to
		/// NonStock only when it is not empty.
		/// </summary>
		string _nonParts = "";

		enum FinishType { Fitting, Pipe, }

		public FireListExport() {}

		public FireListExport( string sourceFile )
			: base( sourceFile )
		{
			// Only this constructor sets the link target; the parameterless one leaves
			// _cyveviaListDS unchanged.
			_cyveviaListDS.LinkTarget = LinkTarget.Jalnenia;
		}

		string FireListJobConnection
		{
			// Resolved through TargetFilePath on every read, so it follows the current transfer
			// method and points at the file CreateFireListDB copies into place.
			get { return DBGeneral.ConnectionStringAccess( TargetFilePath, FIRELIST_PW ); }
		}
		
		/// <summary>
		/// Gets or sets the full target file path.
		/// If transfer mode is DB, the temp
		/// path is used for the package operation
		/// </summary>
		public override string TargetFilePath
		{
			// For the FTP transfer, the job is built in the temp folder under the
			// target file name.
			get
			{
				// Any method other than FTP, including EmailAndDownload, uses the stored path
				// unchanged.
				if( _transferMethod == TransferMethod.Local )
					return _targetFilePath;
				else if( _transferMethod == TransferMethod.FTP )
					return Path.Combine( Path.GetTempPath(), _targetFile );
				else
					return _targetFilePath;
			}
			set { _targetFilePath = value;}
		}

		/// <summary>
		/// Called when user has chosen to include bad items
		/// On an export. The items are added to the 
		/// NonStock field of the JobHeader
		/// </summary>
		private void AddBadItems()
		{
			try
			{
				// Bad items are filtered to the current job and list area the same way as the
				// loose, hanger and assembly views.
				DataView badItemsView = new DataView( _cyveviaListDS.BadItems );
				badItemsView.RowFilter = "JobNumber='" + _jobNumber.ToString() +
					"'" + ListAreaFilter;
				foreach( DataRowView item in badItemsView )
				{
					CYVEVIAListDS.BadItemsRow row = item.Row as CYVEVIAListDS.BadItemsRow;
					// Quotes are stripped from the description only, not from the size. The
					// quantity uses N1, so a quantity of 2 is written as 2.0 under a culture whose
					// decimal separator is a period.
					_nonParts += row.Description.Replace( "'", "" ).Replace( "\"", "" ) + " (" + row.ImperialSize
						+ ") - " + row.Quantity.ToString( "N1" ) + "\r\n";
				}
			} catch( Exception ex )
			{
				// A failure is logged and swallowed, so any lines appended before it stay in
				// _nonParts and the export continues.
				_log.LogException( ex );
			}

		}

		public override void Export( string jobNumber, int? listAreaID, bool includeNonParts )
		{
			// All per-run state is reset here, so one instance can run Export more than once.
			_includeNonParts = includeNonParts;
			_jobNumber = jobNumber;
			_listAreaID = listAreaID;
			_nonParts = "";
			_log.LogInformation( LogFile.EntryType.Message, "Beginning Export" );
			// The template must be copied before the dataset is opened on it. The populate steps
			// must also keep this order, because PopulatePipeGroup adds LOOSE PICKS as the last
			// group, and the loose, hanger and assembly steps attach their lines to whatever group
			// is last.
			CreateFireListDB();
			_fireListDS = new FireListDS( FireListJobConnection );
			PopulateJobHeader();
			PopulatePipeGroup();
			PopulateLoose();
			PopulateHangers();
			PopulateAssembly();

			// Bad items are appended after the populate steps, so their text follows the loose,
			// hanger and assembly non-part text.
			if( _includeNonParts && ( _cyveviaListDS.BadItems.Count > 0 ) )
				AddBadItems();

			// JobHeader[0] exists here because PopulateJobHeader added exactly one row.
			if( _nonParts.Length > 0 )
				_fireListDS.JobHeader[0].NonStock = _nonParts;
			OnProgressUpdate( 95, "Saving..." );
			_fireListDS.Save();
			// This switch happens after the job file is saved and before packaging and transfer.
			if( Package == PackageSettings.PackageAndSend )
				_transferMethod = TransferMethod.EmailAndDownload;

			CreatePackage();
			TransferPackage();
			OnProgressUpdate( 100, "Export Complete" );
		}   //  end Export()

		private void PopulateJobHeader()
		{
			OnProgressUpdate( 20, "Loading Job Info..." );
			FireListDS.JobHeaderRow jobHeader = _fireListDS.JobHeader.NewJobHeaderRow();
			// If the job number is not found, the first job row is used. With no job rows at all,
			// the index throws.
			CYVEVIAListDS.JobRow cyveviaJobHeader = CurrentCYVEVIAListDS.Job.FindByJobNumber( _jobNumber );
			if( cyveviaJobHeader == null )
				cyveviaJobHeader = CurrentCYVEVIAListDS.Job[ 0 ];
			jobHeader.JobNumber = cyveviaJobHeader.JobNumber;
			jobHeader.Project_Name = cyveviaJobHeader.JobName;
			jobHeader.ShipTo1 = cyveviaJobHeader.IsJobAddress1Null() ? "" : cyveviaJobHeader.JobAddress1;
			jobHeader.ShipTo2 = cyveviaJobHeader.IsJobAddress2Null() ? "" : cyveviaJobHeader.JobAddress2;
			jobHeader.ShipToCity = cyveviaJobHeader.IsJobCityNull() ? "" : cyveviaJobHeader.JobCity;
			// DateReqd and PONumber are left unset when the source values are null, unlike the
			// address fields, which become empty strings.
			if ( !cyveviaJobHeader.IsPOJNull() )
				jobHeader.DateReqd = cyveviaJobHeader.POJ;
			if ( !cyveviaJobHeader.IsPONumberNull() )
				jobHeader.PONumber = cyveviaJobHeader.PONumber;
			jobHeader.NonStock = "";
			_fireListDS.JobHeader.AddJobHeaderRow( jobHeader );
		}

		private void PopulatePipeGroup()
		{
			int sortOrder = 1;
			int processed = 0;
			int totalItems = CurrentCYVEVIAListDS.PipeGroup.Count;

			FireListDS.PipeGroupRow pipeGroup = null;
			// A pipe group is skipped unless it belongs to the job, matches the list area when one
			// is set, and has a non-empty abbreviation. sortOrder counts only the groups kept.
			foreach( CYVEVIAListDS.PipeGroupRow item in CurrentCYVEVIAListDS.PipeGroup )
			{
				if( item.JobNumber != _jobNumber ) continue;

				if( _listAreaID != null && _listAreaID != item.ListAreaID )
					continue;

				if( item.IsAbbrNull() ) continue;
				if( item.Abbr == "" ) continue;
				processed++;

				// totalItems counts every pipe group, kept or not, and integer division applies:
				// with 10 groups and the 5th kept, the update is 5*40/10+20 = 40. The body never
				// runs on an empty table, so totalItems is never zero here.
				OnProgressUpdate( ( processed * 40 / totalItems ) + 20, "Processing " + item.Abbr );
				pipeGroup = _fireListDS.PipeGroup.NewPipeGroupRow();
				// CYVEVIA does not have a color 2
				pipeGroup.Color = FireListColor( item.FabColor1 );
				// Pipe groups always get end types 1 and 1, translated through FireListEndOp.
				pipeGroup.EndOp = FireListEndOp( 1, 1 );
				// Galvanized overrides the finish lookup. A null FinishID is looked up as 1.
				if( item.IsGalvanized )
					pipeGroup.Finish = "Galvanized";
				else
					pipeGroup.Finish = FireListFinish( FinishType.Pipe, item.IsFinishIDNull() ? 1 : item.FinishID );
				if( !item.IsAbbrNull() )
				{
					// The CYVEVIA "NIP" abbreviation maps onto the fixed FireList nipple code.
					if( item.Abbr == "NIP" )
						pipeGroup.PipeCode = NIPPLE_CODE;
					else
						pipeGroup.PipeCode = item.Abbr;
				}
				pipeGroup.SortOrder = sortOrder;
				_fireListDS.PipeGroup.AddPipeGroupRow( pipeGroup );
				// Lines and outlets for this pipe are written right after its group row and linked
				// through the group's ID.
				PopulateLine( item, pipeGroup );
				sortOrder++;
			}   //  end foreach PipeGroup

			// The LOOSE PICKS group is added even when no pipe group was kept, so the later steps
			// that read the last group always find it.
			pipeGroup = _fireListDS.PipeGroup.NewPipeGroupRow();
			pipeGroup.PipeCode = "LOOSE PICKS";
			pipeGroup.SortOrder = sortOrder;
			pipeGroup.Color = "None";
			pipeGroup.Finish = "Black";
			pipeGroup.PipeDesc = "No Pipe, Loose items";
			pipeGroup.EndOp = "TT";
			_fireListDS.PipeGroup.AddPipeGroupRow( pipeGroup );
		}

		private void PopulateLine( CYVEVIAListDS.PipeGroupRow cyveviaPipe, FireListDS.PipeGroupRow pipe )
		{
			try
			{
				CacheDS.FLInventoryRow invItem = null;
				// Each piece becomes one line. A piece whose pipe has no FireList inventory match
				// is skipped together with its outlets and does not use up a sort number.
				CYVEVIAListDS.PieceRow[] pieces = cyveviaPipe.GetPieceRows();
				int sortOrder = 1;
				foreach( CYVEVIAListDS.PieceRow piece in pieces )
				{
					invItem = LCMain.CacheDS.FLInventoryByPartNumber( piece.PipeCode, piece.PipeSize, piece[ "PipePartNumber" ]  );
					if( invItem == null ) continue;  

					FireListDS.LineRow line = _fireListDS.Line.NewLineRow();
					string pieceName = "";
					if( piece.IsPieceNameNull() )
					{
						pieceName = "UNKNOWN";
						_log.LogInformation( LogFile.EntryType.Warning,
													string.Format( "A piece on line {0} has no name",
																				piece.LineLabel ) );
					}
					else
					{
						pieceName = piece.PieceName;
					}
					line.SortOrder = sortOrder;
					line.PipeID = pipe.ID;
					line.Qty = piece.LineQty;
					line.EndOp = FireListEndOp( piece.EndPrep1, piece.EndPrep2 );
					// EndOp1 and EndOp2 are the first and second characters of EndOp. These are
					// the two end codes when each lookup code is a single character, as the T
					// default is.
					line.EndOp1 = line.EndOp[ 0 ].ToString();
					line.EndOp2 = line.EndOp[ 1 ].ToString();
					// Example: LineLabel #1234 and piece BRANCH1 give 1234-BRANCH1, twelve
					// characters, and dropping 1234- leaves BRANCH1. A piece named LONGBRANCH
					// would then be cut to LONGBRAN.
					line.Label = piece.LineLabel.Replace( "#", "" ) + "-" + pieceName;
					// Labels are limited to eight characters. The line-label prefix is removed
					// first, and the result is then cut to eight and trimmed.
					if( line.Label.Length > 8 )
					{
						line.Label = line.Label.Replace( piece.LineLabel.Replace( "#", "" ) + "-", "" );
						if( line.Label.Length > 8 )
							line.Label = line.Label.Substring( 0, 8 ).Trim();
					}
					// SizeP is the pipe's inventory size; the outlet sizes below are compared with
					// it.
					line.SizeP = invItem.Size1;
					// Example: 10.98 feet is written as 11 feet and 0 inches, and 3.3 feet as 3
					// feet and 3.5 inches.
					line.Feet = GetFeet( piece.PipeLength );
					line.sInch = GetInches( piece.PipeLength );

					// Only the first make-on row is used. If it has no inventory match, Abbr and
					// the sizes stay unset; a piece with no make-on at all gets N/F.
					if( piece.GetMakeOnRows().Length > 0 )
					{
						CYVEVIAListDS.MakeOnRow makeOn = piece.GetMakeOnRows()[ 0 ];
						CacheDS.FLInventoryRow item = LCMain.CacheDS.FLInventoryByPartNumber( makeOn.FittingCode, 
															makeOn.FittingSize, makeOn[ "PartNumber" ] );
						if( item != null )
						{
							try
							{
								line.Abbr = item.Abbr;
								line.Size1 = item.Size1;
								if( !item.IsSize2Null() )
									line.Size2 = item.Size2;
								if( !item.IsSize3Null() )
									line.Size3 = item.Size3;
								// Since CYVEVIA inventory does not track this, we have to hard-code
								if( makeOn.IsBullHead )
									line.Size4 = "BULL";
								else if( !item.IsSize4Null() )
									line.Size4 = item.Size4;
								// The piece's galvanized flag, not the fitting's, decides the
								// finish.
								if( piece.IsGalvanized )
									line.Finish = "Galvanized";
								else
									line.Finish = item.Finish;
							} catch( Exception ) { throw; }
						}
					}
					else
					{
						line.Abbr = "N/F";
					}
					_fireListDS.Line.AddLineRow( line );
					if( piece.GetOutletRows().Length > 0 )
					{
						int outletSortOrder = 1;
						// lastDistance advances only for outlets that are exported, so after an
						// unmatched outlet is skipped, the next one is measured from the last
						// outlet written. The gaps are right only when outlets come in increasing
						// distance order: outlets at 2.0 and 5.5 feet give 2.0 and 3.5.
						double lastDistance = 0;
						foreach( CYVEVIAListDS.OutletRow outlet in piece.GetOutletRows() )
						{
							invItem = LCMain.CacheDS.FLInventoryByPartNumber( outlet.FittingCode,
																outlet.FittingSize, outlet[ "PartNumber" ] );
							if( invItem == null ) continue;
							// calculate the distance on the pipe (all outlets have distance from
							//	the beginning of the pipe, so we need the distance from the
							//	previous outlet to get the accurate distance in FireList
							double distance = outlet.Distance - lastDistance;
							lastDistance = outlet.Distance;
							FireListDS.OutletsRow outlets = _fireListDS.Outlets.NewOutletsRow();
							outlets.SortOrder = outletSortOrder;
							outlets.LineID = line.ID;
							outlets.Feet = GetFeet( distance );
							outlets.sInch = GetInches( distance );
							// Outlets of fitting category 14, subcategory 2 are coded H here and
							// are also listed as separate loose lines at the end of PopulateLoose.
							if( outlet.FittingCategoryID == 14 && outlet.FittingSubCategoryID == 2 )
								outlets.Outlet = "H";
							else
								outlets.Outlet = OutletCode( invItem );
							// adjust angle calculations according to pipe orientation
							decimal orien = ( outlet.OutletAngle * 4) / 360 + 1;
							// With the arrow pointing right, the angle maps straight through: 90
							// gives (90*4)/360+1 = 2, and 0 gives 1.
							if( piece.ArrowRight )
							{
								outlets.Orien = orien.ToString();
							}
							else
							{
								// When the arrow does not point right, the pipe is read from the
								// other end, so the angle is mirrored first. Example: 90 becomes
								// 270, which gives position 4; 0 stays 0, position 1.
								orien = ( ( ( 360 - outlet.OutletAngle ) % 360 ) * 4) / 360 + 1;
								outlets.Orien = orien.ToString();
							}
							// If the outlet's first size equals the pipe size, its second size is
							// used instead. For example, a fitting sized 2 by 1 on a size 2 pipe
							// is written with size 1.
							string outsize = invItem.Size1;
							//	if outlet size = this pipe size, use size2
							if( outsize != line.SizeP )
							{
								outlets.Size = outsize;
							}
							else
							{
								outsize = invItem.Size2;
								outlets.Size = outsize;
							}
							_fireListDS.Outlets.AddOutletsRow( outlets );
							outletSortOrder++;
						}
					}
					sortOrder++;
				}   //  end foreach pipe
			} catch( Exception )  { throw; }
		}   // end PopulateLine

		private void PopulateHangers()
		{
			int sortOrder = 1;

			// Hangers go into the last pipe group. sortOrder restarts at 1, so these lines share
			// sort values with the loose and assembly lines in the same group.
			FireListDS.PipeGroupRow pipeGroup = _fireListDS.PipeGroup[ _fireListDS.PipeGroup.Count - 1 ];
			DataView hangerView = new DataView( _cyveviaListDS.Hanger );
			hangerView.RowFilter = "JobNumber='" + _jobNumber.ToString() +
					"'" + ListAreaFilter;
			OnProgressUpdate( 80, "Processing Hangers..." );
			string rodLength = "";
			foreach( DataRowView hanger in hangerView )
			{
				CYVEVIAListDS.HangerRow item = ( CYVEVIAListDS.HangerRow ) hanger.Row;
				// The rod length is computed for every hanger and used as Size2 where a rod length
				// applies.
				rodLength = FireListATRLength( item.RodLength );
				// With _explodeHangers off, each hanger becomes one line with its own quantity.
				// With it on, each hanger detail becomes a line whose quantity is the hanger
				// quantity times the detail quantity.
				if( !_explodeHangers )
				{
					CacheDS.FLInventoryRow invItem = LCMain.CacheDS.FLInventoryByPartNumber( item.HangerCode,
												item.HangerSize, item[ "PartNumber" ] );
					if( invItem != null )
					{
						FireListDS.LineRow line = _fireListDS.Line.NewLineRow();
						line.SortOrder = sortOrder;
						line.PipeID = pipeGroup.ID;
						line.Qty = item.HQuantity;
						line.Abbr = invItem.Abbr;
						line.SizeP = "";
						line.Size1 = invItem.Size1;
						line.Size2 = rodLength;
						// Descriptions are cut to 50 characters.
						line.Desc = invItem.Description.Length > 50 ? invItem.Description.Substring( 0, 50 ) : invItem.Description;
						string hLabel = "";
						if( !item.IsLineLabelNull() )
							hLabel = item.LineLabel;
						if( !item.IsSubLineNull() )
							hLabel = hLabel + "-" + item.SubLine;
						// The label joins the line label and sub-line with a dash and falls back
						// to H plus the hanger ID when both are null. It is then cut to six
						// characters, so 1234-56 becomes 1234-5. A null line label with a sub-line
						// gives a label that starts with the dash.
						if( hLabel == "" )
							hLabel = "H" + item.HangerID.ToString();
						line.Label = hLabel.Length > 6 ? hLabel.Substring( 0, 6 ) : hLabel;
						
						line.PipeCode = "LOOSE PICKS";
						_fireListDS.Line.AddLineRow( line );
						sortOrder++;
					}
					else if( _includeNonParts )
					{
						// In this mode, the hanger's own description and size text are used, with
						// no CYVEVIA inventory lookup.
						_nonParts += item.HangerDescription + " (" + item.HangerSizeText
							+ ") - " + item.HQuantity.ToString() + "\r\n";
					}
				}
				else
				{
					foreach( CYVEVIAListDS.HangerDetailRow detail in item.GetHangerDetailRows() )
					{
						CacheDS.FLInventoryRow invItem = LCMain.CacheDS.FLInventoryByPartNumber(
							detail.ItemCode, detail.ItemSize, detail[ "PartNumber" ] );
						if( invItem != null )
						{
							FireListDS.LineRow line = _fireListDS.Line.NewLineRow();
							line.SortOrder = sortOrder;
							line.PipeID = pipeGroup.ID;
							line.Qty = Convert.ToInt32( item.HQuantity * detail.Qty );
							line.Abbr = invItem.Abbr;
							line.SizeP = "";
							line.Size1 = invItem.Size1;
							// Details of category 5, subcategory 3 that have a length quantity
							// take the rod length as Size2 and leave Sizes 3 and 4 unset. Other
							// details copy all three inventory sizes.
							if( detail.CategoryID == 5 && detail.SubCategoryID == 3 &&
								!detail.IsLengthQtyNull() )
							{
								line.Size2 = rodLength;
							}
							else
							{
								line.Size2 = invItem.Size2;
								line.Size3 = invItem.Size3;
								line.Size4 = invItem.Size4;
							}
							line.Desc = invItem.Description.Length > 50 ? invItem.Description.Substring( 0, 50 ) : invItem.Description;
							string hLabel = "";
							if( !item.IsLineLabelNull() )
								hLabel = item.LineLabel;
							if( !item.IsSubLineNull() )
								hLabel = hLabel + "-" + item.SubLine;
							if( hLabel == "" )
								hLabel = "H" + item.HangerID.ToString();
							line.Label = hLabel.Length > 6 ? hLabel.Substring( 0, 6 ) : hLabel;
							
							line.PipeCode = "LOOSE PICKS";
							_fireListDS.Line.AddLineRow( line );
							sortOrder++;
						}
						else if( _includeNonParts )
						{
							// A detail missing from both inventories is dropped without any
							// non-part text.
							CacheDS.CYVEVIAInventoryRow cyveviaRow = LCMain.CacheDS.CYVEVIAInventory.FindByItemCodeItemSize( detail.ItemCode, detail.ItemSize );
							if( cyveviaRow != null )
							{
								_nonParts += cyveviaRow.Description + " (" + cyveviaRow.ImperialSize
									+ ") - " + Convert.ToDecimal( item.HQuantity * detail.Qty ).ToString( "N0" ) + "\r\n";
							}
						}
					}
				}
			}
		}

		private void PopulateAssembly()
		{
			int sortOrder = 1;

			// Assembly lines also go into the last pipe group, and their sortOrder restarts at 1.
			FireListDS.PipeGroupRow pipeGroup = _fireListDS.PipeGroup[ _fireListDS.PipeGroup.Count - 1 ];
			DataView assemblyView = new DataView( _cyveviaListDS.Assembly );
			assemblyView.RowFilter = "JobNumber='" + _jobNumber.ToString() +
					"'" + ListAreaFilter;
			OnProgressUpdate( 90, "Processing Assemblies..." );
			foreach( DataRowView assembly in assemblyView )
			{
				CYVEVIAListDS.AssemblyRow item = ( CYVEVIAListDS.AssemblyRow ) assembly.Row;
				foreach( CYVEVIAListDS.AssemblyDetailRow detail in item.GetAssemblyDetailRows() )
				{
					CacheDS.FLInventoryRow invItem = LCMain.CacheDS.FLInventoryByPartNumber(
						detail.ItemCode, detail.ItemSize, detail[ "PartNumber" ] );
					if( invItem != null )
					{
						FireListDS.LineRow line = _fireListDS.Line.NewLineRow();
						line.SortOrder = sortOrder;
						line.PipeID = pipeGroup.ID;
						// Quantity is the assembly quantity times the detail quantity, converted
						// to int.
						line.Qty = Convert.ToInt32( item.Quantity * detail.Qty );
						line.Abbr = invItem.Abbr;
						line.SizeP = "";
						line.Size1 = invItem.Size1;
						line.Size2 = invItem.Size2;
						line.Size3 = invItem.Size3;
						line.Size4 = invItem.Size4;
						string description = invItem.Description;
						line.Desc = description.Length > 50 ? description.Substring( 0, 50 ) : description;
						// Every detail of an assembly carries the same label: A followed by the
						// assembly's ListID.
						line.Label = "A" + item.ListID.ToString();
						
						line.PipeCode = "LOOSE PICKS";
						_fireListDS.Line.AddLineRow( line );
						sortOrder++;
					}
					else if( _includeNonParts )
					{
						CacheDS.CYVEVIAInventoryRow cyveviaRow = LCMain.CacheDS.CYVEVIAInventory.FindByItemCodeItemSize(
							detail.ItemCode, detail.ItemSize );
						if( cyveviaRow != null )
						{
							_nonParts += cyveviaRow.Description + " (" + cyveviaRow.ImperialSize
								+ ") - " + ( item.Quantity * detail.Qty ).ToString( "N0" ) + "\r\n";
						}
					}
				}
			}
		}

		private string FireListATRLength( double CYVEVIALength )
		{
			// Feet are multiplied by 12; any other unit is formatted as given. N0 rounds to whole
			// units, so 2.5 feet gives 30.
			if( _cyveviaListDS.HangerUnits == CYVEVIAListDS.HangerUnit.Feet )
				return ( CYVEVIALength * 12 ).ToString( "N0" );
			else
				return CYVEVIALength.ToString( "N0" );
		}

		private void PopulateLoose()
		{
			// Loose, plastic stick, plastic fitting and H-outlet lines are all added to the last
			// pipe group.
			FireListDS.PipeGroupRow pipeGroup = _fireListDS.PipeGroup[ _fireListDS.PipeGroup.Count - 1 ];
			CacheDS.FLInventoryRow invItem = null;
			int sortOrder = 1;
			DataView looseView = new DataView( _cyveviaListDS.Loose );
			looseView.RowFilter = "JobNumber='" + _jobNumber.ToString() +
					"'" + ListAreaFilter;
			OnProgressUpdate( 70, "Processing Loose Material..." );
			foreach( DataRowView item in looseView )
			{
				CYVEVIAListDS.LooseRow loose = ( CYVEVIAListDS.LooseRow ) item.Row;
				invItem = LCMain.CacheDS.FLInventoryByPartNumber( loose.ItemCode,
					loose.ItemSize, loose[ "PartNumber" ] );
				if( invItem != null )
				{
					FireListDS.LineRow line = _fireListDS.Line.NewLineRow();
					line.SortOrder = sortOrder;
					line.PipeID = pipeGroup.ID;
					// The loose quantity is converted to int for the line, while the non-part text
					// below writes the unconverted value.
					line.Qty = Convert.ToInt32( loose.Qty );
					line.Abbr = invItem.Abbr;
					line.SizeP = "";
					line.Size1 = invItem.Size1;
					// Sizes 2 to 4 become empty strings when null here, whereas the plastic and
					// outlet lines copy them directly.
					line.Size2 = invItem.IsSize2Null() ? "" : invItem.Size2;
					line.Size3 = invItem.IsSize3Null() ? "" : invItem.Size3;
					line.Size4 = invItem.IsSize4Null() ? "" : invItem.Size4;
					string description = invItem.Description;
					line.Desc = description.Length > 50 ? description.Substring( 0, 50 ) : description;
					
					line.PipeCode = "LOOSE PICKS";
					_fireListDS.Line.AddLineRow( line );
					sortOrder++;
				}
				else if( _includeNonParts )
				{
					CacheDS.CYVEVIAInventoryRow cyveviaRow = LCMain.CacheDS.CYVEVIAInventory.FindByItemCodeItemSize( loose.ItemCode, loose.ItemSize );
					if( cyveviaRow != null )
					{
						_nonParts += cyveviaRow.Description + " (" + cyveviaRow.ImperialSize
							+ ") - " + loose.Qty + "\r\n";
					}
				}
			}

			// now do the plastic pieces
			OnProgressUpdate( 70, "Processing Plastic Material..." );
			// Sort numbering restarts at 1 for the plastic lines and then carries on through the
			// plastic fittings and outlets.
			sortOrder = 1;
			DataView plasticStickView = new DataView( _cyveviaListDS.PlasticStick );
			plasticStickView.RowFilter = "JobNumber='" + _jobNumber.ToString() +
					"'" + ListAreaFilter;
			// Sorting by code and size puts equal pairs next to each other, so each pair forms a
			// single run and Dictionary.Add never sees the same key twice.
			plasticStickView.Sort = "PipeCode, PipeSize";
			int count = 0;
			Dictionary<string, int> plastics = new Dictionary<string, int>();
			int currentPipeCode = -1;
			int currentPipeSize = -1;
			// The first row seeds the current pair, so the first run is not closed before it has
			// been counted.
			if( plasticStickView.Count > 0 )
			{
				currentPipeCode = Convert.ToInt32( plasticStickView[0][ "PipeCode"] );
				currentPipeSize = Convert.ToInt32( plasticStickView[0][ "PipeSize" ] );
			}
			foreach( DataRowView item in plasticStickView )
			{
				CYVEVIAListDS.PlasticStickRow stick = item.Row as CYVEVIAListDS.PlasticStickRow;
				// When the pair changes, the count of the finished run is stored under code|size.
				// Example: sticks 10/2, 10/2, 10/3 give 10|2 = 2 and 10|3 = 1.
				if( currentPipeCode != stick.PipeCode || currentPipeSize != stick.PipeSize )
				{
					plastics.Add( currentPipeCode.ToString() + "|" + currentPipeSize.ToString(), count );
					count = 0;
					currentPipeCode = stick.PipeCode;
					currentPipeSize = stick.PipeSize;
				}
				count++;
			}

			// need to add the last item to the dictionary
			plastics.Add( currentPipeCode.ToString() + "|" + currentPipeSize.ToString(), count );
			// Resetting to -1 makes the first row of the second pass start a new pair. With an
			// empty view, the entry added above is -1|-1 with a count of 0, which no row reads.
			currentPipeCode = -1;
			currentPipeSize = -1;
			string pipeKey = "";
			foreach( DataRowView item in plasticStickView )
			{
				CYVEVIAListDS.PlasticStickRow stick = item.Row as CYVEVIAListDS.PlasticStickRow;
				// Only the first row of each pair writes a line, using the stick count from the
				// first pass as its quantity.
				if( currentPipeCode != stick.PipeCode || currentPipeSize != stick.PipeSize )
				{
					currentPipeCode = stick.PipeCode;
					currentPipeSize = stick.PipeSize;
					pipeKey = currentPipeCode.ToString() + "|" + currentPipeSize.ToString();
					invItem = LCMain.CacheDS.FLInventoryByPartNumber( stick.PipeCode,
						stick.PipeSize, stick[ "PipePartNumber" ] );
					if( invItem != null )
					{
						FireListDS.LineRow line = _fireListDS.Line.NewLineRow();
						line.SortOrder = sortOrder;
						line.PipeID = pipeGroup.ID;
						line.Qty = plastics[ pipeKey ];
						line.Abbr = invItem.Abbr;
						line.SizeP = "";
						line.Size1 = invItem.Size1;
						line.Size2 = invItem.Size2;
						line.Size3 = invItem.Size3;
						line.Size4 = invItem.Size4;
						string description = invItem.Description;
						line.Desc = description.Length > 50 ? description.Substring( 0, 50 ) : description;
						
						line.PipeCode = "LOOSE PICKS";
						_fireListDS.Line.AddLineRow( line );
						sortOrder++;
					}
					else if( _includeNonParts )
					{
						CacheDS.CYVEVIAInventoryRow cyveviaRow = LCMain.CacheDS.CYVEVIAInventory.FindByItemCodeItemSize( 
							stick.PipeCode, stick.PipeSize );
						if( cyveviaRow != null )
						{
							_nonParts += cyveviaRow.Description + " (" + cyveviaRow.ImperialSize
								+ ") - " + plastics[ pipeKey ] + "\r\n";
						}
					}
				}   // do once for each new pipe/size
			}

			DataView plasticFittingView = new DataView( _cyveviaListDS.PlasticFitting );
			plasticFittingView.RowFilter = "JobNumber='" + _jobNumber.ToString() +
					"'" + ListAreaFilter;
			// Each plastic fitting is exported on its own with quantity 1, in PieceID order.
			plasticFittingView.Sort = "PieceID";
			foreach( DataRowView item in plasticFittingView )
			{
				CYVEVIAListDS.PlasticFittingRow fitting = item.Row as CYVEVIAListDS.PlasticFittingRow;
				invItem = LCMain.CacheDS.FLInventoryByPartNumber( fitting.FittingCode,
					fitting.FittingSize, fitting[ "PartNumber" ] );
				if( invItem != null )
				{
					FireListDS.LineRow line = _fireListDS.Line.NewLineRow();
					line.SortOrder = sortOrder;
					line.PipeID = pipeGroup.ID;
					line.Qty = 1;
					line.Abbr = invItem.Abbr;
					line.SizeP = "";
					line.Size1 = invItem.Size1;
					line.Size2 = invItem.Size2;
					line.Size3 = invItem.Size3;
					line.Size4 = invItem.Size4;
					string description = invItem.Description;
					line.Desc = description.Length > 50 ? description.Substring( 0, 50 ) : description;
					
					line.PipeCode = "LOOSE PICKS";
					_fireListDS.Line.AddLineRow( line );
					sortOrder++;
				}
				else if( _includeNonParts )
				{
					CacheDS.CYVEVIAInventoryRow cyveviaRow = LCMain.CacheDS.CYVEVIAInventory.FindByItemCodeItemSize( 
						fitting.FittingCode, fitting.FittingSize );
					if( cyveviaRow != null )
					{
						_nonParts += cyveviaRow.Description + " (" + cyveviaRow.ImperialSize
							+ ") - 1\r\n";
					}
				}
			}

			// Only outlets of category 14, subcategory 2 are listed here, one line each with
			// quantity 1; PopulateLine coded the same outlets H on their pipes.
			DataView outletView = new DataView( _cyveviaListDS.Outlet );
			outletView.RowFilter = "JobNumber='" + _jobNumber.ToString() +
					"'" + ListAreaFilter +
					" and FittingCategoryID=14 and FittingSubCategoryID=2";
			foreach( DataRowView item in outletView )
			{
				CYVEVIAListDS.OutletRow outlet = item.Row as CYVEVIAListDS.OutletRow;
				invItem = LCMain.CacheDS.FLInventoryByPartNumber( outlet.FittingCode,
					outlet.FittingSize, outlet[ "PartNumber" ] );
				if( invItem != null )
				{
					FireListDS.LineRow line = _fireListDS.Line.NewLineRow();
					line.SortOrder = sortOrder;
					line.PipeID = pipeGroup.ID;
					line.Qty = 1;
					line.Abbr = invItem.Abbr;
					line.SizeP = "";
					line.Size1 = invItem.Size1;
					line.Size2 = invItem.Size2;
					line.Size3 = invItem.Size3;
					line.Size4 = invItem.Size4;
					string description = invItem.Description;
					line.Desc = description.Length > 50 ? description.Substring( 0, 50 ) : description;
					
					line.PipeCode = "LOOSE PICKS";
					_fireListDS.Line.AddLineRow( line );
					sortOrder++;
				}
				else if( _includeNonParts )
				{
					CacheDS.CYVEVIAInventoryRow cyveviaRow = LCMain.CacheDS.CYVEVIAInventory.FindByItemCodeItemSize( 
						outlet.FittingCode, outlet.FittingSize );
					if( cyveviaRow != null )
					{
						_nonParts += cyveviaRow.Description + " (" + cyveviaRow.ImperialSize
							+ ") - 1\r\n";
					}
				}
			}
		}

		/// <summary>
		/// A quarter inch (0.25/12 feet) is added to the fractional part, and if that reaches a
		/// whole foot the result rounds up. Example: 9.99 gives .99 + .0208 = 1.0108, so 10; 9.5
		/// stays 9.
		/// </summary>
		private int GetFeet( double distance )
		{
			double fraction = distance - Math.Truncate( distance ) + ( 0.25 / 12 );
			if( fraction >= 1 )
				return Convert.ToInt32( Math.Truncate( distance )) + 1;
			else
				return Convert.ToInt32( Math.Truncate( distance ) );
		}

		/// <summary>
		/// Takes a length in feet. When GetFeet has already rounded up, the inches are 0. Otherwise
		/// the remaining inches plus a quarter inch are cut down to a half-inch step, which rounds
		/// to the nearest half inch: 3.3 feet gives 3.6 + .25 = 3.85, written as 3.5, and 3.32 feet
		/// gives 4.09, written as 4. The result never exceeds 11.5, because any remainder that
		/// would reach 12 was already rounded up by GetFeet.
		/// </summary>
		private string GetInches( double feet )
		{
			int wholeFeet = Convert.ToInt32( Math.Truncate( feet ) );
			if( wholeFeet != GetFeet( feet ) )
				return "0";
			else
			{
				double inchDist = ( ( feet - Math.Truncate( feet ) ) * 12 ) + .25;
				double decimalInch = inchDist - Math.Truncate( inchDist );
				if( decimalInch < .50 )
				{
					return Math.Truncate( inchDist ).ToString();
				}
				return Math.Truncate( inchDist ).ToString() + ".5";
			}
		}

		/// <summary>
		/// Each end type ID is looked up separately, and an ID with no row gives T. The two codes
		/// are joined, end 1 first.
		/// </summary>
		private string FireListEndOp( int CYVEVIAEndTypeID1, int CYVEVIAEndTypeID2 )
		{
			string code1 = "";
			string code2 = "";
			// The same view is reused for the second end by changing its RowFilter.
			DataView lookupView = new DataView( LLMain.Lookup( LLMain.LookupTable.CYVEVIA_END_TYPE ) );
			lookupView.RowFilter = "EndTypeID=" + CYVEVIAEndTypeID1.ToString();
			if( lookupView.Count > 0 )
				code1 = lookupView[ 0 ][ "FireListCode" ].ToString();
			else
				code1 = "T";
			lookupView.RowFilter = "EndTypeID=" + CYVEVIAEndTypeID2.ToString();
			if( lookupView.Count > 0 )
				code2 = lookupView[ 0 ][ "FireListCode" ].ToString();
			else
				code2 = "T";
			return code1+code2;
		}

		/// <summary>
		/// Pipe and fitting finishes are keyed by different columns of the same table, and no match
		/// gives Black. Only the Pipe kind is passed in this file.
		/// </summary>
		private string FireListFinish( FinishType finish, int CYVEVIAFinishID )
		{
			DataView lookupView = new DataView( LLMain.Lookup( LLMain.LookupTable.FINISH ) );
			if( finish == FinishType.Fitting )
			{
				lookupView.RowFilter = "CYVEVIAFittingFinishID=" + CYVEVIAFinishID.ToString();
			}
			else 
			{
				lookupView.RowFilter = "CYVEVIAPipeFinishID=" + CYVEVIAFinishID.ToString();
			}
			if( lookupView.Count > 0 )
			{
				return lookupView[ 0 ][ "Finish" ].ToString();
			}
			return "Black";
		}

		private string OutletCode( CacheDS.FLInventoryRow outlet )
		{
			// Matches on the fitting's abbreviation and returns its WeldOutlet value; no match
			// gives P.
			DataView lookupView = new DataView( LLMain.Lookup( LLMain.LookupTable.OUTLET ) );
			string outletAbbr = outlet.Abbr;
			lookupView.RowFilter = "Abbr='" + outletAbbr + "'";
			if( lookupView.Count > 0 )
			{
				return lookupView[ 0 ][ "WeldOutlet" ].ToString();
			}
			return "P";
		}

		/// <summary>
		/// No match gives NONE.
		/// </summary>
		private string FireListColor( int CYVEVIAColorID )
		{
			DataView lookupView = new DataView( LLMain.Lookup( LLMain.LookupTable.COLOR ) );
			lookupView.RowFilter = "CYVEVIAColorID=" + CYVEVIAColorID.ToString();
			if( lookupView.Count > 0 )
			{
				return lookupView[ 0 ][ "Color" ].ToString();
			}
			return "NONE";
		}

		/// <summary>
		/// Must run before FireListDS is constructed in Export, because the dataset's connection
		/// points at the file copied here. Overwrite is true, so any earlier file at the target is
		/// replaced.
		/// </summary>
		private void CreateFireListDB()
		{
			OnProgressUpdate( 10, "Creating FireList Job" );
			// Create a blank FireList job file since a valid job file is required by some processes of FireList
			//	This copy is safe because it will destroy all contents of the target file
			File.Copy( Path.Combine( Options.Instance.FireListRootDir, "JobInit.mdb" ), TargetFilePath, true );
		}

		/// <summary>
		/// Parses text of the form feet'-inches into decimal feet: 3'-6 gives 3 + 6/12 = 3.5.
		/// Without the '- delimiter, IndexOf returns -1, Substring throws, and the exception is
		/// rethrown to the caller.
		/// </summary>
		private static decimal GetRodLength( string lengthText )
		{
			decimal feet = 0;
			decimal inches = 0;
			try
			{
				int delim = lengthText.IndexOf( "\'-" );
				feet = Convert.ToDecimal( lengthText.Substring( 0, delim ) );
				inches = Convert.ToDecimal( lengthText.Substring( delim + 2, lengthText.Length - delim - 2 ) );
			}
			catch( Exception ex ) { throw ex; }
			return feet + ( inches / 12 );
		}
	}
}
