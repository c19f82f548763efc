/*
 * Tests a search result item as it downloads and converts a catalogue video, and the main form's
 * View File and Play actions. The download tests check the converted file, its single library
 * entry, the overwrite prompt and the .avi retry after a failed .mpg conversion. FindItem runs a
 * search for a term and returns the first item with its window made. ButtonText reads that item's
 * download button, whose caption the tests watch to tell that a download has finished. The library
 * is read back through Tracks, so each test's assertions count the tracks it expects the program
 * to have added.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using uTube_Grab_Manager.Serializer;
using uTube_Grab_Manager.UserControls;
using uTube_Grab_Manager.WorkingClasses;
using Xunit;

namespace uTube_Grab_Manager.Tests
{
    /// <summary>
    /// Download, View File and Play. The Download button runs the licence check first, so the
    /// download starts behind it, at Grab.
    /// </summary>
    public class DownloadTests : ProgramTest
    {
        /// <summary>
        /// Runs a search ordered by relevance and takes the first control the results list holds;
        /// the cast throws if that control is not a ucSearchItem.
        /// </summary>
        private static ucSearchItem FindItem(string text)
        {
            ucResults _results = new ucResults();
            _results.Title = text;
            _results.Orderby = "relevance";
            _results.Search(true);
            ucSearchItem _item = (ucSearchItem)_results.Controls[0];
            // Created as the results list would show it, so the workers can Invoke on it.
            _item.CreateControl();
            Assert.NotEqual(System.IntPtr.Zero, _item.Handle);
            return _item;
        }

        /// <summary>
        /// The download button's caption serves as the item's state: the tests expect Download
        /// before a grab or after a declined one, and View File once the file is ready.
        /// </summary>
        private static string ButtonText(ucSearchItem item)
        {
            return Get<Control>(item, "btnDownload").Text;
        }

        [Fact]
        public void DownloadConvertsTheVideoAndAddsItToTheLibrary()
        {
            ucSearchItem _item = FindItem("cucumber");
            // Grab is expected to return true when it starts a download and false when the
            // overwrite prompt is declined; the format is passed with its leading dot.
            Assert.True((bool)Call(_item, "Grab", ".mpg"));
            PumpUntil(() => ButtonText(_item) == "View File");

            Assert.Equal("Conversion Succeeded", _item.ProgBar.Text);
            Assert.EndsWith("Cat Meets Cucumber.mpg", _item.OutFile);
            Assert.True(new FileInfo(_item.OutFile).Length > 0);
            // Exactly one track is expected, whose thumbnail file holds the same bytes as the
            // catalogue image of the video.
            TrackInfo _track = Assert.Single(Tracks.GetTracks());
            Assert.Equal(_item.OutFile, _track._location);
            Assert.Equal("Cat Meets Cucumber", _track._title);
            Assert.Equal(File.ReadAllBytes(Path.Combine(CatalogueMedia, CatCucumber + ".jpg")), File.ReadAllBytes(_track._thumbnail));

            // A second download of the same title asks first; No leaves the file alone.
            ucSearchItem _again = FindItem("cucumber");
            // No is the answer to any prompt. The test expects exactly one prompt to be recorded,
            // the overwrite question, and Grab to return false.
            Dialogs _dialogs = new Dialogs(DialogResult.No);
            using (_dialogs)
            {
                Assert.False((bool)Call(_again, "Grab", ".mpg"));
            }
            Assert.Equal("File already exists.  Overwrite?", Assert.Single(_dialogs.Seen));
            // Declining must leave the item ready to grab again rather than marking it as
            // finished.
            Assert.Equal("Download", ButtonText(_again));

            // Yes downloads it again over the file, which stays one track in the library.
            using (new Dialogs(DialogResult.Yes))
            {
                Assert.True((bool)Call(_again, "Grab", ".mpg"));
            }
            PumpUntil(() => ButtonText(_again) == "View File");
            // Overwriting must replace the file without adding a second entry for the same title.
            Assert.Single(Tracks.GetTracks());
        }

        [Fact]
        public void ATitleWithADotIsConvertedToTheMpgTheLibraryLists()
        {
            // The title contains "Pt." with a dot. The output must still be the whole title plus
            // .mpg, so that dot is not taken for the start of an extension.
            ucSearchItem _item = FindItem("calibration");
            Assert.True((bool)Call(_item, "Grab", ".mpg"));
            PumpUntil(() => ButtonText(_item) == "View File");

            Assert.Equal("Conversion Succeeded", _item.ProgBar.Text);
            Assert.EndsWith("Colour Bars Calibration Basics Pt. 1.mpg", _item.OutFile);
            Assert.True(new FileInfo(_item.OutFile).Length > 0);
            Assert.Equal(_item.OutFile, Assert.Single(Tracks.GetTracks())._location);
        }

        [Fact]
        public void AFailedMpgConversionIsRetriedAsAvi()
        {
            // Skips the download itself. The private _inFileName is set by reflection to a copy of
            // the catalogue video, and OutFile is pointed at the .mpg the conversion would write.
            ucSearchItem _item = FindItem("cucumber");
            string _folder = DownloadLibrary.GetFolderName();
            typeof(ucSearchItem).GetField("_inFileName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .SetValue(_item, CopyOfCatalogueVideo(CatCucumber, _folder + "/Cat Meets Cucumber.flv"));
            _item.OutFile = _folder + "/Cat Meets Cucumber.mpg";
            int _count = 0;
            // Adds up every value DownloadCount reports, so a total of -1 means one net decrement,
            // however many events are raised.
            _item.DownloadCount += (source, value) => _count += value;

            // Invoke runs the finished delegate on the thread that owns the item's handle, which
            // FindItem created, just as the download thread would when it ends. The test expects
            // the .mpg conversion of this copy to fail and the item to fall back to .avi.
            _item.Invoke(_item._delegateThreadFinished, true);
            PumpUntil(() => _item.ProgBar.Text == "Conversion Succeeded");

            // The download's one share of the count is given back once, though the retry
            // finishes a second time.
            Assert.Equal(-1, _count);

            // The one library track must point at the .avi, and that file must have content.
            Assert.EndsWith("Cat Meets Cucumber.avi", Assert.Single(Tracks.GetTracks())._location);
            Assert.True(new FileInfo(_folder + "/Cat Meets Cucumber.avi").Length > 0);
        }

        [Fact]
        public void ViewFileSelectsTheTrackInTheLibrary()
        {
            // Two tracks are added so that the test can show ViewFile picks the row whose location
            // matches the path it is given, not simply the first row.
            Tracks.Add("Sleepy Cat on the Sofa", "2", "Pets & Animals", "whiskerfan", "", "", "/media/a/Sleepy.mpg", "");
            Tracks.Add("Cat Meets Cucumber", "3", "Pets & Animals", "whiskerfan", "", "", "/media/a/Cucumber.mpg", "");
            frmCentre _form = StartProgram();

            Call(_form, "ucResults1_ViewFile", "/media/a/Cucumber.mpg");

            // ViewFile is expected to switch the main tab control to the library tab and leave
            // exactly one row selected there.
            Assert.Same(Get<object>(_form, "tiLibrary"), Get<DevComponents.DotNetBar.TabControl>(_form, "tabControl1").SelectedTab);
            ListViewItem _selected = Assert.Single(Get<ListView>(_form, "lvwTracks").SelectedItems.Cast<ListViewItem>());
            Assert.Equal("Cat Meets Cucumber", _selected.Text);
        }

        [Fact]
        public void PlayOpensThePlayerWithTheSelectedTrack()
        {
            Tracks.Add("Cat Meets Cucumber", "3", "Pets & Animals", "whiskerfan", "", "", "/media/a/Cucumber.mpg", "");
            frmCentre _form = StartProgram();
            OpenLibraryTab(_form);
            // Play acts on the selected row, so the only row is selected before the click.
            Get<ListView>(_form, "lvwTracks").Items[0].Selected = true;

            Click(_form, "btnPlay_Click");

            Assert.Same(Get<object>(_form, "tiPlayer"), Get<DevComponents.DotNetBar.TabControl>(_form, "tabControl1").SelectedTab);
            // The player tab must be shown with the player's URL set to the location of the
            // selected track.
            Assert.Equal("/media/a/Cucumber.mpg", Get<AxWMPLib.AxWindowsMediaPlayer>(_form, "axWindowsMediaPlayer1").URL);
        }
    }
}
