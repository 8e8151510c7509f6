/*
 * Scales a form's content control and all its descendants as one unit. On Load it records each
 * control's bounds, font, margin, padding, absolute table column and row sizes and tab padding at
 * the starting DPI. It then rescales every control from those recorded values by one ratio on
 * Load, on Shown, on client-size changes and on DPI changes. The ratio is the DPI change since
 * Load times a fit factor of at most 1, which keeps the design size within the screen's working
 * area or the current client area. Scaled fonts are shared per original font and disposed once no
 * captured control uses them, or when the form is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalleNo
{
    internal static class ScrollableWindowLayout
    {
        /// <summary>
        /// logicalSize is the content size at 96 DPI. Work is deferred to Load, and nothing is
        /// hooked in the designer, so the designed layout stays as authored there.
        /// </summary>
        internal static void Apply(Form window, Control content, Size logicalSize, Control initialControl)
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            window.Load += (sender, args) => Initialize(window, content, logicalSize, initialControl);
        }

        private static void Initialize(Form window, Control content, Size logicalSize, Control initialControl)
        {
            int originalDpi = window.DeviceDpi;
            // For example, a logicalSize of 800x600 on a 144 DPI screen gives a ratio of 1.5 and
            // an originalSize of 1200x900.
            Size originalSize = ScaleSize(logicalSize, (double)originalDpi / 96.0);

            // These settings stop the form's own sizing and scaling, so controls are scaled only
            // by the ratios applied here and not a second time by the form.
            window.AutoSize = false;
            window.AutoScroll = false;
            window.AutoScaleMode = AutoScaleMode.None;

            // The content is detached from docking and set to its design size before the layout
            // pass, so the captured child bounds match originalSize.
            content.MinimumSize = Size.Empty;
            content.Dock = DockStyle.None;
            content.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            content.Location = Point.Empty;
            content.Size = originalSize;
            LayoutTree(content);

            List<ControlLayout> layouts = new List<ControlLayout>();
            // The capture is taken once, and every fit scales from these originals, so rounding
            // from one pass never accumulates into the next.
            Capture(content, layouts);
            List<Font> ownedFonts = new List<Font>();
            // This flag blocks re-entry, because setting sizes inside fit raises
            // ClientSizeChanged, which would call fit again.
            bool updating = false;

            // When centerWindow is true, the limit is the working area minus the frame and a
            // margin, and the window is resized and centred. When it is false, the limit is the
            // current client size.
            Action<bool> fit = centerWindow =>
            {
                if (updating || window.IsDisposed)
                {
                    return;
                }

                updating = true;
                window.SuspendLayout();
                foreach (ControlLayout layout in layouts)
                {
                    layout.Control.SuspendLayout();
                }

                Dictionary<Font, Font> fonts = new Dictionary<Font, Font>();
                try
                {
                    Rectangle workingArea = Screen.FromControl(window).WorkingArea;
                    Size sourceLogicalSize = ScaleSize(logicalSize, (double)window.DeviceDpi / 96.0);
                    int frameWidth = window.Width - window.ClientSize.Width;
                    int frameHeight = window.Height - window.ClientSize.Height;
                    // The margin is 12 pixels at 96 DPI, which becomes 18 at 144 DPI.
                    int margin = (int)Math.Round(12 * window.DeviceDpi / 96.0);
                    int maxClientWidth = centerWindow ? workingArea.Width - frameWidth - margin * 2 : window.ClientSize.Width;
                    int maxClientHeight = centerWindow ? workingArea.Height - frameHeight - margin * 2 : window.ClientSize.Height;
                    // For example, a source size of 1200x900 with room for 1000x800 gives min(1,
                    // 0.833, 0.889) = 0.833. Math.Max(1, …) keeps the ratio positive when the
                    // available space is zero or negative.
                    double fitRatio = Math.Min(1.0, Math.Min((double)Math.Max(1, maxClientWidth) / sourceLogicalSize.Width,
                        (double)Math.Max(1, maxClientHeight) / sourceLogicalSize.Height));
                    // If the form loaded at 96 DPI and is now at 144, this gives 1.5. Captured
                    // values are at originalDpi, so the total ratio maps them straight to the
                    // fitted size at the current DPI.
                    double dpiRatio = (double)window.DeviceDpi / originalDpi;
                    double totalRatio = dpiRatio * fitRatio;

                    foreach (ControlLayout layout in layouts)
                    {
                        layout.Apply(totalRatio, fonts);
                    }

                    Size scaledSize = ScaleSize(originalSize, totalRatio);
                    content.Size = scaledSize;

                    // Only a window in the Normal state is resized and moved. The
                    // ClientSizeChanged this raises returns early because updating is set.
                    if (centerWindow && window.WindowState == FormWindowState.Normal)
                    {
                        window.ClientSize = scaledSize;
                        window.Location = new Point(
                            workingArea.Left + (workingArea.Width - window.Width) / 2,
                            workingArea.Top + (workingArea.Height - window.Height) / 2);
                    }

                    // The content is centred in the client area, and Math.Max pins it to the
                    // top-left corner whenever it is larger than that area.
                    content.Location = new Point(
                        Math.Max(0, (window.ClientSize.Width - scaledSize.Width) / 2),
                        Math.Max(0, (window.ClientSize.Height - scaledSize.Height) / 2));
                }
                finally
                {
                    // Capture lists parents before children, so resuming in reverse lets children
                    // resume first. Each resumes without layout, and the window's
                    // ResumeLayout(true) followed by LayoutTree then lays out the whole tree.
                    for (int index = layouts.Count - 1; index >= 0; index--)
                    {
                        layouts[index].Control.ResumeLayout(false);
                    }
                    window.ResumeLayout(true);
                    LayoutTree(content);

                    // Fonts from earlier passes that no captured control still uses are disposed.
                    // The loop runs backwards because of RemoveAt.
                    ownedFonts.AddRange(fonts.Values);
                    for (int index = ownedFonts.Count - 1; index >= 0; index--)
                    {
                        bool inUse = false;
                        foreach (ControlLayout layout in layouts)
                        {
                            if (ReferenceEquals(layout.Control.Font, ownedFonts[index]))
                            {
                                inUse = true;
                                break;
                            }
                        }
                        if (!inUse)
                        {
                            ownedFonts[index].Dispose();
                            ownedFonts.RemoveAt(index);
                        }
                    }
                    // This is reset in finally, so an exception cannot leave every later fit
                    // returning early.
                    updating = false;
                }
            };

            // A user resize refits within the new client area without moving the window.
            window.ClientSizeChanged += (sender, args) => fit(false);
            window.DpiChanged += (sender, args) =>
            {
                if (window.IsHandleCreated && !window.IsDisposed)
                {
                    // BeginInvoke needs a created handle, which is why it is checked first. The
                    // call runs after the DpiChanged handlers return, and the form may be disposed
                    // by then, so that is checked again.
                    window.BeginInvoke(new Action(() =>
                    {
                        if (!window.IsDisposed)
                        {
                            fit(window.WindowState == FormWindowState.Normal);
                        }
                    }));
                }
            };
            window.Shown += (sender, args) =>
            {
                // Focus is set to initialControl first. The refit then centres the window as
                // shown.
                window.ActiveControl = initialControl;
                fit(window.WindowState == FormWindowState.Normal);
            };
            window.Disposed += (sender, args) =>
            {
                // Original designer fonts are never in ownedFonts, so only fonts created here are
                // disposed.
                foreach (Font font in ownedFonts)
                {
                    font.Dispose();
                }
            };

            // The first fit runs during Load, before the form is shown.
            fit(window.WindowState == FormWindowState.Normal);
        }

        /// <summary>
        /// Each dimension is floored and kept at least 1. For example, 801 × 1.5 = 1201.5 gives
        /// 1201.
        /// </summary>
        private static Size ScaleSize(Size size, double ratio)
        {
            return new Size(
                Math.Max(1, (int)Math.Floor(size.Width * ratio)),
                Math.Max(1, (int)Math.Floor(size.Height * ratio)));
        }

        /// <summary>
        /// This lays out depth-first, each parent before its children.
        /// </summary>
        private static void LayoutTree(Control control)
        {
            control.PerformLayout();
            foreach (Control child in control.Controls)
            {
                LayoutTree(child);
            }
        }

        /// <summary>
        /// The children of an up-down control are not captured, so only the up-down's own bounds
        /// and font are scaled and it arranges its inner parts itself.
        /// </summary>
        private static void Capture(Control control, List<ControlLayout> layouts)
        {
            layouts.Add(new ControlLayout(control));
            if (control is UpDownBase)
            {
                return;
            }
            foreach (Control child in control.Controls)
            {
                Capture(child, layouts);
            }
        }

        /// <summary>
        /// This holds one control's values as captured at the starting DPI. The arrays are null
        /// unless the control is a TableLayoutPanel, and they are read only under that same type
        /// check.
        /// </summary>
        private sealed class ControlLayout
        {
            internal readonly Control Control;
            private readonly Rectangle bounds;
            private readonly Font font;
            private readonly Padding margin;
            private readonly Padding padding;
            private readonly float[] columnWidths;
            private readonly float[] rowHeights;
            private readonly Point tabPadding;

            internal ControlLayout(Control control)
            {
                Control = control;
                bounds = control.Bounds;
                font = control.Font;
                margin = control.Margin;
                padding = control.Padding;

                if (control is TableLayoutPanel table)
                {
                    columnWidths = new float[table.ColumnStyles.Count];
                    rowHeights = new float[table.RowStyles.Count];
                    for (int index = 0; index < columnWidths.Length; index++)
                    {
                        columnWidths[index] = table.ColumnStyles[index].Width;
                    }
                    for (int index = 0; index < rowHeights.Length; index++)
                    {
                        rowHeights[index] = table.RowStyles[index].Height;
                    }
                }

                if (control is TabControl tabControl)
                {
                    tabPadding = tabControl.Padding;
                }
            }

            internal void Apply(double ratio, Dictionary<Font, Font> fonts)
            {
                // Controls that share an original font share one scaled instance within a pass.
                // The size keeps the font's own unit, so 9 pt × 1.5 gives 13.5 pt.
                if (!fonts.TryGetValue(font, out Font scaledFont))
                {
                    scaledFont = new Font(font.FontFamily, (float)(font.Size * ratio), font.Style,
                        font.Unit, font.GdiCharSet, font.GdiVerticalFont);
                    fonts.Add(font, scaledFont);
                }
                Control.Font = scaledFont;
                Control.Margin = ScalePadding(margin, ratio);
                Control.Padding = ScalePadding(padding, ratio);
                // Location is scaled along with size, so relative placement is preserved. Width
                // and height never drop below 1.
                Control.Bounds = new Rectangle((int)Math.Round(bounds.X * ratio), (int)Math.Round(bounds.Y * ratio),
                    Math.Max(1, (int)Math.Round(bounds.Width * ratio)), Math.Max(1, (int)Math.Round(bounds.Height * ratio)));

                if (Control is TableLayoutPanel table)
                {
                    for (int index = 0; index < columnWidths.Length; index++)
                    {
                        // Only absolute column and row sizes are rescaled. Percent and AutoSize
                        // styles are left as they are, since they already follow the panel's size.
                        if (table.ColumnStyles[index].SizeType == SizeType.Absolute)
                        {
                            table.ColumnStyles[index].Width = (float)(columnWidths[index] * ratio);
                        }
                    }
                    for (int index = 0; index < rowHeights.Length; index++)
                    {
                        if (table.RowStyles[index].SizeType == SizeType.Absolute)
                        {
                            table.RowStyles[index].Height = (float)(rowHeights[index] * ratio);
                        }
                    }
                }

                if (Control is TabControl tabControl)
                {
                    tabControl.Padding = new Point((int)Math.Round(tabPadding.X * ratio), (int)Math.Round(tabPadding.Y * ratio));
                }
            }

            /// <summary>
            /// Each side is rounded with Math.Round's default midpoint-to-even rule, so 3 × 1.5 =
            /// 4.5 becomes 4.
            /// </summary>
            private static Padding ScalePadding(Padding value, double ratio)
            {
                return new Padding(
                    (int)Math.Round(value.Left * ratio),
                    (int)Math.Round(value.Top * ratio),
                    (int)Math.Round(value.Right * ratio),
                    (int)Math.Round(value.Bottom * ratio));
            }
        }
    }
}
