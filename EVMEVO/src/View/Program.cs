/*
 * Starts the Windows Forms application after a module check, an update check and a single-instance
 * check, in that order. A failed module check shows a timed message and exits before anything else
 * runs. When an update is found and no arguments were passed, the external updater is launched
 * instead of the main form. Otherwise a named mutex decides whether this is the first instance,
 * and only then is frmMain run.
 */
namespace EVMEVO.View
{
	using System;
	using System.Windows.Forms;
	using System.Diagnostics;
	using EVMEVO.BaseClass;
    using System.Threading;
    using EVMEVO.Subject;

    static class Program
    {
        // 程序运行期间一直持有的命名互斥量
        static System.Threading.Mutex instance;

        // 主程序
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 做安全检查
            Utility.WriteLog("开始安全检查");
            if (Global.CheckModules() == false)
            {
                new MsgBox(Global.CompanyName + Global.ProductName + "是一款只能在安卓系统上运行的软件", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                Application.Exit();
                return;
            }
            Utility.WriteLog("安全检查通过");

            try
            {
                // The || short-circuits, so papers are not checked when a module update is found.
                // Passing any argument skips updating even when one exists.
                if ((Update.CheckModuleUpdate() || Update.CheckPapersUpdate()) && args.Length==0)
                {
                    Utility.WriteLog("进行自动升级");
					new MsgBox("检测到有版本更新，开始自动更新。自动更新后请重启软件！", "", MessageBoxButtons.OK, true).ShowCountDown(3);
					// The updater is started with "Setup" and this process exits, so the two do
					// not run side by side.
					System.Diagnostics.Process.Start(Application.StartupPath + "\\Autoupdate.exe", "Setup");
					Application.Exit();
                }
                else
                {
                    Utility.WriteLog("不需要进行自动升级");
                    // Starts as true so that if creating the mutex throws, the program still runs
                    // as the first instance.
                    bool bCreatedNew = true;
                    try
                    {
                        // The mutex is created already owned. Keeping it in a static field holds
                        // the reference while the form runs.
                        instance = new System.Threading.Mutex(true, "NCREZaldetro01", out bCreatedNew);
                    }
                    catch
                    {
                    }
                    Utility.WriteLog("runstate:" + bCreatedNew.ToString());
					if (bCreatedNew)
						Application.Run(new frmMain());
					else
						MessageBox.Show("程序已经打开，请关闭原程序后再运行!");
                }

            }
            catch (Exception e)
            {
				// Any exception from the update check or the form loop ends here: it is shown,
				// logged and recorded as a system error.
				new MsgBox("出现问题，请重启软件", "", MessageBoxButtons.OK, true).ShowCountDown(4);
                Utility.WriteLog("软件出现问题："+e.ToString());
                EVMEVO.BaseClass.UserStatistics.Record(UserStatisticsType.SystemError, "", e.ToString(), "");
            }
            return;


            
        }


      
    }
}
