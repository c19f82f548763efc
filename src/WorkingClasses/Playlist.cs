/*
 * Keeps the playlist entries in a static list that mirrors the file PlayListIndex.txt.
 * GetPlayLists loads the file into that list, while Add and Delete change it and then rewrite the
 * whole file through SaveObject. LoadPlayList fills a ListView with the tracks of the playlist
 * named by a tree node's text. Titles serve as keys: Add refuses a title already present, and
 * Delete removes the first entry whose title matches.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using uTube_Grab_Manager.Serializer;

namespace uTube_Grab_Manager.WorkingClasses
{
    public class PlayList
    {
        /// <summary>
        /// Starts empty, so Add works before any load; GetPlayLists replaces it with the
        /// deserialized list.
        /// </summary>
        public static List<PlayListInfo> _myPlayLists = new List<PlayListInfo>();
        
        public static List<PlayListInfo> GetPlayLists()
        {
            PlayListToSerialize _playListObject = Serializer.Serializer.DeSerializePlayListObject("PlayListIndex.txt");

            if (_playListObject != null)
            {
                // Add, Delete and the duplicate check work on _myPlayLists, so it follows the file.
                _myPlayLists = _playListObject.Playlists;
                return _playListObject.Playlists;
            }
            else
            {
                // Callers get null when nothing could be deserialized, and _myPlayLists is kept.
                return null;
            }
        }

        public static void LoadPlayList(TreeNode _node, ListView _lv)
        {
            // Cleared first, so the view ends up empty even when the playlist yields no tracks and
            // the method returns early.
            _lv.Items.Clear();
            List<TrackInfo> _tracks = PlayListTracks.InitPlayListTracks(_node.Text);

            if (_tracks == null)
                return;

            foreach (TrackInfo _track in _tracks)
            {
                // Each track is passed with empty strings for the two text arguments, along with
                // the TrackInfo itself.
                General.AddTrack(
                    _track._title,
                    _track._author,
                    _track._mediacategory,
                    _track._seconds,
                    "",
                    "",
                    _lv,
                    _track);
            }
        }
        
        static bool isDuplicate(string _title)
        {
            bool _isDuplicate = false;
            
            // Guards against a null list, which GetPlayLists can assign when a loaded index holds
            // no playlists.
            if (_myPlayLists != null)
            {
                foreach (PlayListInfo _info in _myPlayLists)
                {
                    if (_info._title == _title)
                    {
                        _isDuplicate = true;
                        break;
                    }
                }
            }

            return _isDuplicate;
        }
        
        public static bool Add(string _title)
        {
            #region "Duplicate Check"

            if (isDuplicate(_title))
            {
                return false;
            } 

            #endregion

            #region "Add Opertion"

            PlayListInfo _playList = new PlayListInfo();
            _playList._title = _title;
            _myPlayLists.Add(_playList);

            // The whole list is written after each successful add, so the file matches memory.
            SaveObject(); 

            #endregion

            return true;
        }

        static void SaveObject()
        {
            PlayListToSerialize _playList = new PlayListToSerialize();
            _playList.Playlists = _myPlayLists;

            Serializer.Serializer _serializer = new Serializer.Serializer();
            _serializer.SerializeObject("PlayListIndex.txt", _playList);
        }
        
        public static void Delete(string _title)
        {
            foreach (PlayListInfo _info in _myPlayLists)
            {
                if(_info._title == _title)
                {
                    _myPlayLists.Remove(_info);
                    SaveObject();
                    // The break is required: removing inside foreach and then continuing would
                    // invalidate the enumerator and throw.
                    break;
                }
            }
        }
    }
}
