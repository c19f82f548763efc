/*
 * Wraps a playlist's list of TrackInfo so it can be serialized as one value under the key
 * "PlayListTracks".
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace uTube_Grab_Manager.Serializer
{
    [Serializable()]
    public class PlayListTracksToSerialize : ISerializable
    {
        private List<TrackInfo> playListTracks;

        public List<TrackInfo> PlayListTracks
        {
            get { return playListTracks; }
            set { playListTracks = value; }
        }


        public PlayListTracksToSerialize()
        {

        }


        public PlayListTracksToSerialize(SerializationInfo info, StreamingContext ctxt)
        {

            // Reads the key that GetObjectData writes. Renaming either side makes existing saved
            // data fail to load, and TrackInfo must itself be serializable.
            playListTracks = (List<TrackInfo>)info.GetValue
                ("PlayListTracks", typeof(List<TrackInfo>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {

            info.AddValue("PlayListTracks", PlayListTracks);

        }
    }
}
