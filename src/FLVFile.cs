using System.Collections.Generic;
using System.IO;

namespace uTube_Grab_Manager
{
    /// <summary>
    /// Reads an FLV file tag by tag and writes its MP3 audio to "base.mp3" and the video
    /// timestamps to "base.txt" (timecode format v2).
    /// </summary>
    class FLVFile
    {
        private string _path;

        public FLVFile(string path)
        {
            _path = path;
        }

        public void ExtractStreams(bool extractAudio, bool extractVideo, bool extractTimeCodes, string outputPathBase)
        {
            // extractVideo is accepted but there is no video writer, so video data is not written.
            IAudioWriter _audioWriter = null;
            List<uint> _videoTimeStamps = new List<uint>();

            using (FileStream _fs = new FileStream(_path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // Header: "FLV", version, flags, then the header size (32-bit big-endian).
                byte[] _header = new byte[9];
                if (Read(_fs, _header) < 9 || _header[0] != 'F' || _header[1] != 'L' || _header[2] != 'V')
                {
                    throw new InvalidDataException("Not an FLV file: " + _path);
                }
                _fs.Seek(BigEndian(_header, 5, 4), SeekOrigin.Begin);

                try
                {
                    // Each tag follows a 4-byte PreviousTagSize; its 11-byte header holds the type,
                    // 24-bit data size, 24-bit timestamp plus an upper 8 bits, and 24-bit stream id.
                    byte[] _tagHeader = new byte[15];
                    while (Read(_fs, _tagHeader) == 15)
                    {
                        int _tagType = _tagHeader[4] & 0x1F;
                        int _dataSize = (int)BigEndian(_tagHeader, 5, 3);
                        uint _timeStamp = BigEndian(_tagHeader, 8, 3) | ((uint)_tagHeader[11] << 24);

                        byte[] _data = new byte[_dataSize];
                        if (Read(_fs, _data) < _dataSize)
                        {
                            break; // truncated last tag
                        }

                        if (_tagType == 8 && extractAudio && _dataSize > 1)
                        {
                            // The upper 4 bits of the first byte are the sound format; 2 is MP3 and the
                            // rest of the tag is MP3 frame bytes. Other formats are skipped.
                            if ((_data[0] >> 4) == 2)
                            {
                                if (_audioWriter == null)
                                {
                                    _audioWriter = new MP3Writer(outputPathBase + ".mp3");
                                }
                                byte[] _chunk = new byte[_dataSize - 1];
                                System.Array.Copy(_data, 1, _chunk, 0, _chunk.Length);
                                _audioWriter.WriteChunk(_chunk);
                            }
                        }
                        else if (_tagType == 9)
                        {
                            _videoTimeStamps.Add(_timeStamp);
                        }
                    }
                }
                finally
                {
                    if (_audioWriter != null)
                    {
                        _audioWriter.Finish();
                    }
                }
            }

            if (extractTimeCodes && _videoTimeStamps.Count > 0)
            {
                using (StreamWriter _sw = new StreamWriter(outputPathBase + ".txt"))
                {
                    _sw.WriteLine("# timecode format v2");
                    foreach (uint _timeStamp in _videoTimeStamps)
                    {
                        _sw.WriteLine(_timeStamp);
                    }
                }
            }
        }

        // Reads until the buffer is full or the file ends; returns the bytes read.
        private static int Read(Stream stream, byte[] buffer)
        {
            int _total = 0;
            int _count;
            while (_total < buffer.Length && (_count = stream.Read(buffer, _total, buffer.Length - _total)) > 0)
            {
                _total += _count;
            }
            return _total;
        }

        private static uint BigEndian(byte[] buffer, int offset, int length)
        {
            uint _value = 0;
            for (int i = 0; i < length; i++)
            {
                _value = (_value << 8) | buffer[offset + i];
            }
            return _value;
        }
    }

    // Named by IVideoWriter.Finish; no video writer exists, so it carries nothing.
    struct FractionUInt32
    {
    }
}
