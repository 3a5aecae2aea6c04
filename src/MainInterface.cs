/*
 * Resizes each JPEG and PNG in the current working directory to fill the primary screen, cropping
 * any overflow equally from both sides, and saves it as a quality-95 JPEG in the parent directory.
 * Once the form is shown, a background worker does the work and reports a percentage to the
 * progress bar. Closing the form requests cancellation, which is checked before each image. When
 * the worker ends, whether finished or cancelled, the form closes itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Wallpaper_Resizer
{
    public partial class MainInterface : Form
    {
        public MainInterface()
        {
            InitializeComponent();
            Text = Application.ProductName;
        }

        private void MainInterface_Shown(object sender, EventArgs e)
        {
            resizerWorker.RunWorkerAsync();
        }

        private void MainInterface_FormClosing(object sender, FormClosingEventArgs e)
        {
            resizerWorker.CancelAsync();
        }

        private void resizerWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            string inputDirectory = Directory.GetCurrentDirectory();
            string outputDirectory = Path.GetDirectoryName(inputDirectory);

            // Collect all input images.
            List<string> allInputPaths = new List<string>();
            foreach (var inputFilter in new[] { "*.jpg", "*.jpeg", "*.png" })
            { allInputPaths.AddRange(Directory.GetFiles(inputDirectory, inputFilter)); }

            var resolution = Screen.PrimaryScreen.Bounds;
            float resolutionAspect = (float)resolution.Width / resolution.Height;
            var jpegParams = new EncoderParameters(1);
            jpegParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 95L);
            var jpegCodec = ImageCodecInfo.GetImageEncoders().First(c => c.MimeType == "image/jpeg");

            for (int i = 0; (!resizerWorker.CancellationPending) && (i < allInputPaths.Count); ++i)
            {
                string inputPath = allInputPaths[i];
                // Inputs sharing a base name, such as a.jpg and a.png, map to the same output, so
                // the existence check below skips the later one.
                string outputPath = Path.Combine(outputDirectory, Path.GetFileNameWithoutExtension(inputPath) + ".jpg");

                if (!File.Exists(outputPath))
                {
                    // The input's write time is read here and copied onto the output at the end.
                    DateTime timestamp = File.GetLastWriteTimeUtc(inputPath);
                    using (var inputImage = new Bitmap(inputPath))
                    using (var outputImage = new Bitmap(resolution.Width, resolution.Height))
                    {
                        using (var g = Graphics.FromImage(outputImage))
                        {
                            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                            var inputRect = resolution;
                            float inputAspect = (float)inputImage.Width / inputImage.Height;

                            // The input is scaled to cover the screen, overflowing in one
                            // direction. For a 1920x1080 screen and a 2000x1000 input,
                            // correctedWidth is 1080*2 = 2160 and x is (1920-2160)/2 = -120, so
                            // 120 pixels are cut from each side. Equal aspects draw into the full
                            // screen rectangle.
                            if (inputAspect > resolutionAspect)
                            {
                                int correctedWidth = (int)(inputRect.Height * inputAspect);
                                inputRect = new Rectangle((resolution.Width - correctedWidth) / 2, 0, correctedWidth, inputRect.Height);
                            }
                            else if (inputAspect < resolutionAspect)
                            {
                                int correctedHeight = (int)(inputRect.Width / inputAspect);
                                inputRect = new Rectangle(0, (resolution.Height - correctedHeight) / 2, inputRect.Width, correctedHeight);
                            }

                            g.DrawImage(inputImage, inputRect);
                        }

                        outputImage.Save(outputPath, jpegCodec, jpegParams);
                        File.SetLastWriteTimeUtc(outputPath, timestamp);
                    }
                }

                // Progress uses the index before increment, so with four images it reports 0, 25,
                // 50 and 75.
                resizerWorker.ReportProgress(100 * i / allInputPaths.Count);
            }

            // Setting Cancel marks the completed event's result as cancelled when the loop stopped
            // early.
            e.Cancel = resizerWorker.CancellationPending;
        }

        private void resizerWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            conversionProgress.Value = e.ProgressPercentage;
        }

        private void resizerWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Close();
        }
    }
}
