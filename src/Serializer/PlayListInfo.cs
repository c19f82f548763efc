/*
 * Holds a playlist title and serializes it through ISerializable under the key "Title". The
 * constructor taking SerializationInfo and StreamingContext reads that same key back, so the two
 * names must stay identical.
 */
using System;
using System.Windows.Forms;

using System.Runtime.Serialization;

namespace uTube_Grab_Manager.Serializer
{
    [Serializable()]
    public class PlayListInfo : ISerializable
    {

        public string _title;
      
        public PlayListInfo()
        {

        }


        public PlayListInfo(SerializationInfo info, StreamingContext ctxt)
        {

            _title= (string)info.GetValue
                ("Title", typeof(string));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {

            info.AddValue("Title", _title);

        }
    }
}
