// Replacement for the Guna.UI2.WinForms controls (not served by NuGet): only the members that Login uses,
// built on the plain Windows Forms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Guna.UI2.WinForms
{
    /// <summary>
    /// These colours are only stored and no stub control reads them, whereas Guna controls draw
    /// with their hover, focus and checked colours.
    /// </summary>
    public class Guna2State
    {
        public Control Parent { get; set; }
        public Color BorderColor { get; set; }
        public Color FillColor { get; set; }
        public Color ForeColor { get; set; }
        public Color PlaceholderForeColor { get; set; }
    }

    public class Guna2Button : Button
    {
        public Guna2State CheckedState { get; } = new Guna2State();
        public Guna2State CustomImages { get; } = new Guna2State();
        public Guna2State HoverState { get; } = new Guna2State();
        public Guna2State ShadowDecoration { get; } = new Guna2State();
        public Color FillColor { get { return BackColor; } set { BackColor = value; } }
    }

    public class Guna2TextBox : TextBox
    {
        public Guna2State DisabledState { get; } = new Guna2State();
        public Guna2State FocusedState { get; } = new Guna2State();
        public Guna2State HoverState { get; } = new Guna2State();
        public Guna2State ShadowDecoration { get; } = new Guna2State();
        public string DefaultText { get { return Text; } set { Text = value; } }
        public Color FillColor { get { return BackColor; } set { BackColor = value; } }
        /// <summary>
        /// The placeholder is only stored here and never drawn, unlike the Guna text box, which
        /// shows it while the box is empty.
        /// </summary>
        public string PlaceholderText { get; set; }
    }

    public class Guna2Elipse : Component
    {
        private Control targetControl;

        public Guna2Elipse(IContainer container)
        {
            container.Add(this);
        }

        public int BorderRadius { get; set; } = 5;

        public Control TargetControl
        {
            get { return targetControl; }
            set
            {
                targetControl = value;
                targetControl.SizeChanged += (s, e) => Round();
                Round();
            }
        }

        private void Round()
        {
            int w = targetControl.Width, h = targetControl.Height;
            int d = Math.Max(1, Math.Min(BorderRadius * 2, Math.Min(w, h)));
            GraphicsPath path = new GraphicsPath();
            path.AddArc(0, 0, d, d, 180, 90);
            path.AddArc(w - d, 0, d, d, 270, 90);
            path.AddArc(w - d, h - d, d, d, 0, 90);
            path.AddArc(0, h - d, d, d, 90, 90);
            path.CloseFigure();
            targetControl.Region = new Region(path);
        }
    }
}
