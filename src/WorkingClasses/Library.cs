using System;
using System.Collections.Generic;
using System.Linq;
using uTube_Grab_Manager.Serializer;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Security.Principal;





namespace uTube_Grab_Manager.WorkingClasses
{
    public class Library
    {
        private static List<TrackInfo> _LibraryTracks = new List<TrackInfo>();

        public static void DetermineCategories(TreeNode _node)
        {
            //***********************************************************************
            //This method deletes the child nodes of the given node from treeview
            //and loads the categories back from the stored tracks.
            //
            //parameters:
            //parent tree node from treeview
            //***********************************************************************

            System.Collections.ArrayList categories = new System.Collections.ArrayList();//it is used to store already added categories.

            // Clearing first lets repeated calls rebuild the children without creating duplicates.
            _node.Nodes.Clear();

            List<TrackInfo> _trackInfos = Tracks.GetTracks();

            // If Tracks.GetTracks returns null, the node is left with no children because it was
            // already cleared above.
            if (_trackInfos != null)
            {
                foreach (TrackInfo _trackInfo in _trackInfos)
                {
                    // The ArrayList check keeps each category once, in the order it first appears
                    // in the stored tracks. Each Contains call scans the whole list, so the cost
                    // grows with the square of the distinct count.
                    if (categories.Contains(_trackInfo._mediacategory) == false)
                    {
                        categories.Add(_trackInfo._mediacategory);
                    }
                }

            for (int i = 0; i < categories.Count; i++)
            {
                //Bind all names to the treenode.

                TreeNode _subTreeNode = new TreeNode();
                // Calls ToString on the stored value, so a track whose category is null makes this
                // line throw partway through, leaving the node partly filled.
                _subTreeNode.Text = categories[i].ToString();

                // Index 9 refers to the TreeView's ImageList and must exist there. The same index
                // is used for category, author and title nodes.
                _subTreeNode.ImageIndex = 9;//icon3
                _subTreeNode.SelectedImageIndex = 9;//as above

                _node.Nodes.Add(_subTreeNode);
            }
            }
            

           
        }

       
       

        

        /// <summary>
        /// Passes the arguments to Tracks.Add in a different order from these parameters, so each
        /// value has to stay matched to its own name here.
        /// </summary>
        public static void SaveTrackToPlayList(string _author,string _outFile,string _category, string _duration, string _imageLocation, string _title, string _content,string _playList)
        {
            //***********************************************************************
            //This method saves the track to playList.  
            //
            //parameters:
            //metadata of the track
            //***********************************************************************
            Tracks.Add(_title, _duration, _category, _author, _content, _imageLocation, _outFile, _playList);
        }

        /// <summary>
        /// Private and not called from any code in this class.
        /// </summary>
        private static void DeleteTrackFromPlayList(TrackInfo _trackInfo)
        {
            Tracks.Delete(_trackInfo);
        }

        public static string GetLibraryPath()
        {
            // The media folder always sits under the executable's folder, not under a per-user
            // location.
            return Application.StartupPath + "\\media";
        }

     

       
        
      
      

        

       


        public static void LoadAuthor(TreeNode _node,ListView _lv)
        {
            //***********************************************************************
            //This method loads the videos of the author from the stored tracks to 
            //listview.  
            //
            //parameters:
            //treeview node and listview are sent.
            //***********************************************************************

            _lv.Items.Clear();
            // Re-reads all tracks on every call, and the list view is cleared even when no tracks
            // are returned.
            List<TrackInfo> _trackInfos = Tracks.GetTracks();

            if (_trackInfos != null)
            {
                foreach (TrackInfo _trackInfo in _trackInfos)
                {
                    // Uses an exact, case-sensitive string match against the node text, so the
                    // node must come from DetermineAuthors for the match to work.
                    if (_trackInfo._author == _node.Text)
                    {
                        General.AddTrack(_trackInfo._title, _trackInfo._author, _trackInfo._mediacategory, _trackInfo._seconds, _trackInfo._thumbnail, _trackInfo._url, _lv, _trackInfo);
                    }
                }
            }

           
        }

