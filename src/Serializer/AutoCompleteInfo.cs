using System;
using System.Runtime.Serialization;

namespace uTube_Grab_Manager.Serializer
{
    [Serializable()]
    public class AutoCompleteInfo : ISerializable
    {

        public string _title;

        public AutoCompleteInfo()
        {

        }

        /// <summary>
        /// Deserialization constructor. The "Title" key must stay identical to the one written in
        /// GetObjectData, or the saved search history will not load.
        /// </summary>
        public AutoCompleteInfo(SerializationInfo info, StreamingContext ctxt)
        {

            _title = (string)info.GetValue
                ("Title", typeof(string));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {

            info.AddValue("Title", _title);

        }
    }
}
