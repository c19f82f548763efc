using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace uTube_Grab_Manager.Serializer
{
    [Serializable]
    public class TrackToSerialize : ISerializable
    {
        List<TrackInfo> tracks = null;
        public List<TrackInfo> Tracks
        {
            set { tracks = value; }
            get { return tracks; }
        }

        public TrackToSerialize()
        {
        }

        /// <summary>
        /// The formatter calls this constructor; the "Tracks" key must match the one written in
        /// GetObjectData.
        /// </summary>
        public TrackToSerialize(SerializationInfo info, StreamingContext ctxt)
        {
            //Get the values from info and assign them to the appropriate properties
            tracks = (List<TrackInfo>)info.GetValue("Tracks", typeof(List<TrackInfo>));
        }

        /// <summary>
        /// Writes null when Tracks was never set.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            //Serialize the values you need like this
            info.AddValue("Tracks", Tracks);
        }
    }
}
