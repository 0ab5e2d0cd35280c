/*
 * Lets the user edit ten filter names, ten integer offsets and one camera-2 offset. The caller
 * fills the public arrays and field before showing the form, and Filter_Load copies them into the
 * controls. Closing the form, by the ok button or any other way, copies the edited values back, so
 * the caller reads them afterwards.
 */
using System;
using System.Windows.Forms;

namespace MaxPiloteDll
{
	public partial class Filter : Form
	{
		/// <summary>
		/// Index i matches control VO(i+1) and FI(i+1). The close handler writes into these array
		/// instances, so an array supplied by the caller is updated in place.
		/// </summary>
		public int[] Offset_Filtre = new int[10];
        public string[] Filtre = new string[10];
        public int Offset_Camera2;
		
		public Filter()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void Filter_Load(object sender, EventArgs e)
		{
			// Each spin box accepts only -1000 to 1000, so a stored value outside that range makes
			// this assignment throw.
			Offset.Value = Offset_Camera2;
			VO1.Value = Offset_Filtre[0];
			VO2.Value = Offset_Filtre[1];
			VO3.Value = Offset_Filtre[2];
			VO4.Value = Offset_Filtre[3];
			VO5.Value = Offset_Filtre[4];
			VO6.Value = Offset_Filtre[5];
			VO7.Value = Offset_Filtre[6];
			VO8.Value = Offset_Filtre[7];
			VO9.Value = Offset_Filtre[8];
			VO10.Value = Offset_Filtre[9];
			FI1.Text = Filtre[0];
			FI2.Text = Filtre[1];
			FI3.Text = Filtre[2];
			FI4.Text = Filtre[3];
			FI5.Text = Filtre[4];
			FI6.Text = Filtre[5];
			FI7.Text = Filtre[6];
			FI8.Text = Filtre[7];
			FI9.Text = Filtre[8];
			FI10.Text = Filtre[9];
		}
		
		
		void Filter_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Runs on every close, including the window's close box, so edits are saved even
			// without pressing ok.
			Offset_Filtre[0] = (int)VO1.Value;
            Offset_Filtre[1] = (int)VO2.Value;
            Offset_Filtre[2] = (int)VO3.Value;
            Offset_Filtre[3] = (int)VO4.Value;
            Offset_Filtre[4] = (int)VO5.Value;
            Offset_Filtre[5] = (int)VO6.Value;
            Offset_Filtre[6] = (int)VO7.Value;
            Offset_Filtre[7] = (int)VO8.Value;
            Offset_Filtre[8] = (int)VO9.Value;
            Offset_Filtre[9] = (int)VO10.Value;
            Offset_Camera2 = (int)Offset.Value;
            Filtre[0] = FI1.Text;
            Filtre[1] = FI2.Text;
            Filtre[2] = FI3.Text;
            Filtre[3] = FI4.Text;
            Filtre[4] = FI5.Text;
            Filtre[5] = FI6.Text;
            Filtre[6] = FI7.Text;
            Filtre[7] = FI8.Text;
            Filtre[8] = FI9.Text;
            Filtre[9] = FI10.Text;

		}
		
		void Button1Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
