namespace MGRC
{
    /// <summary>
    /// The compass directions, valued in degrees.
    /// </summary>
    public enum DirectionEnum
    {
        /// <summary>
        /// North.
        /// </summary>
        N = 0,

        /// <summary>
        /// North-east.
        /// </summary>
        NE = 45,

        /// <summary>
        /// East.
        /// </summary>
        E = 90,

        /// <summary>
        /// South-east.
        /// </summary>
        SE = 135,

        /// <summary>
        /// South.
        /// </summary>
        S = 180,

        /// <summary>
        /// South-west.
        /// </summary>
        SW = 225,

        /// <summary>
        /// West.
        /// </summary>
        W = 270,

        /// <summary>
        /// North-west.
        /// </summary>
        NW = 315,
    }
}
