using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace uTube_Grab_Manager.Serializer
{
    /// <summary>
    /// Writes the index and playlist objects to their files with the binary formatter and reads
    /// them back. A missing or unreadable file reads back as null.
    /// </summary>
    public class Serializer
    {
        public Serializer()
        {
        }

        /// <summary>
        /// Replaces the file's contents. The folder is created first, as PlayLists\NAME.8pl may be
        /// the first file saved there.
        /// </summary>
        public void SerializeObject(string fileName, object objectToSerialize)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            using (Stream stream = File.Open(fileName, FileMode.Create))
            {
                new BinaryFormatter().Serialize(stream, objectToSerialize);
            }
        }

        private static object DeSerializeObject(string fileName)
        {
            try
            {
                using (Stream stream = File.Open(fileName, FileMode.Open))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
            catch
            {
                return null;
            }
        }

        public static TrackToSerialize DeSerializeTrackObject(string fileName)
        {
            return DeSerializeObject(fileName) as TrackToSerialize;
        }

        public static PlayListToSerialize DeSerializePlayListObject(string fileName)
        {
            return DeSerializeObject(fileName) as PlayListToSerialize;
        }

        public static PlayListTracksToSerialize DeSerializePlayListTracksObject(string fileName)
        {
            return DeSerializeObject(fileName) as PlayListTracksToSerialize;
        }

        public static AutoCompleteInfoToSerialize DeSerializeAutoCompleteInfoObject(string fileName)
        {
            return DeSerializeObject(fileName) as AutoCompleteInfoToSerialize;
        }
    }
}
