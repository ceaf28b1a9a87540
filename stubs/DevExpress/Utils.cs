// Stand-in for the DevExpress WinForms suite (Utils, Data and the namespaces src/ names in usings):
// shared enums, appearance settings, the image collection cut from an embedded strip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True,
        False,
        Default
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public enum ToolTipAnchor
    {
        Default
    }

    internal static class UiThread
    {
        /// <summary>
        /// Runs the action on the control's thread (waiting for it when asked), at once when already
        /// there or when the control has no handle.
        /// </summary>
        public static void Run(Control control, Action action, bool wait = false)
        {
            if (control == null || !control.IsHandleCreated || !control.InvokeRequired)
                action();
            else if (wait)
                control.Invoke(action);
            else
                control.BeginInvoke(action);
        }
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut();
    }

    public class SuperToolTip
    {
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class ImageCollection : Component
    {
        public Size ImageSize { get; set; } = new Size(16, 16);
        public List<Image> Images { get; } = new List<Image>();
    }

    /// <summary>
    /// A collection that tells its owner of every change.
    /// </summary>
    public class NotifyingCollection<T> : System.Collections.ObjectModel.Collection<T>
    {
        internal event Action Changed;

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        internal void OnChanged() => Changed?.Invoke();

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }
    }
}

namespace DevExpress.Utils.Controls
{
    public static class ImageHelper
    {
        /// <summary>
        /// Cuts the strip stored as a manifest resource of the assembly into images of the given size;
        /// pixels of the transparent colour become transparent.
        /// </summary>
        public static ImageCollection CreateImageCollectionFromResources(string name, Assembly asm, Size size, Color transparent)
        {
            ImageCollection result = new ImageCollection { ImageSize = size };
            using (var stream = asm.GetManifestResourceStream(name))
            {
                if (stream == null)
                    return result;
                using (Bitmap strip = new Bitmap(stream))
                {
                    for (int x = 0; x + size.Width <= strip.Width; x += size.Width)
                    {
                        Bitmap image = strip.Clone(new Rectangle(x, 0, size.Width, Math.Min(size.Height, strip.Height)), strip.PixelFormat);
                        image.MakeTransparent(transparent);
                        result.Images.Add(image);
                    }
                }
            }
            return result;
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>
    /// Reads and writes a property path such as "Owner.Name" of a data object.
    /// </summary>
    internal static class FieldAccessor
    {
        public static object GetValue(object obj, string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            foreach (string name in path.Split('.'))
            {
                if (obj == null)
                    return null;
                PropertyDescriptor property = TypeDescriptor.GetProperties(obj).Find(name, false);
                obj = property?.GetValue(obj);
            }
            return obj;
        }

        public static void SetValue(object obj, string path, object value)
        {
            if (string.IsNullOrEmpty(path))
                return;
            int dot = path.LastIndexOf('.');
            object owner = dot < 0 ? obj : GetValue(obj, path.Substring(0, dot));
            if (owner == null)
                return;
            PropertyDescriptor property = TypeDescriptor.GetProperties(owner).Find(path.Substring(dot + 1), false);
            if (property != null && !property.IsReadOnly)
                property.SetValue(owner, value);
        }
    }

    public static class CurrencyDataController
    {
        public static bool DisableThreadingProblemsDetection { get; set; }
    }
}

namespace DevExpress.XtraLayout
{
    public class LayoutControl : ContainerControl, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraDataLayout
{
    public class DataLayoutControl : DevExpress.XtraLayout.LayoutControl
    {
    }
}

// The usings in src/ name these namespaces; nothing in them is used.
namespace DevExpress.XtraPrinting
{
    internal static class NamespaceAnchor
    {
    }
}

namespace DevExpress.XtraNavBar
{
    internal static class NamespaceAnchor
    {
    }
}
