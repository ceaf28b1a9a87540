// Stand-in for the maker's common library BLCommon (IResetRes, BaseDataObject,
// EnumLocalAttribute): the small contracts the program's classes build on.
using System;
using System.ComponentModel;

namespace BLCommon
{
    /// <summary>
    /// Implemented by anything that re-applies its texts after a language change.
    /// </summary>
    public interface IResetRes
    {
        void ResesRes();
    }

    /// <summary>
    /// Base of bindable data objects.
    /// </summary>
    public class BaseDataObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for propertyName; value is the property's new value.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName, object value)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The resource key (for ResManager.GetRes) of an enum value's caption.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumLocalAttribute : Attribute
    {
        public EnumLocalAttribute(string key)
        {
            Key = key;
        }

        public string Key { get; }
    }
}
