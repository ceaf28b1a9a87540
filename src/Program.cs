/*
 * Sets up and runs the WinForms client. It registers the exception and exit handlers, then sets up
 * resources, logging, the DevExpress skin and network settings, keeps the first command-line
 * argument, tries a Steam login and runs MainApplication. Each exit or crash handler calls
 * SteamHelper.Shutdown and ignores any error from it.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BLCommon;

namespace VelleTix
{
	static class Program
	{

		public static string StartArgs =  "";

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			// These handlers are attached before any other setup, so exceptions thrown during
			// startup are logged too.
			Application.ThreadException += Application_ThreadException;
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			Application.ApplicationExit += Application_ApplicationExit;
	
			ResManager.Init(System.Globalization.CultureInfo.InstalledUICulture.Name, "");
			LoggerHelper.SetLogPath(ClientHelper.GetUserDocumentsPath());
			DevExpress.Skins.SkinManager.EnableFormSkins();
			DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle("Office 2016 Black");

			LoggerHelper.Log("**********Application start**********");

			// With these checks off, controls can be changed from worker threads without the usual
			// cross-thread exception.
			Control.CheckForIllegalCrossThreadCalls = false;
			DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
			System.Net.ServicePointManager.DefaultConnectionLimit = 30;

			if (args.IsNullOrEmpty() == false)
			{
				// Only the first argument is kept; any other arguments are ignored.
				StartArgs = args.FirstOrDefault();
				LoggerHelper.Log(StartArgs);
			}

		
			// A failed Steam login is swallowed, so the application still starts without Steam.
			try
			{
				DraleVo.SteamHelper.Login(1834860);
			}
			catch
			{

			}
		

			var app = new MainApplication();

			app.Run();
		}

		private static void Application_ApplicationExit(object sender, EventArgs e)
		{
			try
			{
				DraleVo.SteamHelper.Shutdown();
			}
			catch
			{
				
			}
		}

		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			try
			{
				// ExceptionObject may not be an Exception, and then nothing is logged.
				var uex = e.ExceptionObject as Exception;

				if (uex != null)
					LoggerHelper.Log(uex);
			}
			catch
			{

			}


			try
			{
				DraleVo.SteamHelper.Shutdown();
			}
			catch
			{
				
			}
		}


		static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			try
			{
				var uex = e.Exception as Exception;

				if (uex != null)
					LoggerHelper.Log(uex);
			}
			catch
			{

			}

			try
			{
				DraleVo.SteamHelper.Shutdown();
			}
			catch
			{
				
			}
		}
	}
}
