using System;

namespace JcControl
{
    public static class JcUtility
    {
        /// <summary>
        /// The folder that the program runs from.
        /// </summary>
        public static string GetAppDir()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }
    }
}
