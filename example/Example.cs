/*
 * Looks up address args[1] in database args[0], with optional language args[2], then prints the
 * JSON record, the summary, and each later argument's property path value.
 */
using System;
namespace Example
{
	// Plays the calling program: Example.exe DATABASE ADDRESS [LANG] [PATH...]
	public static class Program
	{
		public static void Main(string[] args)
		{
			sGeoIP2Com.sGeoIP geo = new sGeoIP2Com.sGeoIP();
			geo.DBFilePath = args[0];
			if (args.Length > 2) {
				geo.lang = args[2];
			}
			Console.WriteLine(geo.Execute(args[1]));
			Console.Write(geo.ToString());
			for (int i = 3; i < args.Length; i++) {
				Console.WriteLine(args[i] + ": " + geo.GetProperty(args[i]));
			}
		}
	}
}
