/*
 * xUnit tests for DiscDatabase: an XmlSerializer round trip that also checks the element names
 * written, plus the Add count, MaxSerialNumber and SearchSerialNumber. The last three build their
 * discs with the Disc helper.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace RdPgInfo2
{
	public class DiscDatabaseTests
	{
		/// <summary>
		/// Only the serial is set, which is all the Add, max and search tests read.
		/// </summary>
		static DiscInformation Disc(int serial)
		{
			DiscInformation d = new DiscInformation();
			d.SerialNumber = serial;
			return d;
		}

		[Fact]
		public void XmlFileRoundTrip()
		{
			DiscDatabase db = new DiscDatabase();
			DiscInformation full = new DiscInformation(2);
			full.Label = "A";
			full.Programs[0].TitleName = "ニュース";
			full.Programs[1].TitleName = "映画";
			DiscInformation empty = new DiscInformation();
			empty.Label = "B";
			db.Add(full);
			db.Add(empty);

			XmlSerializer xs = new XmlSerializer(typeof(DiscDatabase));
			StringWriter w = new StringWriter();
			xs.Serialize(w, db);
			string text = w.ToString();
			// These asserts fix the element names in the written XML, so changing the
			// serialization names breaks this test.
			Assert.Contains("<RdPgInfo_DB", text);
			Assert.Contains("<収録ディスク数>2</収録ディスク数>", text);
			Assert.Contains("<ディスク情報>", text);
			Assert.Contains("<番組情報>", text);
			Assert.Contains("<タイトル名>映画</タイトル名>", text);

			DiscDatabase back = (DiscDatabase)xs.Deserialize(new StringReader(text));
			Assert.Equal(2, back.NumberOfDiscs);
			Assert.Equal("A", back.Discs[0].Label);
			Assert.Equal("B", back.Discs[1].Label);
			Assert.Equal("ニュース", back.Discs[0].Programs[0].TitleName);
			Assert.Equal("映画", back.Discs[0].Programs[1].TitleName);
			// A disc built with the parameterless constructor comes back with Programs null, not
			// an empty array.
			Assert.Null(back.Discs[1].Programs);
		}

		[Fact]
		public void AddReturnsCountAndKeepsOrder()
		{
			DiscDatabase db = new DiscDatabase(5);
			// Add returns the count after adding, here 1 then 2.
			Assert.Equal(1, db.Add(Disc(1)));
			Assert.Single(db.Discs);
			Assert.Equal(2, db.Add(Disc(2)));
			Assert.Equal(1, db.Discs[0].SerialNumber);
			Assert.Equal(2, db.Discs[1].SerialNumber);
		}

		[Fact]
		public void MaxSerialNumber()
		{
			DiscDatabase db = new DiscDatabase();
			// An empty database gives 0, so the first serial Example assigns is 1.
			Assert.Equal(0, db.MaxSerialNumber());
			db.Add(Disc(0));
			db.Add(Disc(-3));
			// Negative serials don't lower the result: after 0 and -3 it is still 0.
			Assert.Equal(0, db.MaxSerialNumber());
			db.Add(Disc(9));
			db.Add(Disc(4));
			Assert.Equal(9, db.MaxSerialNumber());
		}

		[Fact]
		public void SearchSerialNumber()
		{
			DiscDatabase db = new DiscDatabase();
			db.Add(Disc(5));
			db.Add(Disc(7));
			Assert.Equal(1, db.SearchSerialNumber(7));
			Assert.Equal(-1, db.SearchSerialNumber(6));
			db.Add(Disc(5));
			// Serial 5 now sits at indexes 0 and 2, and the search returns 2, the later match.
			Assert.Equal(2, db.SearchSerialNumber(5));
		}
	}
}
