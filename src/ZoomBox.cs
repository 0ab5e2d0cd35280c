/*
 * Shows an image fitted inside the control, keeping its proportions and centred, and lets the
 * mouse wheel enlarge it in 50 percent steps inside a scrolling panel. The first image set through
 * Picture, while MemH is still 0, fixes the fitted size MemW by MemH; later images only replace
 * the picture and keep the current size and zoom. ZoomIn and ZoomOut scale that fitted size by
 * Zoom percent, and a click on the picture fits it again to the current control size at 100.
 */
using System;

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MaxPiloteDll
{
	public partial class ZoomBox : System.Windows.Forms.UserControl
	{
		public ZoomBox()
		{
			InitializeComponent();
			InitCtrl();
		}

		#region Propriétés
	
		[Browsable(false)]
		public Image Picture 
		{
			// Picture can only be written; reading it always returns null.
			get { return( null); }
			set
			{
                if (value != null)
                {
                    try
                    {
                        // Only the first image computes the fit; later images keep the size,
                        // position and zoom already in place.
                        if (MemH == 0)
                        {
                            OuterPanel.AutoScrollPosition = new Point(0, 0);
                            PicBox.Image = value;
                            PicBox.SizeMode = PictureBoxSizeMode.StretchImage;
                            // Fit to the control width first, multiplying before dividing so
                            // integer division loses less: an image of 400 by 300 in a 210 by 190
                            // control gives MemH = 300 * 210 / 400 = 157 and MemW = 210.
                            MemH = PicBox.Image.Height;
                            MemH *= this.Width;
                            MemH /= PicBox.Image.Width;
                            MemW = this.Width;
                            // If the width fit is too tall, fit the height instead: an image of
                            // 300 by 400 gives MemH = 280 > 190, so MemW = 300 * 190 / 400 = 142
                            // and MemH = 190.
                            if (MemH > this.Height)
                            {
                                MemW = PicBox.Image.Width;
                                MemW *= this.Height;
                                MemW /= PicBox.Image.Height;
                                MemH = this.Height;
                            }
                            PicBox.Size = new System.Drawing.Size(MemW - 2, MemH - 2);
                            int L = 0;
                            // Split the spare space evenly: in the 400 by 300 example L = 0 and H
                            // = (190 - 157) / 2 = 16.
                            if (this.Width > MemW)
                            {
                                L = this.Width - MemW;
                                L /= 2;
                            }
                            int H = 0;
                            if (this.Height > MemH)
                            {
                                H = this.Height - MemH;
                                H /= 2;
                            }
                            PicBox.Location = new Point(L, H);
                            // Zoom is a percentage of the fitted size; 100 means the picture
                            // exactly fits.
                            Zoom = 100;
                        }
                        else
                            PicBox.Image = value;
                    }
                    catch { }
                }
			}
		}
		[Browsable(false)]
		 public BorderStyle Border
		{
            get { return OuterPanel.BorderStyle; }
            set { OuterPanel.BorderStyle = value; }
		}

		#endregion
	
		#region Méthodes Privées

		private void InitCtrl()
		{
			PicBox.SizeMode = PictureBoxSizeMode.StretchImage;
			PicBox.Location=new Point(0,0);
			OuterPanel.Dock=DockStyle.Fill;
			OuterPanel.Cursor =Cursors.NoMove2D;
			OuterPanel.AutoScroll = true;

			// The wheel is hooked on the panel only, while hovering either the panel or the
			// picture gives the picture focus.
			OuterPanel.MouseEnter += new System.EventHandler(PicBox_MouseEnter);
			PicBox.MouseEnter += new System.EventHandler(PicBox_MouseEnter);
			OuterPanel.MouseWheel += new System.Windows.Forms.MouseEventHandler(PicBox_MouseWheel);
		}


        /// <summary>
        /// Each step adds 50 percent with no upper limit; a picture wider or taller than the
        /// control sits at the origin and the panel is scrolled to its centre, e.g. MemW 210 at
        /// Zoom 150 gives W = 315 and Lsup = 157 - 105 = 52.
        /// </summary>
        private void ZoomIn()
        {
            Zoom += 50;
            int W = MemW * Zoom;
            W /= 100;
            int H = MemH * Zoom;
            H /= 100;
            int L = 0;
            int Lsup = 0;
            int Hsup = 0;
            if (this.Width >= W)
            {
                L = this.Width - W;
                L /= 2;
            }
            else
                Lsup = W / 2 - this.Width / 2;
            int Ht = 0;
            if (this.Height >= H)
            {
                Ht = this.Height - H;
                Ht /= 2;
            }
            else
                Hsup = H / 2 - this.Height / 2;
            // Resetting the scroll first makes the location set below count from the unscrolled
            // origin.
            OuterPanel.AutoScrollPosition = new Point(0, 0);// Pas Magique
            PicBox.Location = new Point(L, Ht);
            PicBox.Size = new System.Drawing.Size(W - 2, H - 2);
            if ((Lsup != 0) || (Hsup != 0))
                OuterPanel.AutoScrollPosition = new Point(Lsup, Hsup);
        }

        /// <summary>
        /// Zoom never drops below 100, so the picture is never smaller than its fitted size.
        /// </summary>
        private void ZoomOut()
        {
            if (Zoom > 100)
            {
                Zoom -= 50;
                int W = MemW * Zoom;
                W /= 100;
                int H = MemH * Zoom;
                H /= 100;
                int L = 0;
                int Lsup = 0;
                int Hsup = 0;
                if (this.Width >= W)
                {
                    L = this.Width - W;
                    L /= 2;
                }
                else
                    Lsup = W / 2 - this.Width / 2;

                int Ht = 0;
                if (this.Height >= H)
                {
                    Ht = this.Height - H;
                    Ht /= 2;
                }
                else
                    Hsup = H / 2 - this.Height / 2;
                OuterPanel.AutoScrollPosition = new Point(0, 0);// Pas Magique
                PicBox.Location = new Point(L, Ht);
                PicBox.Size = new System.Drawing.Size(W - 2, H - 2);
                if ((Lsup != 0) || (Hsup != 0))
                    OuterPanel.AutoScrollPosition = new Point(Lsup, Hsup);
            }
        }

		
		#endregion
	
		#region Gestions des Ev. souris
		private void PicBox_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A negative Delta zooms out; zero or positive zooms in.
			if(e.Delta<0) 
				ZoomOut();
			else ZoomIn();
		}

		private void PicBox_MouseEnter(object sender, System.EventArgs e)
		{	
			if(!PicBox.Focused)
				PicBox.Focus();
		}

		/// <summary>
		/// Keeps the last pointer position over the picture, in picture coordinates.
		/// </summary>
		private void PicBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PMX=e.X;
			PMY=e.Y;
		}

		#endregion

        /// <summary>
        /// Repeats the fit done by Picture for the current image and control size, so a resized
        /// control gets a fresh fit, and returns Zoom to 100.
        /// </summary>
        private void PicBox_Click(object sender, EventArgs e)
        {
                if (PicBox.Image == null)
                    return;
                MemH = PicBox.Image.Height;
                MemH *= this.Width;
                MemH /= PicBox.Image.Width;
                MemW = this.Width;
                if (MemH > this.Height)
                {
                    MemW = PicBox.Image.Width;
                    MemW *= this.Height;
                    MemW /= PicBox.Image.Height;
                    MemH = this.Height;
                }
                PicBox.Size = new System.Drawing.Size(MemW - 2, MemH - 2);
                int L = 0;
                if (this.Width > MemW)
                {
                    L = this.Width - MemW;
                    L /= 2;
                }
                int H = 0;
                if (this.Height > MemH)
                {
                    H = this.Height - MemH;
                    H /= 2;
                }
                PicBox.Location = new Point(L, H);
                Zoom = 100;
        }

        private void PicBox_Paint(object sender, PaintEventArgs e)
        {

        }

	}
}