        public static void DetermineAuthors(TreeNode _node)
        {
            //***********************************************************************
            //This method deletes the child nodes of the given node from treeview
            //and loads the authors back from the stored tracks.
            //
            //parameters:
            //tree node whose author names are to be loaded to
            //treeview.
            //***********************************************************************

            System.Collections.ArrayList authors = new System.Collections.ArrayList();//it is used to store already added authors.

            _node.Nodes.Clear();

            List<TrackInfo> _trackInfos = Tracks.GetTracks();

            if (_trackInfos != null)
            {
                foreach (TrackInfo _trackInfo in _trackInfos)
                {
                    // Keeps each author once, in the order first seen, so two tracks by "A" and
                    // one by "B" give exactly the nodes A and B.
                    if (authors.Contains(_trackInfo._author) == false)
                    {
                        authors.Add(_trackInfo._author);
                    }
                }

                //this for-loop adds the collected names to the given node's
                //sub nodes.
                for (int i = 0; i < authors.Count; i++)
                {
                    //Bind all names to the treenode.

                    TreeNode _subTreeNode = new TreeNode();
                    // A null author makes ToString throw here.
                    _subTreeNode.Text = authors[i].ToString();

                    _subTreeNode.ImageIndex = 9;//icon3
                    _subTreeNode.SelectedImageIndex = 9;//as above

                    _node.Nodes.Add(_subTreeNode);

                }
            }
            
        }

        public static void LoadTitle(TreeNode _node, ListView _lv)
        {
            //***********************************************************************
            //This method loads the videos with the selected title from the stored
            //tracks to listview.  
            //
            //parameters:
            //treeview node and listview are sent.
            //***********************************************************************

            _lv.Items.Clear();
            List<TrackInfo> _trackInfos = Tracks.GetTracks();

            if (_trackInfos != null)
            {
                foreach (TrackInfo _trackInfo in _trackInfos)
                {
                    // Matches titles exactly. Every track sharing the title is listed, even when
                    // the authors differ.
                    if (_trackInfo._title == _node.Text)
                    {
                        General.AddTrack(_trackInfo._title, _trackInfo._author, _trackInfo._mediacategory, _trackInfo._seconds, _trackInfo._thumbnail, _trackInfo._url, _lv, _trackInfo);
                    }
                }
            }
           
        }

        public static void DetermineTitles(TreeNode _node)
        {
            //***********************************************************************
            //This method deletes the child nodes of the given node from treeview
            //and loads the titles back from the stored tracks.
            //
            //parameters:
            //parent tree node from treeview
            //***********************************************************************

            System.Collections.ArrayList titles = new System.Collections.ArrayList();//it is used to store already added titles.

            _node.Nodes.Clear();

            List<TrackInfo> _trackInfos = Tracks.GetTracks();

            if (_trackInfos != null)
            {
                foreach (TrackInfo _trackInfo in _trackInfos)
                {
                    // Removes duplicate titles, so several downloads sharing a title appear as a
                    // single tree node.
                    if (titles.Contains(_trackInfo._title) == false)
                    {
                        titles.Add(_trackInfo._title);
                    }
                }

                //this for-loop adds the collected titles to the given node's
                //sub nodes.
                for (int i = 0; i < titles.Count; i++)
                {
                    //Bind all names to the treenode.

                    TreeNode _subTreeNode = new TreeNode();
                    // A null title makes ToString throw here.
                    _subTreeNode.Text = titles[i].ToString();

                    _subTreeNode.ImageIndex = 9;//icon3
                    _subTreeNode.SelectedImageIndex = 9;//as above

                    _node.Nodes.Add(_subTreeNode);

                }
            }
            
        }

        public static void LoadCategory(TreeNode _node, ListView _lv)
        {
            //***********************************************************************
            //This method loads the videos of the category from the stored tracks to 
            //listview.  
            //
            //parameters:
            //treeview node and listview are sent.
            //***********************************************************************

            _lv.Items.Clear();
            List<TrackInfo> _trackInfos = Tracks.GetTracks();

            if (_trackInfos != null)
            {
                foreach (TrackInfo _trackInfo in _trackInfos)
                {
                    // Compares the category exactly against the node text that DetermineCategories
                    // built.
                    if (_trackInfo._mediacategory == _node.Text)
                    {
                        General.AddTrack(_trackInfo._title, _trackInfo._author, _trackInfo._mediacategory, _trackInfo._seconds, _trackInfo._thumbnail, _trackInfo._url, _lv, _trackInfo);
                    }
                }
            }
            
        }

        public static void LoadAllVideos(ListView _lv)
        {
            //***********************************************************************
            //This method loads all videos from the stored tracks to 
            //listview.  
            //
            //parameters:
            //listview is sent.
            //***********************************************************************

            _lv.Items.Clear();
            List<TrackInfo> _trackInfos = Tracks.GetTracks();

            if (_trackInfos != null)
            {
                foreach (TrackInfo _trackInfo in _trackInfos)
                {
                    // No filter is applied, so every stored track is listed in storage order.
                    General.AddTrack(_trackInfo._title, _trackInfo._author, _trackInfo._mediacategory, _trackInfo._seconds, _trackInfo._thumbnail, _trackInfo._url, _lv, _trackInfo);
                }
            }
        }

       
        
    }
}
