/*
 * Builds every dialog of the program twice, first under the German and then under the English UI
 * culture, and checks each one's title, button, group box and tab texts and the placement of every
 * nested control. It then compares the collected texts of the two languages and checks that the
 * two resource managers have an English string for each key of their neutral set. The UI culture
 * is changed on the current thread and put back at the end, whatever fails.
 */
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using menu;
using Xunit;

namespace Mikroskop.Tests
{
    public class ResourcesTests
    {
        /// <summary>
        /// Each window of the program, built in German and in English: a title, its controls placed
        /// inside their containers (not piled up at 0,0), buttons, boxes and tabs labelled, and the
        /// English texts differing from the German ones. Res1/Res2 have an English text for every key.
        /// </summary>
        [Fact]
        public void EveryWindowIsLaidOutAndLabelledInGermanAndEnglish()
        {
            // A fresh config folder and a main form with a running camera are needed because
            // several dialogs take the main form or its imaging control.
            TestApp.NewConfigFolder();
            var main = TestApp.StartWithCamera(out _);
            // The culture is saved here and restored in the finally block, so that a failed
            // assertion does not leave later tests running in English or German.
            var culture = Thread.CurrentThread.CurrentUICulture;
            var texts = new Dictionary<string, List<string>>();
            try
            {
                foreach (var lang in new[] { "de", "en" })
                {
                    // The culture is set before the dialogs are built because their texts are read
                    // from resources when they are constructed.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
                    var forms = new Form[]
                    {
                        new Calibrate("10"), new cfgMicroscope(), new saveAsJPG("probe.jpg", Path.GetTempPath(), main.icImagingControl1),
                        new saveImageOptions(new imageOptions()), new saveVideoOptions(new videoOptions(), main.icImagingControl1),
                        new saveBildfolgeOptions(new imageStack()), new ImageTimer(new imageStack(), main),
                        new Dynamic(main), new Histogramm(main), new cvd(new cvdKombi("Probe"), main, main.icImagingControl1, false),
                        new Gamma(main), new helicon(new helicon_values()), new HeliconRender(new helicon_values(), main),
                    };
                    foreach (var form in forms)
                        using (form)
                        {
                            // The whole tree is taken, so controls inside panels, group boxes and
                            // tab pages are checked as well as the form's direct children.
                            var all = Descendants(form).ToList();
                            Assert.False(string.IsNullOrWhiteSpace(form.Text), form.Name + " has no title");
                            foreach (var c in all.Where(c => c is ButtonBase || c is GroupBox || c is TabPage))
                                Assert.False(string.IsNullOrWhiteSpace(c.Text), form.Name + "." + c.Name + " has no text");
                            foreach (var c in all)
                            {
                                // Bounds are checked against the parent's client area. A control
                                // lying partly outside its container fails, even if the form
                                // itself is large enough.
                                var room = c.Parent.ClientSize;
                                Assert.True(c.Left >= 0 && c.Top >= 0 && c.Right <= room.Width && c.Bottom <= room.Height,
                                    form.Name + "." + c.Name + " " + c.Bounds + " lies outside " + c.Parent.Name + " " + room);
                                // A single control at 0,0 passes. Two siblings both at 0,0 each
                                // fail, which catches controls that were never positioned.
                                Assert.False(c.Location.IsEmpty && c.Parent.Controls.Cast<Control>().Count(s => s.Location.IsEmpty) > 1,
                                    form.Name + "." + c.Name + " shares 0,0 with a sibling");
                            }
                            var key = form.GetType().Name;
                            if (!texts.ContainsKey(key)) texts[key] = new List<string>();
                            // The form's title and every control text are joined in tree order.
                            // The list for each type gets the German entry first and the English
                            // one second, which is what indexes 0 and 1 rely on below.
                            texts[key].Add(string.Join("|", new[] { form.Text }.Concat(all.Select(c => c.Text))));
                        }
                }
                // The whole joined string is compared, so a single translated text is enough for a
                // form to pass.
                foreach (var t in texts)
                    Assert.True(t.Value[0] != t.Value[1], t.Key + " shows the same texts in English as in German");

                foreach (var rm in new[] { Res1.ResourceManager, Res2.ResourceManager })
                {
                    // Parents are not tried, so the result is only the English set. A missing
                    // English set gives null instead of falling back to the neutral texts.
                    var en = rm.GetResourceSet(new CultureInfo("en"), true, false);
                    Assert.NotNull(en);
                    // The invariant set holds every key of the neutral resources. Each of these
                    // keys must have a non-empty English string.
                    foreach (DictionaryEntry e in rm.GetResourceSet(CultureInfo.InvariantCulture, true, false))
                        Assert.False(string.IsNullOrEmpty(en.GetString((string)e.Key)), "no English text for " + e.Key);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = culture;
                main.Close();
            }
        }

        /// <summary>
        /// The walk is recursive and depth-first, yielding each control before its own children.
        /// </summary>
        static IEnumerable<Control> Descendants(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in Descendants(c))
                    yield return d;
            }
        }
    }
}
