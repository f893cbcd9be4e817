using System;
using System.IO;
using System.IO.Ports;

namespace TR5xS
{
	public class SafeSerialPort : SerialPort
	{
		private bool userOpen;
		private Stream SafeBaseStream;

		/// <summary>
		/// This hides SerialPort.Open rather than overriding it. It catches any exception and
		/// returns false.
		/// </summary>
		public bool Open()
		{
			try
			{
				base.Open();
				userOpen		= true;
				SafeBaseStream	= base.BaseStream;
			}
			catch
			{
				return false;
			}

			return true;
		}

		protected override void Dispose(bool disposing)
		{
			// close only if Dispose was called directly
			// and if file is opened and file stream is not disposed
			if (userOpen && (!this.IsOpen))
			{
				try
				{
					userOpen		= false;
					if (disposing)
					{
						SafeBaseStream.Close();
					}
				}
				catch (System.UnauthorizedAccessException) { }
			}
			base.Dispose(disposing);
		}
	}
}
