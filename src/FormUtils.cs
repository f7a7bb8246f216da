using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

namespace MyGoals
{
	/// <summary>
	/// Provides a way to reference forms and implements program loop logic using the stack's capabilities.
	/// It also is able to do some RAD for the PDA Form designer
	/// </summary>
	internal static class FormUtils
	{
		#region Constants
		/// <summary>
		/// Posting CB_SHOWDROPDOWN with wParam 1 asks the combo box to open its list; 0 would close
		/// it.
		/// </summary>
		private const int CB_SHOWDROPDOWN = 0x14F;

		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		#endregion

		#region Interop
		/// <summary>
		/// PostMessage is imported from the device's Coredll, so these helpers run only where that
		/// library exists.
		/// </summary>
		[DllImport("Coredll", EntryPoint = "PostMessage")]
		private static extern int PostMessage(int hWnd, int msg,
			int wParam, int lParam);

		#endregion // Interop

		private static FormMain frmMain;

		private static FormPopup frmPopup;

		#region Stack implementation
		private static Stack<Form> formsStack = new Stack<Form>();

		/// <summary>
		/// Must be called before any form uses ScaleFactor, since the factor is computed from the
		/// main form's graphics.
		/// </summary>
		public static void PreloadForms(FormMain mainForm)
		{
			frmMain = mainForm;
			scaleFactor = CalculateScaleFactor();

			// The popup form is created once and reused on later calls.
			if (frmPopup == null)
				frmPopup = new FormPopup();
		}

		/// <summary>
		/// Allows any child form to go "next".
		/// </summary>
		/// <param name="currentForm">The current form should pass itself.</param>
		/// <param name="nextForm">The next form to create, otherwise known
		/// as a child process.</param>
		public static void NextForm(Form currentForm, Form nextForm)
		{
			// Pushes the current form on the stack
			formsStack.Push(currentForm);
			// Shows the next form
			nextForm.Show();
			// Hides the current form
			currentForm.Hide();
			// Processes the stack before continuing
			Application.DoEvents();
		}

		/// <summary>
		/// Allows any child form to return to it's parent
		/// </summary>
		/// <param name="currentForm">The current form should pass itself,
		/// otherwise known as killing a child process.</param>
		public static void PreviousForm(Form currentForm)
		{
			// Pops the last form off the stack and shows it
			formsStack.Pop().Show();
			// Hides the current form
			currentForm.Hide();
			// Processes the stack before continuing
			Application.DoEvents();
		}
		#endregion // Stack implementation

		#region Form References
		public static FormMain MainForm
		{
			get
			{
				return frmMain;
			}
		}

		public static FormPopup PopupForm
		{
			get
			{
				return frmPopup;
			}
		}
		#endregion

		#region Native Controls Helper Methods
		// Used to store this don't calculate it at every usage
		private static SizeF scaleFactor;

		/// <summary>
		/// Calculates the scale ratio based on the current controls
		/// </summary>
		/// <returns>Returns an SizeF object containing the width and height
		/// ratios</returns>
		private static SizeF CalculateScaleFactor()
		{
			// With no main form yet the factor stays 1:1; at 192 DPI the result would be 2.0 on
			// each axis.
			if (frmMain != null)
			{
				using (Graphics g = frmMain.CreateGraphics())
				{
					// Get the current device's DPI
					float currentDpiX = g.DpiX;
					float currentDpiY = g.DpiY;

					// This device is using the following defaults, 96x96
					float defaultDpiX = 96.0f;
					float defaultDpiY = 96.0f;

					// Calculate the ration for rescaling relative
					// to the default
					float scaleX = currentDpiX / defaultDpiX;
					float scaleY = currentDpiY / defaultDpiY;

					return new SizeF(scaleX, scaleY);
				}
			}
			else
				return new SizeF(1.0f, 1.0f);
		}

		public static SizeF ScaleFactor
		{
			get
			{
				return scaleFactor;
			}
			set
			{
				scaleFactor = value;
			}
		}

		public static void OpenComboBox(ComboBox comboBox)
		{
			if (comboBox != null)
			{
				// The message is posted rather than sent, so the list opens after the current
				// event handler returns.
				PostMessage(comboBox.Handle.ToInt32(),
					CB_SHOWDROPDOWN, 1, 0);
			}
		}

		/// <summary>
		/// Opens a TimePicker by sending a series of clicks to it's drop-down button.
		/// </summary>
		/// <param name="dateTimePicker"></param>
		public static void OpenDateTimePicker(DateTimePicker dateTimePicker)
		{
			// A simulated click near the right edge lands on the drop-down button, which has no
			// message of its own to open it.
			if (dateTimePicker != null)
			{
				// 5 pixels from the drop-down button
				int x = dateTimePicker.Width - 5;
				// half of the control's height
				int y = dateTimePicker.Height / 2;
				// the lParam is a concatenation of x,y
				int lParam = x + (y * 65536);

				// Send mouse down
				PostMessage(dateTimePicker.Handle.ToInt32(),
					WM_LBUTTONDOWN, 0, lParam);
				// Send mouse up
				PostMessage(dateTimePicker.Handle.ToInt32(),
					WM_LBUTTONUP, 0, lParam);
			}
		}
		#endregion
	}
}
