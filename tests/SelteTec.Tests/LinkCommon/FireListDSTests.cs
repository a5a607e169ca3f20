using System;
using System.IO;
using LinkCommon.Datasets;
using Teldazo.General;
using Xunit;

namespace SelteTec.Tests.LinkCommon
{
	/// <summary>
	/// J5's job file: FireListDS saved into a copy of FireList's blank job.
	/// </summary>
	public class FireListDSTests
	{
		[Fact]
		public void SavedJobReadsBackWithLinesUnderTheirPipeGroups()
		{
			string job = TestFiles.DatabaseFromFile(Path.Combine(TestFiles.NewFolder(), "1001.JOB"), "stubs/FireList/JobInit.sql");
			FireListDS ds = new FireListDS(DBGeneral.ConnectionStringAccess(job, "fff"));
			FireListDS.JobHeaderRow header = ds.JobHeader.NewJobHeaderRow();
			header.JobNumber = "1001";
			header.NonStock = "Valve (2\") - 1.0\r\n";
			ds.JobHeader.AddJobHeaderRow(header);
			FireListDS.PipeGroupRow pipe = null;
			foreach (string code in new string[] { "PI40", "LOOSE PICKS" })
			{
				pipe = ds.PipeGroup.NewPipeGroupRow();
				pipe.PipeCode = code;
				ds.PipeGroup.AddPipeGroupRow(pipe);
			}
			FireListDS.LineRow line = ds.Line.NewLineRow();
			line.PipeID = pipe.ID;
			line.Desc = "Ring hanger";
			ds.Line.AddLineRow(line);
			FireListDS.OutletsRow outlet = ds.Outlets.NewOutletsRow();
			outlet.LineID = line.ID;
			outlet.Outlet = "T";
			ds.Outlets.AddOutletsRow(outlet);

			ds.Save();

			Assert.Equal("Valve (2\") - 1.0\r\n", TestFiles.Scalar(job, "SELECT NonStock FROM JobHeader WHERE JobNumber = '1001'"));
			Assert.Equal("Ring hanger", TestFiles.Scalar(job, "SELECT l.\"Desc\" FROM Line l JOIN PipeGroup p ON l.PipeID = p.ID WHERE p.PipeCode = 'LOOSE PICKS'"));
			Assert.Equal("T", TestFiles.Scalar(job, "SELECT o.Outlet FROM Outlets o JOIN Line l ON o.LineID = l.ID"));
		}
	}
}
