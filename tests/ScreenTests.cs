using System.Drawing;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]


namespace CYNOTEC.Controls.WeldeRa.Tests
{
    public class ScreenTests
    {
        // Pixels inside each pin where DrawConnector places it, clear of its outline and name.
        private static readonly Point _fuse6 = new Point(22, 77);
        private static readonly Point _sma4 = new Point(103, 83);
        private static readonly Point _phoenix0 = new Point(23, 131);
        private static readonly Point _phoenix1 = new Point(23, 175);
        private static readonly Point _phoenix2 = new Point(23, 281);
        private static readonly Point _phoenix3 = new Point(23, 325);

        private static Bitmap Draw(WeldeRa weldeRa)
        {
            Bitmap bitmap = new Bitmap(weldeRa.Width, weldeRa.Height);
            weldeRa.DrawToBitmap(bitmap, new Rectangle(0, 0, weldeRa.Width, weldeRa.Height));
            return bitmap;
        }

        private static void AssertColor(Color expected, Bitmap bitmap, Point point)
        {
            Assert.Equal(expected.ToArgb(), bitmap.GetPixel(point.X, point.Y).ToArgb());
        }

        [Fact]
        public void DrawsEachKindOfPinInItsInactiveColourOnThePanel()
        {
            using (WeldeRa weldeRa = new WeldeRa())
            using (Bitmap bitmap = Draw(weldeRa))
            {
                foreach (Point pin in new Point[] { _fuse6, _sma4, _phoenix0, _phoenix3 })
                {
                    AssertColor(Color.Gray, bitmap, pin);
                }
                AssertColor(Color.Gainsboro, bitmap, new Point(120, 300));
                // The fuse holder at (15, 70) is yellow along its side but not in its corner.
                AssertColor(Color.Yellow, bitmap, new Point(17, 95));
                AssertColor(Color.Gainsboro, bitmap, new Point(15, 70));
            }
        }

        [Fact]
        public void PortValuesAndColoursDecideWhatEachPinShows()
        {
            using (WeldeRa weldeRa = new WeldeRa())
            {
                PinGroup portOne = new PinGroup(1);
                weldeRa.AssignPin(0, "1", "A", portOne, 0);
                weldeRa.AssignPin(1, "2", "B", portOne, 1);
                weldeRa.AssignPin(2, "3", "C", new PinGroup(0), 0);
                Assert.Equal(2, weldeRa.PinGroups.Count);

                weldeRa.SetPinsValue(1);
                weldeRa.SetPort(1, 2);
                using (Bitmap bitmap = Draw(weldeRa))
                {
                    AssertColor(Color.Gray, bitmap, _phoenix0);
                    AssertColor(Color.Red, bitmap, _phoenix1);
                    // Another port's pin and a pin with no group keep their values.
                    AssertColor(Color.Red, bitmap, _phoenix2);
                    AssertColor(Color.Red, bitmap, _phoenix3);
                }

                weldeRa.SetPinsValue(0);
                weldeRa.SetPinColors(0, Color.Blue, Color.Orange);
                using (Bitmap bitmap = Draw(weldeRa))
                {
                    AssertColor(Color.Orange, bitmap, _phoenix0);
                    AssertColor(Color.Gray, bitmap, _phoenix1);
                    AssertColor(Color.Gray, bitmap, _phoenix3);
                }
            }
        }
    }
}
