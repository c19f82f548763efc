/*
 * Checks the Library tab of the main form. The tests cover the All Video branch grouped by author,
 * category and title, and playlists being made, renamed, refused as duplicates and deleted. They
 * also cover tracks being copied into a playlist, renamed there, removed from it or removed from
 * the library. The helpers add three tracks and any playlists, open the form on the library tab,
 * find tree nodes by a path of node texts, and send left clicks to the tree's click handler. Other
 * helpers read or set the track list's rows by their text, so the assertions check what the tree
 * and list show after each step.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using uTube_Grab_Manager.UserControls;
using uTube_Grab_Manager.WorkingClasses;
using Xunit;

namespace uTube_Grab_Manager.Tests
{
    /// <summary>
    /// The Library tab: the tree, playlists and the track menu.
    /// </summary>
    public class LibraryTests : ProgramTest
    {
        /// <summary>
        /// The form opened by the latest ShowLibrary. Library and TrackList read their controls
        /// from it, so they follow a new form whenever ShowLibrary runs again.
        /// </summary>
        private frmCentre _form;

        private ucLibrary Library
        {
            get { return Get<ucLibrary>(_form, "ucLibrary1"); }
        }

        private ListView TrackList
        {
            get { return Get<ListView>(_form, "lvwTracks"); }
        }

        /// <summary>
        /// Adds three tracks, two of them by one author and two in one category, and then the named
        /// playlists, all before the form is opened.
        /// </summary>
        private void Start(params string[] playLists)
        {
            Tracks.Add("Cat Meets Cucumber", "3", "Pets & Animals", "whiskerfan", "", "", "/m/Cucumber.mpg", "");
            Tracks.Add("Sleepy Cat on the Sofa", "2", "Pets & Animals", "whiskerfan", "", "", "/m/Sleepy.mpg", "");
            Tracks.Add("Penalty Kick Highlights", "3", "Sport", "goalcam", "", "", "/m/Penalty.mpg", "");
            foreach (string _name in playLists)
                PlayList.Add(_name);
            Restart();
            ShowLibrary();
        }

        private void ShowLibrary()
        {
            _form = StartProgram();
            OpenLibraryTab(_form);
        }

        /// <summary>
        /// Walks down from the tree's roots, matching one text per level. Single throws if a level
        /// has no node with that text or more than one, so a path names exactly one node; an empty
        /// path returns null.
        /// </summary>
        private TreeNode Node(params string[] path)
        {
            TreeNodeCollection _nodes = Library.tvLibrary.Nodes;
            TreeNode _node = null;
            foreach (string _text in path)
            {
                _node = _nodes.Cast<TreeNode>().Single(n => n.Text == _text);
                _nodes = _node.Nodes;
            }
            return _node;
        }

        private string[] Children(params string[] path)
        {
            return Node(path).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        /// <summary>
        /// Gives the tree's click handler a single left click on the node at point 0,0, the way a
        /// click on that node would arrive.
        /// </summary>
        private void ClickNode(params string[] path)
        {
            Call(Library, "tvLibrary_NodeMouseClick", Library.tvLibrary, new TreeNodeMouseClickEventArgs(Node(path), MouseButtons.Left, 1, 0, 0));
        }

        private string[] Listed()
        {
            return TrackList.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        /// <summary>
        /// Sets the selection of every row, so any row not named is deselected.
        /// </summary>
        private void Select(params string[] titles)
        {
            foreach (ListViewItem _item in TrackList.Items)
                _item.Selected = titles.Contains(_item.Text);
        }

        /// <summary>
        /// Selects the playlists root before the button is clicked, then names whatever node the
        /// tree has selected afterwards.
        /// </summary>
        private void NewPlayList(string name)
        {
            ClickNode("My PlayLists");
            Click(Library, "btnNewPlaylist_Click");
            EndEdit(Library.tvLibrary.SelectedNode, name);
        }

        /// <summary>
        /// The edit is ended on the node found by its old name, because its text changes only when
        /// the edit ends.
        /// </summary>
        private void Rename(string from, string to)
        {
            ClickNode("My PlayLists", from);
            Click(Library, "btnRenamePlayList_Click");
            EndEdit(Node("My PlayLists", from), to);
        }

        /// <summary>
        /// Types the name into the tree's edit box and ends the edit, as Enter does.
        /// </summary>
        private void EndEdit(TreeNode node, string name)
        {
            // Single expects exactly one TextBox among the tree's child controls, so a label edit
            // must be under way. EndEdit(false) commits the typed text rather than cancelling it.
            Library.tvLibrary.Controls.Cast<Control>().Single(c => c is TextBox).Text = name;
            node.EndEdit(false);
        }

        private string[] PlayListTitles(string name)
        {
            return PlayListTracks.GetPlayListTracks(name).Select(t => t._title).ToArray();
        }

        /// <summary>
        /// Copies the rows from All Video, where every track is listed, and then pastes them with
        /// the target playlist selected.
        /// </summary>
        private void CopyToPlayList(string name, params string[] titles)
        {
            ClickNode("All Video");
            Select(titles);
            Click(_form, "btnCopyTrack_Click");
            ClickNode("My PlayLists", name);
            Click(_form, "btnPaste_Click");
        }

        [Fact]
        public void TheTreeListsTracksByAuthorCategoryAndTitleAndRefreshRebuildsIt()
        {
            Start();

            // Authors are not expected in alphabetical order, which would put goalcam first, but
            // in the order their tracks were added.
            Assert.Equal(new[] { "whiskerfan", "goalcam" }, Children("All Video", "Author"));
            Assert.Equal(new[] { "Pets & Animals", "Sport" }, Children("All Video", "Category"));
            Assert.Equal(3, Children("All Video", "Title").Length);
            ClickNode("All Video", "Author", "whiskerfan");
            Assert.Equal(new[] { "Cat Meets Cucumber", "Sleepy Cat on the Sofa" }, Listed());
            ClickNode("All Video", "Category", "Sport");
            Assert.Equal(new[] { "Penalty Kick Highlights" }, Listed());
            ClickNode("All Video", "Title", "Sleepy Cat on the Sofa");
            Assert.Equal(new[] { "Sleepy Cat on the Sofa" }, Listed());
            ClickNode("All Video");
            Assert.Equal(3, Listed().Length);
            // Neighbouring rows are expected to have different back colours.
            Assert.NotEqual(TrackList.Items[0].BackColor, TrackList.Items[1].BackColor);

            // A track added while the form is open is expected to appear in the tree only after
            // Refresh is clicked.
            Tracks.Add("Harbour Sunset Timelapse", "2", "Travel & Events", "wanderlens", "", "", "/m/Harbour.mpg", "");
            Click(Library, "btnRefresh_Click");
            Assert.Contains("wanderlens", Children("All Video", "Author"));
        }

        [Fact]
        public void APlayListIsMadeRenamedWithItsTracksAndDeleted()
        {
            Start();
            NewPlayList("Road Trips");
            Click(Library, "btnRefresh_Click");
            Assert.Equal(new[] { "Road Trips" }, Children("My PlayLists"));
            CopyToPlayList("Road Trips", "Penalty Kick Highlights");

            Rename("Road Trips", "Drives");
            Click(Library, "btnRefresh_Click");
            // Renaming a playlist to the name it already has must still leave exactly one Drives.
            Rename("Drives", "Drives");
            Click(Library, "btnRefresh_Click");
            Assert.Equal(new[] { "Drives" }, Children("My PlayLists"));
            ClickNode("My PlayLists", "Drives");
            Assert.Equal(new[] { "Penalty Kick Highlights" }, Listed());

            ClickNode("My PlayLists", "Drives");
            // Deleting a playlist asks for confirmation, and Yes lets the deletion go ahead.
            using (new Dialogs(DialogResult.Yes))
            {
                Click(Library, "btnDeleteplayList_Click");
            }
            Click(Library, "btnRefresh_Click");
            Assert.Empty(Children("My PlayLists"));
        }

        [Fact]
        public void PlayListsFromAnEarlierRunAreKeptRefusedAsNamesAndDeletable()
        {
            Start("Road Trips");
            Assert.Equal(new[] { "Road Trips" }, Children("My PlayLists"));

            // New Playlist on a selected playlist puts the new one beside it.
            ClickNode("My PlayLists", "Road Trips");
            Click(Library, "btnNewPlaylist_Click");
            EndEdit(Library.tvLibrary.SelectedNode, "Music");
            // A second click on the selected node starts no label edit once the new one is named.
            ClickNode("All Video");
            // Sends a click at 5 by 3 pixels inside the bounds of the already selected All Video
            // node, as a mouse down and then a mouse up. It then pumps for 1.5 seconds, which
            // gives any delayed label edit time to start.
            MouseEventArgs _click = new MouseEventArgs(MouseButtons.Left, 1, Node("All Video").Bounds.X + 5, Node("All Video").Bounds.Y + 3, 0);
            Call(Library.tvLibrary, "OnMouseDown", _click);
            Call(Library.tvLibrary, "OnMouseUp", _click);
            System.Diagnostics.Stopwatch _watch = System.Diagnostics.Stopwatch.StartNew();
            PumpUntil(() => _watch.ElapsedMilliseconds >= 1500);
            Assert.DoesNotContain(Library.tvLibrary.Controls.Cast<Control>(), c => c is TextBox && c.Visible);

            Dialogs _dialogs = new Dialogs(DialogResult.OK);
            using (_dialogs)
            {
                NewPlayList("Road Trips");
            }
            // The duplicate name is refused with exactly this message, and the playlists stay Road
            // Trips then Music, both before and after a refresh.
            Assert.Equal("PlayList alreay exists!", Assert.Single(_dialogs.Seen));
            Assert.Equal(new[] { "Road Trips", "Music" }, Children("My PlayLists"));
            Click(Library, "btnRefresh_Click");
            Assert.Equal(new[] { "Road Trips", "Music" }, Children("My PlayLists"));

            ClickNode("My PlayLists", "Road Trips");
            using (new Dialogs(DialogResult.Yes))
            {
                Click(Library, "btnDeleteplayList_Click");
            }
            Click(Library, "btnRefresh_Click");
            Assert.Equal(new[] { "Music" }, Children("My PlayLists"));
        }

        [Fact]
        public void CopiedTracksArePastedIntoAPlayListAndRenamedThere()
        {
            Start("Mix");
            CopyToPlayList("Mix", "Cat Meets Cucumber", "Penalty Kick Highlights");
            Assert.Equal(new[] { "Cat Meets Cucumber", "Penalty Kick Highlights" }, Listed());
            // Checking the playlist through PlayListTracks after Restart shows that the paste was
            // stored, not only shown in the list.
            Restart();
            Assert.Equal(new[] { "Cat Meets Cucumber", "Penalty Kick Highlights" }, PlayListTitles("Mix"));

            ClickNode("My PlayLists", "Mix");
            Select("Cat Meets Cucumber");
            // A LabelEditEventArgs with no label stands for an edit ended without a new name and
            // must leave the titles unchanged. The next call, which carries a label, renames the
            // first row in the playlist.
            Call(_form, "lvwTracks_AfterLabelEdit", TrackList, new LabelEditEventArgs(0));
            Call(_form, "lvwTracks_AfterLabelEdit", TrackList, new LabelEditEventArgs(0, "Cucumber Surprise"));
            Assert.Equal(new[] { "Cucumber Surprise", "Penalty Kick Highlights" }, PlayListTitles("Mix"));

            Click(_form, "selectAllToolStripMenuItem_Click");
            Assert.Equal(2, TrackList.SelectedItems.Count);
        }

        [Fact]
        public void RemoveFromPlayListTakesTheSelectedTrackOut()
        {
            Start("Mix");
            CopyToPlayList("Mix", "Cat Meets Cucumber", "Penalty Kick Highlights");
            Select("Cat Meets Cucumber");
            // The menu's popup handler decides which items are enabled. With a playlist track
            // selected, Remove from PlayList must be enabled.
            Call(_form, "ContextMenuLibrary_PopupShowing", null, System.EventArgs.Empty);
            Assert.True(Get<DevComponents.DotNetBar.ButtonItem>(_form, "btnRemoveFromPlayList").Enabled);

            Click(_form, "btnRemoveFromPlayList_Click");

            Assert.Equal(new[] { "Penalty Kick Highlights" }, Listed());
            Assert.Equal(new[] { "Penalty Kick Highlights" }, PlayListTitles("Mix"));
        }

        [Fact]
        public void RemoveFromLibraryWithNoPlayListsDeletesTheFiles()
        {
            // The track points at real media and thumbnail files in WorkDir, so the test can check
            // that both are deleted.
            string _media = Path.Combine(WorkDir, "Clip.mpg");
            string _thumbnail = Path.Combine(WorkDir, "Clip.jpg");
            File.WriteAllText(_media, "video");
            File.WriteAllText(_thumbnail, "image");
            Tracks.Add("Clip", "3", "Sport", "goalcam", "", _thumbnail, _media, "");
            ShowLibrary();
            ClickNode("All Video");
            Select("Clip");

            Dialogs _dialogs = new Dialogs(DialogResult.OK);
            using (_dialogs)
            {
                Click(_form, "btnRemoveFromLibrary_Click");
            }

            // With the track in no playlist, removal is expected to show no prompt at all and to
            // empty the library.
            Assert.Empty(_dialogs.Seen);
            Assert.False(File.Exists(_media));
            Assert.False(File.Exists(_thumbnail));
            Assert.Empty(Tracks.GetTracks());
        }

        [Fact]
        public void RemoveFromLibraryTakesTheTrackOutOfEveryPlayList()
        {
            Start("Mix", "Sport");
            // Penalty Kick Highlights is put into both playlists, and Cat Meets Cucumber only into
            // Mix.
            CopyToPlayList("Sport", "Penalty Kick Highlights");
            CopyToPlayList("Mix", "Cat Meets Cucumber", "Penalty Kick Highlights");
            ClickNode("All Video");
            Select("Penalty Kick Highlights");

            Click(_form, "btnRemoveFromLibrary_Click");

            // Removing the track from the library must take it out of every playlist while the
            // other two tracks stay in the library.
            Assert.Equal(new[] { "Cat Meets Cucumber" }, PlayListTitles("Mix"));
            Assert.Empty(PlayListTitles("Sport"));
            Assert.Equal(2, Tracks.GetTracks().Count);
        }
    }
}
