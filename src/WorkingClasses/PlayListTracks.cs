using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using uTube_Grab_Manager.Serializer;
using System.Windows.Forms;


namespace uTube_Grab_Manager.WorkingClasses
{
    /// <summary>
    /// Static holder for the tracks of one playlist at a time. Every method works on the same
    /// shared list.
    /// </summary>
    public class PlayListTracks
    {
        
        /// <summary>
        /// Holds whichever playlist InitPlayListTracks loaded last. RenameTrack, Delete and
        /// SaveObject use the name only to build the file path, so it must be the playlist that was
        /// loaded.
        /// </summary>
        private static List<TrackInfo> _tracks = new List<TrackInfo>();
        /// <summary>
        /// This method reads the 8pl file and initialize _tracks object
        /// </summary>
        /// <param name="_playListName">Name of the playlist</param>
        /// <returns>Tracks relating to a particular playlist</returns>
        public static List<TrackInfo> InitPlayListTracks(string _playListName)
        {
            _tracks = PlayListTracks.GetPlayListTracks(_playListName);
            // A missing or unreadable file leaves an empty list, so later calls never see a null
            // list.
            if (_tracks == null)
            {
                _tracks = new List<TrackInfo>();
            }
            return _tracks;
        }
        /// <summary>
        /// This method renames the title of a track within a palylist(8pl) file
        /// </summary>
        /// <param name="_existingName">The current title</param>
        /// <param name="_newName">The new title</param>
        public static void RenameTrack(string _existingName, string _newName,string _playListName)
        {
            // Only the first track with a matching title is renamed. The file is rewritten only
            // when a match is found.
            foreach (TrackInfo _track in _tracks)
            {
                if (_track._title == _existingName)
                {
                    _track._title = _newName;
                    PlayListTracks.SaveObject(_playListName);
                    return;
                }
            }
        }

        /// <summary>
        /// This method retrieves the tracks associated with a particular playlist
        /// </summary>
        /// <param name="_playListName">Name of the playlist</param>
        /// <returns>Returns the tracks for a particular playlist</returns>
        public static List<TrackInfo> GetPlayListTracks(string _playListName)
        {
            // The path is built from the name, so "Music" gives StartupPath\PlayLists\Music.8pl.
            PlayListTracksToSerialize _pl = Serializer.Serializer.DeSerializePlayListTracksObject(Application.StartupPath + "\\PlayLists\\" + _playListName + ".8pl");
            if (_pl == null) {return null;}
            return _pl.PlayListTracks;
        }

        /// <summary>
        /// This method determines if a video title being saved to a particular playlist has already been saved there before
        /// </summary>
        /// <param name="_title">Name of the video</param>
        /// <returns>True if the title already exists in the playlist</returns>
        private static bool isDuplicate(String _title)
        {
            bool _duplicateTitle = false;
            if (_tracks != null)
            {
                foreach (TrackInfo _track in _tracks)
                {
                    if (_track._title == _title)
                    {
                        _duplicateTitle = true;
                        break;
                    }
                }
            }
            return _duplicateTitle;
        }

        /// <summary>
        /// This method saves the trackinf object as an .8pl file under the playlist directory
        /// </summary>
        /// <param name="_playListName">Name of the playlist</param>
        public static void SaveObject(String _playListName)
        {
            PlayListTracksToSerialize _pl = new PlayListTracksToSerialize();
            // The whole in-memory list is written and replaces the file's previous contents.
            _pl.PlayListTracks = _tracks;
            Serializer.Serializer _serializer = new Serializer.Serializer();
            _serializer.SerializeObject(Application.StartupPath + "\\PlayLists\\" + _playListName + ".8pl", _pl);
        }

        /// <summary>
        /// This mehod deletes a track from a playlist
        /// </summary>
        /// <param name="_title">Title of track to delete</param>
        public static void Delete(String _title,String _playListName)
        {
            foreach (TrackInfo _track in _tracks)
            {
                if (_track._title == _title)
                {
                    // Returning right after Remove ends the foreach before its enumerator is used
                    // on the changed list.
                    _tracks.Remove(_track);
                    PlayListTracks.SaveObject(_playListName);
                    return;
                }
            }
        }

        /// <summary>
        /// This method adds a track to an already initiated tracks object
        /// </summary>
        /// <param name="_track">The track to add</param>
        public static void AddTrack(TrackInfo _track)
        {
            // Nothing is written to disk here, so SaveObject must be called to keep the track.
            // Titles are not checked for duplicates.
            _tracks.Add(_track);
        }
    }
}
