using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace JcAudio
{
    /// <summary>
    /// MP3 encoding, handed on to lame.
    /// </summary>
    public static class JcMp3
    {
        public static event EventHandler<JcAudioProgressEventArgs> CompressProgress;

        /// <summary>
        /// Encodes a WAV file to an MP3 beside it at bitRate kbit/s. Returns the MP3, or null when
        /// the file is no WAV, lame fails or a handler stops it. Without keepSource the WAV is
        /// deleted once the MP3 is written.
        /// </summary>
        public static string Compress(string wav, int bitRate, bool keepSource)
        {
            // lame reads any file that is no WAV as raw samples, so only a RIFF WAVE file is handed on.
            byte[] header = new byte[12];
            using (FileStream stream = File.OpenRead(wav))
            {
                stream.Read(header, 0, header.Length);
            }
            if (Encoding.ASCII.GetString(header, 0, 4) != "RIFF" || Encoding.ASCII.GetString(header, 8, 4) != "WAVE")
            {
                return null;
            }
            string mp3 = Path.ChangeExtension(wav, ".mp3");

            // lame's progress lines read "  frame/frames  (nn%)|...".
            string result = JcProcess.Run("lame", "-b " + bitRate + " " + JcProcess.Quote(wav) + " " + JcProcess.Quote(mp3), wav, mp3,
                line =>
                {
                    Match m = Regex.Match(line, @"^\s*(\d+)/(\d+)\s+\(");
                    return m.Success ? double.Parse(m.Groups[1].Value) / double.Parse(m.Groups[2].Value) : -1;
                },
                CompressProgress);
            if (result != null && !keepSource)
            {
                File.Delete(wav);
            }
            return result;
        }
    }
}
