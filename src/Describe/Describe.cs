using PABCSystem;

namespace Describe
{
	/// <summary>
	/// One city of the grid: its name ("c-4"), its cost and the route totals the generator keeps.
	/// </summary>
	public class ClassVertex
	{
		public string _Name;
		public int _Val;
		public int _MinWayVal;
		public int _PrevVal;
		public int _NewMinWayVal;
	}

	/// <summary>
	/// The program's state, shared by the screens, the generator and the saving of exercises.
	/// </summary>
	public static class Describe
	{
		public static int dif;
		public static int generation;
		public static int GraphHeight;
		public static int GraphWidth;
		public static int N_Window;
		public static int Prev_N_Window;
		public static int FileName;
		public static int FileSession;
		public static int GoLeft;
		public static int GoUp;
		public static bool ManyWays;
		public static bool FileWay;
		public static bool WayError;
		public static bool SecondVertex;
		public static string s = "";
		public static ClassVertex[][] Graph;
		public static string[] Current_Way;
		public static string[] Second_way;
		public static string[] New_Way;
		public static string[] SecondWayVertex;
		// Passed by value to Assign, so both exist before the first exercise.
		public static Text f = new Text();
		public static Text f1 = new Text();
	}
}
