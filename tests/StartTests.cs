/*
 * Starts the program with a new configuration and checks four things: the camera dialog lists the
 * camera, the display shares the main form's imaging control, the live image changes over time,
 * and closing writes the configuration file.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using menu;
using Xunit;
using static Mikroskop.Tests.TestApp;

namespace Mikroskop.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartListsTheCameraAndShowsItsLiveImageInTheDisplay()
        {
            TestApp.NewConfigFolder();
            var form = TestApp.StartWithCamera(out var dialog);
            try
            {
                Assert.NotNull(dialog);
                Assert.Contains("MikroLive 5MP+", dialog.lstCams.Items.Cast<object>().Select(o => o.ToString()));

                var display = form.MdiChildren.OfType<Display>().Single();
                Assert.True(display.Visible);
                Assert.True(form.icImagingControl1.LiveVideoRunning);
                // Assert.Same requires one control object shared by the display and the main form,
                // not two copies.
                Assert.Same(display.icImagingControl2, form.icImagingControl1);

                Bitmap first = form.icImagingControl1.ImageActiveBuffer.Bitmap;
                TestApp.Pump(500);
                Bitmap later = form.icImagingControl1.ImageActiveBuffer.Bitmap;
                Assert.Equal(first.Size, later.Size);
                // Two buffers taken 500 ms apart must differ in pixels while keeping the same
                // size.
                Assert.False(SamePixels(first, later), "the live image should move");
            }
            finally
            {
                form.Close();
            }
            Assert.True(File.Exists(TestApp.ConfigFile), "closing saves the configuration");
        }

    }
}
