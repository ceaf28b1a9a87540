/*
 * A serializable search tag holding a tag value, a resource key for its display text, and a
 * checked flag. Only Checked raises a change notification, and only when its value actually
 * changes. Text looks up the resource on every read, so it follows the current language.
 */
using BLCommon;
using DraleVo;
using System;


namespace VelleTix
{
    /// <summary>
    /// SearchTags
    /// </summary>
    [Serializable]
    public class SearchTags : BaseDataObject
    {
        public SearchTags() { }

        public SearchTags(string tag)
        {
            // The same string serves as both the tag value and the resource key.
            this.TagValue = ResText = tag;
        }
        private string _ResText;
        /// <summary>
        /// ResText
        /// </summary>
        public string ResText
        {
            get { return _ResText; }
            set
            {
                // No change notification is raised, so bound views do not refresh when this value
                // changes.
                _ResText = value;
            }
        }


        private bool _Checked;
        /// <summary>
        /// Checked
        /// </summary>
        public bool Checked
        {
            get { return _Checked; }
            set
            {
                if (_Checked != value)
                {
                    _Checked = value;
                    OnPropertyChanged("Checked", value);
                }
            }
        }

        public string Text
        {
            get
            {
                // The lookup runs on every read and is never stored.
                return ResManager.GetRes(ResText);
            }
        }

        private string _TagValue;
        /// <summary>
        /// TagValue
        /// </summary>
        public string TagValue
        {
            get { return _TagValue; }
            set
            {
                _TagValue = value;
            }
        }
    }
}
