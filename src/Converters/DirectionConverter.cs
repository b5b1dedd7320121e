namespace MGRC.Converters
{
    using System;

    /// <summary>
    /// Converts directions in degrees to compass directions.
    /// </summary>
    public static class DirectionConverter
    {
        /// <summary>
        /// Gets the compass direction nearest to a direction, around the circle.
        /// </summary>
        /// <param name="degrees">The direction in degrees.</param>
        /// <returns>The nearest DirectionEnum.</returns>
        public static DirectionEnum GetNearestEnumValue(int degrees)
        {
            // Degrees are brought into 0..359 first, so 350 and -10 both give N.
            int normalized = ((degrees % 360) + 360) % 360;
            return (DirectionEnum)((int)Math.Round(normalized / 45.0) % 8 * 45);
        }
    }
}
