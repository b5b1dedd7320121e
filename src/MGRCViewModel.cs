namespace MGRC
{
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using CsvHelper;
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

        /// <summary>
        /// Replaces the VideoEvents with those of a CSV file, numbered 1..n in file order.
        /// </summary>
        /// <param name="path">The CSV file.</param>
        public void Open(string path)
        {
            using (StreamReader reader = new StreamReader(path))
            using (CsvReader csv = new CsvReader(reader, CultureInfo.InvariantCulture))
            {
                this.VideoEvents.Clear();
                foreach (VideoEvent videoEvent in csv.GetRecords<VideoEvent>())
                {
                    videoEvent.Id = this.VideoEvents.Count + 1;
                    this.VideoEvents.Add(videoEvent);
                }
            }
        }

        /// <summary>
        /// Saves the VideoEvents to a CSV file.
        /// </summary>
        /// <param name="path">The CSV file.</param>
        public void Save(string path)
        {
            using (StreamWriter writer = new StreamWriter(path))
            using (CsvWriter csv = new CsvWriter(writer, CultureInfo.InvariantCulture))
            {
                csv.WriteRecords(this.VideoEvents);
            }
        }

        /// <summary>
        /// Adds a copy of the VideoEventToAdd, numbered one past the count.
        /// </summary>
        public void AddVideoEvent()
        {
            this.VideoEvents.Add(new VideoEvent(this.VideoEventToAdd) { Id = this.VideoEvents.Count + 1 });
        }

        /// <summary>
        /// Ends the edit of a VideoEvent, which takes the VideoEventToAdd's values when accepted.
        /// </summary>
        /// <param name="videoEvent">The VideoEvent in edit.</param>
        /// <param name="accepted">Whether the dialog was accepted.</param>
        public void EndEdit(VideoEvent videoEvent, bool accepted)
        {
            if (accepted)
            {
                // The VideoEventToAdd was copied from the event, so its Id is kept.
                videoEvent.SetVideoEvent(this.VideoEventToAdd);
            }

            videoEvent.InEdit = false;
        }
    }
}
