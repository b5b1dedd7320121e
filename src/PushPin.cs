namespace MGRC
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.Map;
    using Image = System.Windows.Controls.Image;

    /// <summary>
    /// Pushpin Class.
    /// </summary>
    public class PushPin
    {
        /// <summary>
        /// Holds the pushpin image.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage _bitmap;

        /// <summary>
        /// Holds the gray pushpin image.
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage _grayBitmap;

        /// <summary>
        /// Initializes a new instance of the <see cref="PushPin"/> class.
        /// </summary>
        public PushPin()
        {
            // Both bitmaps are loaded once per instance and shared by every pin this instance
            // draws, so redraws do not reload the images.
            System.Uri uri = new System.Uri("/images/pin.png", System.UriKind.Relative);
            this._bitmap = new System.Windows.Media.Imaging.BitmapImage();
            this._bitmap.BeginInit();
            this._bitmap.UriSource = uri;
            this._bitmap.EndInit();

            uri = new System.Uri("/images/gray_pin.png", System.UriKind.Relative);
            this._grayBitmap = new System.Windows.Media.Imaging.BitmapImage();
            this._grayBitmap.BeginInit();
            this._grayBitmap.UriSource = uri;
            this._grayBitmap.EndInit();
        }

        /// <summary>
        /// Draws a Pushpin.
        /// </summary>
        /// <param name="informationLayer">The informationLayer to add the push pin.</param>
        /// <param name="id">The push pin Id.</param>
        /// <param name="location">The pushpin Location.</param>
        /// <param name="distance">The diameter of the circle.</param>
        /// <param name="opacity">The pushpin opacity.</param>
        public void Draw(InformationLayer informationLayer, string id, Location location, double distance, double opacity = 1)
        {
            // The circle is added before the pin so the pin is drawn on top of it in the layer.
            this.DrawCircle(informationLayer, location, distance, opacity);
            this.DrawPushPin(informationLayer, id, location, opacity);
        }

        /// <summary>
        /// Draws a Push Pin.
        /// </summary>
        /// <param name="informationLayer">The informationLayer to add the push pin.</param>
        /// <param name="id">The push pin Id.</param>
        /// <param name="location">The pushpin Location.</param>
        /// <param name="opacity">The pushpin opacity.</param>
        private void DrawPushPin(InformationLayer informationLayer, string id, Location location, double opacity = 1)
        {
            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;

            // Any opacity below 1 selects the gray image; the image itself is not faded, so only
            // the circle shows the opacity value.
            if (opacity < 1)
            {
                panel.Children.Add(new Image() { Source = this._grayBitmap, HorizontalAlignment = HorizontalAlignment.Left });
            }
            else
            {
                panel.Children.Add(new Image() { Source = this._bitmap, HorizontalAlignment = HorizontalAlignment.Left });
            }

            panel.Children.Add(new System.Windows.Controls.TextBlock()
            {
                Text = id,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Background = new SolidColorBrush(Colors.White),
            });
            MapLayer.SetLocation(panel, location);
            // The hot spot is in pixels, so the point at 10, 35 of the pin panel sits on the
            // location at every zoom level.
            MapLayer.SetHotSpot(panel, new HotSpot() { X = 10, Y = 35, XUnits = HotSpotUnit.Pixel, YUnits = HotSpotUnit.Pixel });

            informationLayer.Items.Add(panel);
        }

        /// <summary>
        /// Draws the circle.
        /// </summary>
        /// <param name="informationLayer">The informationLayer to add the push pin.</param>
        /// <param name="location">The pushpin Location.</param>
        /// <param name="distance">The diameter of the circle.</param>
        /// <param name="opacity">The opacity of the circle.</param>
        private void DrawCircle(InformationLayer informationLayer, Location location, double distance, double opacity = 1)
        {
            MapEllipse ellipse = new MapEllipse();
            MapLayer.SetLocation(ellipse, location);
            // A fractional hot spot of 0.5, 0.5 centres the ellipse on the location instead of
            // hanging it from its corner.
            MapLayer.SetHotSpot(ellipse, new HotSpot() { X = 0.5, Y = 0.5, XUnits = HotSpotUnit.Fraction, YUnits = HotSpotUnit.Fraction });
            // The size is divided by 1000 because the map's distance unit is kilometres and
            // Distance is stored in metres; a Distance of 25 gives a 0.05 km wide circle, i.e. a
            // 25 m radius.
            ellipse.Width = (distance * 2) / 1000;
            ellipse.Height = (distance * 2) / 1000;
            // The fill alpha of 127 keeps the map visible under the circle, before the opacity
            // argument fades it further.
            ellipse.Fill = new SolidColorBrush(System.Windows.Media.Color.FromArgb(127, 255, 255, 255));
            ellipse.Stroke = System.Windows.Media.Brushes.Red;
            ellipse.StrokeThickness = 1;
            ellipse.Opacity = opacity;

            informationLayer.Items.Add(ellipse);
        }
    }
}
