namespace MGRC
{
    using System.Collections.ObjectModel;
    using Telerik.Windows.Controls.Map;

    /// <summary>
    /// Class that represents the MGRC ViewModel.
    /// </summary>
    public class MGRCViewModel
    {
        /// <summary>
        /// Gets or sets the Telerik map Center property.
        /// </summary>
        public Location Center { get; set; } = new Location(0, 0);

        /// <summary>
        /// Gets or sets the Telerik map Zoom property.
        /// </summary>
        public int Zoom { get; set; } = 1;

        /// <summary>
        /// Gets or sets the VideoEvent to add.
        /// </summary>
        public VideoEvent VideoEventToAdd { get; set; } = new VideoEvent();

        /// <summary>
        /// Gets or sets an ObservableCollection of VideoEvents.
        /// </summary>
        public ObservableCollection<VideoEvent> VideoEvents { get; set; } = 
            new ObservableCollection<VideoEvent>();
    }
}
