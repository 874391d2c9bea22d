using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Dorriria.App;
using Dorriria.Database;
using Dorriria.Database.Types;
using Dorriria.IO;
using Dorriria.IO.Types;
using Dorriria.Math;
using Dorriria.Math.Utility;
using Dorriria.Operations;
using Dorriria.Support;

namespace Dorriria.IO
{
   /// <summary>
   /// This static class provides properties and methods that pop up some of Dorriria's built-in dialogs.
   /// </summary>
   public sealed class DialogManager
   {
      //
      // Constructor
      //

      private DialogManager()
      {
      }

      internal static void UnhandledException(string BoxText, string TitleText)
      {
         // The title is prefixed with "Unhandled Exception: " so this box reads differently from
         // Error.
         MessageBox.Show(BoxText, "Unhandled Exception: " + TitleText, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }

      //
      // General Dialogs
      //

      /// <summary>
      /// Displays a dialog box that contains corresponding Yes and No buttons.
      /// </summary>
      /// <param name="BoxText">The text of the dialog.</param>
      /// <param name="TitleText">The title of the dialog.</param>
      /// <returns>A result of Yes or No based on whether the Yes or No button was pressed.</returns>
      public static DialogReturnType YesNo(string BoxText, string TitleText)
      {
         DialogResult MBResult = MessageBox.Show(BoxText, TitleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
         // Any result other than Yes is reported as No.
         if (MBResult == DialogResult.Yes)
         {
            return DialogReturnType.Yes;
         }
         else
         {
            return DialogReturnType.No;
         }
      }

		/// <summary>
		/// Displays a dialog box that contains corresponding Yes, No and Cancel buttons.
		/// </summary>
		/// <param name="BoxText">The text of the dialog.</param>
		/// <param name="TitleText">The title of the dialog.</param>
		/// <returns>A result of Yes or No based on whether the Yes or No button was pressed and Cancel based on Cancel press.</returns>
		public static DialogReturnType YesNoCancel(string BoxText, string TitleText)
		{
			DialogResult MBResult = MessageBox.Show(BoxText, TitleText, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			// Yes and No map directly, and every other result is reported as Cancel.
			if (MBResult == DialogResult.Yes)
			{
				return DialogReturnType.Yes;
			}
			else if (MBResult == DialogResult.No)
			{
				return DialogReturnType.No;
			}
			else
			{
				return DialogReturnType.Cancel;
			}
		}

		/// <summary>
		/// Displays a dialog box that contains an OK button.
		/// </summary>
		/// <param name="BoxText">The text of the dialog.</param>
		/// <param name="TitleText">The title of the dialog.</param>
		public static void OK(string BoxText, string TitleText)
		{
			MessageBox.Show(BoxText, TitleText, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Displays a simple Error Dialog box with an ERROR icon.
		/// </summary>
		/// <param name="BoxText">The text of the dialog.</param>
		/// <param name="TitleText">The title of the dialog.</param>
		public static void Error(string BoxText, string TitleText)
		{
			MessageBox.Show(BoxText, "Error: " + TitleText, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}


      /// <summary>
      /// Displays a simple Exception Dialog.
      /// </summary>
      /// <param name="e">The exception whose name and message are shown.</param>
      public static void Exception(App.Exceptions.DorririaException e)
      {
         // A null exception shows nothing and returns without throwing.
         if (e != null)
         {
            MessageBox.Show(e.Message, "Exception: " + e.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
         }
      }

		//
		// Tool Dialogs
		//

		/// <summary>
		/// Display the ToolManager dialog.
		/// </summary>
		public static void RunToolManager()
		{
         Module1.RunToolLibrariesMgr(1, 1);
		}

      //
      // Edit Dialogs
      //

      /// <summary>
      /// Launches Dorriria's default dialog to edit the supplied Tool and allows the user to change all available parameters.
      /// </summary>
      /// <param name="ToolToEdit">The <see cref="Dorriria.Database.Tool"/> object to edit.</param>
      /// <returns><see cref="DialogReturnType"/> type.</returns>
      public static DialogReturnType EditTool(Dorriria.Database.Tool ToolToEdit)
      {
         // A null tool throws before any dialog opens.
         if (ToolToEdit == null)
         {
            throw new Dorriria.App.Exceptions.NullParameterEditingDialogException();
         }
         // Okay is returned only when EditTool returns true, and false is reported as Cancel.
         if (ToolToEdit.EditTool())
         {
            return DialogReturnType.Okay;
         }
         else
         {
            return DialogReturnType.Cancel;
         }
      }

      /// <summary>
      /// Launches Dorriria's default dialog to edit the supplied Operation and allows the user to change all available parameters.
      /// </summary>
      /// <param name="OpToEdit">The <see cref="Dorriria.Database.Operation"/> object to edit.</param>
      /// <returns><see cref="DialogReturnType"/> type.</returns>
      public static DialogReturnType EditOperation(Dorriria.Database.Operation OpToEdit)
      {
         if (OpToEdit == null)
         {
            throw new Dorriria.App.Exceptions.NullParameterEditingDialogException();
         }
         // Operations use the same mapping: true gives Okay and false gives Cancel.
         if (OpToEdit.EditOperation())
         {
            return DialogReturnType.Okay;
         }
         else
         {
            return DialogReturnType.Cancel;
         }
      }

		/// <summary>
		/// Launches Dorriria's default dialog to edit the supplied Operation and allows the user to change all available parameters.
		/// </summary>
		/// <param name="Op">The <see cref="Dorriria.Database.Operation"/> object to edit.</param>
		/// <returns><see cref="DialogReturnType"/> type.</returns>
		public static DialogReturnType EditOperationGeometry(Dorriria.Database.Operation Op)
		{
			if (Op == null)
			{
				throw new Dorriria.App.Exceptions.NullParameterEditingDialogException();
			}
			// Geometry editing uses the same mapping: true gives Okay and false gives Cancel.
			if (Op.EditOperationGeometry())
			{
				return DialogReturnType.Okay;
			}
			else
			{
				return DialogReturnType.Cancel;
			}
		}

		/// <summary>
		/// Launches Dorriria's default dialog to edit the common parameters for the supplied Operations and allows the user to change all available parameters.
		/// </summary>
		/// <param name="OpsToEdit">An array of <see cref="Dorriria.Database.Operation"/> objects to edit in one dialog.</param>
		/// <returns><see cref="DialogReturnType"/> type.</returns>
		public static DialogReturnType EditCommonParameters(Dorriria.Database.Operation[] OpsToEdit)
		{
			// Only a null array is rejected, so an empty array still reaches the dialog.
			if (OpsToEdit == null)
			{
				throw new Dorriria.App.Exceptions.NullParameterEditingDialogException();
			}
			// Clearing first means operations selected earlier do not stay selected next to
			// OpsToEdit. The selection is left as OpsToEdit after the dialog closes.
			OperationsManager.UnSelectAllOperations();
			OperationsManager.SelectOperations(OpsToEdit);
			// A positive result from the native dialog counts as accepted, and zero or a negative
			// value as Cancel.
			if (Module1.RunEditCommonParams() > 0)
			{
				foreach (Dorriria.Database.Operation Op in OpsToEdit)
				{
					// Retrieve runs on every operation only after the dialog is accepted. On
					// Cancel it is not called for any of them.
					Op.Retrieve();
				}
				return DialogReturnType.Okay;
			}
			else
			{
				return DialogReturnType.Cancel;
			}
		}

   }
}
