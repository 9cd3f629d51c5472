/*
 * Starts the Windows Forms message loop with the update form when FormVersionChk.CheckVersion
 * returns true, and with the login form otherwise, applying the same visual style settings before
 * either.
 */
using System;
using System.Windows.Forms;


namespace thermograph
{
    static class Program
    {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (FormVersionChk.CheckVersion() == true)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form_Update());
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form_Login());
            }
        }
    }
}
