using System.IO;

namespace uTube_Grab_Manager
{
    /// <summary>
    /// Writes raw MP3 frames, as they come from the FLV audio tags, to an .mp3 file.
    /// </summary>
    class MP3Writer : IAudioWriter
    {
        private string _path;
        private FileStream _fs;

        public MP3Writer(string path)
        {
            _path = path;
            _fs = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Read);
        }

        public void WriteChunk(byte[] chunk)
        {
            _fs.Write(chunk, 0, chunk.Length);
        }

        public void Finish()
        {
            _fs.Close();
        }

        public string Path
        {
            get { return _path; }
        }
    }
}
