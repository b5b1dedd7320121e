namespace MGRC
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using MGRC.Converters;
    using Telerik.Windows.Controls.Map;
    using static System.Enum;

    /// <summary>
    /// AddEditVideoEvent Class.
    /// </summary>
    public partial class AddEditVideoEvent : Window
    {
        /// <summary>
        /// Holds the view model.
        /// </summary>
        private MGRCViewModel _viewModel;

        /// <summary>
        /// Holds the location.
        /// </summary>
        private Location _location = new Location(0, 0);

        /// <summary>
        /// The video numbers, '001' to '200'.
        /// </summary>
        private List<string> _videoNumbers = new List<string>();

        /// <summary>
        /// The files extensions list.
        /// </summary>
        private string[] _extensions = new string[] { "DAT", "MPG", "MPEG", "TS", "TRP", "TP", "M2T", "VOB", "MP4", "MKV", "AVI", "MOV", "MP3", "JPG" };

        /// <summary>
        /// The pushpin object.
        /// </summary>
        private PushPin _pushPin = new PushPin();

        /// <summary>
        /// The pushpin Index.
        /// </summary>
        private int _pushPinIndex = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="AddEditVideoEvent"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        public AddEditVideoEvent(MGRCViewModel viewModel)
        {
            // Directions must exist before InitializeComponent, because the direction combobox
            // binds to it while the XAML loads.
            this.Directions = new List<string>(Enum.GetNames(typeof(DirectionEnum)));
            // "Any" at index 0 stands for a null Direction; the selection handlers depend on that
            // text and position.
            this.Directions.Insert(0, "Any");

            this.InitializeComponent();
            this._viewModel = viewModel;
            this.customEditableMap.DataContext = this._viewModel;

            // Set initial Zoom and Location.
            this.customEditableMap.ZoomLevel = this._viewModel.Zoom;
            this.customEditableMap.Center = this._viewModel.Center;

            this.commandCombobox.SelectedValue = CommandEnum.PLAY;

            // Add Kilometer.
            this.customEditableMap.DistanceUnit = DistanceUnit.Kilometer;

            // Fill the video numbers '001' to '200'.
            for (int i = 1; i <= 200; i++)
            {
                // The "D3" format pads the number to three digits, e.g. 7 becomes "007", matching
                // the three characters read back from File.
                this._videoNumbers.Add(i.ToString("D3"));
            }

            this.videoNumber.ItemsSource = this._videoNumbers;
            this.videoNumber.SelectedIndex = 0;
            this.videoExtension.ItemsSource = this._extensions;
            this.videoExtension.SelectedIndex = 0;
            this.directionCombobox.SelectedIndex = 0;
            this.distance.Value = 25;
            // Selections made above have already fired the change handlers, and this final render
            // draws the starting state once.
            this.RenderChildren();
        }

        /// <summary>
        /// Gets or sets the Compass Direction combobox collection.
        /// </summary>
        public List<string> Directions { get; set; }

        /// <summary>
        /// Renders the map children.
        /// </summary>
        private void RenderChildren()
        {
            this.customEditableMapInformationLayer.Items.Clear();
            // A new event is labelled one past the count; an event in edit replaces this with its
            // own Id.
            this._pushPinIndex = this._viewModel.VideoEvents.Count + 1;

            foreach (VideoEvent ev in this._viewModel.VideoEvents)
            {
                if (!ev.InEdit)
                {
                    Location location = new Location(ev.Latitude, ev.Longitude);
                    this._pushPin.Draw(
                        this.customEditableMapInformationLayer,
                        ev.Id.ToString(),
                        location,
                        ev.Distance,
                        0.5);
                }
                else
                {
                    this._pushPinIndex = ev.Id;

                    // Set the initial state.
                    if (this._location.Latitude == 0 && this._location.Longitude == 0)
                    {
                        this._location = new Location(ev.Latitude, ev.Longitude);
                        this.distance.Value = ev.Distance;
                        this._viewModel.VideoEventToAdd.Distance = ev.Distance;
                        this.latitude.Value = Math.Round(ev.Latitude, 5);
                        this.longitude.Value = Math.Round(ev.Longitude, 5);
                        this.commandCombobox.SelectedValue = ev.Action;
                        this.comment.Text = ev.Comments;
                        // File has the form "FILE_nnn.EXT", so the number starts at index 5 and
                        // the extension at index 9; "FILE_007.MP4" gives "007" and "MP4".
                        this.videoNumber.Text = ev.File.Length >= 8 ? ev.File.Substring(5, 3) : "";
                        this.videoNumber.SelectedIndex = this.videoNumber.Items.IndexOf(this.videoNumber.Text);
                        this.videoExtension.Text = ev.File.Length >= 9 ? ev.File.Substring(9) : "";
                        this.videoExtension.SelectedIndex = this.videoExtension.Items.IndexOf(this.videoExtension.Text);

                        if (!ev.Direction.HasValue)
                        {
                            this.directionCombobox.SelectedIndex = 0;
                        }
                        else
                        {
                            // A stored direction in degrees is snapped to the nearest compass name
                            // so it matches a combobox entry.
                            DirectionEnum direction = DirectionConverter.GetNearestEnumValue(Convert.ToInt32(ev.Direction));
                            this.directionCombobox.SelectedIndex = this.directionCombobox.Items.IndexOf(GetName(typeof(DirectionEnum), direction));
                        }
                    }
                }
            }

            // A point at exactly 0, 0 counts as "no location", so nothing is drawn there.
            if (this._location.Latitude != 0 || this._location.Longitude != 0)
            {
                this._pushPin.Draw(
                    this.customEditableMapInformationLayer,
                    this._pushPinIndex.ToString(),
                    this._location,
                    this._viewModel.VideoEventToAdd.Distance);
            }

            // Set video file label.
            this.SetVideoFilenameAndLabel();

            // Set Add and Replace IsEnable properties.
            this.SetAcceptButton();
        }

        /// <summary>
        /// Enables or disables the Video filename and label based on event being 'Play' or 'Loop'.
        /// </summary>
        private void SetVideoFilenameAndLabel()
        {
            // The cast needs a selected command; the constructor selects PLAY before any render
            // for this reason.
            CommandEnum commandEnum = (CommandEnum)this.commandCombobox.SelectedValue;
            bool toggle = commandEnum == CommandEnum.PLAY || commandEnum == CommandEnum.LOOP;
            this.videoNumber.IsEnabled = toggle;
            this.videoNumberLabel.IsEnabled = toggle;
            this.videoExtension.IsEnabled = toggle;
        }

        /// <summary>
        /// Sets the Accept button to enable/disable.
        /// </summary>
        private void SetAcceptButton()
        {
            #pragma warning disable SA1116
            #pragma warning disable SA1117
            // A disabled file field does not block Accept, so commands without a video can be
            // saved.
            this.acceptButton.IsEnabled = this.latitude.Value != null &&
                                          this.longitude.Value != null &&
                                          this.distance.Value != null &&
                                          (!this.videoNumber.IsEnabled || (this.videoNumber.SelectedValue != null && this.videoNumber.SelectedValue.ToString() != "")) &&
                                          (!this.videoExtension.IsEnabled || (this.videoExtension.SelectedValue != null && this.videoExtension.SelectedValue.ToString() != ""));
        #pragma warning restore SA1116
        #pragma warning restore SA1117
        }

        /// <summary>
        /// Handles the Accept Button Click event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The RoutedEventArgs.</param>
        #pragma warning disable SA1313
        private void AcceptButton_Click(object sender, RoutedEventArgs e)
        #pragma warning restore SA1313
        {
            // This matches the "no location" rule of RenderChildren: a location of exactly 0, 0 is
            // refused.
            if (this.latitude.Value == 0 && this.longitude.Value == 0)
            {
                MessageBox.Show("Please select a location.", "No Location");
                return;
            }

            // Setting DialogResult closes the window after this handler returns, so the model is
            // still filled before the caller reads it.
            this.DialogResult = true;
            this._viewModel.VideoEventToAdd.Distance = (int)this.distance.Value.GetValueOrDefault();
            this._viewModel.VideoEventToAdd.Latitude = this.latitude.Value.GetValueOrDefault();
            this._viewModel.VideoEventToAdd.Longitude = this.longitude.Value.GetValueOrDefault();

            if (this.videoNumber.IsEnabled && this.videoExtension.IsEnabled)
            {
                // The upper-case result matches the form parsed back in RenderChildren.
                string file = "file_" + this.videoNumber.Text + "." + this.videoExtension.Text;
                this._viewModel.VideoEventToAdd.File = file.ToUpper();
            }
            else
            {
                this._viewModel.VideoEventToAdd.File = "";
            }

            this._viewModel.VideoEventToAdd.Comments = this.comment.Text;
            this._viewModel.VideoEventToAdd.Action = (CommandEnum)this.commandCombobox.SelectedValue;
            this._viewModel.Zoom = this.customEditableMap.ZoomLevel;
            this._viewModel.Center = this.customEditableMap.Center;
        }

        /// <summary>
        /// Handles the DirectionCombobox SelectionChanged event.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The SelectionChangedEventArgs.</param>
        #pragma warning disable SA1313
        private void DirectionCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        #pragma warning restore SA1313
        {
            // Direction is set right away on every change, not on Accept, so it reaches the model
            // even if the dialog is cancelled.
            if (this.directionCombobox.SelectedValue as string == "Any")
            {
                this._viewModel.VideoEventToAdd.Direction = null;
                return;
            }

            this._viewModel.VideoEventToAdd.Direction = Convert.ToDouble(
                Enum.Parse(typeof(DirectionEnum), this.directionCombobox.SelectedValue as string));
        }

        /// <summary>
        /// CommandCombobox SelectionChanged event handler.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The SelectionChangedEventArgs.</param>
        private void CommandCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.SetVideoFilenameAndLabel();
            this.SetAcceptButton();
        }

        /// <summary>
        /// Handles the CustomEditableMap MapMouseClick.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="eventArgs">The MapMouseRoutedEventArgs.</param>
        #pragma warning disable SA1313
        private void CustomEditableMap_MapMouseClick(
            object sender,
            MapMouseRoutedEventArgs eventArgs)
        #pragma warning restore SA1313
        {
            // The clicked location is coerced into the map's valid range before it is rounded and
            // shown.
            this._location = this.customEditableMap.GetCoercedLocation(eventArgs.Location);
            // Setting the values fires the latitude and longitude handlers, each of which renders
            // again.
            this.latitude.Value = Math.Round(this._location.Latitude, 5);
            this.longitude.Value = Math.Round(this._location.Longitude, 5);
            this.RenderChildren();
        }

        /// <summary>
        /// Comment TextBox PreviewTextInput handler.
        /// Only allow alpha-numerics to be entered.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The TextCompositionEventArgs.</param>
        private void Comment_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Each composition is judged by its first character only; spaces and punctuation are
            // rejected.
            e.Handled = !char.IsLetterOrDigit(e.Text[0]);
        }

        /// <summary>
        /// Distance ValueChanged event handler.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The RadRangeBaseValueChangedEventArgs.</param>
        private void Distance_ValueChanged(object sender, Telerik.Windows.Controls.RadRangeBaseValueChangedEventArgs e)
        {
            // Fractional values are truncated to whole metres, e.g. 25.9 becomes 25.
            this._viewModel.VideoEventToAdd.Distance = (int)this.distance.Value.GetValueOrDefault();
            this.SetAcceptButton();
            this.RenderChildren();
        }

        /// <summary>
        /// Latitude ValueChanged event handler.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The RadRoutedEventArgs.</param>
        private void Latitude_ValueChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Leaving the field empty gives 0 here; with the other part also 0, the pin is hidden
            // and Accept refuses the location.
            this._location.Latitude = this.latitude.Value.GetValueOrDefault();
            this.SetAcceptButton();
            this.RenderChildren();
        }

        /// <summary>
        /// Longitude ValueChanged event handler.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The RadRoutedEventArgs.</param>
        private void Longitude_ValueChanged(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            this._location.Longitude = this.longitude.Value.GetValueOrDefault();
            this.SetAcceptButton();
            this.RenderChildren();
        }

        /// <summary>
        /// VideoNumber combobox SelectionChanged event handler.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The SelectionChangedEventArgs.</param>
        private void VideoNumber_SelectionChanged(
            object sender,
            SelectionChangedEventArgs e)
        {
            this.SetAcceptButton();
        }

        /// <summary>
        /// VideoExtension combobox SelectionChanged event handler.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">The SelectionChangedEventArgs.</param>
        private void VideoExtension_SelectionChanged(
            object sender,
            SelectionChangedEventArgs e)
        {
            this.SetAcceptButton();
        }
    }
}
