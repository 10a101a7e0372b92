/*
 * Packs a set of files into one archive and unpacks it again. Compress writes each file into a
 * temp file as a text header (index, relative path, UTC modified time, length) followed by the raw
 * bytes and a 10 byte. It then writes a SECRET-sized prefix and the gzip-compressed temp file into
 * the archive. Decompress reverses this: UnzipToTempFile skips the prefix and inflates into the
 * temp file, headers are read with ReadLine, and each body is either written by WriteFile or
 * skipped by moving the stream position. Both directions report counts, sizes and errors through a
 * GZipResult instead of throwing for most failures.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;

namespace EVMEVO.BaseClass
{
	public class GZipHelper
	{
		/// <summary>
		/// Only the length of this array (72) matters to the format: Compress writes that many
		/// bytes before the gzip data and UnzipToTempFile skips that many, so both sides must agree
		/// on the size.
		/// </summary>
		private static byte[] SECRET = new byte[72];

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GZipResult Compress(string lpSourceFolder, string lpDestFolder, string zipFileName)
		{
			// Uses the literal with id 0 as the search pattern, searches all subdirectories and
			// deletes the temp file afterwards.
			return Compress(lpSourceFolder, Literal(0), SearchOption.AllDirectories, lpDestFolder, zipFileName, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GZipResult Compress(string lpSourceFolder, string searchPattern, SearchOption searchOption, string lpDestFolder, string zipFileName, bool deleteTempFile)
		{
			DirectoryInfo sourceDirectory = new DirectoryInfo(lpSourceFolder);
			// A null or empty pattern falls back to the same default literal that the
			// three-argument overload passes.
			string pattern = string.IsNullOrEmpty(searchPattern) ? Literal(0) : searchPattern;
			FileInfo[] files = sourceDirectory.GetFiles(pattern, searchOption);
			return Compress(files, lpSourceFolder, lpDestFolder, zipFileName, deleteTempFile);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GZipResult Compress(FileInfo[] files, string lpBaseFolder, string lpDestFolder, string zipFileName)
		{
			return Compress(files, lpBaseFolder, lpDestFolder, zipFileName, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GZipResult Compress(FileInfo[] files, string lpBaseFolder, string lpDestFolder, string zipFileName, bool deleteTempFile)
		{
			GZipResult result = new GZipResult();
			try
			{
				// The folder is made to end with the literal with id 10 before it is created and
				// before the temp and archive paths are built from it.
				if (!lpDestFolder.EndsWith(Literal(10)))
				{
					lpDestFolder += Literal(10);
				}
				if (!Directory.Exists(lpDestFolder))
				{
					Directory.CreateDirectory(lpDestFolder);
				}
				// The temp file sits next to the archive, with the literal with id 16 appended to
				// its name. Both paths are recorded even when there are no files.
				string tempFile = lpDestFolder + Literal(10) + zipFileName + Literal(16);
				string zipFile = lpDestFolder + Literal(10) + zipFileName;
				result.TempFile = tempFile;
				result.ZipFile = zipFile;
				// With null or empty input nothing is written, and the result keeps FileCount 0
				// and Errors false.
				if (files != null && files.Length != 0)
				{
					CreateTempFile(files, lpBaseFolder, tempFile, result);
					// The archive is written only if at least one file reached the temp file. A
					// partial set is still compressed, with Errors set.
					if (result.FileCount > 0)
					{
						CreateZipFile(tempFile, zipFile, result);
					}
					// Deletion also runs when CreateZipFile failed. If Delete throws, the outer
					// catch sets Errors and TempFileDeleted stays false.
					if (deleteTempFile)
					{
						File.Delete(tempFile);
						result.TempFileDeleted = true;
					}
				}
			}
			catch
			{
				result.Errors = true;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateZipFile(string lpSourceFile, string lpZipFile, GZipResult result)
		{
			FileStream zipStream = null;
			FileStream sourceStream = null;
			GZipStream gzipStream = null;
			try
			{
				zipStream = new FileStream(lpZipFile, FileMode.Create, FileAccess.Write, FileShare.None);
				// The prefix is written uncompressed. The GZipStream uses leaveOpen true, so
				// closing it leaves zipStream open for the Length read below.
				zipStream.Write(SECRET, 0, SECRET.Length);
				gzipStream = new GZipStream(zipStream, CompressionMode.Compress, true);
				sourceStream = new FileStream(lpSourceFile, FileMode.Open, FileAccess.Read, FileShare.Read);
				// The whole temp file is held in memory as a single array.
				byte[] buffer = new byte[sourceStream.Length];
				sourceStream.Read(buffer, 0, buffer.Length);
				sourceStream.Close();
				sourceStream = null;
				gzipStream.Write(buffer, 0, buffer.Length);
				// Closed before the length is read, so the final block is counted in ZipFileSize.
				gzipStream.Close();
				gzipStream = null;
				result.ZipFileSize = zipStream.Length;
				result.CompressionPercent = GetCompressionPercent(result.TempFileSize, result.ZipFileSize);
			}
			catch
			{
				result.Errors = true;
			}
			finally
			{
				// Only streams that are still non-null are closed here. The success path nulls
				// each stream after closing it, so nothing is closed twice.
				if (gzipStream != null)
				{
					gzipStream.Close();
					gzipStream = null;
				}
				if (zipStream != null)
				{
					zipStream.Close();
					zipStream = null;
				}
				if (sourceStream != null)
				{
					sourceStream.Close();
					sourceStream = null;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateTempFile(FileInfo[] files, string lpBaseFolder, string lpTempFile, GZipResult result)
		{
			int index = 0;
			FileStream tempStream = null;
			FileStream fileStream = null;
			if (files != null && files.Length != 0)
			{
				try
				{
					// The array has one slot per input file, but index advances only on success. A
					// failed file leaves no entry, later files shift down, and the trailing slots
					// stay null.
					result.Files = new GZipFileInfo[files.Length];
					tempStream = new FileStream(lpTempFile, FileMode.Create, FileAccess.Write, FileShare.None);
					foreach (FileInfo file in files)
					{
						try
						{
							GZipFileInfo fileInfo = new GZipFileInfo();
							fileInfo.Index = index;
							string localPath = file.FullName;
							fileInfo.LocalPath = localPath;
							// Every occurrence of the base folder string is removed, not only a
							// leading one. The literal with id 10 is then replaced by the literal
							// with id 28.
							string relativePath = localPath.Replace(lpBaseFolder, string.Empty);
							relativePath = relativePath.Replace(Literal(10), Literal(28));
							fileInfo.RelativePath = relativePath;
							fileStream = new FileStream(localPath, FileMode.Open, FileAccess.Read, FileShare.Read);
							byte[] buffer = new byte[fileStream.Length];
							fileStream.Read(buffer, 0, buffer.Length);
							fileStream.Close();
							fileStream = null;
							// The header stores the culture-dependent text of the UTC time, while
							// GZipFileInfo keeps the DateTime value itself.
							string modified = file.LastWriteTimeUtc.ToString();
							fileInfo.ModifiedDate = file.LastWriteTimeUtc;
							fileInfo.Length = buffer.Length;
							// The fields are separated by the literal with id 34 and closed by the
							// literal with id 40. ReadLine stops at the first byte 10, so the
							// encoded header must end with one and contain no earlier one.
							string header = string.Concat(new string[8]
							{
								index.ToString(),
								Literal(34),
								relativePath,
								Literal(34),
								modified,
								Literal(34),
								buffer.Length.ToString(),
								Literal(40)
							});
							// ReadLine decodes with the same encoding, the one named by the
							// literal with id 46.
							byte[] headerBytes = Encoding.GetEncoding(Literal(46)).GetBytes(header);
							tempStream.Write(headerBytes, 0, headerBytes.Length);
							tempStream.Write(buffer, 0, buffer.Length);
							// This trailing byte makes the next ReadLine in Decompress return an
							// empty string, which its read loop skips.
							tempStream.WriteByte(10);
							fileInfo.AddedToTempFile = true;
							result.Files[index] = fileInfo;
							index++;
						}
						catch
						{
							// A failure on one file is recorded, and the loop moves on to the next
							// file.
							result.Errors = true;
						}
						finally
						{
							if (fileStream != null)
							{
								fileStream.Close();
								fileStream = null;
							}
						}
						if (tempStream != null)
						{
							// The size is refreshed after every file, so it stays current even if
							// a later file fails.
							result.TempFileSize = tempStream.Length;
						}
					}
				}
				catch
				{
					result.Errors = true;
				}
				finally
				{
					if (tempStream != null)
					{
						tempStream.Close();
						tempStream = null;
					}
				}
			}
			// FileCount counts only the files written in full to the temp file.
			result.FileCount = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static GZipResult Decompress(string lpSrcFolder, string lpDestFolder, string zipFileName, bool deleteTempFile = true, bool writeFiles = true, string addExtension = null, List<string> htFiles = null, bool bPathMustEqual = false, int bufferSize = 4096)
		{
			GZipResult result = new GZipResult();
			if (!lpDestFolder.EndsWith(Literal(10)))
			{
				lpDestFolder += Literal(10);
			}
			if (!Directory.Exists(lpDestFolder))
				Directory.CreateDirectory(lpDestFolder);
			// The archive and its temp file are both looked up in the source folder, not the
			// destination.
			string tempFile = (lpSrcFolder + Literal(10) + zipFileName + Literal(16));
			string zipFile = (lpSrcFolder + Literal(10) + zipFileName);
			result.TempFile = tempFile;
			result.ZipFile = zipFile;
			string line = null;
			string localPath = null;
			string folder = null;
			GZipFileInfo fileInfo = null;
			FileStream tempStream = null;
			ArrayList fileList = new ArrayList();
			bool writeFile = false;
			// When given, the extension is appended to every output path, prefixed with the
			// literal with id 62 unless it already starts with it.
			if (string.IsNullOrEmpty(addExtension))
			{
				addExtension = string.Empty;
			}
			else if (!addExtension.StartsWith(Literal(62)))
			{
				addExtension = (Literal(62) + addExtension);
			}
			try
			{
				tempStream = UnzipToTempFile(zipFile, tempFile, result);
				if (tempStream != null)
				{
					while (tempStream.Position != tempStream.Length)
					{
						try
						{
							line = null;
							// Empty lines are skipped, including the one produced by the byte 10
							// after each body.
							while (string.IsNullOrEmpty(line) && tempStream.Position != tempStream.Length)
							{
								line = ReadLine(tempStream);
							}
							if (!string.IsNullOrEmpty(line))
							{
								fileInfo = new GZipFileInfo();
								// An entry with Length 0 has an empty body, so the next read lands
								// directly on its trailing byte 10. Such entries are left out of
								// the result.
								if (fileInfo.ParseFileInfo(line) && fileInfo.Length > 0)
								{
									fileList.Add(fileInfo);
									localPath = lpDestFolder + fileInfo.RelativePath;
									folder = GetFolder(localPath);
									fileInfo.LocalPath = localPath;
									writeFile = false;
									// When htFiles is null, every entry is requested. Otherwise an
									// entry matches if its relative path equals a listed string
									// (bPathMustEqual) or contains one. For example, "a" with
									// bPathMustEqual false matches every path containing "a".
									bool requested = htFiles == null;
									if (!requested)
									{
										foreach (string text in htFiles)
										{
											if ((bPathMustEqual && fileInfo.RelativePath == text) || (!bPathMustEqual && fileInfo.RelativePath.Contains(text)))
											{
												requested = true;
												break;
											}
										}
									}
									if (requested)
									{
										fileInfo.RestoreRequested = true;
										writeFile = writeFiles;
									}
									// An output path that does not resolve under the destination
									// folder is skipped, just like an unrequested entry.
									if (writeFile && IsInsideFolder(lpDestFolder, localPath + addExtension))
									{
										if (!Directory.Exists(folder))
										{
											Directory.CreateDirectory(folder);
										}
										// WriteFile reads Length bytes from tempStream, leaving it
										// at the byte 10 that ends this entry.
										fileInfo.Restored = WriteFile(tempStream, fileInfo.Length, localPath + addExtension, bufferSize);
									}
									else
									{
										// Moving Position keeps the stream aligned on the next
										// entry without reading the body.
										tempStream.Position += fileInfo.Length;
									}
								}
							}
						}
						catch
						{
						}
					}
				}
			}
			catch
			{
				result.Errors = true;
			}
			finally
			{
				if (tempStream != null)
				{
					tempStream.Close();
					tempStream = null;
				}
			}
			try
			{
				if (deleteTempFile)
				{
					File.Delete(tempFile);
					result.TempFileDeleted = true;
				}
			}
			catch
			{
				result.Errors = true;
			}
			// The result lists every parsed entry with a positive Length, requested or not.
			// RestoreRequested and Restored tell the entries apart.
			result.FileCount = fileList.Count;
			result.Files = new GZipFileInfo[fileList.Count];
			fileList.CopyTo(result.Files);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ReadLine(FileStream fs)
		{
			byte[] buffer = new byte[4096];
			byte current = 0;
			byte newLine = 10;
			int count = 0;
			while (current != newLine)
			{
				current = (byte)fs.ReadByte();
				buffer[count] = current;
				count++;
			}
			// The byte 10 that ended the loop is stored in the buffer but dropped by count - 1.
			return Encoding.GetEncoding(Literal(46)).GetString(buffer, 0, count - 1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool WriteFile(FileStream fs, int fileLength, string lpFile, int bufferSize)
		{
			bool success = false;
			FileStream outStream = null;
			// A bufferSize of 0, or a file shorter than the buffer, sizes the buffer to the file.
			// For example, Length 1000 with bufferSize 4096 gives a single read of 1000.
			if (bufferSize == 0 || fileLength < bufferSize)
			{
				bufferSize = fileLength;
			}
			int remaining = fileLength;
			try
			{
				byte[] buffer = new byte[bufferSize];
				int chunk;
				int read;
				outStream = new FileStream(lpFile, FileMode.Create, FileAccess.Write, FileShare.None);
				while (remaining > 0)
				{
					if (remaining > bufferSize)
					{
						chunk = bufferSize;
					}
					else
					{
						chunk = remaining;
					}
					read = fs.Read(buffer, 0, chunk);
					remaining -= read;
					// A read of 0 ends the copy early, and success is still reported as true.
					if (read == 0)
					{
						break;
					}
					outStream.Write(buffer, 0, read);
					outStream.Flush();
				}
				outStream.Flush();
				outStream.Close();
				outStream = null;
				success = true;
			}
			catch
			{
				success = false;
			}
			finally
			{
				if (outStream != null)
				{
					outStream.Flush();
					outStream.Close();
					outStream = null;
				}
			}
			return success;
		}

		private static bool IsInsideFolder(string lpFolder, string lpPath)
		{
			try
			{
				// Both paths go through GetFullPath, so relative segments are resolved before the
				// comparison. The added trailing separator stops a sibling folder such as dest2
				// from matching dest. Case is ignored.
				string root = Path.GetFullPath(lpFolder);
				if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
				{
					root += Path.DirectorySeparatorChar;
				}
				return Path.GetFullPath(lpPath).StartsWith(root, StringComparison.OrdinalIgnoreCase);
			}
			catch
			{
				// Any path that GetFullPath rejects is treated as outside the folder.
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetFolder(string lpFilePath)
		{
			string folder = lpFilePath;
			// The folder is everything up to and including the last literal with id 10. If there
			// is none, the whole path is returned.
			int index = folder.LastIndexOf(Literal(10));
			if (index != -1)
			{
				folder = folder.Substring(0, index + 1);
			}
			return folder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static FileStream UnzipToTempFile(string lpZipFile, string lpTempFile, GZipResult result)
		{
			FileStream zipStream = null;
			GZipStream gzipStream = null;
			FileStream outStream = null;
			FileStream tempStream = null;
			byte[] buffer = new byte[4096];
			int read;
			try
			{
				zipStream = new FileStream(lpZipFile, FileMode.Open, FileAccess.Read, FileShare.Read);
				// The prefix bytes are read but not checked against SECRET. Here ZipFileSize
				// excludes the prefix, whereas Compress reports it included.
				read = zipStream.Read(buffer, 0, SECRET.Length);
				result.ZipFileSize = zipStream.Length - SECRET.Length;
				outStream = new FileStream(lpTempFile, FileMode.Create, FileAccess.Write, FileShare.None);
				gzipStream = new GZipStream(zipStream, CompressionMode.Decompress, true);
				while (true)
				{
					read = gzipStream.Read(buffer, 0, 4096);
					if (read != 0)
					{
						outStream.Write(buffer, 0, read);
					}
					if (read == 0)
					{
						break;
					}
				}
			}
			catch
			{
				result.Errors = true;
			}
			finally
			{
				if (gzipStream != null)
				{
					gzipStream.Close();
					gzipStream = null;
				}
				if (outStream != null)
				{
					outStream.Close();
					outStream = null;
				}
				if (zipStream != null)
				{
					zipStream.Close();
					zipStream = null;
				}
			}
			// The temp file is reopened after the finally block, so this also happens after a
			// decompression error. An exception here reaches the outer catch in Decompress. The
			// caller owns the returned stream and must close it.
			tempStream = new FileStream(lpTempFile, FileMode.Open, FileAccess.Read, FileShare.None);
			if (tempStream != null)
			{
				result.TempFileSize = tempStream.Length;
			}
			return tempStream;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int GetCompressionPercent(long tempLen, long zipLen)
		{
			double tempLength = tempLen;
			double zipLength = zipLen;
			double factor = 100.0;
			double ratio = (tempLength - zipLength) / tempLength;
			double percent = ratio * factor;
			return (int)percent;
		}

		private static string Literal(int id)
		{
			// Returns the string for an id from an external lookup. The ids used in this class are
			// 0, 10, 16, 28, 34, 40, 46 and 62.
			return btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
		}
	}
}
