using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

internal static class WaitHelper
{
	/// <summary>
	/// Waits for the given milliseconds while the window's messages keep flowing.
	/// </summary>
	internal static void PumpMessagesFor(int milliseconds)
	{
		Stopwatch watch = Stopwatch.StartNew();
		while (watch.ElapsedMilliseconds < milliseconds)
		{
			Application.DoEvents();
			Thread.Sleep(10);
		}
	}
}
