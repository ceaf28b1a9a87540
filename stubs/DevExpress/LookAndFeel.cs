// Stand-in for the DevExpress WinForms suite (LookAndFeel, Skins): the active skin is a named palette
// that recolours every open form's control tree.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();

        public string ActiveSkinName { get; private set; } = "Office 2013";

        public UserLookAndFeel ActiveLookAndFeel => this;

        public event EventHandler StyleChanged;

        /// <summary>
        /// Makes the named skin active, recolours the open forms and raises StyleChanged.
        /// </summary>
        public void SetSkinStyle(string skinName)
        {
            ActiveSkinName = skinName;
            // Unlike DevExpress, whose skins paint only its own controls and XtraForms, this stub
            // recolours every control of every open form, standard WinForms controls included.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (form.IsHandleCreated && form.InvokeRequired)
                    form.BeginInvoke(new Action<Control>(Apply), form);
                else
                    Apply(form);
            }
            StyleChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Gives the control and its children the active skin's colours, now and when children are
        /// added later.
        /// </summary>
        public static void Apply(Control control)
        {
            SkinColors colors = CommonSkins.GetSkin(Default).Colors;
            bool input = control is TextBoxBase || control is ListBox || control is ListView
                || control is TreeView || control is ComboBox;
            control.BackColor = colors[input ? "Window" : "Control"];
            control.ForeColor = colors[input ? "WindowText" : "ControlText"];
            if (control is ToolStrip strip)
            {
                // Mono's ToolStrip hides the colour properties of Control.
                strip.BackColor = control.BackColor;
                strip.ForeColor = control.ForeColor;
                strip.Renderer = SkinRenderer.Instance;
                foreach (ToolStripItem item in strip.Items)
                    ApplyDropDown(item);
            }
            control.ControlAdded -= Control_ControlAdded;
            control.ControlAdded += Control_ControlAdded;
            foreach (Control child in control.Controls)
                Apply(child);
        }

        internal static void ApplyDropDown(ToolStripItem item)
        {
            if (item is ToolStripDropDownItem dropDownItem && dropDownItem.HasDropDownItems)
                Apply(dropDownItem.DropDown);
        }

        private static void Control_ControlAdded(object sender, ControlEventArgs e) => Apply(e.Control);
    }
}

namespace DevExpress.Skins
{
    /// <summary>
    /// Paints tool strips in their BackColor and ForeColor, hot items in the skin's highlight.
    /// </summary>
    internal class SkinRenderer : ToolStripProfessionalRenderer
    {
        public static readonly SkinRenderer Instance = new SkinRenderer();

        private static bool Hot(ToolStripItem item)
            => item.Selected || item.Pressed || (item is ToolStripButton button && button.Checked);

        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (Brush brush = new SolidBrush(e.ToolStrip.BackColor))
                e.Graphics.FillRectangle(brush, e.AffectedBounds);
        }

        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e) { }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e) => PaintHot(e);

        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e) => PaintHot(e);

        protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e) => PaintHot(e);

        private static void PaintHot(ToolStripItemRenderEventArgs e)
        {
            if (!Hot(e.Item))
                return;
            using (Brush brush = new SolidBrush(CommonSkins.GetSkin(UserLookAndFeel.Default).Colors["Highlight"]))
                e.Graphics.FillRectangle(brush, new Rectangle(Point.Empty, e.Item.Size));
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            e.TextColor = !e.Item.Enabled ? SystemColors.GrayText
                : Hot(e.Item) ? CommonSkins.GetSkin(UserLookAndFeel.Default).Colors["HighlightText"] : e.ToolStrip.ForeColor;
            base.OnRenderItemText(e);
        }
    }

    /// <summary>
    /// EnableFormSkins has an empty body here, whereas in DevExpress it turns on skinned title bars
    /// and borders for XtraForm windows.
    /// </summary>
    public static class SkinManager
    {
        /// <summary>
        /// Nothing to switch on: every XtraForm takes the skin's colours.
        /// </summary>
        public static void EnableFormSkins() { }
    }

    public class SkinColors
    {
        private readonly Dictionary<string, Color> colors;

        internal SkinColors(Dictionary<string, Color> colors) => this.colors = colors;

        public Color this[string name] => colors.TryGetValue(name, out Color color) ? color : Color.Empty;
    }

    public class Skin
    {
        internal Skin(string name, SkinColors colors)
        {
            Name = name;
            Colors = colors;
        }

        public string Name { get; }
        public SkinColors Colors { get; }
    }

    public static class CommonSkins
    {
        private static Skin last;

        /// <summary>
        /// The skin active in the look and feel: dark for "Office 2016 Black", light blue for
        /// "Office 2016 Colorful", white and grey for any other name.
        /// </summary>
        public static Skin GetSkin(DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel)
        {
            // DevExpress takes a skin's elements and colours from its skin library; here a skin is
            // only this small palette built from the active name and cached until the name
            // changes, so a colour name not in the palette gives Color.Empty.
            string name = lookAndFeel.ActiveSkinName ?? "";
            Skin skin = last;
            if (skin?.Name != name)
                last = skin = new Skin(name, new SkinColors(CreatePalette(name)));
            return skin;
        }

        private static Dictionary<string, Color> CreatePalette(string name)
        {
            bool dark = name == "Office 2016 Black", blue = name == "Office 2016 Colorful";
            Color text = dark ? Color.FromArgb(240, 240, 240) : Color.FromArgb(32, 32, 32);
            return new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase)
            {
                ["Control"] = dark ? Color.FromArgb(54, 54, 54) : blue ? Color.FromArgb(214, 228, 245) : Color.FromArgb(243, 243, 243),
                ["ControlText"] = text,
                ["Window"] = dark ? Color.FromArgb(38, 38, 38) : Color.White,
                ["WindowText"] = text,
                ["Highlight"] = dark ? Color.FromArgb(90, 90, 90) : blue ? Color.FromArgb(43, 87, 154) : Color.FromArgb(0, 114, 198),
                ["HighlightText"] = Color.White,
                ["DisabledText"] = Color.Gray,
                ["Critical"] = Color.FromArgb(232, 17, 35),
                ["Warning"] = Color.FromArgb(255, 185, 0),
                ["Information"] = Color.FromArgb(0, 120, 215),
                ["Question"] = Color.FromArgb(0, 120, 215)
            };
        }
    }
}
