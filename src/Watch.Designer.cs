using System;
using System.ComponentModel;
namespace MaxPiloteDll
{
	public class Watch : global::System.Windows.Forms.Form
	{
		public void SetConfiguration(object config)
		{
			this.cfg = (MJPEGConfiguration)config;
		}
		public MaxPiloteDll.Client_Socket FIPX800 = new MaxPiloteDll.Client_Socket();
		public int VPX;
		public int VPY;
		public string IPX800ADR;
		public MJPEGConfiguration cfg;
		public bool FOpen;
		public Watch()
		{
			this.InitializeComponent();
		}
		private void Watch_LocationChanged(object sender, EventArgs e)
		{
			if (this.Location.X > 0 && this.Location.Y > 0)
			{
				this.VPX = this.Location.X;
				this.VPY = this.Location.Y;
			}
		}
		public string SWind
		{
			set
			{
				this.Wind.Text = value;
			}
		}
		public string SRain
		{
			set
			{
				this.Rain.Text = value;
			}
		}
		public string SCloudTemp
		{
			set
			{
				this.CloudTemp.Text = value;
			}
		}
		public string SCloud
		{
			set
			{
				this.Cloud.Text = value;
			}
		}
		public string SBrightness
		{
			set
			{
				this.Brightness.Text = value;
			}
		}
		public string SShutter
		{
			set
			{
				this.Shutter.Text = value;
			}
		}
		public string CTOptic
		{
			set
			{
				this.TOptic.Text = value;
			}
		}
		public string CTExtern
		{
			set
			{
				this.TExtern.Text = value;
			}
		}
		public string CHygro
		{
			set
			{
				this.Hygro.Text = value;
			}
		}
		public string CDewV
		{
			set
			{
				this.DewV.Text = value;
			}
		}
		public string CFocP
		{
			set
			{
				this.FocP.Text = value;
			}
		}
		public string CFHM
		{
			set
			{
				this.FHM.Text = value;
			}
		}
		public string CFocTemp
		{
			set
			{
				this.FocTemp.Text = value;
			}
		}
		public string CWWind
		{
			get
			{
				return this.WWind.Text;
			}
			set
			{
				this.WWind.Text = value;
			}
		}
		public string CWDir
		{
			set
			{
				this.WDirec.Text = value;
			}
		}
		public string CWTemp
		{
			set
			{
				this.WTemp.Text = value;
			}
		}
		public string CWHygro
		{
			set
			{
				this.WHygro.Text = value;
			}
		}
		public string CWRain
		{
			get
			{
				return this.WRain.Text;
			}
			set
			{
				this.WRain.Text = value;
			}
		}
		public string CWPreassure
		{
			set
			{
				this.WPreassure.Text = value;
			}
		}
		public string CDomeP
		{
			set
			{
				this.DomeP.Text = value;
			}
		}
		public string CDomeC
		{
			set
			{
				this.DomeC.Text = value;
			}
		}
		private void Watch_Load(object sender, EventArgs e)
		{
			base.Location = new global::System.Drawing.Point(this.VPX, this.VPY);
		}
		public void Send_IPX800(string ordre)
		{
			try
			{
				if (this.IPX800ADR.Length > 6)
				{
					if (!this.FIPX800.Actif)
					{
						this.FIPX800.Client_Connect(this.IPX800ADR, 9870);
						global::System.Threading.Thread.Sleep(1000);
					}
					if (this.FIPX800.Actif)
					{
						this.FIPX800.Send_Client_String(ordre);
					}
				}
			}
			catch
			{
			}
		}
		private void OpenPetale_Click(object sender, EventArgs e)
		{
			this.Send_IPX800("Set141");
			global::System.Threading.Thread.Sleep(3000);
			this.Send_IPX800("Set151");
		}
		private void ClosePetale_Click(object sender, EventArgs e)
		{
			this.Send_IPX800("Set150");
			global::System.Threading.Thread.Sleep(3000);
			this.Send_IPX800("Set140");
		}
		private void button47_Click(object sender, EventArgs e)
		{
			this.Send_IPX800("Set071");
		}
		private void button46_Click(object sender, EventArgs e)
		{
			this.Send_IPX800("Set070");
		}
		private void button50_Click(object sender, EventArgs e)
		{
			this.Send_IPX800("Set131");
		}
		private void button49_Click(object sender, EventArgs e)
		{
			this.Send_IPX800("Set130");
		}
		private void Watch_FormClosing(object sender, global::System.Windows.Forms.FormClosingEventArgs e)
		{
			this.FIPX800.Client_Close();
		}
		private void IR_ON_Click(object sender, EventArgs e)
		{
			this.SET_IR_ON();
		}
		private void IR_OFF_Click(object sender, EventArgs e)
		{
			this.SET_IR_OFF();
		}
		public void SET_IR_ON()
		{
			try
			{
				if (this.cfg.IRON.Length > 5)
				{
					global::System.Net.WebRequest webRequest = global::System.Net.WebRequest.Create(this.cfg.IRON);
					webRequest.Credentials = new global::System.Net.NetworkCredential(this.cfg.login, this.cfg.password);
					webRequest.GetResponse();
					webRequest.Abort();
				}
			}
			catch
			{
			}
		}
		public void SET_IR_OFF()
		{
			try
			{
				if (this.cfg.IROFF.Length > 5)
				{
					global::System.Net.WebRequest webRequest = global::System.Net.WebRequest.Create(this.cfg.IROFF);
					webRequest.Credentials = new global::System.Net.NetworkCredential(this.cfg.login, this.cfg.password);
					webRequest.GetResponse();
					webRequest.Abort();
				}
			}
			catch
			{
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(global::MaxPiloteDll.Watch));
			this.label87 = new global::System.Windows.Forms.Label();
			this.panel20 = new global::System.Windows.Forms.Panel();
			this.Wind = new global::System.Windows.Forms.TextBox();
			this.label92 = new global::System.Windows.Forms.Label();
			this.Rain = new global::System.Windows.Forms.TextBox();
			this.Shutter = new global::System.Windows.Forms.TextBox();
			this.label91 = new global::System.Windows.Forms.Label();
			this.Brightness = new global::System.Windows.Forms.TextBox();
			this.CloudTemp = new global::System.Windows.Forms.TextBox();
			this.label195 = new global::System.Windows.Forms.Label();
			this.label90 = new global::System.Windows.Forms.Label();
			this.panel21 = new global::System.Windows.Forms.Panel();
			this.label88 = new global::System.Windows.Forms.Label();
			this.label89 = new global::System.Windows.Forms.Label();
			this.Cloud = new global::System.Windows.Forms.TextBox();
			this.panel18 = new global::System.Windows.Forms.Panel();
			this.DewV = new global::System.Windows.Forms.TextBox();
			this.label205 = new global::System.Windows.Forms.Label();
			this.panel19 = new global::System.Windows.Forms.Panel();
			this.Hygro = new global::System.Windows.Forms.TextBox();
			this.TExtern = new global::System.Windows.Forms.TextBox();
			this.Lab1 = new global::System.Windows.Forms.Label();
			this.lab2 = new global::System.Windows.Forms.Label();
			this.label197 = new global::System.Windows.Forms.Label();
			this.TOptic = new global::System.Windows.Forms.TextBox();
			this.lab3 = new global::System.Windows.Forms.Label();
			this.panel5 = new global::System.Windows.Forms.Panel();
			this.label206 = new global::System.Windows.Forms.Label();
			this.panel12 = new global::System.Windows.Forms.Panel();
			this.label50 = new global::System.Windows.Forms.Label();
			this.FocTemp = new global::System.Windows.Forms.TextBox();
			this.FocP = new global::System.Windows.Forms.TextBox();
			this.label49 = new global::System.Windows.Forms.Label();
			this.FHM = new global::System.Windows.Forms.TextBox();
			this.label48 = new global::System.Windows.Forms.Label();
			this.panel1 = new global::System.Windows.Forms.Panel();
			this.label4 = new global::System.Windows.Forms.Label();
			this.WTemp = new global::System.Windows.Forms.TextBox();
			this.WRainLabel = new global::System.Windows.Forms.Label();
			this.WDirec = new global::System.Windows.Forms.TextBox();
			this.WRain = new global::System.Windows.Forms.TextBox();
			this.WPreassureLabel = new global::System.Windows.Forms.Label();
			this.WHygro = new global::System.Windows.Forms.TextBox();
			this.WPreassure = new global::System.Windows.Forms.TextBox();
			this.label3 = new global::System.Windows.Forms.Label();
			this.panel2 = new global::System.Windows.Forms.Panel();
			this.label5 = new global::System.Windows.Forms.Label();
			this.label6 = new global::System.Windows.Forms.Label();
			this.label7 = new global::System.Windows.Forms.Label();
			this.WWind = new global::System.Windows.Forms.TextBox();
			this.panel3 = new global::System.Windows.Forms.Panel();
			this.label1 = new global::System.Windows.Forms.Label();
			this.DomeC = new global::System.Windows.Forms.TextBox();
			this.DomeP = new global::System.Windows.Forms.TextBox();
			this.label8 = new global::System.Windows.Forms.Label();
			this.label9 = new global::System.Windows.Forms.Label();
			this.label74 = new global::System.Windows.Forms.Label();
			this.label199 = new global::System.Windows.Forms.Label();
			this.button47 = new global::System.Windows.Forms.Button();
			this.OpenPetale = new global::System.Windows.Forms.Button();
			this.IR_ON = new global::System.Windows.Forms.Button();
			this.label201 = new global::System.Windows.Forms.Label();
			this.ClosePetale = new global::System.Windows.Forms.Button();
			this.label200 = new global::System.Windows.Forms.Label();
			this.IR_OFF = new global::System.Windows.Forms.Button();
			this.button46 = new global::System.Windows.Forms.Button();
			this.button49 = new global::System.Windows.Forms.Button();
			this.button50 = new global::System.Windows.Forms.Button();
			this.panel20.SuspendLayout();
			this.panel18.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			base.SuspendLayout();
			this.label87.AutoSize = true;
			this.label87.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label87.ForeColor = global::System.Drawing.Color.DarkBlue;
			this.label87.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label87.Location = new global::System.Drawing.Point(6, 3);
			this.label87.Name = "label87";
			this.label87.Size = new global::System.Drawing.Size(105, 16);
			this.label87.TabIndex = 181;
			this.label87.Text = "CloudWatcher";
			this.panel20.BackColor = global::System.Drawing.SystemColors.InactiveBorder;
			this.panel20.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel20.Controls.Add(this.Wind);
			this.panel20.Controls.Add(this.label92);
			this.panel20.Controls.Add(this.Rain);
			this.panel20.Controls.Add(this.Shutter);
			this.panel20.Controls.Add(this.label91);
			this.panel20.Controls.Add(this.Brightness);
			this.panel20.Controls.Add(this.CloudTemp);
			this.panel20.Controls.Add(this.label195);
			this.panel20.Controls.Add(this.label90);
			this.panel20.Controls.Add(this.panel21);
			this.panel20.Controls.Add(this.label87);
			this.panel20.Controls.Add(this.label88);
			this.panel20.Controls.Add(this.label89);
			this.panel20.Controls.Add(this.Cloud);
			this.panel20.Location = new global::System.Drawing.Point(88, 2);
			this.panel20.Name = "panel20";
			this.panel20.Size = new global::System.Drawing.Size(130, 132);
			this.panel20.TabIndex = 194;
			this.Wind.BackColor = global::System.Drawing.Color.DarkCyan;
			this.Wind.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.Wind.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.Wind.Location = new global::System.Drawing.Point(1, 71);
			this.Wind.Name = "Wind";
			this.Wind.ReadOnly = true;
			this.Wind.Size = new global::System.Drawing.Size(59, 20);
			this.Wind.TabIndex = 188;
			this.Wind.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.label92.AutoSize = true;
			this.label92.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label92.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label92.Location = new global::System.Drawing.Point(68, 91);
			this.label92.Name = "label92";
			this.label92.Size = new global::System.Drawing.Size(48, 13);
			this.label92.TabIndex = 187;
			this.label92.Text = "Shutter";
			this.Rain.BackColor = global::System.Drawing.Color.DarkCyan;
			this.Rain.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.Rain.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.Rain.Location = new global::System.Drawing.Point(62, 36);
			this.Rain.Name = "Rain";
			this.Rain.ReadOnly = true;
			this.Rain.Size = new global::System.Drawing.Size(59, 20);
			this.Rain.TabIndex = 179;
			this.Rain.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.Shutter.BackColor = global::System.Drawing.Color.DarkCyan;
			this.Shutter.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.Shutter.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.Shutter.Location = new global::System.Drawing.Point(62, 104);
			this.Shutter.Name = "Shutter";
			this.Shutter.ReadOnly = true;
			this.Shutter.Size = new global::System.Drawing.Size(59, 20);
			this.Shutter.TabIndex = 186;
			this.Shutter.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.label91.AutoSize = true;
			this.label91.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label91.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label91.Location = new global::System.Drawing.Point(5, 91);
			this.label91.Name = "label91";
			this.label91.Size = new global::System.Drawing.Size(55, 13);
			this.label91.TabIndex = 185;
			this.label91.Text = "Temp °C";
			this.Brightness.BackColor = global::System.Drawing.Color.DarkCyan;
			this.Brightness.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.Brightness.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.Brightness.Location = new global::System.Drawing.Point(62, 71);
			this.Brightness.Name = "Brightness";
			this.Brightness.ReadOnly = true;
			this.Brightness.Size = new global::System.Drawing.Size(59, 20);
			this.Brightness.TabIndex = 182;
			this.Brightness.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.CloudTemp.BackColor = global::System.Drawing.Color.DarkCyan;
			this.CloudTemp.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.CloudTemp.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.CloudTemp.Location = new global::System.Drawing.Point(1, 104);
			this.CloudTemp.Name = "CloudTemp";
			this.CloudTemp.ReadOnly = true;
			this.CloudTemp.Size = new global::System.Drawing.Size(59, 20);
			this.CloudTemp.TabIndex = 184;
			this.CloudTemp.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.label195.AutoSize = true;
			this.label195.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label195.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label195.Location = new global::System.Drawing.Point(14, 56);
			this.label195.Name = "label195";
			this.label195.Size = new global::System.Drawing.Size(36, 13);
			this.label195.TabIndex = 189;
			this.label195.Text = "Wind";
			this.label90.AutoSize = true;
			this.label90.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label90.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label90.Location = new global::System.Drawing.Point(59, 56);
			this.label90.Name = "label90";
			this.label90.Size = new global::System.Drawing.Size(66, 13);
			this.label90.TabIndex = 183;
			this.label90.Text = "Brightness";
			this.panel21.BackColor = global::System.Drawing.SystemColors.InactiveBorder;
			this.panel21.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel21.Location = new global::System.Drawing.Point(210, -2);
			this.panel21.Name = "panel21";
			this.panel21.Size = new global::System.Drawing.Size(209, 391);
			this.panel21.TabIndex = 189;
			this.label88.AutoSize = true;
			this.label88.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label88.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label88.Location = new global::System.Drawing.Point(73, 21);
			this.label88.Name = "label88";
			this.label88.Size = new global::System.Drawing.Size(33, 13);
			this.label88.TabIndex = 180;
			this.label88.Text = "Rain";
			this.label89.AutoSize = true;
			this.label89.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label89.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label89.Location = new global::System.Drawing.Point(10, 21);
			this.label89.Name = "label89";
			this.label89.Size = new global::System.Drawing.Size(39, 13);
			this.label89.TabIndex = 178;
			this.label89.Text = "Cloud";
			this.Cloud.BackColor = global::System.Drawing.Color.DarkCyan;
			this.Cloud.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.Cloud.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.Cloud.Location = new global::System.Drawing.Point(1, 36);
			this.Cloud.Name = "Cloud";
			this.Cloud.ReadOnly = true;
			this.Cloud.Size = new global::System.Drawing.Size(59, 20);
			this.Cloud.TabIndex = 177;
			this.Cloud.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.panel18.BackColor = global::System.Drawing.SystemColors.ControlLight;
			this.panel18.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel18.Controls.Add(this.DewV);
			this.panel18.Controls.Add(this.label205);
			this.panel18.Controls.Add(this.panel19);
			this.panel18.Controls.Add(this.Hygro);
			this.panel18.Controls.Add(this.TExtern);
			this.panel18.Controls.Add(this.Lab1);
			this.panel18.Controls.Add(this.lab2);
			this.panel18.Controls.Add(this.label197);
			this.panel18.Controls.Add(this.TOptic);
			this.panel18.Controls.Add(this.lab3);
			this.panel18.Location = new global::System.Drawing.Point(2, 2);
			this.panel18.Name = "panel18";
			this.panel18.Size = new global::System.Drawing.Size(85, 193);
			this.panel18.TabIndex = 193;
			this.DewV.BackColor = global::System.Drawing.Color.DarkCyan;
			this.DewV.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.DewV.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.DewV.Location = new global::System.Drawing.Point(2, 114);
			this.DewV.Name = "DewV";
			this.DewV.ReadOnly = true;
			this.DewV.Size = new global::System.Drawing.Size(74, 20);
			this.DewV.TabIndex = 190;
			this.DewV.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.label205.AutoSize = true;
			this.label205.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label205.ForeColor = global::System.Drawing.Color.DarkBlue;
			this.label205.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label205.Location = new global::System.Drawing.Point(5, 3);
			this.label205.Name = "label205";
			this.label205.Size = new global::System.Drawing.Size(73, 16);
			this.label205.TabIndex = 194;
			this.label205.Text = "DewPoint";
			this.panel19.BackColor = global::System.Drawing.SystemColors.InactiveBorder;
			this.panel19.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel19.Location = new global::System.Drawing.Point(210, -2);
			this.panel19.Name = "panel19";
			this.panel19.Size = new global::System.Drawing.Size(209, 391);
			this.panel19.TabIndex = 189;
			this.Hygro.BackColor = global::System.Drawing.Color.DarkCyan;
			this.Hygro.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.Hygro.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.Hygro.Location = new global::System.Drawing.Point(2, 154);
			this.Hygro.Name = "Hygro";
			this.Hygro.ReadOnly = true;
			this.Hygro.Size = new global::System.Drawing.Size(74, 20);
			this.Hygro.TabIndex = 192;
			this.Hygro.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.TExtern.BackColor = global::System.Drawing.Color.DarkCyan;
			this.TExtern.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.TExtern.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.TExtern.Location = new global::System.Drawing.Point(2, 75);
			this.TExtern.Name = "TExtern";
			this.TExtern.ReadOnly = true;
			this.TExtern.Size = new global::System.Drawing.Size(74, 20);
			this.TExtern.TabIndex = 188;
			this.TExtern.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.Lab1.AutoSize = true;
			this.Lab1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.Lab1.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.Lab1.Location = new global::System.Drawing.Point(6, 60);
			this.Lab1.Name = "Lab1";
			this.Lab1.Size = new global::System.Drawing.Size(70, 13);
			this.Lab1.TabIndex = 189;
			this.Lab1.Text = "T° External";
			this.lab2.AutoSize = true;
			this.lab2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.lab2.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.lab2.Location = new global::System.Drawing.Point(12, 101);
			this.lab2.Name = "lab2";
			this.lab2.Size = new global::System.Drawing.Size(61, 13);
			this.lab2.TabIndex = 191;
			this.lab2.Text = "DewPoint";
			this.label197.AutoSize = true;
			this.label197.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label197.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label197.Location = new global::System.Drawing.Point(14, 21);
			this.label197.Name = "label197";
			this.label197.Size = new global::System.Drawing.Size(54, 13);
			this.label197.TabIndex = 187;
			this.label197.Text = "T° Optic";
			this.TOptic.BackColor = global::System.Drawing.Color.DarkCyan;
			this.TOptic.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.TOptic.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.TOptic.Location = new global::System.Drawing.Point(2, 36);
			this.TOptic.Name = "TOptic";
			this.TOptic.ReadOnly = true;
			this.TOptic.Size = new global::System.Drawing.Size(74, 20);
			this.TOptic.TabIndex = 186;
			this.TOptic.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.lab3.AutoSize = true;
			this.lab3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.lab3.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.lab3.Location = new global::System.Drawing.Point(22, 139);
			this.lab3.Name = "lab3";
			this.lab3.Size = new global::System.Drawing.Size(40, 13);
			this.lab3.TabIndex = 193;
			this.lab3.Text = "Hygro";
			this.panel5.BackColor = global::System.Drawing.SystemColors.InactiveBorder;
			this.panel5.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Controls.Add(this.label206);
			this.panel5.Controls.Add(this.panel12);
			this.panel5.Controls.Add(this.label50);
			this.panel5.Controls.Add(this.FocTemp);
			this.panel5.Controls.Add(this.FocP);
			this.panel5.Controls.Add(this.label49);
			this.panel5.Controls.Add(this.FHM);
			this.panel5.Controls.Add(this.label48);
			this.panel5.Location = new global::System.Drawing.Point(350, 2);
			this.panel5.Name = "panel5";
			this.panel5.Size = new global::System.Drawing.Size(86, 132);
			this.panel5.TabIndex = 192;
			this.label206.AutoSize = true;
			this.label206.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label206.ForeColor = global::System.Drawing.Color.DarkBlue;
			this.label206.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label206.Location = new global::System.Drawing.Point(3, 3);
			this.label206.Name = "label206";
			this.label206.Size = new global::System.Drawing.Size(78, 16);
			this.label206.TabIndex = 195;
			this.label206.Text = "FocusMax";
			this.panel12.BackColor = global::System.Drawing.SystemColors.InactiveBorder;
			this.panel12.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel12.Location = new global::System.Drawing.Point(210, -2);
			this.panel12.Name = "panel12";
			this.panel12.Size = new global::System.Drawing.Size(209, 391);
			this.panel12.TabIndex = 189;
			this.label50.AutoSize = true;
			this.label50.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label50.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label50.Location = new global::System.Drawing.Point(23, 91);
			this.label50.Name = "label50";
			this.label50.Size = new global::System.Drawing.Size(32, 13);
			this.label50.TabIndex = 189;
			this.label50.Text = "HFD";
			this.FocTemp.BackColor = global::System.Drawing.Color.DarkCyan;
			this.FocTemp.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.FocTemp.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.FocTemp.Location = new global::System.Drawing.Point(6, 71);
			this.FocTemp.Name = "FocTemp";
			this.FocTemp.ReadOnly = true;
			this.FocTemp.Size = new global::System.Drawing.Size(66, 20);
			this.FocTemp.TabIndex = 173;
			this.FocTemp.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.FocP.BackColor = global::System.Drawing.Color.DarkCyan;
			this.FocP.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.FocP.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.FocP.Location = new global::System.Drawing.Point(6, 36);
			this.FocP.Name = "FocP";
			this.FocP.ReadOnly = true;
			this.FocP.Size = new global::System.Drawing.Size(66, 20);
			this.FocP.TabIndex = 171;
			this.FocP.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.label49.AutoSize = true;
			this.label49.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label49.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label49.Location = new global::System.Drawing.Point(12, 56);
			this.label49.Name = "label49";
			this.label49.Size = new global::System.Drawing.Size(55, 13);
			this.label49.TabIndex = 174;
			this.label49.Text = "Temp °C";
			this.FHM.BackColor = global::System.Drawing.Color.DarkCyan;
			this.FHM.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.FHM.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.FHM.Location = new global::System.Drawing.Point(6, 104);
			this.FHM.Name = "FHM";
			this.FHM.ReadOnly = true;
			this.FHM.Size = new global::System.Drawing.Size(66, 20);
			this.FHM.TabIndex = 188;
			this.FHM.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.label48.AutoSize = true;
			this.label48.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label48.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label48.Location = new global::System.Drawing.Point(14, 21);
			this.label48.Name = "label48";
			this.label48.Size = new global::System.Drawing.Size(52, 13);
			this.label48.TabIndex = 172;
			this.label48.Text = "Position";
			this.panel1.BackColor = global::System.Drawing.SystemColors.ControlLight;
			this.panel1.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.WTemp);
			this.panel1.Controls.Add(this.WRainLabel);
			this.panel1.Controls.Add(this.WDirec);
			this.panel1.Controls.Add(this.WRain);
			this.panel1.Controls.Add(this.WPreassureLabel);
			this.panel1.Controls.Add(this.WHygro);
			this.panel1.Controls.Add(this.WPreassure);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label7);
			this.panel1.Controls.Add(this.WWind);
			this.panel1.Location = new global::System.Drawing.Point(218, 2);
			this.panel1.Name = "panel1";
			this.panel1.Size = new global::System.Drawing.Size(132, 132);
			this.panel1.TabIndex = 195;
			this.label4.AutoSize = true;
			this.label4.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label4.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new global::System.Drawing.Point(73, 56);
			this.label4.Name = "label4";
			this.label4.Size = new global::System.Drawing.Size(40, 13);
			this.label4.TabIndex = 194;
			this.label4.Text = "Hygro";
			this.WTemp.BackColor = global::System.Drawing.Color.DarkCyan;
			this.WTemp.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.WTemp.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.WTemp.Location = new global::System.Drawing.Point(2, 71);
			this.WTemp.Name = "WTemp";
			this.WTemp.ReadOnly = true;
			this.WTemp.Size = new global::System.Drawing.Size(59, 20);
			this.WTemp.TabIndex = 188;
			this.WTemp.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.WRainLabel.AutoSize = true;
			this.WRainLabel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.WRainLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.WRainLabel.Location = new global::System.Drawing.Point(75, 91);
			this.WRainLabel.Name = "WRainLabel";
			this.WRainLabel.Size = new global::System.Drawing.Size(33, 13);
			this.WRainLabel.TabIndex = 187;
			this.WRainLabel.Text = "Rain";
			this.WDirec.BackColor = global::System.Drawing.Color.DarkCyan;
			this.WDirec.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.WDirec.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.WDirec.Location = new global::System.Drawing.Point(64, 36);
			this.WDirec.Name = "WDirec";
			this.WDirec.ReadOnly = true;
			this.WDirec.Size = new global::System.Drawing.Size(59, 20);
			this.WDirec.TabIndex = 179;
			this.WDirec.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.WRain.BackColor = global::System.Drawing.Color.DarkCyan;
			this.WRain.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.WRain.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.WRain.Location = new global::System.Drawing.Point(64, 104);
			this.WRain.Name = "WRain";
			this.WRain.ReadOnly = true;
			this.WRain.Size = new global::System.Drawing.Size(59, 20);
			this.WRain.TabIndex = 186;
			this.WRain.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.WPreassureLabel.AutoSize = true;
			this.WPreassureLabel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.WPreassureLabel.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.WPreassureLabel.Location = new global::System.Drawing.Point(1, 91);
			this.WPreassureLabel.Name = "WPreassureLabel";
			this.WPreassureLabel.Size = new global::System.Drawing.Size(63, 13);
			this.WPreassureLabel.TabIndex = 185;
			this.WPreassureLabel.Text = "Preassure";
			this.WHygro.BackColor = global::System.Drawing.Color.DarkCyan;
			this.WHygro.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.WHygro.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.WHygro.Location = new global::System.Drawing.Point(64, 71);
			this.WHygro.Name = "WHygro";
			this.WHygro.ReadOnly = true;
			this.WHygro.Size = new global::System.Drawing.Size(59, 20);
			this.WHygro.TabIndex = 182;
			this.WHygro.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.WPreassure.BackColor = global::System.Drawing.Color.DarkCyan;
			this.WPreassure.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.WPreassure.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.WPreassure.Location = new global::System.Drawing.Point(3, 104);
			this.WPreassure.Name = "WPreassure";
			this.WPreassure.ReadOnly = true;
			this.WPreassure.Size = new global::System.Drawing.Size(59, 20);
			this.WPreassure.TabIndex = 184;
			this.WPreassure.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.label3.AutoSize = true;
			this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label3.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new global::System.Drawing.Point(11, 56);
			this.label3.Name = "label3";
			this.label3.Size = new global::System.Drawing.Size(38, 13);
			this.label3.TabIndex = 189;
			this.label3.Text = "Temp";
			this.panel2.BackColor = global::System.Drawing.SystemColors.InactiveBorder;
			this.panel2.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Location = new global::System.Drawing.Point(210, -2);
			this.panel2.Name = "panel2";
			this.panel2.Size = new global::System.Drawing.Size(209, 391);
			this.panel2.TabIndex = 189;
			this.label5.AutoSize = true;
			this.label5.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label5.ForeColor = global::System.Drawing.Color.DarkBlue;
			this.label5.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new global::System.Drawing.Point(6, 3);
			this.label5.Name = "label5";
			this.label5.Size = new global::System.Drawing.Size(117, 16);
			this.label5.TabIndex = 181;
			this.label5.Text = "Watcher Station";
			this.label6.AutoSize = true;
			this.label6.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label6.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new global::System.Drawing.Point(66, 21);
			this.label6.Name = "label6";
			this.label6.Size = new global::System.Drawing.Size(58, 13);
			this.label6.TabIndex = 180;
			this.label6.Text = "Direction";
			this.label7.AutoSize = true;
			this.label7.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label7.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new global::System.Drawing.Point(13, 21);
			this.label7.Name = "label7";
			this.label7.Size = new global::System.Drawing.Size(36, 13);
			this.label7.TabIndex = 178;
			this.label7.Text = "Wind";
			this.WWind.BackColor = global::System.Drawing.Color.DarkCyan;
			this.WWind.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.WWind.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.WWind.Location = new global::System.Drawing.Point(2, 36);
			this.WWind.Name = "WWind";
			this.WWind.ReadOnly = true;
			this.WWind.Size = new global::System.Drawing.Size(59, 20);
			this.WWind.TabIndex = 177;
			this.WWind.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.panel3.BackColor = global::System.Drawing.SystemColors.InactiveBorder;
			this.panel3.BorderStyle = global::System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.DomeC);
			this.panel3.Controls.Add(this.DomeP);
			this.panel3.Controls.Add(this.label8);
			this.panel3.Controls.Add(this.label9);
			this.panel3.Location = new global::System.Drawing.Point(88, 134);
			this.panel3.Name = "panel3";
			this.panel3.Size = new global::System.Drawing.Size(173, 61);
			this.panel3.TabIndex = 196;
			this.label1.AutoSize = true;
			this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.75f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label1.ForeColor = global::System.Drawing.Color.DarkBlue;
			this.label1.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new global::System.Drawing.Point(3, 1);
			this.label1.Name = "label1";
			this.label1.Size = new global::System.Drawing.Size(49, 16);
			this.label1.TabIndex = 195;
			this.label1.Text = "Dome";
			this.DomeC.BackColor = global::System.Drawing.Color.DarkCyan;
			this.DomeC.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.DomeC.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.DomeC.Location = new global::System.Drawing.Point(98, 34);
			this.DomeC.Name = "DomeC";
			this.DomeC.ReadOnly = true;
			this.DomeC.Size = new global::System.Drawing.Size(66, 20);
			this.DomeC.TabIndex = 173;
			this.DomeC.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.DomeP.BackColor = global::System.Drawing.Color.DarkCyan;
			this.DomeP.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.DomeP.ForeColor = global::System.Drawing.SystemColors.ControlLightLight;
			this.DomeP.Location = new global::System.Drawing.Point(30, 34);
			this.DomeP.Name = "DomeP";
			this.DomeP.ReadOnly = true;
			this.DomeP.Size = new global::System.Drawing.Size(66, 20);
			this.DomeP.TabIndex = 171;
			this.DomeP.TextAlign = global::System.Windows.Forms.HorizontalAlignment.Center;
			this.label8.AutoSize = true;
			this.label8.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label8.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new global::System.Drawing.Point(109, 19);
			this.label8.Name = "label8";
			this.label8.Size = new global::System.Drawing.Size(38, 13);
			this.label8.TabIndex = 174;
			this.label8.Text = "Cimer";
			this.label9.AutoSize = true;
			this.label9.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 0);
			this.label9.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label9.Location = new global::System.Drawing.Point(38, 19);
			this.label9.Name = "label9";
			this.label9.Size = new global::System.Drawing.Size(52, 13);
			this.label9.TabIndex = 172;
			this.label9.Text = "Position";
			this.label74.AutoSize = true;
			this.label74.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f);
			this.label74.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label74.Location = new global::System.Drawing.Point(399, 133);
			this.label74.Name = "label74";
			this.label74.Size = new global::System.Drawing.Size(19, 15);
			this.label74.TabIndex = 315;
			this.label74.Text = "IR";
			this.label199.AutoSize = true;
			this.label199.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f);
			this.label199.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label199.Location = new global::System.Drawing.Point(275, 132);
			this.label199.Name = "label199";
			this.label199.Size = new global::System.Drawing.Size(42, 15);
			this.label199.TabIndex = 304;
			this.label199.Text = "Pétale";
			this.button47.BackColor = global::System.Drawing.Color.Chartreuse;
			this.button47.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f);
			this.button47.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.button47.Location = new global::System.Drawing.Point(314, 148);
			this.button47.Name = "button47";
			this.button47.Size = new global::System.Drawing.Size(38, 24);
			this.button47.TabIndex = 308;
			this.button47.Text = "Start";
			this.button47.UseVisualStyleBackColor = false;
			this.button47.Click += new global::System.EventHandler(this.button47_Click);
			this.OpenPetale.BackColor = global::System.Drawing.Color.Chartreuse;
			this.OpenPetale.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f);
			this.OpenPetale.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.OpenPetale.Location = new global::System.Drawing.Point(277, 148);
			this.OpenPetale.Name = "OpenPetale";
			this.OpenPetale.Size = new global::System.Drawing.Size(38, 24);
			this.OpenPetale.TabIndex = 305;
			this.OpenPetale.Text = "Open";
			this.OpenPetale.UseVisualStyleBackColor = false;
			this.OpenPetale.Click += new global::System.EventHandler(this.OpenPetale_Click);
			this.IR_ON.BackColor = global::System.Drawing.Color.Lime;
			this.IR_ON.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f);
			this.IR_ON.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.IR_ON.Location = new global::System.Drawing.Point(388, 148);
			this.IR_ON.Name = "IR_ON";
			this.IR_ON.Size = new global::System.Drawing.Size(38, 24);
			this.IR_ON.TabIndex = 314;
			this.IR_ON.Text = "On";
			this.IR_ON.UseVisualStyleBackColor = false;
			this.IR_ON.Click += new global::System.EventHandler(this.IR_ON_Click);
			this.label201.AutoSize = true;
			this.label201.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f);
			this.label201.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label201.Location = new global::System.Drawing.Point(349, 132);
			this.label201.Name = "label201";
			this.label201.Size = new global::System.Drawing.Size(44, 15);
			this.label201.TabIndex = 310;
			this.label201.Text = "Heater";
			this.ClosePetale.BackColor = global::System.Drawing.Color.OrangeRed;
			this.ClosePetale.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f);
			this.ClosePetale.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.ClosePetale.Location = new global::System.Drawing.Point(277, 171);
			this.ClosePetale.Name = "ClosePetale";
			this.ClosePetale.Size = new global::System.Drawing.Size(38, 24);
			this.ClosePetale.TabIndex = 306;
			this.ClosePetale.Text = "Close";
			this.ClosePetale.UseVisualStyleBackColor = false;
			this.ClosePetale.Click += new global::System.EventHandler(this.ClosePetale_Click);
			this.label200.AutoSize = true;
			this.label200.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9f);
			this.label200.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.label200.Location = new global::System.Drawing.Point(319, 132);
			this.label200.Name = "label200";
			this.label200.Size = new global::System.Drawing.Size(28, 15);
			this.label200.TabIndex = 307;
			this.label200.Text = "Fan";
			this.IR_OFF.BackColor = global::System.Drawing.Color.Red;
			this.IR_OFF.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f);
			this.IR_OFF.ForeColor = global::System.Drawing.Color.Black;
			this.IR_OFF.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.IR_OFF.Location = new global::System.Drawing.Point(388, 171);
			this.IR_OFF.Name = "IR_OFF";
			this.IR_OFF.Size = new global::System.Drawing.Size(38, 24);
			this.IR_OFF.TabIndex = 313;
			this.IR_OFF.Text = "Off";
			this.IR_OFF.UseVisualStyleBackColor = false;
			this.IR_OFF.Click += new global::System.EventHandler(this.IR_OFF_Click);
			this.button46.BackColor = global::System.Drawing.Color.OrangeRed;
			this.button46.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f);
			this.button46.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.button46.Location = new global::System.Drawing.Point(313, 171);
			this.button46.Name = "button46";
			this.button46.Size = new global::System.Drawing.Size(38, 24);
			this.button46.TabIndex = 309;
			this.button46.Text = "Stop";
			this.button46.UseVisualStyleBackColor = false;
			this.button46.Click += new global::System.EventHandler(this.button46_Click);
			this.button49.BackColor = global::System.Drawing.Color.OrangeRed;
			this.button49.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f);
			this.button49.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.button49.Location = new global::System.Drawing.Point(350, 171);
			this.button49.Name = "button49";
			this.button49.Size = new global::System.Drawing.Size(38, 24);
			this.button49.TabIndex = 312;
			this.button49.Text = "Stop";
			this.button49.UseVisualStyleBackColor = false;
			this.button49.Click += new global::System.EventHandler(this.button49_Click);
			this.button50.BackColor = global::System.Drawing.Color.Chartreuse;
			this.button50.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 6.75f);
			this.button50.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
			this.button50.Location = new global::System.Drawing.Point(351, 148);
			this.button50.Name = "button50";
			this.button50.Size = new global::System.Drawing.Size(38, 24);
			this.button50.TabIndex = 311;
			this.button50.Text = "Start";
			this.button50.UseVisualStyleBackColor = false;
			this.button50.Click += new global::System.EventHandler(this.button50_Click);
			base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new global::System.Drawing.Size(437, 196);
			base.Controls.Add(this.label74);
			base.Controls.Add(this.label199);
			base.Controls.Add(this.button47);
			base.Controls.Add(this.OpenPetale);
			base.Controls.Add(this.IR_ON);
			base.Controls.Add(this.label201);
			base.Controls.Add(this.ClosePetale);
			base.Controls.Add(this.label200);
			base.Controls.Add(this.IR_OFF);
			base.Controls.Add(this.button46);
			base.Controls.Add(this.button49);
			base.Controls.Add(this.button50);
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel1);
			base.Controls.Add(this.panel20);
			base.Controls.Add(this.panel18);
			base.Controls.Add(this.panel5);
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
			base.Name = "Watch";
			base.StartPosition = global::System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Data Windows";
			base.TopMost = true;
			base.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.Watch_FormClosing);
			base.Load += new global::System.EventHandler(this.Watch_Load);
			base.LocationChanged += new global::System.EventHandler(this.Watch_LocationChanged);
			this.panel20.ResumeLayout(false);
			this.panel20.PerformLayout();
			this.panel18.ResumeLayout(false);
			this.panel18.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		private global::System.ComponentModel.IContainer components;
		private global::System.Windows.Forms.Label label87;
		private global::System.Windows.Forms.Panel panel20;
		private global::System.Windows.Forms.TextBox Wind;
		private global::System.Windows.Forms.Label label92;
		private global::System.Windows.Forms.TextBox Rain;
		private global::System.Windows.Forms.TextBox Shutter;
		private global::System.Windows.Forms.Label label91;
		private global::System.Windows.Forms.TextBox Brightness;
		private global::System.Windows.Forms.TextBox CloudTemp;
		private global::System.Windows.Forms.Label label195;
		private global::System.Windows.Forms.Label label90;
		private global::System.Windows.Forms.Panel panel21;
		private global::System.Windows.Forms.Label label88;
		private global::System.Windows.Forms.Label label89;
		private global::System.Windows.Forms.TextBox Cloud;
		private global::System.Windows.Forms.Panel panel18;
		private global::System.Windows.Forms.TextBox DewV;
		private global::System.Windows.Forms.Label label205;
		private global::System.Windows.Forms.Panel panel19;
		private global::System.Windows.Forms.TextBox Hygro;
		private global::System.Windows.Forms.TextBox TExtern;
		private global::System.Windows.Forms.Label Lab1;
		private global::System.Windows.Forms.Label lab2;
		private global::System.Windows.Forms.Label label197;
		private global::System.Windows.Forms.TextBox TOptic;
		private global::System.Windows.Forms.Label lab3;
		private global::System.Windows.Forms.Panel panel5;
		private global::System.Windows.Forms.Label label206;
		private global::System.Windows.Forms.Panel panel12;
		private global::System.Windows.Forms.Label label50;
		private global::System.Windows.Forms.TextBox FocTemp;
		private global::System.Windows.Forms.TextBox FocP;
		private global::System.Windows.Forms.Label label49;
		private global::System.Windows.Forms.TextBox FHM;
		private global::System.Windows.Forms.Label label48;
		private global::System.Windows.Forms.Panel panel1;
		private global::System.Windows.Forms.TextBox WTemp;
		private global::System.Windows.Forms.Label WRainLabel;
		private global::System.Windows.Forms.TextBox WDirec;
		private global::System.Windows.Forms.TextBox WRain;
		private global::System.Windows.Forms.Label WPreassureLabel;
		private global::System.Windows.Forms.TextBox WHygro;
		private global::System.Windows.Forms.TextBox WPreassure;
		private global::System.Windows.Forms.Label label3;
		private global::System.Windows.Forms.Panel panel2;
		private global::System.Windows.Forms.Label label5;
		private global::System.Windows.Forms.Label label6;
		private global::System.Windows.Forms.Label label7;
		private global::System.Windows.Forms.TextBox WWind;
		private global::System.Windows.Forms.Label label4;
		private global::System.Windows.Forms.Panel panel3;
		private global::System.Windows.Forms.Label label1;
		private global::System.Windows.Forms.TextBox DomeC;
		private global::System.Windows.Forms.TextBox DomeP;
		private global::System.Windows.Forms.Label label8;
		private global::System.Windows.Forms.Label label9;
		private global::System.Windows.Forms.Label label74;
		private global::System.Windows.Forms.Label label199;
		private global::System.Windows.Forms.Button button47;
		private global::System.Windows.Forms.Button OpenPetale;
		private global::System.Windows.Forms.Button IR_ON;
		private global::System.Windows.Forms.Label label201;
		private global::System.Windows.Forms.Button ClosePetale;
		private global::System.Windows.Forms.Label label200;
		private global::System.Windows.Forms.Button IR_OFF;
		private global::System.Windows.Forms.Button button46;
		private global::System.Windows.Forms.Button button49;
		private global::System.Windows.Forms.Button button50;
	}
}
