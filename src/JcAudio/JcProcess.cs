using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace JcAudio
{
    /// <summary>
    /// Runs an encoder or decoder as a child process, raising its progress as it reads it from the
    /// child's standard error.
    /// </summary>
    static class JcProcess
    {
        /// <summary>
        /// parse turns a line of the child's standard error into a fraction done, or a negative
        /// number for a line without one. Returns output, or null when the child fails or a handler
        /// stops it; then the partial output is removed.
        /// </summary>
        public static string Run(string program, string arguments, string file, string output,
            Func<string, double> parse, EventHandler<JcAudioProgressEventArgs> progress)
        {
            ProcessStartInfo info = new ProcessStartInfo(program, arguments);
            info.UseShellExecute = false;
            info.CreateNoWindow = true;
            info.RedirectStandardError = true;
            bool stopped = false;
            using (Process process = Process.Start(info))
            {
                StringBuilder line = new StringBuilder();
                int c;
                while (!stopped && (c = process.StandardError.Read()) >= 0)
                {
                    if (c != '\r' && c != '\n')
                    {
                        line.Append((char)c);
                        continue;
                    }
                    double percent = parse(line.ToString());
                    line.Length = 0;
                    if (percent >= 0 && progress != null)
                    {
                        JcAudioProgressEventArgs e = new JcAudioProgressEventArgs(file, Math.Min(1, percent));
                        progress(null, e);
                        if (!e.Continue)
                        {
                            stopped = true;
                            process.Kill();
                        }
                    }
                }
                process.WaitForExit();
                if (!stopped && process.ExitCode == 0 && File.Exists(output))
                {
                    return output;
                }
            }

            File.Delete(output);
            return null;
        }
        public static string Quote(string path)
        {
            return "\"" + path.Replace("\"", "\\\"") + "\"";
        }
    }
}
