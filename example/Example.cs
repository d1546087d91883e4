/*
 * Loads a disc database from the XML file named by the first argument, or starts an empty one if
 * that file does not exist, then runs the command given as the second argument. "add" builds a
 * disc from the label and titles, gives it a serial one above the current maximum, and rewrites
 * the whole file. "find" parses a serial, looks up its index and prints that disc's label and
 * titles.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace RdPgInfo2
{
	//Example.exe <file.xml> add <label> [title ...]
	//Example.exe <file.xml> find <serial>
	class Example
	{
		static void Main(string[] args)
		{
			XmlSerializer xs = new XmlSerializer(typeof(DiscDatabase));
			DiscDatabase db = new DiscDatabase();
			// A missing file leaves db empty, so the first "add" creates the file.
			if(File.Exists(args[0]))
			{
				using(FileStream fs = new FileStream(args[0], FileMode.Open))
				{
					db = (DiscDatabase)xs.Deserialize(fs);
				}
			}
			if(args[1] == "add")
			{
				// Every argument after the label becomes a title, e.g. "db.xml add L t1 t2" has
				// length 5, giving 5 - 3 = 2 programs.
				DiscInformation d = new DiscInformation(args.Length - 3);
				for(int i = 0; i < d.NumberOfPrograms; i++)
				{
					d.Programs[i].TitleName = args[i + 3];
				}
				d.SerialNumber = db.MaxSerialNumber() + 1;
				d.Label = args[2];
				int count = db.Add(d);
				// FileMode.Create truncates, so the file always holds the complete database.
				using(FileStream fs = new FileStream(args[0], FileMode.Create))
				{
					xs.Serialize(fs, db);
				}
				Console.WriteLine("serial {0}, {1} discs", d.SerialNumber, count);
			}
			else if(args[1] == "find")
			{
				int n = db.SearchSerialNumber(int.Parse(args[2]));
				// -1 is the lookup's no-match result.
				if(n == -1)
				{
					Console.WriteLine("no disc has serial {0}", args[2]);
					return;
				}
				Console.WriteLine(db.Discs[n].Label);
				for(int i = 0; i < db.Discs[n].NumberOfPrograms; i++)
				{
					Console.WriteLine("\t" + db.Discs[n].Programs[i].TitleName);
				}
			}
		}
	}
}
