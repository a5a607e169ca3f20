<%@ WebService Language="C#" Class="TeldazoUpdate" %>
// Stand-in for the update web service at http://update.example/UpdateService.asmx: answers
// CheckForUpdate, ProductInfo and AddUpdateHistory from App_Data/releases.xml (read on every call)
// and appends each recorded download to App_Data/history.log.
using System;
using System.IO;
using System.Web.Services;
using System.Xml;

public enum UpdateCheckResult
{
	NoUpdateAvailable,
	UpdateAvailable,
	UnknownProduct
}

public class FLVersion
{
	public int Major;
	public int Minor;
	public int Build;
	public int Revision;
}

public class UpdateResult
{
	public UpdateCheckResult UpdateCheck;
	public int ReleaseID;
	public FLVersion NewVersion;
	public string ReleaseNotes;
	public string ReleaseTypeText;
	public string ReleaseValue;
	public string Product;
	public string DownloadPath;
	public string EXEName;
	public string VersionNote;
	public string VersionValue;
}

[WebService(Namespace = "http://tempuri.org/")]
public class TeldazoUpdate : WebService
{
	[WebMethod]
	public UpdateResult CheckForUpdate(int productID, int versionID, FLVersion version)
	{
		XmlElement release = Latest(productID, versionID);
		if (release == null)
		{
			UpdateResult unknown = new UpdateResult();
			unknown.UpdateCheck = UpdateCheckResult.UnknownProduct;
			return unknown;
		}

		UpdateResult result = Read(release);
		Version current = new Version(version.Major, version.Minor, version.Build, version.Revision);
		if (Number(release) > current)
			result.UpdateCheck = UpdateCheckResult.UpdateAvailable;
		return result;
	}

	[WebMethod]
	public UpdateResult ProductInfo(int versionID)
	{
		XmlElement release = Latest(-1, versionID);
		if (release == null)
		{
			UpdateResult unknown = new UpdateResult();
			unknown.UpdateCheck = UpdateCheckResult.UnknownProduct;
			return unknown;
		}
		return Read(release);
	}

	[WebMethod]
	public void AddUpdateHistory(int releaseID, string host)
	{
		File.AppendAllText(Server.MapPath("~/App_Data/history.log"),
			DateTime.Now.ToString("s") + "\t" + releaseID + "\t" + host + "\n");
	}

	// The newest release of the version line (and product, unless productID is -1).
	private XmlElement Latest(int productID, int versionID)
	{
		XmlDocument doc = new XmlDocument();
		doc.Load(Server.MapPath("~/App_Data/releases.xml"));

		XmlElement latest = null;
		foreach (XmlElement release in doc.DocumentElement.SelectNodes("release"))
		{
			if (productID != -1 && Int32.Parse(release["ProductID"].InnerText) != productID)
				continue;
			if (Int32.Parse(release["VersionID"].InnerText) != versionID)
				continue;
			if (latest == null || Number(release) > Number(latest))
				latest = release;
		}
		return latest;
	}

	private static Version Number(XmlElement release)
	{
		return new Version(release["NewVersion"].InnerText);
	}

	private static UpdateResult Read(XmlElement release)
	{
		Version number = Number(release);
		UpdateResult result = new UpdateResult();
		result.ReleaseID = Int32.Parse(release["ReleaseID"].InnerText);
		result.NewVersion = new FLVersion();
		result.NewVersion.Major = number.Major;
		result.NewVersion.Minor = number.Minor;
		result.NewVersion.Build = number.Build;
		result.NewVersion.Revision = number.Revision;
		result.ReleaseNotes = release["ReleaseNotes"].InnerText;
		result.ReleaseTypeText = release["ReleaseTypeText"].InnerText;
		result.ReleaseValue = release["ReleaseValue"].InnerText;
		result.Product = release["Product"].InnerText;
		result.DownloadPath = release["DownloadPath"].InnerText;
		result.EXEName = release["EXEName"].InnerText;
		result.VersionNote = release["VersionNote"].InnerText;
		result.VersionValue = release["VersionValue"].InnerText;
		return result;
	}
}
