namespace MGRC
{
    using CsvHelper.Configuration.Attributes;

    /// <summary>
    /// The Event Class.
    /// </summary>
    public class VideoEvent
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VideoEvent"/> class.
        /// </summary>
        /// <param name="videoEvent">The VideoEvent information.</param>
        public VideoEvent(VideoEvent videoEvent)
        {
            // Copies every field, including Id, and leaves InEdit false because the default is
            // used.
            SetVideoEvent(videoEvent);
        }

        /// <summary>
        /// Gets or sets the Event id.
        /// </summary>
        [Ignore]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the Event action.
        /// </summary>
        public CommandEnum Action { get; set; }

        /// <summary>
        /// Gets or sets the Trigger remotename.
        /// </summary>
        public string File { get; set; }

        /// <summary>
        /// Gets or sets the Trigger geolocationDistance.
        /// </summary>
        public int Distance { get; set; }

        /// <summary>
        /// Gets or sets the Trigger geolocationDirection.
        /// </summary>
        public double? Direction { get; set; }

        /// <summary>
        /// Gets or sets the Trigger geolocationLatitude.
        /// </summary>
        public double Latitude { get; set; }

        /// <summary>
        /// Gets or sets the Trigger geolocationLongitude.
        /// </summary>
        public double Longitude { get; set; }

        /// <summary>
        /// Gets or sets the comment.
        /// </summary>
        public string Comments { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the descriptor for being in edit state.
        /// </summary>
        [Ignore]
        public bool InEdit { get; set; }

        /// <summary>
        /// Sets the VideoEvent.
        /// </summary>
        /// <param name="videoEvent">The VideoEvent.</param>
        /// <param name="inEdit">The inEdit state.</param>
        public void SetVideoEvent(VideoEvent videoEvent, bool inEdit = false)
        {
            // Id is copied even though CSV ignores it, so pin labels and the edit state stay tied
            // to the source event.
            this.Id = videoEvent.Id;
            this.Latitude = videoEvent.Latitude;
            this.Longitude = videoEvent.Longitude;
            this.Distance = videoEvent.Distance;
            this.File = videoEvent.File;
            this.Action = videoEvent.Action;
            this.Comments = videoEvent.Comments;
            this.Direction = videoEvent.Direction;
            // InEdit is taken from the argument, not from the source event, so copying an event in
            // edit never carries the flag unless asked.
            this.InEdit = inEdit;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VideoEvent"/> class.
        /// </summary>
        public VideoEvent()
        {
            // Fields are set through ClearVideoEvent so a new event and a cleared one start from
            // the same defaults.
            this.ClearVideoEvent();
        }

        /// <summary>
        /// Clears the VideoEvent.
        /// </summary>
        public void ClearVideoEvent()
        {
            this.Id = 0;
            this.Latitude = 0;
            this.Longitude = 0;
            this.Distance = 0;
            this.File = string.Empty;
            this.Action = CommandEnum.PLAY;
            this.Comments = "";
            // Direction is reset to 0, not null, so a cleared event has a direction value rather
            // than "any direction".
            this.Direction = 0;
            this.InEdit = false;
        }
    }
}
