using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Wallpaper_Resizer
{
    public class MainInterfaceTests : IDisposable
    {
        private readonly string outputDirectory = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string inputDirectory;
        private readonly string startDirectory = Directory.GetCurrentDirectory();
        private readonly DateTime sourceTime = new DateTime(2020, 1, 2, 3, 4, 5, DateTimeKind.Utc);

        public MainInterfaceTests()
        {
            inputDirectory = Path.Combine(outputDirectory, "originals");
            Directory.CreateDirectory(inputDirectory);
        }

        public void Dispose()
        {
            // Leave the directory first, because Windows won't delete the process's current
            // directory.
            Directory.SetCurrentDirectory(startDirectory);
            Directory.Delete(outputDirectory, true);
        }

        // Red edges around a green middle that is a little wider than what the screen's aspect keeps.
        private void MakePicture(string name, int width, int height, ImageFormat format)
        {
            string path = Path.Combine(inputDirectory, name);
            using (var picture = new Bitmap(width, height))
            using (var g = Graphics.FromImage(picture))
            {
                g.Clear(Color.Red);
                // The 160-pixel band is wider than the 133 or 75 pixels kept, so only a centred
                // crop leaves green corners.
                g.FillRectangle(Brushes.Lime, width > height ? new Rectangle(width / 2 - 80, 0, 160, height) : new Rectangle(0, height / 2 - 80, width, 160));
                picture.Save(path, format);
            }
            // A fixed time lets the test check that outputs copy the source's write time.
            File.SetLastWriteTimeUtc(path, sourceTime);
        }

        private void RunResizer()
        {
            // The resizer works on the current directory and writes its results to the parent,
            // outputDirectory.
            Directory.SetCurrentDirectory(inputDirectory);
            // This returns only after the form closes, so the asserts below see finished output.
            Application.Run(new MainInterface());
        }

        [Fact]
        public void ResizesEveryPictureToTheScreenCentreCropped()
        {
            // The screen is 4:3 in CI; 400x100 and 100x400 keep middles of 133 and 75 pixels.
            MakePicture("wide.png", 400, 100, ImageFormat.Png);
            MakePicture("tall.jpeg", 100, 400, ImageFormat.Jpeg);
            // This is not a picture, so no output is expected for it.
            File.WriteAllText(Path.Combine(inputDirectory, "notes.txt"), "no picture");

            RunResizer();

            var outputs = Directory.GetFiles(outputDirectory).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // Both input formats come out as .jpg.
            Assert.Equal(new[] { "tall.jpg", "wide.jpg" }, outputs);
            var screen = Screen.PrimaryScreen.Bounds;
            foreach (var name in outputs)
            {
                string outputPath = Path.Combine(outputDirectory, name);
                Assert.Equal(sourceTime, File.GetLastWriteTimeUtc(outputPath));
                using (var output = new Bitmap(outputPath))
                {
                    Assert.Equal(ImageFormat.Jpeg, output.RawFormat);
                    Assert.Equal(screen.Size, output.Size);
                    // Sample a little inside the corners, away from resampling and JPEG blur at
                    // the edges.
                    foreach (var corner in new[] { new Point(3, 3), new Point(output.Width - 4, output.Height - 4) })
                    {
                        var pixel = output.GetPixel(corner.X, corner.Y);
                        Assert.True(pixel.G > 200 && pixel.R < 60, name + " at " + corner + " is " + pixel);
                    }
                }
            }
        }

        [Fact]
        public void LeavesAnExistingOutputAsItWas()
        {
            MakePicture("wide.png", 400, 100, ImageFormat.Png);
            string existing = Path.Combine(outputDirectory, "wide.jpg");
            File.WriteAllText(existing, "made before");

            RunResizer();

            Assert.Equal("made before", File.ReadAllText(existing));
        }
    }
}
