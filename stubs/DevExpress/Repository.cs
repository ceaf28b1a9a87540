// Stand-in for the DevExpress WinForms suite (XtraEditors.Repository): editor settings shared by an
// editor and by the grid cells of a column that names them as ColumnEdit.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;

        public string Name { get; set; }
        public bool AutoHeight { get; set; }
        public string NullText { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public bool ReadOnly
        {
            get => readOnly;
            set { readOnly = value; OnChanged(); }
        }

        internal event Action Changed;

        protected void OnChanged() => Changed?.Invoke();

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private BorderStyles borderStyle;

        public BorderStyles BorderStyle
        {
            get => borderStyle;
            set { borderStyle = value; OnChanged(); }
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;

        public ScrollBars ScrollBars
        {
            get => scrollBars;
            set { scrollBars = value; OnChanged(); }
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        public TextEditStyles TextEditStyle
        {
            get => textEditStyle;
            set { textEditStyle = value; OnChanged(); }
        }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender) => ButtonClick?.Invoke(sender, new ButtonPressedEventArgs());
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private PictureSizeMode sizeMode;

        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set { sizeMode = value; OnChanged(); }
        }

        public bool ShowMenu { get; set; }
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        private static Image DefaultInitialImage => new Bitmap(16, 16);

        internal static Image ToImage(object value)
        {
            if (value is Image image)
                return image;
            if (!(value is byte[] bytes) || bytes.Length == 0)
                return null;
            try
            {
                using (MemoryStream stream = new MemoryStream(bytes))
                using (Image decoded = Image.FromStream(stream))
                    return new Bitmap(decoded);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        internal static PictureBoxSizeMode ToBoxMode(PictureSizeMode mode)
        {
            switch (mode)
            {
                case PictureSizeMode.Clip:
                    return PictureBoxSizeMode.Normal;
                case PictureSizeMode.Zoom:
                // Squeeze maps to Zoom here, so small images are also enlarged to fit. In
                // DevExpress, Squeeze shows an image that fits at its own size and only shrinks
                // larger ones.
                case PictureSizeMode.Squeeze:
                    return PictureBoxSizeMode.Zoom;
                default:
                    return PictureBoxSizeMode.StretchImage;
            }
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItemTextEdit
    {
        /// <summary>
        /// Raised by a click on a link cell; unless handled, an http(s) value is opened.
        /// </summary>
        public event OpenLinkEventHandler OpenLink;

        internal void RaiseOpenLink(object sender, object value)
        {
            OpenLinkEventArgs args = new OpenLinkEventArgs(value);
            OpenLink?.Invoke(sender, args);
            if (args.Handled || !Uri.TryCreate(args.EditValue?.ToString(), UriKind.Absolute, out Uri uri)
                || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
                return;
            try
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
            catch (Exception)
            {
            }
        }
    }

    public class RepositoryItemRatingControl : RepositoryItem
    {
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
        public bool AllowFocused { get; set; }
        public bool AllowMouseWheel { get; set; }
    }
}
