/*
 * Queries the YouTube GData video feed over HTTP and turns each returned entry into a TrackInfo.
 * Paging comes from the static StartIndex and MaxResults, which must be set before SearchUtube and
 * apply to every later call until changed. SearchUtube builds the request URL, loads the whole
 * response into an XmlDocument, and walks each entry's children, copying the title, dates, author
 * and media:group details into the track. Network and XML errors are not caught here and reach the
 * caller.
 */
using System;
using System.IO;
using System.Net;
using uTube_Grab_Manager.Serializer;
using System.Xml;
using System.Collections.Generic;

namespace uTube_Grab_Manager.WorkingClasses
{
    public class uTube
    {    
        /// <summary>
        /// Both values are sent as they stand in every request. Nothing checks their range or
        /// advances StartIndex after a search, so paging is the caller's job.
        /// </summary>
        private static int _startIndex;
        private static int _maxResults;

       
        public static int StartIndex
        {
            set { _startIndex = value; }
            get { return _startIndex; }
        }

        public static int MaxResults
        {
            get { return _maxResults; }
            set { _maxResults = value; }
        }

        /// <summary>
        /// The pattern is escaped and its spaces become '+', so "cute cats" becomes vq=cute+cats
        /// and "&amp;" reaches the site as %26, not as a new parameter. _category
        /// is appended after "&amp;" as it stands, so it must already be a query fragment.
        /// </summary>
        public static List<TrackInfo> SearchUtube(string _searchPattern , string _orderBy , string _category)
        {
            List<TrackInfo> _tracks = new List<TrackInfo>();
            string _query = Uri.EscapeDataString(_searchPattern).Replace("%20", "+");

         
                // Example: pattern "cute cats", orderBy "viewCount", StartIndex 1, MaxResults 10
                // and category "category=Music" give a query of
                // vq=cute+cats&orderby=viewCount&start-index=1&max-results=10&category=Music.
                Uri _uri = new Uri("http://gdata.youtube.com/feeds/api/videos?vq=" + _query + "&orderby=" + _orderBy + "&start-index=" + _startIndex.ToString()
                                       + "&max-results=" + MaxResults + "&" + _category);
               
                    if (_uri.Scheme == Uri.UriSchemeHttp)
                     {
                        WebRequest _webRequest = WebRequest.Create(_uri);
                        _webRequest.Method = "GET";

                        // GetResponse throws WebException on connection failures and on HTTP error
                        // statuses, and nothing here catches it.
                        WebResponse _webResponse = _webRequest.GetResponse();
                        StreamReader _sr = new StreamReader(_webResponse.GetResponseStream());


                        XmlDocument doc = new XmlDocument();
                        // With no resolver, the loader fetches no external DTD or entity that the
                        // feed references.
                        doc.XmlResolver = null;
                        doc.Load(_sr);
                        // Closing frees the connection; left open, a later search waits for one.
                        _sr.Close();

                        XmlNode root = doc.DocumentElement;

                        // Only direct children of the feed root named "entry" become tracks.
                        // Feed-level elements such as the feed's own title are skipped.
                        foreach (XmlNode nod in root)
                        {
                            
                            if(nod.Name =="entry")
                            {
                                // The flag is reset for each entry, so every entry keeps its own
                                // first thumbnail.
                                bool _thumbnailIsSet = false;
                                TrackInfo _info = new TrackInfo();

                                foreach (XmlNode nod2 in nod.ChildNodes)
                                {

                                   
                                    switch (nod2.Name)
                                    {
                                        case "title" :
                                            _info._title = nod2.InnerText;
                                            break;
                                        case "published":
                                            _info._published = nod2.InnerText;
                                            break;
                                        case "updated":
                                            _info._updated = nod2.InnerText;
                                            break;
                                        case "author":
                                            // Takes the text of the author element's first child.
                                            // An author with no child nodes makes FirstChild null,
                                            // and this line throws.
                                            _info._author = nod2.FirstChild.InnerText;
                                            break;
                                        // Names are matched with their prefixes, so a feed that
                                        // binds these namespaces to other prefixes leaves the
                                        // media fields unset.
                                        case "media:group":
                                            foreach(XmlNode x in nod2)                               
                                            {
                                                switch(x.Name)
                                                {
                                                    case "media:category":
                                                        _info._mediacategory = x.InnerText;
                                                        break;
                                                    case "media:player":
                                                        // Assumes a url attribute. If it is absent, the
                                                        // indexer returns null and reading InnerText throws.
                                                        _info._url = x.Attributes["url"].InnerText;
                                                        break;
                                                    case "yt:duration":
                                                        // The duration is kept as the attribute's text, such
                                                        // as "215", and not converted to a number.
                                                        _info._seconds = x.Attributes["seconds"].InnerText;
                                                        break;

                                                    case "media:description":
                                                        _info._content = x.InnerText;
                                                        break;
                                                    case "media:thumbnail":
                                                        // When an entry lists several thumbnails, only the
                                                        // first one's url is kept.
                                                        if (!_thumbnailIsSet)
                                                        {
                                                            _info._thumbnail = x.Attributes["url"].InnerText;
                                                            _thumbnailIsSet = true;
                                                        }
                                                        break;
                                        
                                                }
                                             
                                            }
                                            break;
                                        
                                    }
                                    
                                }

                                // Every entry is added even when some elements were absent, which
                                // leaves those TrackInfo fields at their defaults.
                                _tracks.Add(_info);
                            }
                               
                            
                        }
                                      
                    }

                    // A feed with no entries yields an empty list, never null.
                    return _tracks;
                
                
        }



        
    }
}
