/*
 * Shows the Filter, G2V and ZoomBox forms modelessly, sets their controls through reflection and
 * checks what they give back. Filter and G2V copy their values out when button1 is clicked.
 * ZoomBox, hosted in a form, sizes and places its PicBox from the picture, the mouse wheel and
 * clicks.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;
using static MaxPiloteDll.Tests.Helpers;

namespace MaxPiloteDll.Tests
{
    public class DialogTests
    {
        [Fact]
        public void FilterShowsNamesAndOffsetsAndReadsEditsBackAfterClosing()
        {
            Filter filter = new Filter();
            for (int i = 0; i < 10; i++)
            {
                filter.Filtre[i] = "F" + i;
                filter.Offset_Filtre[i] = i * 10 - 20;
            }
            filter.Offset_Camera2 = 7;
            filter.Show();
            // Controls count from 1: FI10 and VO1 show entries 9 and 0, and Offset shows
            // Offset_Camera2.
            Assert.Equal("F9", Field<TextBox>(filter, "FI10").Text);
            Assert.Equal(-20, Field<NumericUpDown>(filter, "VO1").Value);
            Assert.Equal(7, Field<NumericUpDown>(filter, "Offset").Value);

            Field<TextBox>(filter, "FI3").Text = "Halpha";
            Field<NumericUpDown>(filter, "VO3").Value = 350;
            Field<NumericUpDown>(filter, "Offset").Value = -12;
            // Edits reach the arrays only through this click; FI3 and VO3 write index 2, and
            // untouched entries keep their values.
            Click(filter, "button1");

            Assert.Equal("Halpha", filter.Filtre[2]);
            Assert.Equal(350, filter.Offset_Filtre[2]);
            Assert.Equal(-12, filter.Offset_Camera2);
            Assert.Equal("F9", filter.Filtre[9]);
            Assert.Equal(70, filter.Offset_Filtre[9]);
        }

        static G2V ShownG2V()
        {
            G2V g2v = new G2V();
            for (int i = 0; i < 10; i++) g2v.Filtre[i] = "Filter " + i;
            g2v.Show();
            return g2v;
        }

        [Fact]
        public void G2VGivesTheChosenFiltersAfterValide()
        {
            G2V g2v = ShownG2V();
            // The same names fill every filter combo, item 9 being Filter 9.
            Assert.Equal("Filter 9", Field<ComboBox>(g2v, "Filter2").Items[9]);
            Field<ComboBox>(g2v, "Filter1").SelectedIndex = 4;
            Field<ComboBox>(g2v, "Filter2").SelectedIndex = 2;
            Field<ComboBox>(g2v, "Filter3").SelectedIndex = 7;
            Click(g2v, "button1");
            // F1 to F3 are the indices selected when button1 is clicked.
            Assert.Equal(new[] { 4, 2, 7 }, new[] { g2v.F1, g2v.F2, g2v.F3 });
        }

        [Fact]
        public void G2VGivesMinusOneWhenClosedWithoutValide()
        {
            G2V g2v = ShownG2V();
            Field<ComboBox>(g2v, "Filter1").SelectedIndex = 4;
            g2v.Close();
            // Closing without button1 discards the selection, including the one made in Filter1.
            Assert.Equal(new[] { -1, -1, -1 }, new[] { g2v.F1, g2v.F2, g2v.F3 });
        }

        static ZoomBox ShownZoomBox(Form form)
        {
            ZoomBox zoom = new ZoomBox();
            form.Controls.Add(zoom);
            form.Show();
            zoom.Picture = new Bitmap(400, 300);
            return zoom;
        }

        static void Wheel(ZoomBox zoom, int delta)
        {
            // Calls the private wheel handler directly with only the delta set: 120 is one notch
            // up, -120 one notch down.
            Call(zoom, "PicBox_MouseWheel", zoom, new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
        }

        [Fact]
        public void ZoomBoxFitsTheFirstPictureZoomsByTheWheelAndRefitsOnClick()
        {
            using (Form form = new Form())
            {
                ZoomBox zoom = ShownZoomBox(form);
                // 400x300 in 210x190: fitted to the width, 210x157 drawn 2 smaller, centred at y = 16.
                Assert.Equal(new Size(208, 155), zoom.PicBox.Size);
                Assert.Equal(new Point(0, 16), zoom.PicBox.Location);

                // Each notch up goes one step larger, 208 x 155 to 313 x 233 to 418 x 312, and a
                // notch down goes back one step.
                Wheel(zoom, 120);
                Assert.Equal(new Size(313, 233), zoom.PicBox.Size);
                Wheel(zoom, 120);
                Assert.Equal(new Size(418, 312), zoom.PicBox.Size);
                Wheel(zoom, -120);
                Assert.Equal(new Size(313, 233), zoom.PicBox.Size);

                // A click on the picture returns to the fitted size and position, whatever the
                // zoom.
                Call(zoom, "PicBox_Click", zoom.PicBox, System.EventArgs.Empty);
                Assert.Equal(new Size(208, 155), zoom.PicBox.Size);
                Assert.Equal(new Point(0, 16), zoom.PicBox.Location);
            }
        }

        [Fact]
        public void ZoomBoxNeverZoomsOutBelowTheFittedSizeAndKeepsItForLaterPictures()
        {
            using (Form form = new Form())
            {
                ZoomBox zoom = ShownZoomBox(form);
                // At the fitted size a notch down changes nothing.
                Wheel(zoom, -120);
                Assert.Equal(new Size(208, 155), zoom.PicBox.Size);

                Wheel(zoom, 120);
                Bitmap next = new Bitmap(100, 400);
                // The 100 x 400 picture is shown at the zoomed 313 x 233, not refitted to its own
                // shape.
                zoom.Picture = next;
                Assert.Same(next, zoom.PicBox.Image);
                Assert.Equal(new Size(313, 233), zoom.PicBox.Size);
            }
        }
    }
}
