/*
 * Starts the client by pointing the data layer at the main database and asking for a login. The
 * main form runs only after a successful login. A login stores the account in User, which the
 * account settings check for admin, and keeps account and password in CustomConfig to prefill the
 * next dialog.
 */
using System;
using System.Windows.Forms;
using DataProvider;

namespace Client
{
    static class Program
    {
        /// <summary>
        /// 登录的账号
        /// </summary>
        public static string User = "";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            ProviderFactory.DatabaseSet(ClientContent.MainDataBase, null);
            if (Login()) Application.Run(new frmMain());
        }

        private static bool Login()
        {
            var dlg = new frmInput("登录", "账号", CustomConfig.LastLoginAccount, "密码", CustomConfig.LastLoginPass);
            // Wrong credentials reopen the dialog. Cancel ends the loop, and the program exits
            // without showing the main form.
            while (dlg.ShowDialog() == DialogResult.OK)
            {
                if (Login(dlg.Values[0], dlg.Values[1])) return true;
                MessageBox.Show("账号或密码错误！", "登录");
            }
            return false;
        }

        internal static bool Login(string account, string password)
        {
            if (!AccountProvider.Check(account, password)) return false;
            User = CustomConfig.LastLoginAccount = account;
            CustomConfig.LastLoginPass = password;
            return true;
        }
    }
}
