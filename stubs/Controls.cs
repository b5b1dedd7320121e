// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls): a map with no tiles and plain numeric
// text fields, holding only the members that src/ uses.
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]
[assembly: System.Windows.Markup.XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls.Map")]

namespace Telerik.Windows.Controls
{
    using System;
    using System.Globalization;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using Telerik.Windows.Controls.Map;

    /// <summary>
    /// A map: longitude -180 to 180 across and latitude 90 to -90 down; its child is its layer.
    /// </summary>
    public class RadMap : Border
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RadMap"/> class.
        /// </summary>
        public RadMap()
        {
            this.Background = Brushes.LightSteelBlue;
            this.ClipToBounds = true;
        }

        /// <summary>
        /// Raised on a left click, with the clicked location.
        /// </summary>
        public event EventHandler<MapMouseRoutedEventArgs> MapMouseClick;

        /// <summary>
        /// Gets or sets the zoom level.
        /// </summary>
        public int ZoomLevel { get; set; }

        /// <summary>
        /// Gets or sets the centre.
        /// </summary>
        public Location Center { get; set; }

        /// <summary>
        /// Gets or sets the distance unit.
        /// </summary>
        public DistanceUnit DistanceUnit { get; set; }

        /// <summary>
        /// Clamps a location into the map's range.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <returns>The clamped location.</returns>
        public Location GetCoercedLocation(Location location)
        {
            return new Location(Math.Clamp(location.Latitude, -90, 90), Math.Clamp(location.Longitude, -180, 180));
        }

        /// <summary>
        /// Raises MapMouseClick with the clicked location.
        /// </summary>
        /// <param name="e">The MouseButtonEventArgs.</param>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            System.Windows.Point point = e.GetPosition(this);
            Location location = new Location(90 - (point.Y / this.ActualHeight * 180), (point.X / this.ActualWidth * 360) - 180);
            this.MapMouseClick?.Invoke(this, new MapMouseRoutedEventArgs(location));
        }
    }

    /// <summary>
    /// A numeric text field.
    /// </summary>
    /// <typeparam name="TEventArgs">The arguments of ValueChanged.</typeparam>
    public class NumericTextBox<TEventArgs> : TextBox
        where TEventArgs : new()
    {
        /// <summary>
        /// Holds the value.
        /// </summary>
        private double? _value;

        /// <summary>
        /// Raised when the value changes, from code or by typing.
        /// </summary>
        public event EventHandler<TEventArgs> ValueChanged;

        /// <summary>
        /// Gets or sets the value, null when the field is empty or holds no number.
        /// </summary>
        public double? Value
        {
            get => this._value;
            set => this.Text = Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Reads the value from the text.
        /// </summary>
        /// <param name="e">The TextChangedEventArgs.</param>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            double? value = double.TryParse(this.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number) ? number : null;
            if (value != this._value)
            {
                this._value = value;
                this.ValueChanged?.Invoke(this, new TEventArgs());
            }
        }
    }

    /// <summary>
    /// A numeric up-down field.
    /// </summary>
    public class RadNumericUpDown : NumericTextBox<RadRangeBaseValueChangedEventArgs>
    {
    }

    /// <summary>
    /// A masked numeric field.
    /// </summary>
    public class RadMaskedNumericInput : NumericTextBox<RadRoutedEventArgs>
    {
    }

    /// <summary>
    /// The arguments of RadNumericUpDown.ValueChanged.
    /// </summary>
    public class RadRangeBaseValueChangedEventArgs : RadRoutedEventArgs
    {
    }
}

namespace Telerik.Windows
{
    /// <summary>
    /// The arguments of RadMaskedNumericInput.ValueChanged.
    /// </summary>
    public class RadRoutedEventArgs : System.Windows.RoutedEventArgs
    {
    }
}
