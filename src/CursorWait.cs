using System;
using System.Windows.Forms;

namespace wInPTV
{
	public class CursorWait : IDisposable
	{
		/// <summary>
		/// Begin holding a wait cursor (show hourglass). Displays an hourglass until instance is
		/// disposed. Applies to the current thread only, set second parameter true to apply to all
		/// threads. Best if used with a using statement.
		/// </summary>
		public CursorWait(bool appStarting = false, bool applicationCursor = false)
		{
			// Wait
			Cursor.Current = appStarting ? Cursors.AppStarting : Cursors.WaitCursor;

			if (applicationCursor)
				Application.UseWaitCursor = true;
		}

		#region IDisposable Members

		/// <summary>
		/// Restores the cursor by disposing.
		/// </summary>
		public void Dispose()
		{
			// Reset
			Cursor.Current = Cursors.Default;

			// This is cleared even when the constructor did not set it, so disposing any instance
			// ends an application-wide wait.
			Application.UseWaitCursor = false;
		}
		#endregion
	}
}
