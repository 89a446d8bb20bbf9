// Stand-in for the Reader of MaxMind.Db 1.x, which is not served: the two members that sGeoIP
// calls, handing the lookup on to MaxMind.Db 5. That is opened by the file's name, because its
// Stream constructor maps memory with no file, which Mono aborts on.
extern alias MaxMindDb5;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;
namespace MaxMind.Db
{
	public class Reader
	{
		private string file;
		
		public Reader(FileStream stream)
		{
			this.file = stream.Name;
		}
		
		public JToken Find(string address)
		{
			JToken result = null;
			using (MaxMindDb5::MaxMind.Db.Reader reader = new MaxMindDb5::MaxMind.Db.Reader(this.file)) {
				Dictionary<string, object> record = reader.Find<Dictionary<string, object>>(IPAddress.Parse(address));
				if (record != null) {
					result = JToken.FromObject(record);
				}
			}
			return result;
		}
	}
}
