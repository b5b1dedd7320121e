namespace MGRC.Tests
{
    using System;
    using System.IO;
    using Xunit;

    /// <summary>
    /// Tests of the main window's jobs, through MGRCViewModel as the window calls it.
    /// </summary>
    public sealed class MainWindowJobsTests : IDisposable
    {
        /// <summary>
        /// The temporary folder of the test's files.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory("mgrc").FullName;

        /// <summary>
        /// Deletes the temporary folder.
        /// </summary>
        public void Dispose()
        {
            Directory.Delete(this._folder, true);
        }

        /// <summary>
        /// Open replaces the list with the file's events, numbered 1..n, an empty Direction as null.
        /// </summary>
        [Fact]
        public void Open_ReplacesTheListWithNumberedEvents()
        {
            string path = Path.Combine(this._folder, "events.csv");
            File.WriteAllText(path, "Action,File,Distance,Direction,Latitude,Longitude,Comments\nLOOP,FILE_007.MP4,30,90,51.5,-0.1,Bridge\nSTOP,,25,,48.25,2.5,End\n");
            MGRCViewModel viewModel = new MGRCViewModel();
            viewModel.VideoEvents.Add(new VideoEvent());

            viewModel.Open(path);

            Assert.Equal(2, viewModel.VideoEvents.Count);
            VideoEvent first = viewModel.VideoEvents[0];
            Assert.Equal((1, CommandEnum.LOOP, "FILE_007.MP4", 30, (double?)90, 51.5, -0.1, "Bridge"), (first.Id, first.Action, first.File, first.Distance, first.Direction, first.Latitude, first.Longitude, first.Comments));
            Assert.Equal((2, CommandEnum.STOP, (double?)null), (viewModel.VideoEvents[1].Id, viewModel.VideoEvents[1].Action, viewModel.VideoEvents[1].Direction));
        }

        /// <summary>
        /// Save writes a header and enum names, with no Id or InEdit column.
        /// </summary>
        [Fact]
        public void Save_WritesHeaderAndValuesWithoutIdOrInEdit()
        {
            string path = Path.Combine(this._folder, "saved.csv");
            MGRCViewModel viewModel = new MGRCViewModel();
            viewModel.VideoEvents.Add(new VideoEvent { Id = 7, Action = CommandEnum.LOOP, File = "FILE_007.MP4", Distance = 30, Direction = null, Latitude = 51.5, Longitude = -0.1, Comments = "Bridge", InEdit = true });

            viewModel.Save(path);

            Assert.Equal(new[] { "Action,File,Distance,Direction,Latitude,Longitude,Comments", "LOOP,FILE_007.MP4,30,,51.5,-0.1,Bridge" }, File.ReadAllLines(path));
        }

        /// <summary>
        /// An accepted Add appends a copy of VideoEventToAdd, numbered one past the count.
        /// </summary>
        [Fact]
        public void AddVideoEvent_AppendsANumberedCopy()
        {
            MGRCViewModel viewModel = new MGRCViewModel();
            viewModel.VideoEvents.Add(new VideoEvent { Id = 1 });
            viewModel.VideoEvents.Add(new VideoEvent { Id = 2 });
            viewModel.VideoEventToAdd.ClearVideoEvent();
            viewModel.VideoEventToAdd.Latitude = 51.5;
            viewModel.VideoEventToAdd.File = "FILE_001.DAT";

            viewModel.AddVideoEvent();

            VideoEvent added = viewModel.VideoEvents[2];
            Assert.NotSame(viewModel.VideoEventToAdd, added);
            Assert.Equal((3, 51.5, "FILE_001.DAT"), (added.Id, added.Latitude, added.File));
        }

        /// <summary>
        /// An accepted Edit takes the dialog's values and keeps the Id; a cancelled one keeps the
        /// values; either way InEdit ends.
        /// </summary>
        [Fact]
        public void EndEdit_TakesValuesWhenAcceptedAndEndsInEdit()
        {
            MGRCViewModel viewModel = new MGRCViewModel();
            VideoEvent edited = new VideoEvent { Id = 2, Action = CommandEnum.PLAY, File = "FILE_001.DAT", Latitude = 51.5 };
            viewModel.VideoEvents.Add(new VideoEvent { Id = 1 });
            viewModel.VideoEvents.Add(edited);

            viewModel.VideoEventToAdd.SetVideoEvent(edited);
            edited.InEdit = true;
            viewModel.VideoEventToAdd.Action = CommandEnum.STOP;
            viewModel.VideoEventToAdd.File = string.Empty;
            viewModel.EndEdit(edited, true);
            Assert.Equal((2, CommandEnum.STOP, string.Empty, 51.5, false), (edited.Id, edited.Action, edited.File, edited.Latitude, edited.InEdit));

            viewModel.VideoEventToAdd.SetVideoEvent(edited);
            edited.InEdit = true;
            viewModel.VideoEventToAdd.Latitude = 10;
            viewModel.EndEdit(edited, false);
            Assert.Equal((51.5, false), (edited.Latitude, edited.InEdit));
        }
    }
}
