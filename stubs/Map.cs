// Stand-in for Telerik UI for WPF (Telerik.Windows.Controls.Map): a plain linear world map with no
// tiles, holding only the members that src/ uses.
namespace Telerik.Windows.Controls.Map
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// The units of map distances.
    /// </summary>
    public enum DistanceUnit
    {
        /// <summary>
        /// Kilometres.
        /// </summary>
        Kilometer,
    }

    /// <summary>
    /// The units of a hot spot's coordinates.
    /// </summary>
    public enum HotSpotUnit
    {
        /// <summary>
        /// Pixels from the item's top left corner.
        /// </summary>
        Pixel,

        /// <summary>
        /// Fractions of the item's size.
        /// </summary>
        Fraction,
    }

    /// <summary>
    /// A geographic point.
    /// </summary>
    public struct Location
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Location"/> struct.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public Location(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        /// <summary>
        /// Gets or sets the latitude.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets the longitude.
        /// </summary>
        public double Longitude { get; set; }
    }

    /// <summary>
    /// The point of an item that sits on its location.
    /// </summary>
    public class HotSpot
    {
        /// <summary>
        /// Gets or sets the horizontal coordinate.
        /// </summary>
        public double X { get; set; }

        /// <summary>
        /// Gets or sets the vertical coordinate.
        /// </summary>
        public double Y { get; set; }

        /// <summary>
        /// Gets or sets the unit of X.
        /// </summary>
        public HotSpotUnit XUnits { get; set; }

        /// <summary>
        /// Gets or sets the unit of Y.
        /// </summary>
        public HotSpotUnit YUnits { get; set; }
    }

    /// <summary>
    /// The attached map values of an item.
    /// </summary>
    public static class MapLayer
    {
        /// <summary>
        /// The attached location.
        /// </summary>
        public static readonly DependencyProperty LocationProperty =
            DependencyProperty.RegisterAttached("Location", typeof(Location), typeof(MapLayer));

        /// <summary>
        /// The attached hot spot.
        /// </summary>
        public static readonly DependencyProperty HotSpotProperty =
            DependencyProperty.RegisterAttached("HotSpot", typeof(HotSpot), typeof(MapLayer));

        /// <summary>
        /// Gets the location of an item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>The location.</returns>
        public static Location GetLocation(DependencyObject item) => (Location)item.GetValue(LocationProperty);

        /// <summary>
        /// Sets the location of an item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="location">The location.</param>
        public static void SetLocation(DependencyObject item, Location location) => item.SetValue(LocationProperty, location);

        /// <summary>
        /// Gets the hot spot of an item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>The hot spot, or null.</returns>
        public static HotSpot GetHotSpot(DependencyObject item) => (HotSpot)item.GetValue(HotSpotProperty);

        /// <summary>
        /// Sets the hot spot of an item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="hotSpot">The hot spot.</param>
        public static void SetHotSpot(DependencyObject item, HotSpot hotSpot) => item.SetValue(HotSpotProperty, hotSpot);
    }

    /// <summary>
    /// A layer that places its items at their locations: longitude -180 to 180 across, latitude
    /// 90 to -90 down.
    /// </summary>
    public class InformationLayer : Panel
    {
        /// <summary>
        /// Gets the drawn items.
        /// </summary>
        public UIElementCollection Items => this.Children;

        /// <summary>
        /// Measures the items at their own size.
        /// </summary>
        /// <param name="availableSize">The available size.</param>
        /// <returns>No size of its own.</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement item in this.Items)
            {
                item.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            }

            return default;
        }

        /// <summary>
        /// Puts each item's hot spot on its location.
        /// </summary>
        /// <param name="finalSize">The layer's size.</param>
        /// <returns>The final size.</returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement item in this.Items)
            {
                Location location = MapLayer.GetLocation(item);
                HotSpot hotSpot = MapLayer.GetHotSpot(item) ?? new HotSpot();
                Size size = item.DesiredSize;
                double x = ((location.Longitude + 180) / 360 * finalSize.Width) - (hotSpot.XUnits == HotSpotUnit.Fraction ? hotSpot.X * size.Width : hotSpot.X);
                double y = ((90 - location.Latitude) / 180 * finalSize.Height) - (hotSpot.YUnits == HotSpotUnit.Fraction ? hotSpot.Y * size.Height : hotSpot.Y);
                item.Arrange(new Rect(new Point(x, y), size));
            }

            return finalSize;
        }
    }

    /// <summary>
    /// An ellipse on the map, drawn at its Width and Height.
    /// </summary>
    public class MapEllipse : Shape
    {
        /// <summary>
        /// Gets the ellipse.
        /// </summary>
        protected override Geometry DefiningGeometry => new EllipseGeometry(new Rect(0, 0, this.Width, this.Height));
    }

    /// <summary>
    /// The arguments of a map click.
    /// </summary>
    public class MapMouseRoutedEventArgs : RoutedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MapMouseRoutedEventArgs"/> class.
        /// </summary>
        /// <param name="location">The clicked location.</param>
        public MapMouseRoutedEventArgs(Location location)
        {
            this.Location = location;
        }

        /// <summary>
        /// Gets the clicked location.
        /// </summary>
        public Location Location { get; }
    }
}
