/*
 * Wraps a list of AutoCompleteInfo entries so the list is written and read back under the single
 * key "AutoCompleteInfo".
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace uTube_Grab_Manager.Serializer
{
    [Serializable()]
    public class AutoCompleteInfoToSerialize : ISerializable
    {
        private List<AutoCompleteInfo> titles;
        public List<AutoCompleteInfo> Titles
        {
            get { return titles; }
            set { titles = value; }
        }

        public AutoCompleteInfoToSerialize() { }

        /// <summary>
        /// The serializer calls this constructor on deserialization. The key must match the one
        /// written in GetObjectData, or GetValue throws.
        /// </summary>
        public AutoCompleteInfoToSerialize(SerializationInfo info, StreamingContext ctxt)
        {
            this.titles = (List<AutoCompleteInfo>)info.GetValue("AutoCompleteInfo", typeof(List<AutoCompleteInfo>));
        }
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("AutoCompleteInfo", this.Titles);
        }
    }
}
