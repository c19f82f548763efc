/*
 * Audio sinks take raw chunks; video sinks also take a timestamp and frame type, and finish with
 * an average frame rate.
 */
using System.IO;

namespace uTube_Grab_Manager
{
    interface IAudioWriter
    {
        void WriteChunk(byte[] chunk);
        void Finish();

        string Path { get; }
    }

    interface IVideoWriter
    {
        void WriteChunk(byte[] chunk, uint timeStamp, int frameType);
        void Finish(FractionUInt32 averageFrameRate);

        string Path { get; }
    }
}
