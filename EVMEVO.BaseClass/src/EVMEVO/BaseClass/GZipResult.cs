/*
 * Holds the outcome of packing files into, or unpacking them from, one temp file: counts, sizes,
 * an error flag and one GZipFileInfo per file. ParseFileInfo rebuilds a GZipFileInfo from one
 * header line. It returns false rather than throwing when the line does not split into exactly
 * four fields, or when a number or the date fails to parse.
 */
using System;

namespace EVMEVO.BaseClass
{
	/// <summary>
	/// 压缩、解压的结果
	/// </summary>
	public class GZipResult
	{
		public string TempFile;
		public string ZipFile;
		public int FileCount;
		public bool TempFileDeleted;
		public bool Errors;
		public long ZipFileSize;
		public long TempFileSize;
		public int CompressionPercent;
		public GZipFileInfo[] Files;
	}

	/// <summary>
	/// 压缩包中一个文件的信息
	/// </summary>
	public class GZipFileInfo
	{
		public int Index;
		public string LocalPath;
		public string RelativePath;
		public DateTime ModifiedDate;
		public int Length;
		public bool AddedToTempFile;
		public bool RestoreRequested;
		public bool Restored;

		/// <summary>
		/// 读取 GZipHelper.CreateTempFile 写下的文件头：序号、相对路径、修改时间、长度
		/// </summary>
		public bool ParseFileInfo(string line)
		{
			try
			{
				// Split keeps empty fields, so an empty value still counts toward the four.
				string[] parts = line.Split(new string[] { Literal(34) }, StringSplitOptions.None);
				if (parts.Length != 4)
				{
					return false;
				}
				Index = int.Parse(parts[0]);
				RelativePath = parts[1].Replace(Literal(28), Literal(10));
				ModifiedDate = DateTime.Parse(parts[2]);
				Length = int.Parse(parts[3]);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Passes the id to btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA and returns its string;
		/// both the field separator and the path substitution come from it.
		/// </summary>
		private static string Literal(int id)
		{
			return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
		}
	}
}
