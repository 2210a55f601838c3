/*
 * Stores the product info, returns early when ProgramCore reports an uninstall request or a prior
 * run, and otherwise runs ProgramCore.
 */
using System;
using System.Threading;
using Microsoft.Win32;
using MidaNor;
using WMDSProductLib;



namespace WMDS
{
    public class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            
            try
            {
				Thread.Sleep(200);
				// Set before any ProgramCore method is called here.
				ProgramCore.s_WMDSProductInfo = WMDSProductInfo.GetInstance();
                if (ProgramCore.IsUninstall(args))
                    return;

                if (ProgramCore.IsRan())
                    return;

                ProgramCore oProgram = new ProgramCore();
                oProgram.Run();
            }
            catch (Exception)
            {
            }
        }
    }
}
