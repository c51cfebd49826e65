using System.Windows;
using System.Windows.Media;

namespace Welvarix.Controls
{
    public static class BrushHelper
    {
        /// <summary>
        /// Takes a colour as eight hex digits, alpha first and without the leading '#'.
        /// </summary>
        public static SolidColorBrush CreateSolidColorBrush(string argb)
        {
            return new SolidColorBrush((Color) ColorConverter.ConvertFromString("#" + argb));
        }

        /// <summary>
        /// The fill of the active window title in Visual Studio 2010. A new brush at each read, so
        /// that WPF can freeze the one it takes as a dependency property default.
        /// </summary>
        public static Brush Vs2010TitleBackground
        {
            get
            {
                return new LinearGradientBrush(
                    CreateSolidColorBrush("FFFFFCF4").Color,
                    CreateSolidColorBrush("FFFFE8A6").Color,
                    new Point(0, 0),
                    new Point(0, 1));
            }
        }
    }
}
