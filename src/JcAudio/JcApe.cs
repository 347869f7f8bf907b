using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace JcAudio
{
    /// <summary>
    /// Monkey's Audio decoding, handed on to ffmpeg.
    /// </summary>
    public static class JcApe
    {
        public static event EventHandler<JcAudioProgressEventArgs> DecompressProgress;

        /// <summary>
        /// Decodes an APE file to a WAV beside it. Returns the WAV, or null when ffmpeg fails or a
        /// handler stops it. Without keepSource the APE is deleted once the WAV is written.
        /// </summary>
        public static string Decompress(string ape, bool keepSource)
        {
            return Decompress(ape, keepSource, DecompressProgress);
        }
        internal static string Decompress(string ape, bool keepSource, EventHandler<JcAudioProgressEventArgs> progress)
        {
            string wav = Path.ChangeExtension(ape, ".wav");
            double duration = 0;
            // ffmpeg tells "Duration: hh:mm:ss.ss" first, then "time=hh:mm:ss.ss" as it goes.
            string result = JcProcess.Run("ffmpeg", "-nostdin -y -i " + JcProcess.Quote(ape) + " -f wav " + JcProcess.Quote(wav), ape, wav,
                line =>
                {
                    Match m = Regex.Match(line, @"(Duration: |time=)(\d+):(\d+):(\d+(\.\d+)?)");
                    if (!m.Success)
                    {
                        return -1;
                    }
                    double seconds = int.Parse(m.Groups[2].Value) * 3600 + int.Parse(m.Groups[3].Value) * 60
                        + double.Parse(m.Groups[4].Value, CultureInfo.InvariantCulture);
                    if (m.Groups[1].Value != "time=")
                    {
                        duration = seconds;
                        return -1;
                    }
                    return duration > 0 ? seconds / duration : -1;
                },
                progress);
            if (result != null && !keepSource)
            {
                File.Delete(ape);
            }
            return result;
        }
    }
}
