using System;

namespace LinkCommon
{
	/// <summary>
	/// The export targets. The code uses the first name of each; the aliases share its bit and
	/// stay because Options.xml names every alias of the default target.
	/// </summary>
	[Flags]
	public enum LinkTarget
	{
		None = 0,
		ListingTransfer = 1,
		TransferFile = ListingTransfer,
		Cyvevia = ListingTransfer,
		CYVEVIA = ListingTransfer,
		Jalnenia = 2,
		FireList = Jalnenia,
		BOM = 4,
		BOMExport = BOM,
		iListsBOM = BOM
	}

	public enum LinkEnvironment
	{
		Standalone,
		Purchasing,
		Admin
	}

	public enum TransferTarget
	{
		Purchasing,
		Admin
	}

	public enum VRVersion
	{
		VR5,
		VR7,
		VR8
	}

	/// <summary>
	/// The fabricators whose FireList part numbers the program knows; Generic has none.
	/// </summary>
	public enum Fabricator
	{
		Generic = 0,
		Jalnenia
	}

	/// <summary>
	/// The name is also the BOM file's extension.
	/// </summary>
	public enum BOMExportFormat
	{
		CSV,
		TAB
	}
}
