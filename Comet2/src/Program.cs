/*
 * Starts the Windows Forms application: sets library defaults, registers the project with the
 * command-line arguments, loads INI settings and runs the main form, then saves settings and
 * closes the diagnostic log even if an exception occurred.
 */
using System;
using System.Windows.Forms;

using ClassLibraryBase;



namespace Comet2
{
	static class Program
	{
		internal sealed class ProjectConstant
		{
			public static readonly string CompanyName           = "RenbeFen";
			public static readonly string ProjectName           = "Comet";
			public static readonly ProjectDataBase DataBaseType = ProjectDataBase.None;
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main( string[] Args )
		{
			Application.EnableVisualStyles();
			// Both visual-style calls must come before any form is created.
			Application.SetCompatibleTextRenderingDefault( false );

			DirectoryFunc.FuncVersionID = DirectoryFunc.VersionID.VerID_YMD;
			AccessoryLibrary.DefaultProjectPrefix = Program.ProjectConstant.ProjectName;

			RegistryLibrary.RegisterProject(
				Program.ProjectConstant.CompanyName,
				Program.ProjectConstant.ProjectName,
				Program.ProjectConstant.DataBaseType,
				Args );

			try
			{
				AccessoryLibrary.SystemIniCtrl.LoadFromFile();

				// Blocks until the main form closes; exceptions that escape here or from loading
				// are shown, not rethrown.
				Application.Run( new CometMain() );
			}
			catch( Exception ExceptObj )
			{
				AccessoryLibrary.ShowException( ExceptObj );
			}
			finally
			{
				AccessoryLibrary.SystemIniCtrl.SaveToFile();

				DiagnosticLog.CloseAndClearOldHistoryFiles();
			}
		}
	}
}
