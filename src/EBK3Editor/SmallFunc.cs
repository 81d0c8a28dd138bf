using System;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;

namespace EBK3Editor
{
	/// <summary>
	/// 有关文件操作的一些 静态 函数 ( 零碎 )
	/// </summary>
	internal static class SmallFunc
	{
		/// <summary>
		/// 关闭文件流
		/// </summary>
		public static void ReleaseFileStream(ref FileStream fs)
		{
			if (null != fs)
				fs.Close();
			fs = null;
		}

		/// <summary>
		/// 写文本 ( Unicode格式 )
		/// </summary>
		/// <param name="filepath">文件路径</param>
		/// <param name="content">所写内容</param>
		public static void WriteTextFile(string filepath, string content)
		{
			FileStream fs = new FileStream(filepath, FileMode.Create);
			// Encoding.Unicode writes UTF-16 with a byte order mark, which lets ReadTextFile
			// detect the encoding.
			StreamWriter sw = new StreamWriter(fs, Encoding.Unicode);
			sw.Write(content);
			sw.Flush();
			fs.Close();
		}

		/// <summary>
		/// 读文本
		/// </summary>
		/// <param name="filepath">文件路径</param>
		/// <returns>读取内容</returns>
		public static string ReadTextFile(string filepath)
		{
			FileStream fs = new FileStream(filepath, FileMode.Open);
			StreamReader sr = new StreamReader(fs);
			string s = sr.ReadToEnd();
			fs.Close();
			return s;
		}

		/// <summary>
		/// 从内容中获取标题 ( 获取到 第一行末尾 )
		/// </summary>
		public static string GetTitleFromContent(string data)
		{
			string title = string.Empty;

			// Group 1 is the first line without the line breaks that end it.
			Regex r = new Regex( @"^([^\r\n]*)[\r\n]*", RegexOptions.IgnoreCase );
			Match m = r.Match(data);
			if (m.Success) {
				title = m.Groups[1].Value;
			}
			return title;
		}
		
		/// <summary>
		/// 索引转文件名
		/// </summary>
		public static string IndexToFileName(uint index)
		{
			// D4 pads to four digits, e.g. 7 gives Section0007.txt; values above 9999 just grow
			// longer.
			return string.Format("Section{0:D4}.txt", index);
		}

		/// <summary>
		/// 文件名转索引
		/// </summary>
		public static uint FileNameToIndex(string filename)
		{
			// A name that does not match yields an empty group, which Convert.ToUInt32 cannot
			// parse and throws on.
			Regex r = new Regex(@"^Section(\d+).txt$");
			return Convert.ToUInt32(r.Match(filename).Groups[1].Value);
		}
	}
}
