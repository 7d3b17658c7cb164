// Stand-in for the Sunny.UI control library (not served here). Each control derives from the
// nearest Windows Forms control; its styling properties are plain properties. Dialogs are real
// forms that ask and answer. Only the members the plug-in calls are here.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sunny.UI
{
    public enum UIStyle { Custom, Blue, Orange }

    public enum UIDropDownStyle { DropDown, DropDownList }

    /// <summary>Language strings: one shared instance of T.</summary>
    public class BaseConfig<T> where T : class, new()
    {
        private static T current;
        public static T Current => current ?? (current = new T());
    }

    public class UIPage : Form
    {
        public bool AllowShowTitle { get; set; }
        public bool ShowTitle { get; set; }
        public int PageIndex { get; set; }
        public int Symbol { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }

        /// <summary>Asks with OK and Cancel; true when the user answers OK.</summary>
        public bool ShowAskDialog(string title, string message, UIStyle style, bool showMask)
        {
            // In this stub, style and showMask are ignored and a plain form asks the question,
            // whereas Sunny.UI shows its styled message form and, when showMask is true, dims the
            // page behind it.
            using (var form = new Form { Text = title, Width = 420, Height = 180, StartPosition = FormStartPosition.CenterScreen })
            {
                form.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill });
                UIEditForm.AddButtons(form);
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>Asks for a text; null when the user cancels.</summary>
        public string ShowInputDialog(string title, string value)
        {
            using (var form = new Form { Text = title, Width = 420, Height = 120, StartPosition = FormStartPosition.CenterScreen })
            {
                var input = new TextBox { Text = value, Dock = DockStyle.Top };
                form.Controls.Add(input);
                UIEditForm.AddButtons(form);
                return form.ShowDialog() == DialogResult.OK ? input.Text : null;
            }
        }
    }

    /// <summary>An edit dialog with OK and Cancel at its foot; IsOK tells which closed it.</summary>
    public class UIEditForm : Form
    {
        public bool IsOK => DialogResult == DialogResult.OK;

        public UIEditForm()
        {
            AddButtons(this);
        }

        /// <summary>Puts OK and Cancel at the foot of the form; each closes it with its answer.</summary>
        internal static void AddButtons(Form form)
        {
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            form.Controls.Add(buttons);
            form.AcceptButton = ok;
            form.CancelButton = cancel;
        }

        public void Render()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }
    }

    /// <summary>A short-lived tip that closes itself.</summary>
    public static class UIMessageTip
    {
        /// <summary>
        /// In this stub, style, point and floating are ignored and a delay of zero or less becomes
        /// 1000 ms, whereas Sunny.UI uses style and point for the tip's look and placement.
        /// </summary>
        public static void ShowOk(string text, int delay, object style, Point? point, bool floating)
        {
            var tip = new Form { Text = text, FormBorderStyle = FormBorderStyle.FixedToolWindow, Width = 260, Height = 60, ShowInTaskbar = false };
            tip.Controls.Add(new Label { Text = text, Dock = DockStyle.Fill });
            var timer = new Timer { Interval = delay > 0 ? delay : 1000 };
            timer.Tick += (s, e) => { timer.Dispose(); tip.Close(); };
            tip.Show();
            timer.Start();
        }
    }

    public static class ControlEx
    {
        public static void ShowContextMenuStrip(Control control, ContextMenuStrip menu, int x, int y)
        {
            menu.Show(control, new Point(x, y));
        }
    }

    public class UISplitContainer : SplitContainer
    {
        public enum UICollapsePanel { None, Panel1, Panel2 }
        public Color ArrowColor { get; set; }
        public UICollapsePanel CollapsePanel { get; set; }
        public UIStyle Style { get; set; }
        public string TagString { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITabControl : TabControl
    {
        public Color FillColor { get; set; }
        public Form Frame { get; set; }
        public string MainPage { get; set; }
        public UIStyle Style { get; set; }
        public Color TabSelectedForeColor { get; set; }
        public Color TabSelectedHighColor { get; set; }
        public Rectangle ZoomScaleRect { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, TabPages[e.Index].Text, Font, e.Bounds, ForeColor);
            base.OnDrawItem(e);
        }
    }

    public class UILabel : Label
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIButton : Button
    {
        /// <summary>
        /// In this stub the colour properties only hold their values and nothing paints with them,
        /// whereas Sunny.UI draws its controls in these fill and border colours.
        /// </summary>
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color FillHoverColor { get; set; }
        public Color FillPressColor { get; set; }
        public Color FillSelectedColor { get; set; }
        public Color RectColor { get; set; }
        public Color RectHoverColor { get; set; }
        public Color RectPressColor { get; set; }
        public Color RectSelectedColor { get; set; }
        public UIStyle Style { get; set; }
        public bool StyleCustomMode { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UISymbolButton : UIButton
    {
        public bool IsCircle { get; set; }
        public int Symbol { get; set; }
        public int SymbolSize { get; set; }
        public Font TipsFont { get; set; }
    }

    public class UICheckBox : CheckBox
    {
        public Color CheckBoxColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIComboBox : ComboBox
    {
        public new UIDropDownStyle DropDownStyle
        {
            get => base.DropDownStyle == ComboBoxStyle.DropDownList ? UIDropDownStyle.DropDownList : UIDropDownStyle.DropDown;
            set => base.DropDownStyle = value == UIDropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public int FilterMaxCount { get; set; }
        public Color ItemHoverColor { get; set; }
        public Color ItemSelectBackColor { get; set; }
        public Color ItemSelectForeColor { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    /// <summary>A checkable tree of items, shown in place of a drop-down.</summary>
    public class UIComboTreeView : TreeView
    {
        public UIDropDownStyle DropDownStyle { get; set; }
        public Color FillColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UITextBox : TextBox
    {
        public enum UIEditType { String, Integer, Double }
        public Color ButtonFillColor { get; set; }
        public Color ButtonFillHoverColor { get; set; }
        public Color ButtonFillPressColor { get; set; }
        public Color ButtonRectColor { get; set; }
        public Color ButtonRectHoverColor { get; set; }
        public Color ButtonRectPressColor { get; set; }
        public Color FillColor2 { get; set; }
        public Color RectColor { get; set; }
        public Color ScrollBarColor { get; set; }
        public bool ShowText { get; set; }
        public UIStyle Style { get; set; }
        public ContentAlignment TextAlignment { get; set; }
        public UIEditType Type { get; set; }
        public string Watermark { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIProcessBar : ProgressBar
    {
        public Color FillColor { get; set; }
        public Color RectColor { get; set; }
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIProgressIndicator : Control
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }

    public class UIContextMenuStrip : ContextMenuStrip
    {
        public UIStyle Style { get; set; }
        public Rectangle ZoomScaleRect { get; set; }
    }
}
