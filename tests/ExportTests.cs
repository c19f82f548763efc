/*
 * Tests the export features. FLVFile extracts the audio of a catalogue video into an MP3, the
 * form's AAC conversion reports its outcome on the splice progress bar, and the export button is
 * enabled only when a track, a folder and a file name are all filled in. Probe runs ffprobe on an
 * output file and returns its text, from which the tests read the container format and duration.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Xunit;

namespace uTube_Grab_Manager.Tests
{
    /// <summary>
    /// The export panel. The export button runs the licence check first, so the conversions
    /// start behind it.
    /// </summary>
    public class ExportTests : ProgramTest
    {
        /// <summary>
        /// Asks ffprobe for only the format name and duration, printed as key=value lines with no
        /// section headers and only errors logged. The path is quoted for names with spaces. The
        /// output is read to the end before WaitForExit, so a full pipe cannot stall the child
        /// process.
        /// </summary>
        private static string Probe(string file)
        {
            Process _probe = Process.Start(new ProcessStartInfo("ffprobe", "-v error -show_entries format=format_name,duration -of default=nw=1 \"" + file + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            string _output = _probe.StandardOutput.ReadToEnd();
            _probe.WaitForExit();
            return _output;
        }

        [Fact]
        public void FLVFileWritesTheAudioStreamAsMp3()
        {
            string _flv = CopyOfCatalogueVideo(CatCucumber, Path.Combine(WorkDir, "in.flv"));

            // The output base name has no extension and is joined with a backslash; the test
            // expects song.mp3 to appear next to it in WorkDir.
            new FLVFile(_flv).ExtractStreams(true, false, true, WorkDir + "\\song");

            byte[] _mp3 = File.ReadAllBytes(Path.Combine(WorkDir, "song.mp3"));
            // An MPEG audio frame begins with 11 set sync bits. Masking the first two bytes with
            // 0xFFE0 keeps just those bits, so, for example, 0xFF 0xFB gives 0xFFFB & 0xFFE0 =
            // 0xFFE0. The file must therefore start directly with a frame.
            Assert.Equal(0xFFE0, ((_mp3[0] << 8) | _mp3[1]) & 0xFFE0);
            string _probe = Probe(Path.Combine(WorkDir, "song.mp3"));
            Assert.Contains("format_name=mp3", _probe);
            // Takes the text after "duration=" (9 characters) to the end of the output, which
            // relies on the duration line being printed after format_name. It is parsed with the
            // invariant culture so the decimal point reads the same everywhere, and it must be
            // close to 3 seconds.
            Assert.InRange(double.Parse(_probe.Substring(_probe.IndexOf("duration=") + 9).Trim(), System.Globalization.CultureInfo.InvariantCulture), 2.9, 3.2);
        }

        [Fact]
        public void TheAacExportWritesTheAacFile()
        {
            frmCentre _form = StartProgram();
            Get<TextBoxX>(_form, "txtSplicePath").Text = WorkDir;
            Get<TextBoxX>(_form, "txSpliceFileName").Text = "song";
            string _input = CopyOfCatalogueVideo(CatCucumber, Path.Combine(WorkDir, "in.flv"));

            // ConvertToAAC is called directly with the input and output paths. The progress text
            // starts empty, so the first non-empty text is taken as the outcome.
            Call(_form, "ConvertToAAC", _input, WorkDir + "\\song.aac");
            ProgressBarX _progress = Get<ProgressBarX>(_form, "prgsplice");
            PumpUntil(() => _progress.Text != "");

            Assert.Equal("Conversion Completed", _progress.Text);
            Assert.Contains("format_name=aac", Probe(Path.Combine(WorkDir, "song.aac")));
        }

        [Fact]
        public void ExportIsEnabledOnlyWithTrackFolderAndName()
        {
            frmCentre _form = StartProgram();
            Control _export = Get<Control>(_form, "btnExportVideo2Drive");
            // Clicking export video with no track chosen is expected to leave the selected-file
            // box empty.
            Click(_form, "btnExportVideo_Click");
            Assert.Equal("", Get<TextBoxX>(_form, "txtSelectedFile").Text);

            Get<TextBoxX>(_form, "txtSelectedFile").Text = "Cat Meets Cucumber";
            // The button follows all three boxes. Each one is required, adding them one at a time
            // enables it only at the third, and clearing the track again disables it.
            Assert.False(_export.Enabled);
            Get<TextBoxX>(_form, "txtSplicePath").Text = WorkDir;
            Assert.False(_export.Enabled);
            Get<TextBoxX>(_form, "txSpliceFileName").Text = "song";
            Assert.True(_export.Enabled);
            Get<TextBoxX>(_form, "txtSelectedFile").Text = "";
            Assert.False(_export.Enabled);
        }
    }
}
