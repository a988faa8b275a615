using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace Renralio.Deviceshield.Deployment
{
    /// <summary>
    /// The account the client operations act as on the other computers: the console's own login,
    /// or, once Impersonate has logged on a user, that user's network credentials.
    /// </summary>
    public class Impersonator
    {
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        private static readonly Impersonator instance = new Impersonator();

        private IntPtr token = IntPtr.Zero;
        private string loginUser;
        private bool doImpersonate;

        private Impersonator()
        {
        }

        public static Impersonator Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The user the client operations act as.
        /// </summary>
        public string ActiveLoginUser
        {
            get
            {
                if (this.doImpersonate)
                {
                    return this.loginUser;
                }
                return WindowsIdentity.GetCurrent().Name;
            }
        }

        /// <summary>
        /// Whether the client operations act as the logged on user; false returns to the console's
        /// own login.
        /// </summary>
        public bool DoImpersonate
        {
            get { return this.doImpersonate; }
            set { this.doImpersonate = value; }
        }

        /// <summary>
        /// Logs the user (DOMAIN\user or user) on for the network and acts as that user from now
        /// on; throws Win32Exception when the logon fails.
        /// </summary>
        public void Impersonate(string username, string password)
        {
            string domain = null;
            string user = username;
            int separator = username.IndexOf('\\');
            if (separator >= 0)
            {
                domain = username.Substring(0, separator);
                user = username.Substring(separator + 1);
            }

            IntPtr newToken;
            if (!LogonUser(user, domain, password, LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_WINNT50, out newToken))
            {
                int error = Marshal.GetLastWin32Error();
                throw new Win32Exception(error, "Unable to log on as " + username + ": " + new Win32Exception(error).Message);
            }

            this.token = newToken;
            this.loginUser = username;
            this.doImpersonate = true;
        }

        /// <summary>
        /// Makes the calling thread act as the logged on user until the returned context is
        /// disposed; null when the console's own login is used.
        /// </summary>
        internal WindowsImpersonationContext ImpersonateLogin()
        {
            if (!this.doImpersonate)
            {
                return null;
            }
            return WindowsIdentity.Impersonate(this.token);
        }

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool LogonUser(string username, string domain, string password, int logonType, int logonProvider, out IntPtr token);
    }
}
