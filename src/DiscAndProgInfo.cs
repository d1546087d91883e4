/*
 * Defines the shapes that XmlSerializer maps to and from the disc database XML, using the Japanese
 * element names given in the attributes. A DiscDatabase holds DiscInformation records, and each
 * record holds ProgramInformation entries. Constructors set string fields to empty so they
 * serialize as empty elements rather than being left out. NumberOfDiscs serves as the loop bound
 * over Discs, and Add keeps the two in step.
 */
using System.Drawing;			//Bitmap
using System.Windows.Forms;		//MessageBox
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace RdPgInfo2
{
	//XMLファイルのデータ構造
	//番組情報
	[XmlRootAttribute("番組情報")]
	public class ProgramInformation
	{
		[XmlElementAttribute("ディスク名")]		public string DiscName;
		[XmlElementAttribute("作成RD機器名")]		public string RdModelName;
		[XmlElementAttribute("RD本体ファームバージョン")]	public string RdFarmVersion;
		[XmlElementAttribute("HDD機器名")]		public string HDDName;
		[XmlElementAttribute("DVDドライブ機器名")]	public string DVDDriveName;
		[XmlElementAttribute("DVDファームバージョン")]	public string DVDFarmVersion;
		[XmlElementAttribute("チャンネル")]		public string Channel;
		[XmlElementAttribute("録画日時")]		public string RecordDate;
		[XmlElementAttribute("録画時間")]		public string RecordTime;
		[XmlElementAttribute("タイトル名")]		public string TitleName;
		[XmlElementAttribute("録画モード")]		public string RecordMode;
		[XmlElementAttribute("ビットレート")]		public string BitRate;
		[XmlElementAttribute("音質モード")]		public string SoundRate;
		[XmlElementAttribute("DVD互換モード")]		public string DVDcompatible;
		[XmlElementAttribute("高レート節約")]		public string RateSaving;
		[XmlElementAttribute("番組ジャンル")]		public string ProgramGenre;
		[XmlElementAttribute("番組説明")]		public string ProgramExplanation;
		public ProgramInformation()
		{
			DiscName = "";
			RdModelName = "";
			RdFarmVersion = "";
			HDDName = "";
			DVDDriveName = "";
			DVDFarmVersion = "";
			Channel = "";
			RecordDate = "";
			RecordTime = "";
			TitleName = "";
			RecordMode = "";
			BitRate = "";
			SoundRate = "";
			DVDcompatible = "";
			RateSaving = "";
			ProgramGenre = "";
			ProgramExplanation = "";
		}
	};

	//1ディスクの情報
	[XmlRootAttribute("ディスク情報")]
	public class DiscInformation
	{
		[XmlElementAttribute("シリアル番号")]	public int SerialNumber;
		[XmlElementAttribute("ディスクラベル")]	public string Label;
		[XmlElementAttribute("フォルダ")]		public string Folder;
		[XmlElementAttribute("ノート")]		public string Note;
		[XmlElementAttribute("収録番組数")]		public int NumberOfPrograms;
		[XmlElementAttribute("ボリューム識別子")]	public string VolumeIdentifier;
		[XmlElementAttribute("ボリューム作成日時")]	public string VolumeCreationDateTime;
		[XmlElementAttribute("番組情報")]		public ProgramInformation[] Programs;
		/// <summary>
		/// Leaves Programs null; only the int constructor below builds the array.
		/// </summary>
		public DiscInformation()
		{
			SerialNumber = 0;
			Label = "";
			Folder = "";
			Note = "";
			NumberOfPrograms = 0;
			VolumeIdentifier = "";
			VolumeCreationDateTime = "";
		}
		/// <summary>
		/// Sets NumberOfPrograms to n and fills Programs with n blank entries so the two agree; n
		/// of 0 gives an empty array, and a negative n throws at allocation.
		/// </summary>
		public DiscInformation(int n)
		{
			SerialNumber = 0;
			Label = "";
			Folder = "";
			Note = "";
			NumberOfPrograms = n;
			VolumeIdentifier = "";
			VolumeCreationDateTime = "";
			Programs = new ProgramInformation[n];
			for(int i = 0; i < n; i++)
			{
				Programs[i] = new ProgramInformation();
			}
		}
	};

	//全ディスクのデータベース
	[XmlRootAttribute("RdPgInfo_DB")]
	public class DiscDatabase
	{
		[XmlElementAttribute("収録ディスク数")]	public int NumberOfDiscs;
		[XmlElementAttribute("ディスク情報")]	public DiscInformation[] Discs;
		public DiscDatabase()
		{
			NumberOfDiscs = 0;
		}
		/// <summary>
		/// Allocates n slots but leaves NumberOfDiscs at 0, so the first Add replaces this array
		/// with a one-element one.
		/// </summary>
		public DiscDatabase(int n)
		{
			NumberOfDiscs = 0;
			Discs = new DiscInformation[n];
		}
		/// <summary>
		/// Grows Discs by copying into a new array one longer, so each Add costs time in proportion
		/// to the current count; with 3 discs it returns 4.
		/// </summary>
		public int Add(DiscInformation d)
		{
			DiscInformation[] tmp = new DiscInformation[NumberOfDiscs+1];
			for(int i = 0; i < NumberOfDiscs; i++)
			{
				tmp[i] = Discs[i];
			}
			tmp[NumberOfDiscs] = d;
			NumberOfDiscs++;
			Discs = tmp;
			return NumberOfDiscs;
		}
		//DB内の現在の最大シリアル番号
		public int MaxSerialNumber()
		{
			// Starting at 0 means an empty database, or one whose serials are all zero or
			// negative, yields 0.
			int max = 0;
			for(int i = 0; i < NumberOfDiscs; i++)
			{
				if(Discs[i].SerialNumber > max){
					max = Discs[i].SerialNumber;
				}
			}
			return max;
		}
		public int SearchSerialNumber(int n)
		{
			// The scan does not stop at a match, so duplicate serials return the last index, and
			// -1 means no match.
			int tmp = -1;
			for(int i = 0; i < NumberOfDiscs; i++)
			{
				if(Discs[i].SerialNumber == n){
					tmp = i;
				}
			}
			return tmp;
		}
	};
}
