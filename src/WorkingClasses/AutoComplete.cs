/*
 * Keeps autocomplete titles in one static list shared by all callers. GetTitles loads the list
 * from AutoCompleteInfo.txt, and every new title rewrites the whole file through the Serializer.
 */
using System.Collections.Generic;
using uTube_Grab_Manager.Serializer;

namespace uTube_Grab_Manager.WorkingClasses
{
    public class AutoComplete
    {
        public static List<AutoCompleteInfo> _autoCompleteInfo = new System.Collections.Generic.List<AutoCompleteInfo>();
        /// <summary>
        /// When nothing could be deserialized, returns null and leaves the current list unchanged.
        /// </summary>
        public static List<AutoCompleteInfo> GetTitles()
        {
            AutoCompleteInfoToSerialize o = Serializer.Serializer.DeSerializeAutoCompleteInfoObject("AutoCompleteInfo.txt");
            if (o != null)
            {
                // Add and SaveObject write this list, so it starts from the saved history.
                _autoCompleteInfo = o.Titles;
                return o.Titles;
            }
            return null;
        }
        /// <summary>
        /// Linear scan with a case-sensitive, exact string match.
        /// </summary>
        static bool isDuplicate(string _title)
        {
            bool _isDuplicate = false;
            foreach (AutoCompleteInfo _info in _autoCompleteInfo)
            {
                if (_info._title == _title)
                {
                    _isDuplicate = true;
                    break;
                }
            }
            return _isDuplicate;
        }
        /// <summary>
        /// Returns false without saving if the title is already present; otherwise appends it and
        /// writes the full list to disk at once.
        /// </summary>
        public static bool Add(string _title)
        {
            if (isDuplicate(_title))
            {
                return false;
            }
            AutoCompleteInfo _info = new AutoCompleteInfo();
            _info._title = _title;
            _autoCompleteInfo.Add(_info);
            SaveObject();
            return true;
        }
        public static void SaveObject()
        {
            AutoCompleteInfoToSerialize o = new AutoCompleteInfoToSerialize();
            o.Titles = _autoCompleteInfo;
            Serializer.Serializer ser = new uTube_Grab_Manager.Serializer.Serializer();
            ser.SerializeObject("AutoCompleteInfo.txt", o);
        }
        /// <summary>
        /// Changes only the in-memory list. The file keeps the title until SaveObject runs, for
        /// example through the next Add.
        /// </summary>
        public static void Delete(AutoCompleteInfo _autoComplete)
        {
            _autoCompleteInfo.Remove(_autoComplete);
        }
    }
}
