using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace JcAudio
{
    /// <summary>
    /// Cue sheets over an APE or WAV image.
    /// </summary>
    public static class JcCueSheet
    {
        /// <summary>
        /// Cue sheet times are mm:ss:ff with 75 frames a second.
        /// </summary>
        public const int FramesPerSecond = 75;
        public static event EventHandler<JcAudioProgressEventArgs> DecompressProgress;
        public static event EventHandler<JcAudioProgressEventArgs> SplitProgress;

        /// <summary>
        /// Makes the WAV image that the sheet's FILE line names: an APE image is decoded beside
        /// itself, a WAV image is used as it is.
        /// </summary>
        public static bool Decompress(string cue, bool keepSource)
        {
            string image = ReadSheet(cue, null, null, null);
            if (!image.EndsWith(".ape", StringComparison.OrdinalIgnoreCase))
            {
                return File.Exists(image);
            }
            return JcApe.Decompress(image, keepSource, DecompressProgress) != null;
        }
        /// <summary>
        /// Cuts the WAV image into one WAV a track, from its INDEX 01 to the next track's or the
        /// end, named by number and TITLE in the sheet's folder. Returns the files, or null when a
        /// handler stops it. An image decoded from APE was made by the import and is deleted
        /// afterwards; a WAV image only without keepSource.
        /// </summary>
        public static string[] Split(string cue, bool keepSource)
        {
            List<int> numbers = new List<int>();
            List<string> titles = new List<string>();
            List<long> frames = new List<long>();
            string image = ReadSheet(cue, numbers, titles, frames);
            string wav = Path.ChangeExtension(image, ".wav");
            List<string> files = new List<string>();
            using (FileStream input = File.OpenRead(wav))
            {
                BinaryReader reader = new BinaryReader(input);
                byte[] format = null;
                long dataSize = 0;
                // RIFF, its size, WAVE, then chunks of an id and a size, each padded to an even size.
                input.Position = 12;
                while (input.Position < input.Length)
                {
                    string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    long size = reader.ReadUInt32();
                    if (id == "data")
                    {
                        dataSize = Math.Min(size, input.Length - input.Position);
                        break;
                    }
                    byte[] chunk = reader.ReadBytes((int)size + (int)(size & 1));
                    if (id == "fmt ")
                    {
                        format = chunk;
                    }
                }
                int sampleRate = BitConverter.ToInt32(format, 4);
                int blockAlign = BitConverter.ToInt16(format, 12);
                long dataStart = input.Position;

                for (int i = 0; i < numbers.Count; i++)
                {
                    long start = frames[i] * sampleRate / FramesPerSecond * blockAlign;
                    long end = i + 1 < numbers.Count ? frames[i + 1] * sampleRate / FramesPerSecond * blockAlign : dataSize;
                    string name = (numbers[i].ToString("00") + " " + titles[i]).Trim();
                    foreach (char c in Path.GetInvalidFileNameChars())
                    {
                        name = name.Replace(c, '_');
                    }
                    string file = Path.Combine(Path.GetDirectoryName(cue), name + ".wav");
                    files.Add(file);
                    input.Position = dataStart + start;
                    if (!WriteWav(input, format, end - start, file, dataStart, dataSize))
                    {
                        File.Delete(file);
                        return null;
                    }
                }
            }

            if (!keepSource || !image.Equals(wav, StringComparison.OrdinalIgnoreCase))
            {
                File.Delete(wav);
            }
            return files.ToArray();
        }

        /// <summary>
        /// Returns the image that the FILE line names, in the sheet's folder, and fills the
        /// tracks' numbers, titles and INDEX 01 frames where lists are given.
        /// </summary>
        static string ReadSheet(string cue, List<int> numbers, List<string> titles, List<long> frames)
        {
            string image = null;
            int tracks = 0;
            foreach (string raw in File.ReadAllLines(cue))
            {
                string line = raw.Trim();
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length < 2)
                {
                    continue;
                }
                string keyword = words[0].ToUpperInvariant();
                if (keyword == "FILE")
                {
                    image = Path.Combine(Path.GetDirectoryName(cue), Unquote(line.Substring(4, line.LastIndexOf(' ') - 4)));
                }
                else if (keyword == "TRACK")
                {
                    tracks++;
                    if (numbers != null)
                    {
                        numbers.Add(int.Parse(words[1]));
                        titles.Add("");
                        frames.Add(0);
                    }
                }
                else if (keyword == "TITLE" && tracks > 0 && titles != null)
                {
                    titles[tracks - 1] = Unquote(line.Substring(5));
                }
                else if (keyword == "INDEX" && words[1] == "01" && frames != null)
                {
                    string[] time = words[2].Split(':');
                    frames[tracks - 1] = (int.Parse(time[0]) * 60L + int.Parse(time[1])) * FramesPerSecond + int.Parse(time[2]);
                }
            }
            return image;
        }
        static string Unquote(string text)
        {
            return text.Trim().Trim('"');
        }
        /// <summary>
        /// Copies length bytes from the image into a new WAV with the image's format, raising
        /// SplitProgress as it goes. False when a handler stops it.
        /// </summary>
        static bool WriteWav(FileStream input, byte[] format, long length, string file, long dataStart, long dataSize)
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(file)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                writer.Write((uint)(4 + 8 + format.Length + 8 + length));
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(format.Length);
                writer.Write(format);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write((uint)length);
                byte[] buffer = new byte[1 << 20];
                while (length > 0)
                {
                    int read = input.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
                    if (read <= 0)
                    {
                        break;
                    }
                    writer.Write(buffer, 0, read);
                    length -= read;
                    JcAudioProgressEventArgs e = new JcAudioProgressEventArgs(file, (double)(input.Position - dataStart) / dataSize);
                    if (SplitProgress != null)
                    {
                        SplitProgress(null, e);
                    }
                    if (!e.Continue)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
    }
}
