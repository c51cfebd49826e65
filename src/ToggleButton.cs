/*
 * A WPF toggle button that adds two images, one for the normal state and one for the checked
 * state, and four brushes for the hover and checked looks, all for use by a control template.
 * Setting Icon or CheckedIcon runs a change callback that keeps HasIcon or HasCheckedIcon in step,
 * so template triggers can test a flag. The static constructor registers every property and points
 * the default style key at this subclass. The instance constructor then sets a border thickness
 * and a transparent background.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Welvarix.Controls
{
    /// <summary>
    /// These attributes tell template authors and design tools which named parts a template for
    /// this control is expected to contain.
    /// </summary>
    [TemplatePart(Name = "PART_Icon", Type = typeof (Image))]
    [TemplatePart(Name = "PART_RootBorder", Type = typeof (Border))]
    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton
    {
        /// <summary>
        /// Each field is assigned in the static constructor. The CLR wrappers below only forward to
        /// GetValue and SetValue, and bindings, styles and animations set the dependency property
        /// directly, so logic added to a wrapper would be skipped.
        /// </summary>
        public static readonly DependencyProperty IconProperty;
        public static readonly DependencyProperty CheckedIconProperty;

        public static readonly DependencyProperty MouseOverBorderBrushProperty;
        public static readonly DependencyProperty MouseOverFillBrushProperty;
        public static readonly DependencyProperty CheckedBorderBrushProperty;
        public static readonly DependencyProperty CheckedFillBrushProperty;

        public static readonly DependencyProperty HasIconProperty;
        public static readonly DependencyProperty HasCheckedIconProperty;

        public ImageSource Icon
        {
            get { return (ImageSource) GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        /// <summary>
        /// WPF calls this only when Icon's value actually changes. The handler reads the new value
        /// back through the wrapper. Setting an image makes HasIcon true, and clearing it to null
        /// makes HasIcon false.
        /// </summary>
        private static void IconPropertyChangedCallback(DependencyObject d,
                                                        DependencyPropertyChangedEventArgs e)
        {
            var myToggleButton = (ToggleButton) d;

            if (myToggleButton.Icon != null)
            {
                myToggleButton.HasIcon = true;
            }
            else
            {
                myToggleButton.HasIcon = false;
            }
        }

        public ImageSource CheckedIcon
        {
            get { return (ImageSource) GetValue(CheckedIconProperty); }
            set { SetValue(CheckedIconProperty, value); }
        }

        /// <summary>
        /// This mirrors the Icon callback and keeps HasCheckedIcon true exactly while CheckedIcon
        /// is non-null.
        /// </summary>
        private static void CheckedIconPropertyChangedCallback(DependencyObject d,
                                                               DependencyPropertyChangedEventArgs e)
        {
            var myToggleButton = (ToggleButton) d;

            if (myToggleButton.CheckedIcon != null)
            {
                myToggleButton.HasCheckedIcon = true;
            }
            else
            {
                myToggleButton.HasCheckedIcon = false;
            }
        }

        public Brush MouseOverBorderBrush
        {
            get { return (Brush) GetValue(MouseOverBorderBrushProperty); }
            set { SetValue(MouseOverBorderBrushProperty, value); }
        }

        public Brush MouseOverFillBrush
        {
            get { return (Brush) GetValue(MouseOverFillBrushProperty); }
            set { SetValue(MouseOverFillBrushProperty, value); }
        }

        public Brush CheckedBorderBrush
        {
            get { return (Brush) GetValue(CheckedBorderBrushProperty); }
            set { SetValue(CheckedBorderBrushProperty, value); }
        }

        public Brush CheckedFillBrush
        {
            get { return (Brush) GetValue(CheckedFillBrushProperty); }
            set { SetValue(CheckedFillBrushProperty, value); }
        }

        /// <summary>
        /// HasIcon is a derived flag that only the Icon callback is meant to keep current. The
        /// protected setter keeps outside code from writing it through the wrapper.
        /// </summary>
        public bool HasIcon
        {
            get { return (bool) GetValue(HasIconProperty); }
            protected set { SetValue(HasIconProperty, value); }
        }

        public bool HasCheckedIcon
        {
            get { return (bool) GetValue(HasCheckedIconProperty); }
            protected set { SetValue(HasCheckedIconProperty, value); }
        }

        /// <summary>
        /// The static constructor runs once, before first use of the type, so all property fields
        /// are set before any instance or style refers to them.
        /// </summary>
        static ToggleButton()
        {
            IconProperty = DependencyProperty.Register(
                "Icon",
                typeof (ImageSource),
                typeof (ToggleButton),
                new PropertyMetadata(IconPropertyChangedCallback));

            CheckedIconProperty = DependencyProperty.Register(
                "CheckedIcon",
                typeof (ImageSource),
                typeof (ToggleButton),
                new PropertyMetadata(CheckedIconPropertyChangedCallback));

            // The default brush is built once here and shared, as the metadata default, by every
            // instance that does not set its own.
            MouseOverBorderBrushProperty = DependencyProperty.Register(
                "MouseOverBorderBrush",
                typeof (Brush),
                typeof (ToggleButton),
                new FrameworkPropertyMetadata(BrushHelper.CreateSolidColorBrush("FFE5C365")));

            MouseOverFillBrushProperty = DependencyProperty.Register(
                "MouseOverFillBrush",
                typeof (Brush),
                typeof (ToggleButton),
                new FrameworkPropertyMetadata(BrushHelper.Vs2010TitleBackground));

            CheckedBorderBrushProperty = DependencyProperty.Register(
                "CheckedBorderBrush",
                typeof (Brush),
                typeof (ToggleButton),
                new FrameworkPropertyMetadata(BrushHelper.CreateSolidColorBrush("FFE5C365")));

            CheckedFillBrushProperty = DependencyProperty.Register(
                "CheckedFillBrush",
                typeof (Brush),
                typeof (ToggleButton),
                new FrameworkPropertyMetadata(BrushHelper.Vs2010TitleBackground));

            HasIconProperty = DependencyProperty.Register(
                "HasIcon",
                typeof (bool),
                typeof (ToggleButton),
                new PropertyMetadata(false));

            // No metadata is given, so the default is false, which matches the default null
            // CheckedIcon before any callback has run.
            HasCheckedIconProperty = DependencyProperty.Register("HasCheckedIcon", typeof (bool),
                                                                 typeof (ToggleButton));
            // This makes WPF look up a theme style keyed by this subclass instead of reusing the
            // base ToggleButton style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof (ToggleButton),
                                                     new FrameworkPropertyMetadata(typeof (ToggleButton)));
        }

        public ToggleButton()
        {
            // As local values, these two settings outrank style setters. A theme style cannot
            // change them, though markup on the instance still can.
            BorderThickness = new Thickness(1);
            Background = Brushes.Transparent;
        }
    }
}
