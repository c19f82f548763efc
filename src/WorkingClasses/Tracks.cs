/*
 * Keeps the media library in a static list of TrackInfo that InitTracks loads from
 * "LibraryIndex.txt". Add and Delete write the whole list back to that file after each change. Add
 * treats the title as a track's identity, while Delete matches title and url together.
 */
using System.Collections.Generic;
using uTube_Grab_Manager.Serializer;

namespace uTube_Grab_Manager.WorkingClasses
{
    public class Tracks
    {
        public static List<TrackInfo> _myTracks = new List<TrackInfo>();

        public static void InitTracks()
        {
            _myTracks = Tracks.GetTracks();
        }

        public static List<TrackInfo> GetTracks()
        {

            // The relative file name resolves against the process's current directory, not the
            // startup folder.
            TrackToSerialize myObject = Serializer.Serializer.DeSerializeTrackObject("LibraryIndex.txt");

            if (myObject != null)
            {
                return myObject.Tracks;
            }
            else
            {
                // A null result leaves _myTracks null after InitTracks, and Add replaces it with
                // an empty list before using it.
                return null;
            }

        }

        static bool isDuplicate(string _title)
        {
            bool _isDuplicate = false;

            foreach (TrackInfo _info in _myTracks)
            {
                // The comparison is exact and case-sensitive, so "Song" and "song" count as
                // different tracks.
                if (_info._title == _title)
                {
                    _isDuplicate = true;
                    break;
                }

            }

            return _isDuplicate;
        }

        public static bool Add(string _title , string _seconds , string _mediacategory , string _author
                                , string _content , string _thumbnail ,string _location , string _playList)
        {
            
            TrackInfo _info = new TrackInfo();
            _info._title = _title;
            _info._author = _author;
            _info._content = _content;
            _info._location = _location;
            _info._mediacategory = _mediacategory;
            _info._playList = _playList;
            _info._seconds = _seconds;
            _info._thumbnail = _thumbnail;
                   

            // This check must come before isDuplicate, whose foreach would throw on a null list.
            if (_myTracks == null)
            {
                _myTracks = new List<TrackInfo>();
            }

            // A duplicate title returns false with nothing added and the file left untouched.
            if (isDuplicate(_title))
            {
                return false;
            }

            _myTracks.Add(_info);

            SaveObject();
            return true;
        }


        static void SaveObject()
        {
            
                TrackToSerialize _myTracksToSerialize = new TrackToSerialize();
                _myTracksToSerialize.Tracks = _myTracks;


                Serializer.Serializer _ser = new Serializer.Serializer();

                _ser.SerializeObject("LibraryIndex.txt", _myTracksToSerialize);
        }

        public static void Delete(TrackInfo _trackInfo)
        {
            foreach (TrackInfo _track in _myTracks)
            {
                if (_track._title == _trackInfo._title && _track._url == _trackInfo._url)
                {
                    _myTracks.Remove(_track);
                    // Leaving the loop right after Remove is required, because continuing a
                    // foreach over a list changed inside it throws InvalidOperationException. Only
                    // the first match is removed.
                    break;
                }
            }

            // The file is saved even when no track matched, rewritten with the unchanged list.
            SaveObject();
        }

    }
}
