namespace MGRC.Tests
{
    using MGRC.Converters;
    using Xunit;

    /// <summary>
    /// Tests of the rules that the Add/Edit dialog rests on.
    /// </summary>
    public class DialogRulesTests
    {
        /// <summary>
        /// A stored direction snaps to the nearest compass name, across the 0/360 seam.
        /// </summary>
        /// <param name="degrees">The stored direction.</param>
        /// <param name="expected">The nearest compass name.</param>
        [Theory]
        [InlineData(350, DirectionEnum.N)]
        [InlineData(-10, DirectionEnum.N)]
        [InlineData(400, DirectionEnum.NE)]
        [InlineData(200, DirectionEnum.S)]
        [InlineData(293, DirectionEnum.NW)]
        public void GetNearestEnumValue_SnapsAroundTheCircle(int degrees, DirectionEnum expected)
        {
            Assert.Equal(expected, DirectionConverter.GetNearestEnumValue(degrees));
        }

        /// <summary>
        /// SetVideoEvent copies Id and every value but takes InEdit from its argument; ClearVideoEvent
        /// resets them.
        /// </summary>
        [Fact]
        public void SetVideoEvent_CopiesIdButNotInEdit_AndClearVideoEventResets()
        {
            VideoEvent source = new VideoEvent { Id = 4, Action = CommandEnum.LOOP, File = "FILE_007.MP4", Distance = 30, Direction = 90, Latitude = 51.5, Longitude = -0.1, Comments = "Bridge", InEdit = true };
            VideoEvent copy = new VideoEvent();

            copy.SetVideoEvent(source);
            Assert.Equal((4, CommandEnum.LOOP, "FILE_007.MP4", 30, (double?)90, 51.5, -0.1, "Bridge", false), (copy.Id, copy.Action, copy.File, copy.Distance, copy.Direction, copy.Latitude, copy.Longitude, copy.Comments, copy.InEdit));
            copy.SetVideoEvent(new VideoEvent(), true);
            Assert.True(copy.InEdit);

            copy.SetVideoEvent(source);
            copy.ClearVideoEvent();
            Assert.Equal((0, CommandEnum.PLAY, string.Empty, 0, (double?)0, 0.0, 0.0, string.Empty, false), (copy.Id, copy.Action, copy.File, copy.Distance, copy.Direction, copy.Latitude, copy.Longitude, copy.Comments, copy.InEdit));
        }
    }
}
