/*
 * Program entry point: on Windows version 6 or later, not running under Wine, it declares the
 * process DPI aware, then enables visual styles and runs MainForm until it closes.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using HistoryUtils;

namespace HistoryExplorer
{
	sealed class Program
	{
        [STAThread]
        static void Main( string[] args )         
        { 
            if (  (Environment.OSVersion.Platform != PlatformID.Unix)       
                && (Environment.OSVersion.Platform != PlatformID.MacOSX)    
                && (!Config.Instance.RunsOnWine)                            
                && Environment.OSVersion.Version.Major >= 6 )	            
            {	                                                            
                // The call happens before any window is created; the version check keeps it to
                // systems whose user32 has this export.
                SetProcessDPIAware();                                       
            }                                                               

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false); 
            Application.Run(new MainForm());
            
        }

        [DllImport("user32.dll")]   
        static extern bool SetProcessDPIAware(); 
	}
}
