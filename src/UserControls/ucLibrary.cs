using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using uTube_Grab_Manager.WorkingClasses;
using uTube_Grab_Manager.Serializer;

namespace uTube_Grab_Manager.UserControls
{
    public partial class ucLibrary : UserControl
    {
        public delegate void RetainStateEventHandler();
        public delegate void NodeClickEventHandler(TreeNode node);
        public delegate void PasteClickEventHandler(TreeNode node);

        /// <summary>
        /// The start value matches neither "R" nor "N", so a label edit before any menu choice goes
        /// to the last branch of tvLibrary_AfterLabelEdit.
        /// </summary>
        private String _mode = "Rename";

        /// <summary>
        /// Constructor
        /// </summary>
        public ucLibrary()
        {
            InitializeComponent();
            InitLibrary();
        }

        /// <summary>
        /// This method initializes the Library Category 
        /// </summary>
        public void InitLibrary()
        {
            // The fixed indexes follow the designer layout. Nodes[0] is "All Video" with Author,
            // Category and Title at 0, 1 and 2, and Nodes[1] is "My PlayLists". Clearing first
            // lets Refresh rebuild the tree without duplicates.
            try
            {
                //Clear the nodes
                tvLibrary.Nodes[0].Nodes[0].Nodes.Clear();
                tvLibrary.Nodes[0].Nodes[1].Nodes.Clear();
                tvLibrary.Nodes[0].Nodes[2].Nodes.Clear();
                tvLibrary.Nodes[1].Nodes.Clear();

                //Get the categories
                Library.DetermineCategories(tvLibrary.Nodes[0].Nodes[1]);

                //Get the authors
                Library.DetermineAuthors(tvLibrary.Nodes[0].Nodes[0]);

                //Get the titles
                Library.DetermineTitles(tvLibrary.Nodes[0].Nodes[2]);

                //Load the playlists
                List<PlayListInfo> _playLists = PlayList.GetPlayLists();
                if (_playLists != null)
                {
                    foreach (PlayListInfo _playList in _playLists)
                    {
                        // Each playlist becomes a direct child of "My PlayLists".
                        // btnCmFolders_PopupShowing relies on that parent to enable rename and
                        // delete.
                        tvLibrary.Nodes[1].Nodes.Add(_playList._title);
                    }
                }
            }
            catch(Exception ex)
            {
                General.ErrorHandler(ex);
            }
        }

        /// <summary>
        /// This is a context menu call to rename a playlist folder
        /// </summary>
        /// <param name="sender">Context menu</param>
        /// <param name="e">Event Args</param>
        private void btnRenamePlayList_Click(object sender, EventArgs e)
        {
           
            _mode = "R";
            // LabelEdit must be on before BeginEdit, which throws otherwise. _mode is set first so
            // tvLibrary_AfterLabelEdit takes the right branch.
            tvLibrary.LabelEdit = true;
            tvLibrary.SelectedNode.BeginEdit();    
            
            // Invoked without a subscriber check, so the parent must subscribe to RetainStateEvent
            // before any of these handlers run.
            RetainStateEvent.Invoke();
        }

        /// <summary>
        /// This is a context menu call to add a new playlist
        /// </summary>
        /// <param name="sender">Context menu</param>
        /// <param name="e">Event Args</param>
        private void btnNewPlaylist_Click(object sender, EventArgs e)
        {

            TreeNode _node = new TreeNode();
            _mode = "N";
            _node.Text = "New Folder";
            _node.ImageIndex = 1;
            // The node must be in the tree before BeginEdit. Image index 1 is the folder image.
            // A playlist is a child of "My PlayLists", also when a playlist is selected.
            tvLibrary.Nodes[1].Nodes.Add(_node);
           tvLibrary.LabelEdit = true;
           tvLibrary.SelectedNode =  _node;
           _node.EnsureVisible();
            _node.BeginEdit();
            

        
   
        }

