using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using uTube_Grab_Manager.Serializer;
using uTube_Grab_Manager.WorkingClasses;

namespace uTube_Grab_Manager.UserControls
{
    /// <summary>
    /// Shows one page of search results, one ucSearchItem per track, and pages through them.
    /// </summary>
    public class ucResults : UserControl
    {
        public delegate void ButtonStateEventHandler();
        public delegate void InfoEventHandler(string _message);

        public event ButtonStateEventHandler EnableBackButton;
        public event ButtonStateEventHandler DisableBackButton;
        public event ButtonStateEventHandler EnableFrontButton;
        public event ButtonStateEventHandler DisableFrontButton;
        public event InfoEventHandler Info;
        public event ucSearchItem.ViewFileEventHandler ViewFile;

        // The page size the "Previous 10" and "Next 10" buttons step by.
        private const int _pageSize = 10;

        private string _title;
        private string _orderby;
        private string _category;

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public string Orderby
        {
            get { return _orderby; }
            set { _orderby = value; }
        }

        /// <summary>
        /// Category names joined by "%2C", as frmCentre builds them.
        /// </summary>
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }

        /// <summary>
        /// Shows the page that starts at uTube.StartIndex; a new search starts at the first page.
        /// </summary>
        public void Search(bool _newSearch)
        {
            if (_newSearch)
            {
                uTube.StartIndex = 1;
            }
            uTube.MaxResults = _pageSize;

            List<TrackInfo> _tracks;
            try
            {
                _tracks = uTube.SearchUtube(_title, _orderby, CategoryParameter());
            }
            catch (WebException _e)
            {
                RaiseInfo("The uTube web site could not be reached: " + _e.Message);
                return;
            }

            Controls.Clear();
            // Docked to the top, the item added last sits highest, so the page is added backwards.
            for (int i = _tracks.Count - 1; i >= 0; i--)
            {
                ucSearchItem _item = new ucSearchItem();
                _item.Title = _tracks[i]._title;
                _item.Author = _tracks[i]._author;
                _item.Category = _tracks[i]._mediacategory;
                _item.Duration = _tracks[i]._seconds;
                _item.Url = _tracks[i]._url;
                _item.Pic = _tracks[i]._thumbnail;
                _item.MyColor = Color.White;
                _item.Dock = DockStyle.Top;
                _item.ViewFile += ucSearchItem_ViewFile;
                Controls.Add(_item);
            }

            if (uTube.StartIndex > 1)
                RaiseButtonState(EnableBackButton);
            else
                RaiseButtonState(DisableBackButton);

            // A page shorter than the page size is the last one.
            if (_tracks.Count < _pageSize)
                RaiseButtonState(DisableFrontButton);
            else
                RaiseButtonState(EnableFrontButton);

            if (_tracks.Count == 0)
                RaiseInfo("No uTubes found");
            else
                RaiseInfo("Found uTubes " + uTube.StartIndex + " to " + (uTube.StartIndex + _tracks.Count - 1));
        }

        public void SearchForward()
        {
            uTube.StartIndex += _pageSize;
            Search(false);
        }

        public void SearchBackWard()
        {
            uTube.StartIndex -= _pageSize;
            Search(false);
        }

        /// <summary>
        /// SearchUtube appends its category argument as it stands, so each name is escaped here
        /// and "Cars &amp; Vehicles" reaches the site as one name, not as a new parameter.
        /// </summary>
        private string CategoryParameter()
        {
            if (string.IsNullOrEmpty(_category))
                return "";
            string[] _names = _category.Split(new string[] { "%2C" }, StringSplitOptions.None);
            for (int i = 0; i < _names.Length; i++)
            {
                _names[i] = Uri.EscapeDataString(_names[i]);
            }
            return "category=" + string.Join("%2C", _names);
        }

        private void ucSearchItem_ViewFile(string _movieName)
        {
            if (ViewFile != null)
            {
                ViewFile(_movieName);
            }
        }

        private void RaiseButtonState(ButtonStateEventHandler _handler)
        {
            if (_handler != null)
            {
                _handler();
            }
        }

        private void RaiseInfo(string _message)
        {
            if (Info != null)
            {
                Info(_message);
            }
        }
    }
}
