/*
 * Looks up an address string in a MaxMind database file, keeps the returned record as a JSON token
 * in response, and answers dotted-path queries against it. Execute must run before ToString or
 * GetProperty, which otherwise see no record. lang picks which localized name keys the summary
 * reads.
 */
using Newtonsoft.Json.Linq;
using MaxMind.Db;
using System.IO;
namespace sGeoIP2Com
{
	public class sGeoIP
	{
		
		/// <summary>
		/// Must be set before Execute, which reopens this path on every call.
		/// </summary>
		public string DBFilePath;
		
		public Newtonsoft.Json.Linq.JToken response;
		
		public string lang;
		
		public sGeoIP()
		{
			this.DBFilePath = "";
			this.response = null;
			// Used as a key segment, so "ja" makes the summary read "country.names.ja".
			this.lang = "ja";
		}
		/// <summary>
		/// Opens the database file for every call and reads the record for the address text in str.
		/// The stream is closed even when Find throws. With no record, the result is empty.
		/// </summary>
		public string Execute(string str)
		{
			string result;
			FileStream file = new FileStream(DBFilePath, FileMode.Open, FileAccess.Read);
			Reader rd = new Reader(file);
			try {
				// Overwritten on every call, so a lookup with no record clears the previous one.
				this.response = rd.Find(str);
			} finally {
				file.Close();
			}
			result = (this.response == null) ? "" : this.response.ToString();
			return result;
		}
		
		public override string ToString()
		{
			string result;
			string str = "";
			if (this.response != null) {
				// Each line reads "path=value", or "path is NoData" when the value is missing or
				// empty.
				str = str + this.FormatSummaryLine("country.iso_code") + "\r\n";
				str = str + this.FormatSummaryLine("country.names." + this.lang) + "\r\n";
				str = str + this.FormatSummaryLine("city.names." + this.lang) + "\r\n";
				str = str + this.FormatSummaryLine("location.latitude") + "\r\n";
				str = str + this.FormatSummaryLine("location.longitude") + "\r\n";
			}
			result = str;
			return result;
		}
		private string FormatSummaryLine(string Path)
		{
			string result;
			string str = this.SelectValue(Path);
			if (!string.IsNullOrEmpty(str)) {
				str = Path + "=" + str;
			} else {
				str = Path + " is NoData";
			}
			result = str;
			return result;
		}
		
		/// <summary>
		/// Returns null, not an empty string, when there is no record or the path is absent.
		/// </summary>
		public string GetProperty(string Path)
		{
			string result;
			result = this.SelectValue(Path);
			return result;
		}
		private string SelectValue(string Path)
		{
			string result;
			Newtonsoft.Json.Linq.JToken geo = default(Newtonsoft.Json.Linq.JToken);
			string str = default(string);
			if (this.response != null) {
				
				// A path that does not exist yields null, leaving the result null.
				geo = this.response.SelectToken(Path);
				if (geo == null) {
					geo = "";
				} else {
					str = geo.ToString();
				}
			}
			result = str;
			return result;
		}
	}
}
