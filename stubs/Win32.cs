// Stand-in for kernel32's named mutex, which is not on this machine: the name is an flock(2) lock
// on a file in the temp folder, held until the process ends, as the Windows handle is.
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace iTunesAssistant
{
    static class Win32
    {
        public const int ERROR_ALREADY_EXISTS = 183;
        const int O_RDWR = 2;
        const int O_CREAT = 64;
        const int LOCK_EX = 2;
        const int LOCK_NB = 4;
        static int _lastError;

        [DllImport("libc", SetLastError = true)]
        static extern int open(string path, int flags, int mode);
        [DllImport("libc")]
        static extern int flock(int fd, int operation);

        /// <summary>
        /// While another holder has the name, GetLastError right after gives ERROR_ALREADY_EXISTS.
        /// </summary>
        public static IntPtr CreateMutex(object mutexAttributes, bool initialOwner, string name)
        {
            int fd = open(Path.Combine(Path.GetTempPath(), name + ".mutex"), O_RDWR | O_CREAT, Convert.ToInt32("644", 8));
            _lastError = fd >= 0 && flock(fd, LOCK_EX | LOCK_NB) != 0 ? ERROR_ALREADY_EXISTS : 0;
            return new IntPtr(fd);
        }
        public static int GetLastError()
        {
            return _lastError;
        }
    }
}
