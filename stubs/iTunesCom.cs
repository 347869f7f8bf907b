// Stand-in for iTunes and its COM interface, which do not run here. The library is one plain text
// file, read when an iTunes is created and written at each change: a line "[name]" starts a
// playlist, the first one being the library's own; each other line is a track's location. The
// path comes from ITUNES_LIBRARY, else ~/.itunes-stand-in/Library.txt.
using System;
using System.Collections.Generic;
using System.IO;

namespace iTunesCom
{
    public class iTunes
    {
        internal readonly List<Playlist> _playlists = new List<Playlist>();

        public iTunes()
        {
            Playlist current = null;
            foreach (string line in File.ReadAllLines(LibraryPath))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2);
                    current = _playlists.Count == 0 ? new Playlist(this, name) : new UserPlaylist(this, name);
                    _playlists.Add(current);
                }
                else if (line.Trim().Length > 0)
                {
                    current._tracks.Add(line.Trim());
                }
            }
        }

        static string LibraryPath
        {
            get
            {
                return Environment.GetEnvironmentVariable("ITUNES_LIBRARY")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".itunes-stand-in", "Library.txt");
            }
        }
        /// <summary>
        /// iTunes counts as installed when its library is there.
        /// </summary>
        public static bool Detect()
        {
            return File.Exists(LibraryPath);
        }

        public bool Minimized { get; set; }
        public Playlists Playlists
        {
            get { return new Playlists(this); }
        }
        public Tracks Tracks
        {
            get { return new Tracks(_playlists[0]); }
        }
        public UserPlaylist CreatePlaylist(string name)
        {
            UserPlaylist playlist = new UserPlaylist(this, name);
            _playlists.Add(playlist);
            Save();
            return playlist;
        }

        internal void Save()
        {
            List<string> lines = new List<string>();
            foreach (Playlist playlist in _playlists)
            {
                lines.Add("[" + playlist.Name + "]");
                lines.AddRange(playlist._tracks);
            }
            File.WriteAllLines(LibraryPath, lines);
        }
    }

    public class Playlist
    {
        internal readonly iTunes _owner;
        internal readonly List<string> _tracks = new List<string>();

        internal Playlist(iTunes owner, string name)
        {
            _owner = owner;
            Name = name;
        }
        public string Name { get; private set; }
    }

    public class UserPlaylist : Playlist
    {
        internal UserPlaylist(iTunes owner, string name) : base(owner, name)
        {
        }
        /// <summary>
        /// Adds the file to this playlist, and to the library when it is not there yet.
        /// </summary>
        public void AddFile(string path)
        {
            path = Path.GetFullPath(path);
            if (!_owner._playlists[0]._tracks.Contains(path))
            {
                _owner._playlists[0]._tracks.Add(path);
            }
            _tracks.Add(path);
            _owner.Save();
        }
    }

    public class Playlists
    {
        readonly iTunes _owner;

        internal Playlists(iTunes owner)
        {
            _owner = owner;
        }
        /// <summary>
        /// null when no playlist has that name.
        /// </summary>
        public Playlist ItemByName(string name)
        {
            return _owner._playlists.Find(p => p.Name == name);
        }
    }

    public class Tracks
    {
        readonly Playlist _playlist;

        internal Tracks(Playlist playlist)
        {
            _playlist = playlist;
        }
        public int Count
        {
            get { return _playlist._tracks.Count; }
        }
        /// <summary>
        /// A web address is a stream: a Track, not a FileOrCdTrack.
        /// </summary>
        public Track this[int index]
        {
            get
            {
                string location = _playlist._tracks[index];
                return location.Contains("://") ? new Track(_playlist._owner, location) : new FileOrCdTrack(_playlist._owner, location);
            }
        }
    }

    public class Track
    {
        readonly iTunes _owner;
        internal readonly string _location;

        internal Track(iTunes owner, string location)
        {
            _owner = owner;
            _location = location;
        }
        /// <summary>
        /// Removes the track from the library and from every playlist.
        /// </summary>
        public void Delete()
        {
            foreach (Playlist playlist in _owner._playlists)
            {
                playlist._tracks.Remove(_location);
            }
            _owner.Save();
        }
    }

    public class FileOrCdTrack : Track
    {
        internal FileOrCdTrack(iTunes owner, string location) : base(owner, location)
        {
        }
        public string Location
        {
            get { return _location; }
        }
    }
}
