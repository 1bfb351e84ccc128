/*
 * Checks the Logger and SolviZa behaviours that the editor depends on, without opening the main
 * window: how exception messages are flattened, which log files receive entries, how the splash is
 * closed in stages, and how the progress bar is painted.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using Logger;
using SolviZa;
using Xunit;

namespace Tests
{
    /// <summary>The rules of the Logger and SolviZa parts that the editor rests on.</summary>
    public class LibraryTests
    {
        [Fact]
        public void ExceptionMessagesListEachLevelOnceOutermostFirst()
        {
            var e = new InvalidOperationException("Import failed", new Exception("File locked", new Exception("Import failed")));
            // The innermost message repeats the outermost one and appears only once: the result is
            // the outer message, then "File locked".
            Assert.Equal("Import failed" + Environment.NewLine + "File locked", CLogger.GetExceptionMessages(e));
        }

        [Fact]
        public void AnEntryAfterOneGivenPlainTextStillReachesTheErrorAndWarningLogs()
        {
            // A plain-text entry comes first, so the exception entry after it shows that the
            // logger keeps writing.
            CLogger.Initialize();
            CLogger.Error("Import failed");
            CLogger.Error(new InvalidOperationException("File locked"));
            CLogger.Warning("Cycle ignored");
            CLogger.Warning(new FormatException("Cycle 7 unknown"));
            // The log folder is a fixed subfolder of the temp path.
            string logs = Path.Combine(Path.GetTempPath(), "Zallanex Electric", "RTU Configuration Software", "Logs");
            Assert.Contains("File locked", File.ReadAllText(Path.Combine(logs, "Errors.log")));
            Assert.Contains("Cycle 7 unknown", File.ReadAllText(Path.Combine(logs, "Warnings.log")));
        }

        [Fact]
        public void TheFasterFadeKeepsTheRunningSplashUntilItHasClosed()
        {
            SplashScreenZallanex.Show(0, "RTU Editor", "1.2", null, null, null, Color.Empty, false);
            var wait = Stopwatch.StartNew();
            // The splash is created on another thread, so this waits up to 5 seconds for its form
            // to appear.
            while (SplashScreenZallanex.FormRef == null && wait.ElapsedMilliseconds < 5000)
            {
                System.Threading.Thread.Sleep(50);
            }
            var splash = SplashScreenZallanex.FormRef;
            Assert.NotNull(splash);
            SplashScreenZallanex.closeAsyncSplash();
            // closeAsyncSplash does not close the running splash; the same form is still
            // referenced.
            Assert.Same(splash, SplashScreenZallanex.FormRef);
            SplashScreenZallanex.CloseForm();
            // The same stopwatch keeps running, so this waits until 15 seconds after the show for
            // CloseForm to clear the reference.
            while (SplashScreenZallanex.FormRef != null && wait.ElapsedMilliseconds < 15000)
            {
                System.Threading.Thread.Sleep(50);
            }
            Assert.Null(SplashScreenZallanex.FormRef);
        }

        [Fact]
        public void ProgressBarFillsItsShareOfTheRangeWithItsColour()
        {
            // The range is 50 to 150 and the value is 75, so (75 - 50) / 100 of the 100-pixel
            // width is filled: 25 pixels. Pixel 24 must be red and pixel 26 the white background.
            using (var bar = new SmoothProgressBar { Minimum = 50, Maximum = 150, Value = 75, ProgressBarColor = Color.Red, BackColor = Color.White, Size = new Size(100, 10) })
            using (var image = new Bitmap(100, 10))
            {
                bar.DrawToBitmap(image, new Rectangle(0, 0, 100, 10));
                Assert.Equal(Color.Red.ToArgb(), image.GetPixel(24, 5).ToArgb());
                Assert.Equal(Color.White.ToArgb(), image.GetPixel(26, 5).ToArgb());
            }
        }
    }
}
