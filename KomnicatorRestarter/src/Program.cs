using System.Diagnostics;
using System.Runtime.InteropServices;

namespace KomnicatorRestarter
{
	class Program
	{
		private const int RSleepTime = 1000; //1000 milliseconds = 1 second
		private const string RKomnicatorName = "Komnicator";
		private static void Main(string[] args)
		{
			try
			{
				// Get the current process.
				var selfProc = Process.GetCurrentProcess();

				// Get the parameters
				var msg = System.Convert.ToUInt32(args[0]);
				var prc = Process.GetProcessesByName(RKomnicatorName)[0];
				var hWnd = System.Convert.ToInt32(args[1]);

				// Save EXE filename to memory to be used later after process has been killed
				var fileName = prc.Modules[0].FileName;

				// Send message to close program
				SendMessage(hWnd, msg, 0, 0);

				// Wait for the process to exit.
				prc.WaitForExit();

				// Give the system some time to catch up.
				System.Threading.Thread.Sleep(RSleepTime); //1000 milliseconds = 1 second

				// Create a new process
				var newProcess = new Process();

				// Set the filename
				newProcess.StartInfo.FileName = fileName;

				// Start the process
				newProcess.Start();
			}
			catch (System.Exception ex)
			{
				System.Console.WriteLine("An error occurred!!!: " + ex.Message + "\n" + ex.StackTrace);
			}
		}


		//Sends a message to close the Komnicator instance
		public static int SendMessage(int hWnd, // handle to destination window
		uint Msg, // message
		long wParam, // first message parameter
		long lParam // second message parameter
		)
		{
			return unchecked((int)NativeSendMessage(new System.IntPtr(hWnd), Msg, new System.IntPtr(wParam), new System.IntPtr(lParam)).ToInt64());
		}

		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private static extern System.IntPtr NativeSendMessage(System.IntPtr hWnd, uint Msg, System.IntPtr wParam, System.IntPtr lParam);
	}
}
