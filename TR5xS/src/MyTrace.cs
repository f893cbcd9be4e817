/*
 * Provides one shared MyTrace instance, created at type initialisation and returned by
 * GetInstance.
 */
namespace TR5xS
{
	public class MyTrace
	{
		private static MyTrace _myTrace = new MyTrace();

		public MyTrace()
		{
		}

		public static MyTrace GetInstance()
		{
			return _myTrace;
		}

		public void TraceToText(string fname, string txt)
		{
		}
	}
}
