/*
 * Builds a window holding two stacked Welvarix toggle buttons, one with separate icons for its
 * unchecked and checked states drawn from path geometry, one with text only, and runs the WPF
 * application on it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Example
{
    public static class Program
    {
        /// <summary>
        /// WPF controls must be created on a single-threaded apartment thread, or construction
        /// throws.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(new Welvarix.Controls.ToggleButton
            {
                Content = "With icons",
                Icon = Shape("M 0,0 L 16,0 L 16,16 L 0,16 Z", Brushes.SteelBlue),
                CheckedIcon = Shape("M 0,8 L 6,14 L 16,2", Brushes.ForestGreen)
            });
            panel.Children.Add(new Welvarix.Controls.ToggleButton { Content = "Content only" });

            // Run blocks until this window closes.
            new Application().Run(new Window { Title = "Welvarix.Controls", Content = panel });
        }

        // Icons are drawn in code, so the example needs no image file.
        private static ImageSource Shape(string path, Brush brush)
        {
            return new DrawingImage(new GeometryDrawing(brush, new Pen(brush, 2), Geometry.Parse(path)));
        }
    }
}
