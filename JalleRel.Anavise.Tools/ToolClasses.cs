using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace JalleRel.Anavise.Tools
{
	public class Tools
	{
		/// <summary>
		/// Convert an image into a byte array suitable for storage in a database
		/// </summary>
		/// <param name="image">The image to convert</param>
		/// <returns>An array of bytes representing the image</returns>
		public static byte[] ConvertImageToByteArray(Image image)
		{
			MemoryStream stream = new System.IO.MemoryStream();
			image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
			stream.Position = 0;
			return stream.ToArray();
		}
	}

	public class MessageBoxEx
	{
		private delegate void ShowDelegate();

		public static DialogResult Show(Form owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			DialogResult result = DialogResult.None;
			if (owner != null && owner.Visible)
			{
				owner.Invoke((ShowDelegate)delegate
				{
					result = MessageBox.Show(owner, text, caption, buttons, icon);
				});
			}
			else
			{
				result = MessageBox.Show(text, caption, buttons, icon);
			}
			return result;
		}
	}

	/// <summary>
	/// Description:   Class to facilitate simple coding of long running operations and display an hourglass cursor.
	/// Strategy:      On construction of an instance of this class the mouse cursor is changed to an hourglass, and
	///                when the instance is disposed (reliably) of using the using idiom the cursor is restored to the
	///                platform default.
	/// </summary>
	/// <example>
	///   using (new HourGlass())
	///   {
	///     ... Long running code here...
	///   }
	/// </example>
	/// <remarks>This code is specific to the Windows desktop .NET platform (not compact framework)</remarks>
	public class HourGlass : IDisposable
	{
		//import of windowing operating system function: SendMessage
		[DllImport("user32.dll", EntryPoint = "SendMessage")]
		private extern static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
		/// <summary>
		/// Constructor
		/// </summary>
		public HourGlass()
		{
			Enabled = true;
		}
		/// <summary>
		/// Restore the mouse cursor to the default.
		/// </summary>
		public void Dispose()
		{
			Enabled = false;
		}
		/// <summary>
		/// The activation state of the hourglass control.  True indicates that cursor changes are enabled.
		/// </summary>
		public static bool Enabled
		{
			get { return Application.UseWaitCursor; }
			set
			{
				if (value == Application.UseWaitCursor)
				{
					//No change required
				}
				else
				{
					//set the application wait cursor state (this requires restoring the state to that
					// of the top window (as it's been set false on a call to Dipose).
					Application.UseWaitCursor = value;
					//get the handle of the active form of the application
					Form form = Form.ActiveForm;
					if (form != null)
					{
						SendMessage(form.Handle, 0x20, form.Handle, (IntPtr)1);
					}
				}
			}
		}
	}
}
