/*
 * Keeps a registry of per-control theme callbacks and a cached current skin. Controls register a
 * handler with AddStyleEvent; StyleChanged refreshes the cached skin and then calls each handler
 * whose control is still alive, and disposing a control drops its entry automatically.
 */
using System.Collections.Generic;
using DevExpress.LookAndFeel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.Skins;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Grid;

namespace VelleTix
{
    public static class DevStyleService
    {
        private static Dictionary<Control, ThemeHandler> _StyleEvent = new Dictionary<Control, ThemeHandler>();

        private static Skin _currentSkin = null;       

        /// <summary>
        /// 主题更改
        /// </summary>
        /// <param name="theme"></param>
        public static void StyleChanged(UserLookAndFeel theme)
        {
            // The cached skin is refreshed before the handlers run, so a handler reading
            // CurrentSkin gets the new skin.
            _currentSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);

            foreach (KeyValuePair<Control, ThemeHandler> kv in _StyleEvent)
            {
                // Disposed controls are skipped even though their Disposed hook normally removes
                // them.
                if (kv.Key == null || kv.Key.IsDisposed) continue;
                kv.Value(theme);
            }

        }

        /// <summary>
        /// 获取最新的皮肤
        /// </summary>
        public static Skin CurrentSkin
        {
            get {
                if (_currentSkin == null)
                {
                    _currentSkin = CommonSkins.GetSkin(UserLookAndFeel.Default.ActiveLookAndFeel);
                    
                }
                return _currentSkin;            
            }
        }

        /// <summary>
        /// 输入颜色名称获取在皮肤中预定义的颜色
        /// </summary>
        /// <param name="colorName"></param>
        /// <returns></returns>
        public static Color GetSkinColor(string colorName)
        {
            // The lookup goes through CurrentSkin, so the skin is fetched on first use if
            // StyleChanged has not run yet.
            return CurrentSkin.Colors[colorName];            
        }

        public static void AddStyleEvent(Control control, ThemeHandler handler)
        {          

            // A control holds one handler at a time: registering again replaces the old one.
            if (_StyleEvent.ContainsKey(control)) _StyleEvent.Remove(control);
            _StyleEvent.Add(control, handler);
            // Each registration adds another Disposed hook; removal is harmless when the key is
            // already gone.
            control.Disposed+= (_,__)=>
            {
                _StyleEvent.Remove(control);
            };
        }

        public static void RemoveStyleEvent(Control control)
        {
            if (_StyleEvent.ContainsKey(control)) _StyleEvent.Remove(control);
        }
    }
}
