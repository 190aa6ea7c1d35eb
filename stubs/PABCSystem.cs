// Stand-in for the PABCSystem runtime unit (system functions and text files) and the module
// starts of the runtime units the program calls. Only the members the program uses are here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PABCSystem
{
	/// <summary>A text file variable: a name given by Assign, opened by Reset or Append.</summary>
	public class Text
	{
		internal string name;
		internal StreamReader reader;
		internal StreamWriter writer;
	}

	public static class PABCSystem
	{
		public static bool IsConsoleApplication = true;
		public static Dictionary<string, object> __CONFIG__ = new Dictionary<string, object>();
		static readonly Random random = new Random();

		public static int Length(Array a) => a == null ? 0 : a.Length;

		/// <summary>0..n-1; 0 when n is 0 or less.</summary>
		public static int Random(int n) => n <= 0 ? 0 : random.Next(n);

		/// <summary>a..b, both included.</summary>
		public static int Random(int a, int b) => random.Next(a, b + 1);

		public static char Chr(int code) => (char)code;
		public static int Ord(char c) => c;
		public static string IntToStr(int n) => n.ToString();
		public static int StrToInt(string s) => int.Parse(s.Trim());
		public static int Abs(int n) => Math.Abs(n);

		/// <summary>1-based place of sub in s, searched from place from; 0 when absent.</summary>
		public static int Pos(string sub, string s, int from)
		{
			if (from < 1 || from > s.Length + 1) return 0;
			return s.IndexOf(sub, from - 1, StringComparison.Ordinal) + 1;
		}

		public static void Sleep(int ms) => System.Threading.Thread.Sleep(ms);

		public static bool FileExists(string name) => File.Exists(LocalName(name));

		public static void TextFileInit(ref Text f) => f = new Text();

		public static void Assign(Text f, string name) => f.name = name;

		public static void Reset(Text f)
		{
			Close(f);
			f.reader = new StreamReader(LocalName(f.name), Encoding.UTF8);
		}

		public static void Append(Text f)
		{
			Close(f);
			f.writer = new StreamWriter(LocalName(f.name), true, new UTF8Encoding(false));
		}

		public static bool Eof(Text f) => f.reader.Peek() < 0;

		public static void Readln(Text f, ref string s) => s = f.reader.ReadLine() ?? "";

		public static void Write(Text f, object value) => f.writer.Write(value);

		public static void Writeln(Text f, object value) => f.writer.WriteLine(value);

		public static void Close(Text f)
		{
			if (f.reader != null) f.reader.Dispose();
			if (f.writer != null) f.writer.Dispose();
			f.reader = null;
			f.writer = null;
		}

		/// <summary>
		/// The file a Windows name stands for here: backslashes become this system's separator,
		/// and each part that does not exist as written is matched without regard to case.
		/// </summary>
		internal static string LocalName(string name)
		{
			string[] parts = name.Split('\\', '/');
			string path = Path.IsPathRooted(name) ? Path.GetPathRoot(name) : "";
			foreach (string part in parts)
			{
				if (part == "") continue;
				string next = Path.Combine(path, part);
				if (!File.Exists(next) && !Directory.Exists(next) && Directory.Exists(path == "" ? "." : path))
					foreach (string entry in Directory.GetFileSystemEntries(path == "" ? "." : path))
						if (string.Equals(Path.GetFileName(entry), part, StringComparison.OrdinalIgnoreCase))
						{
							next = Path.Combine(path, Path.GetFileName(entry));
							break;
						}
				path = next;
			}
			return path;
		}
	}
}

namespace PABCSystem_implementation______
{
	public static class PABCSystem_implementation______
	{
		public static void InitializeModule()
		{
		}

		/// <summary>Items from (0-based) up to to (excluded), every step-th.</summary>
		public static T[] SystemSlice<T>(T[] a, int situation, int from, int to, int step)
		{
			var result = new System.Collections.Generic.List<T>();
			for (int i = Math.Max(from, 0); i < Math.Min(to, a.Length); i += step) result.Add(a[i]);
			return result.ToArray();
		}

		public static string SystemSlice(string s, int situation, int from, int to, int step)
		{
			return new string(SystemSlice(s.ToCharArray(), situation, from, to, step));
		}

		public static int IndexOf<T>(T[] a, T value) => Array.IndexOf(a, value);
	}
}

namespace PABCExtensions_implementation______
{
	public static class PABCExtensions_implementation______
	{
		public static void InitializeModule()
		{
		}
	}
}

namespace __RedirectIOMode_implementation______
{
	public static class __RedirectIOMode_implementation______
	{
		public static void InitializeModule()
		{
		}
	}
}
