/*
 * Runs searches from the Search tab of a started main window and checks the result items, the
 * status text, the paging buttons and the search history. Search puts text in the box and calls
 * the button handler directly, and Results reads the items back in display order. Each test gets
 * its own window from the field initializer.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using uTube_Grab_Manager.Serializer;
using uTube_Grab_Manager.UserControls;
using uTube_Grab_Manager.WorkingClasses;
using Xunit;

namespace uTube_Grab_Manager.Tests
{
    /// <summary>
    /// The Search tab against the video-site stand-in, whose catalogue holds 12 videos.
    /// </summary>
    public class SearchTests : ProgramTest
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets a fresh window, with its
        /// tabs enabled despite the failed licence check.
        /// </summary>
        private readonly frmCentre _form = StartProgram();

        /// <summary>
        /// Reversing turns child order into display order, so index 0 is the top item; every child
        /// is cast to ucSearchItem.
        /// </summary>
        private List<ucSearchItem> Results()
        {
            // ucResults docks the page's items top down, so the first item is the last control.
            return Get<ucResults>(_form, "ucResults1").Controls.Cast<ucSearchItem>().Reverse().ToList();
        }

        private void Search(string text)
        {
            // An empty string lists everything in the checked categories: 12 videos for all of
            // them, 2 for the one checked below.
            Get<TextBox>(_form, "txtSearch").Text = text;
            Click(_form, "btnSearchuTube_Click");
        }

        [Fact]
        public void SearchListsTheMatchingVideosAndKeepsTheText()
        {
            Search("guitar");

            // The third title does not contain "guitar", so matching is not done on the title text
            // alone.
            Assert.Equal(new[] { "Acoustic Guitar Lesson One", "Electric Guitar Riff Jam", "Stand Up Comedy Night Clip" }, Results().Select(r => r.Title));
            Assert.Equal("strummer_joe", Results()[0].Author);
            Assert.Equal("Music", Results()[0].Category);
            Assert.Equal("3", Results()[0].Duration);
            // Three hits fit on one page, shown as 1 to 3 with no earlier page, so Previous stays
            // off.
            Assert.Equal("Found uTubes 1 to 3", Get<ToolStripStatusLabel>(_form, "lblInfo").Text);
            Assert.False(Get<ToolStripButton>(_form, "btnPrevious").Enabled);
            // The search text is added to the text box's suggestions.
            Assert.Contains("guitar", Get<TextBox>(_form, "txtSearch").AutoCompleteCustomSource.Cast<string>());
        }

        [Fact]
        public void OnlyTheCheckedCategoriesAreSearched()
        {
            ListView _categories = Get<ListView>(_form, "lvwCategories");
            // Checking the first item checks every category, as the next assert shows. The loop
            // then leaves only one category checked, and that also clears the first item.
            _categories.Items[0].Checked = true;
            Assert.True(_categories.Items.Cast<ListViewItem>().All(i => i.Checked));
            foreach (ListViewItem _item in _categories.Items)
                _item.Checked = _item.Text == "Cars & Vehicles";
            Assert.False(_categories.Items[0].Checked);

            Search("");

            // With a single category checked, the results control takes it as its category and
            // gets only its two videos.
            Assert.Equal("Cars & Vehicles", Get<ucResults>(_form, "ucResults1").Category);
            Assert.Equal(new[] { "Red Roadster Test Drive", "Vintage Truck Engine Start" }, Results().Select(r => r.Title));
        }

        [Fact]
        public void NextAndPreviousPageThroughTheResults()
        {
            Search("");
            // The 12 videos give a first page of 10 and a second page of 2, shown as 11 to 12.
            Assert.Equal(10, Results().Count);
            Assert.False(Get<ToolStripButton>(_form, "btnPrevious").Enabled);
            Assert.True(Get<ToolStripButton>(_form, "btnNext").Enabled);

            Click(_form, "btnNext_Click");
            Assert.Equal(2, Results().Count);
            Assert.Equal("Found uTubes 11 to 12", Get<ToolStripStatusLabel>(_form, "lblInfo").Text);
            Assert.True(Get<ToolStripButton>(_form, "btnPrevious").Enabled);
            Assert.False(Get<ToolStripButton>(_form, "btnNext").Enabled);

            // Going back reloads the full first page of 10 and turns Previous off again.
            Click(_form, "btnPrevious_Click");
            Assert.Equal(10, Results().Count);
            Assert.False(Get<ToolStripButton>(_form, "btnPrevious").Enabled);
        }

        [Fact]
        public void TheSearchHistoryIsKeptAcrossARestart()
        {
            // The final assert shows "cat" coming back after Restart empties the static list, so
            // Add must store the entry somewhere outside that list.
            AutoComplete.Add("cat");
            Restart();
            AutoComplete.GetTitles();
            AutoComplete.Add("guitar");
            // A repeated entry is refused and not listed twice, so the titles keep the order in
            // which they were first added.
            Assert.False(AutoComplete.Add("cat"));

            Assert.Equal(new[] { "cat", "guitar" }, AutoComplete.GetTitles().Select(t => t._title));
        }

        [Fact]
        public void AnUnreachableSiteIsReported()
        {
            // The control is built on its own, without the window, and given only the title and
            // sort order that the search reads.
            ucResults _results = new ucResults();
            _results.Title = "";
            _results.Orderby = "relevance";
            string _info = null;
            _results.Info += message => _info = message;
            System.Net.IWebProxy _proxy = System.Net.WebRequest.DefaultWebProxy;
            // Every request is routed through this local proxy address so the site cannot be
            // reached. The finally block puts the old proxy back so later tests can reach the site
            // again.
            System.Net.WebRequest.DefaultWebProxy = new System.Net.WebProxy("http://127.0.0.1:9");
            try
            {
                _results.Search(true);
            }
            finally
            {
                System.Net.WebRequest.DefaultWebProxy = _proxy;
            }

            // The failure comes back through the Info event as a message rather than being thrown.
            Assert.StartsWith("The uTube web site could not be reached", _info);
        }
    }
}
