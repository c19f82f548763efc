/*
 * Wraps the playlist list for ISerializable serialization: GetObjectData writes it under the key
 * "Playlists" and the deserialization constructor reads that same key, so both names must stay in
 * step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace uTube_Grab_Manager.Serializer
{
    [Serializable]
    public class PlayListToSerialize : ISerializable
    {
        List<PlayListInfo> playlists;
        public List<PlayListInfo> Playlists
        {
            get { return playlists; }
            set { playlists = value; }
        }

        /// <summary>
        /// Used when building an object to save; Playlists stays null until it is set.
        /// </summary>
        public PlayListToSerialize()
        {

        }

        public PlayListToSerialize(SerializationInfo info, StreamingContext ctxt)
        {
            playlists = (List<PlayListInfo>)info.GetValue("Playlists", typeof(List<PlayListInfo>));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Playlists", Playlists);
        }
    }
}
