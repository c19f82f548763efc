/*
 * Stores one track's descriptive text and makes it binary-serializable. GetObjectData writes eight
 * of the fields under fixed string keys, and the deserialization constructor reads the same keys
 * back.
 */
using System;
using System.Runtime.Serialization;

namespace uTube_Grab_Manager.Serializer
{
    [Serializable]
    public class TrackInfo : ISerializable
    {
        /// <summary>
        /// All fields are public strings that callers set directly; the parameterless constructor
        /// leaves each one null.
        /// </summary>
        public string _title;
        public string _seconds;
        public string _mediacategory;
        public string _author;
        public string _content;
        public string _thumbnail;
        public string _location;
        public string _playList;
        public string _published;
        public string _updated;
        public string _url;
        public TrackInfo()
        {
        }
        #region Implementation of ISerializable
        /// <summary>
        /// The formatter calls this constructor when deserializing. Each key must match one written
        /// by GetObjectData, because GetValue throws a SerializationException for a key missing
        /// from the stream.
        /// </summary>
        public TrackInfo(SerializationInfo info, StreamingContext ctxt)
        {
            _title = (string)info.GetValue("Title", typeof(string));
            _seconds = (string)info.GetValue("Seconds", typeof(string));
            _mediacategory = (string)info.GetValue("Mediacategory", typeof(string));
            _author = (string)info.GetValue("Author", typeof(string));
            _content = (string)info.GetValue("Content", typeof(string));
            _thumbnail = (string)info.GetValue("Thumbnail", typeof(string));
            _location = (string)info.GetValue("Location", typeof(string));
            _playList = (string)info.GetValue("PlayList", typeof(string));
        }
        /// <summary>
        /// Only title through playlist are written. _published, _updated and _url are not stored,
        /// so after a round trip they come back null.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("Title", _title);
            info.AddValue("Seconds", _seconds);
            info.AddValue("Mediacategory", _mediacategory);
            info.AddValue("Author", _author);
            info.AddValue("Content", _content);
            info.AddValue("Thumbnail", _thumbnail);
            info.AddValue("Location", _location);
            info.AddValue("PlayList", _playList);
        }
        #endregion
    }
}
