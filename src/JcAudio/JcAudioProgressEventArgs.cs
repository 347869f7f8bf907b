using System;

namespace JcAudio
{
    /// <summary>
    /// Percent is the fraction done, 0 to 1. A handler sets Continue to false to stop the work.
    /// </summary>
    public class JcAudioProgressEventArgs : EventArgs
    {
        public JcAudioProgressEventArgs(string file, double percent)
        {
            File = file;
            Percent = percent;
            Continue = true;
        }

        public string File { get; private set; }
        public double Percent { get; private set; }
        public bool Continue { get; set; }
    }
}
