/*
 * Tests sGeoIP against the GeoIP2-City-Test.mmdb file: Execute returns the found record as JSON,
 * or empty when none, and stores it for ToString and GetProperty to read.
 */
using Newtonsoft.Json.Linq;
using Xunit;
namespace sGeoIP2Com.Tests
{
	public class sGeoIPTests
	{
		private static sGeoIP Open(string lang)
		{
			sGeoIP result = new sGeoIP();
			// The relative path resolves against the test run's working directory.
			result.DBFilePath = "GeoIP2-City-Test.mmdb";
			result.lang = lang;
			return result;
		}
		
		[Fact]
		public void ExecuteGivesTheRecordAsJson()
		{
			string json = Open("en").Execute("81.2.69.160");
			Assert.Equal("London", (string)JToken.Parse(json).SelectToken("city.names.en"));
		}
		
		[Fact]
		public void ExecuteWithNoRecordGivesEmptyAndAnInvalidAddressThrows()
		{
			sGeoIP geo = Open("en");
			Assert.Equal("", geo.Execute("9.9.9.9"));
			Assert.Equal("", geo.ToString());
			Assert.Null(geo.GetProperty("country.iso_code"));
			// An unparseable address throws FormatException instead of returning empty.
			Assert.Throws<System.FormatException>(() => geo.Execute("not an address"));
		}
		
		[Fact]
		public void ToStringGivesFiveLinesWithNoDataForMissingAndEmptyValues()
		{
			sGeoIP geo = new sGeoIP();
			geo.DBFilePath = "GeoIP2-City-Test.mmdb";
			Assert.Equal("", geo.ToString());
			geo.Execute("81.2.69.160");
			// With lang unset, names come out in Japanese; each line ends with CRLF.
			Assert.Equal("country.iso_code=GB\r\ncountry.names.ja=イギリス\r\ncity.names.ja=ロンドン\r\nlocation.latitude=51.5142\r\nlocation.longitude=-0.0931\r\n", geo.ToString());
			geo = Open("en");
			geo.Execute("175.16.199.1");
			// Empty and missing values both print as 'is NoData' instead of key=value.
			Assert.Equal("country.iso_code=CN\r\ncountry.names.en=China\r\ncity.names.en is NoData\r\nlocation.latitude is NoData\r\nlocation.longitude is NoData\r\n", geo.ToString());
		}
		
		[Fact]
		public void GetPropertyGivesValueNullForMissingPathEmptyForEmptyValue()
		{
			sGeoIP geo = Open("en");
			geo.Execute("81.2.69.160");
			Assert.Equal("England", geo.GetProperty("subdivisions[0].names.en"));
			Assert.Null(geo.GetProperty("postal.code"));
			geo.Execute("175.16.199.1");
			// A present but empty value gives an empty string, where a missing path gives null.
			Assert.Equal("", geo.GetProperty("city.names.en"));
		}
	}
}