        /// <summary>
        /// This is a context menu call to delete a playlist
        /// </summary>
        /// <param name="sender">Context menu</param>
        /// <param name="e">event args</param>
        private void btnDeleteplayList_Click(object sender, EventArgs e)
        {
            try
            {
                
                // Only a Yes answer deletes. RetainStateEvent still fires after No or an error.
                if (MessageBox.Show("Are you sure you want to delete this folder and its contents", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                {
                    // The playlist is deleted by name before the node is removed, while
                    // SelectedNode still points at it.
                    PlayList.Delete(tvLibrary.SelectedNode.Text);
                    tvLibrary.SelectedNode.Remove();
                }

               
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            RetainStateEvent.Invoke();
        }

        /// <summary>
        /// This event is fired to notify the containing parent to retain visibility of this UserControl
        /// </summary>
        public event RetainStateEventHandler RetainStateEvent;

        /// <summary>
        /// This method is called when a TreeNode has just been renamed
        /// </summary>
        /// <param name="sender">tbLibrary</param>
        /// <param name="e">The New text Value</param>
        private void tvLibrary_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // When PlayList.Add returns false the name is taken, so the message is shown and a
            // new node is removed, while a renamed one keeps its old name. A rename moves the
            // tracks to the new name and drops the old one; e.Node.Text still holds the old name
            // here.
            if (_mode == "R")
            {

                if (e.Label == null)
                {
                    // The name was left as it was, or the edit was cancelled: nothing to rename.
                }
                else if (!PlayList.Add(e.Label))
                {
                    MessageBox.Show("PlayList alreay exists!");
                    e.CancelEdit = true;
                }
                else
                {
                    PlayListTracks.InitPlayListTracks(e.Node.Text);
                    PlayListTracks.SaveObject(e.Label);
                    PlayList.Delete(e.Node.Text);
                }
            }
            else if (_mode == "N")
            {

                // e.Label is null when the text is left unchanged or the edit is cancelled, so the
                // default "New Folder" text is used as the name.
                if (!PlayList.Add(e.Label ?? e.Node.Text))
                {
                    MessageBox.Show("PlayList alreay exists!");
                    e.Node.Remove();
                }

            }
            else
            {
                PlayList.Add(e.Label);
            }

            // Turned off again so label editing can only be started from the New and Rename menus.
            tvLibrary.LabelEdit = false;
            RetainStateEvent.Invoke();
           

        }

        /// <summary>
        /// This event is fired off when a link on the treeview has been single clicked
        /// </summary>
        public event NodeClickEventHandler NodeClickEvent;

        /// <summary>
        /// This method is called when the mouse button is single clicked on the treeview
        /// </summary>
        /// <param name="sender">tbLibrary</param>
        /// <param name="e">TreeView Mouse click events</param>
        private void tvLibrary_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Right-clicks also arrive here. Selecting the clicked node makes the context menu act
            // on it.
            tvLibrary.SelectedNode = e.Node;
            // NodeClickEvent must have a subscriber, which receives the clicked node.
            NodeClickEvent.Invoke(e.Node);
            RetainStateEvent.Invoke();
        }

        /// <summary>
        /// This methdod is called to programatically click the first node on the treeview
        /// </summary>
        public void FirstClick()
        {
            // Simulates a click on "All Video", the first root node.
            tvLibrary.SelectedNode = tvLibrary.Nodes[0];
            NodeClickEvent.Invoke(tvLibrary.SelectedNode);
            RetainStateEvent.Invoke();
        }

        /// <summary>
        /// This method is used to toggle the status of the "Paste" option in the context menu
        /// </summary>
        /// <param name="_enable">True or False</param>
        public void TogglePasteButton(bool _enable)
        {
            btnPaste.Enabled = _enable;
        }

        /// <summary>
        /// This context menu event is fired off when the context menu is opened
        /// </summary>
        /// <param name="sender">cmFolder</param>
        /// <param name="e">context menu events</param>
        private void btnCmFolders_PopupShowing(object sender, EventArgs e)
        {
            // If no node is selected, the exception lands in the empty catch and the buttons keep
            // their previous state.
            try
            {
                // The "My PlayLists" root allows only New, its direct children also allow rename
                // and delete, and every other node disables all three. Paste is set only through
                // TogglePasteButton.
                if (tvLibrary.SelectedNode.Text == "My PlayLists")
                {
                    btnRenameFolder.Enabled = false;
                    btnDeleteplayList.Enabled = false;
                    btnNewPlaylist.Enabled = true;
                }
                else
                {
                    if (tvLibrary.SelectedNode.Parent!=null)
                    {
                        if (tvLibrary.SelectedNode.Parent.Text == "My PlayLists")
                        {
                            btnRenameFolder.Enabled = true;
                            btnDeleteplayList.Enabled = true;
                            btnNewPlaylist.Enabled = true;
                        }
                        else
                        {
                            btnRenameFolder.Enabled = false;
                            btnDeleteplayList.Enabled = false;
                            btnNewPlaylist.Enabled = false;
                        }
                    }
                    else
                    {
                        btnRenameFolder.Enabled = false;
                        btnDeleteplayList.Enabled = false;
                        btnNewPlaylist.Enabled = false;
                    }
                   
                    
                    
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// This event is fired off to notify the invoker that the "paste" context menu item has been clicked
        /// </summary>
        public event PasteClickEventHandler PasteClickEvent;

        /// <summary>
        /// This method is called to notify the invoker that the "Paste" context menu item has been clicked
        /// </summary>
        /// <param name="sender">btnPaste</param>
        /// <param name="e">Context menu event</param>
        private void btnPaste_Click(object sender, EventArgs e)
        {
            // Passes the selected node, which may be the root or a playlist. The subscriber
            // decides where the paste goes.
            PasteClickEvent.Invoke(tvLibrary.SelectedNode);
            RetainStateEvent.Invoke();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            InitLibrary();
        }

       

    }
}
