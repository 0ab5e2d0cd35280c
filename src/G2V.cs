/*
 * Lets the user pick three of the ten Filtre entries, for the Red, Green and Blue lists, and keeps
 * their positions; Filtre must be filled before the form loads.
 */
using System;
using System.Windows.Forms;

namespace MaxPiloteDll
{
    public partial class G2V : Form
    {
        /// <summary>
        /// Each stays -1 unless Valide is clicked with that list selected.
        /// </summary>
        public int F1 = -1;
        public int F2 = -1;
        public int F3 = -1;
        public string[] Filtre = new string[10];

        public G2V()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            F1 = Filter1.SelectedIndex;
            F2 = Filter2.SelectedIndex;
            F3 = Filter3.SelectedIndex;
            Close();
        }

        private void G2V_Load(object sender, EventArgs e)
        {
            for (int i=0;i<10;i++)
            {
                Filter1.Items.Add(Filtre[i]);
                Filter2.Items.Add(Filtre[i]);
                Filter3.Items.Add(Filtre[i]);
            }
        }
    }
}
