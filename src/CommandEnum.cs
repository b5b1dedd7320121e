namespace MGRC
{
    /// <summary>
    /// The commands that the player runs for an event.
    /// </summary>
    public enum CommandEnum
    {
        /// <summary>
        /// Plays the video file once.
        /// </summary>
        PLAY,

        /// <summary>
        /// Plays the video file in a loop.
        /// </summary>
        LOOP,

        /// <summary>
        /// Stops the video; it takes no file.
        /// </summary>
        STOP,
    }
}
