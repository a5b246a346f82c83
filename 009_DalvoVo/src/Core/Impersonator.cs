/*
 * Runs the calling thread as another Windows user until Dispose, through the Win32 logon, profile
 * and handle functions it imports. The constructor logs the user on to get a token, optionally
 * loads that user's profile, and then impersonates the token. Dispose undoes the impersonation,
 * unloads the profile and closes the token, in that order, and resets each field so a second call
 * does nothing.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace DalvoVo.Core
{
    /// <summary>
    /// Runs the calling thread as another Windows user from construction until Dispose: logs the user
    /// on, impersonates the logon token, and undoes both on Dispose. Windows only.
    /// </summary>
    public class Impersonator : IDisposable
    {
        /// <summary>
        /// Lets LogonUser choose the standard logon provider.
        /// </summary>
        private const int LogonProviderDefault = 0;

        private WindowsImpersonationContext _context;
        private IntPtr _token = IntPtr.Zero;
        private ProfileInfo _profile;

        public Impersonator(string userName, string domainName, string password)
            : this(userName, domainName, password, LoginType.Interactive, ProfileBehaviour.DontLoad)
        {
        }

        public Impersonator(string userName, string domainName, string password, LoginType loginType, ProfileBehaviour profileBehaviour)
        {
            if (!LogonUser(userName, domainName, password, (int)loginType, LogonProviderDefault, out _token))
            {
                // No token was produced, so there is nothing to release before throwing.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            if (profileBehaviour == ProfileBehaviour.Load)
            {
                // The API takes the structure's size in its first field, so Size is the marshalled
                // size.
                _profile = new ProfileInfo { Size = Marshal.SizeOf(typeof(ProfileInfo)), UserName = userName };
                if (!LoadUserProfile(_token, ref _profile))
                {
                    // Read before Dispose, whose own calls could overwrite the last error; here
                    // Dispose only closes the token, since no profile handle and no impersonation
                    // exist yet.
                    int error = Marshal.GetLastWin32Error();
                    Dispose();
                    throw new Win32Exception(error);
                }
            }

            _context = WindowsIdentity.Impersonate(_token);
        }

        public void Dispose()
        {
            if (_context != null)
            {
                _context.Undo();
                _context = null;
            }

            // Profile is still zero when no profile was loaded, so the unload is skipped then; the
            // token is closed last because the unload needs it.
            if (_profile.Profile != IntPtr.Zero)
            {
                UnloadUserProfile(_token, _profile.Profile);
                _profile.Profile = IntPtr.Zero;
            }

            if (_token != IntPtr.Zero)
            {
                CloseHandle(_token);
                _token = IntPtr.Zero;
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct ProfileInfo
        {
            public int Size;
            public int Flags;
            public string UserName;
            public string ProfilePath;
            public string DefaultPath;
            public string ServerName;
            public string PolicyPath;
            public IntPtr Profile;
        }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("userenv.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LoadUserProfile(IntPtr token, ref ProfileInfo profileInfo);

        [DllImport("userenv.dll", SetLastError = true)]
        private static extern bool UnloadUserProfile(IntPtr token, IntPtr profile);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);
    }
}
