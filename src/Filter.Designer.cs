namespace MaxPiloteDll
{
	partial class Filter
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label156;
		private System.Windows.Forms.Label label154;
		private System.Windows.Forms.TextBox FI1;
		private System.Windows.Forms.NumericUpDown VO1;
		private System.Windows.Forms.NumericUpDown Offset;
		private System.Windows.Forms.Label label120;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox FI2;
		private System.Windows.Forms.NumericUpDown VO2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox FI3;
		private System.Windows.Forms.NumericUpDown VO3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox FI4;
		private System.Windows.Forms.NumericUpDown VO4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox FI5;
		private System.Windows.Forms.NumericUpDown VO5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox FI6;
		private System.Windows.Forms.NumericUpDown VO6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox FI7;
		private System.Windows.Forms.NumericUpDown VO7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox FI8;
		private System.Windows.Forms.NumericUpDown VO8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox FI9;
		private System.Windows.Forms.NumericUpDown VO9;
		private System.Windows.Forms.NumericUpDown VO10;
		private System.Windows.Forms.TextBox FI10;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button button1;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Filter));
			this.label156 = new System.Windows.Forms.Label();
			this.label154 = new System.Windows.Forms.Label();
			this.FI1 = new System.Windows.Forms.TextBox();
			this.VO1 = new System.Windows.Forms.NumericUpDown();
			this.Offset = new System.Windows.Forms.NumericUpDown();
			this.label120 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.FI2 = new System.Windows.Forms.TextBox();
			this.VO2 = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.FI3 = new System.Windows.Forms.TextBox();
			this.VO3 = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.FI4 = new System.Windows.Forms.TextBox();
			this.VO4 = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.FI5 = new System.Windows.Forms.TextBox();
			this.VO5 = new System.Windows.Forms.NumericUpDown();
			this.label6 = new System.Windows.Forms.Label();
			this.FI6 = new System.Windows.Forms.TextBox();
			this.VO6 = new System.Windows.Forms.NumericUpDown();
			this.label7 = new System.Windows.Forms.Label();
			this.FI7 = new System.Windows.Forms.TextBox();
			this.VO7 = new System.Windows.Forms.NumericUpDown();
			this.label8 = new System.Windows.Forms.Label();
			this.FI8 = new System.Windows.Forms.TextBox();
			this.VO8 = new System.Windows.Forms.NumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.FI9 = new System.Windows.Forms.TextBox();
			this.VO9 = new System.Windows.Forms.NumericUpDown();
			this.VO10 = new System.Windows.Forms.NumericUpDown();
			this.FI10 = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.VO1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Offset)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VO10)).BeginInit();
			this.SuspendLayout();
			// 
			// label156
			// 
			this.label156.AutoSize = true;
			this.label156.ForeColor = System.Drawing.Color.Black;
			this.label156.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label156.Location = new System.Drawing.Point(61, 41);
			this.label156.Name = "label156";
			this.label156.Size = new System.Drawing.Size(29, 13);
			this.label156.TabIndex = 224;
			this.label156.Text = "Nom";
			// 
			// label154
			// 
			this.label154.AutoSize = true;
			this.label154.ForeColor = System.Drawing.Color.Black;
			this.label154.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label154.Location = new System.Drawing.Point(9, 64);
			this.label154.Name = "label154";
			this.label154.Size = new System.Drawing.Size(38, 13);
			this.label154.TabIndex = 223;
			this.label154.Text = "Filtre 1";
			// 
			// FI1
			// 
			this.FI1.Location = new System.Drawing.Point(53, 60);
			this.FI1.Name = "FI1";
			this.FI1.Size = new System.Drawing.Size(112, 20);
			this.FI1.TabIndex = 222;
			// 
			// VO1
			// 
			this.VO1.Location = new System.Drawing.Point(171, 60);
			this.VO1.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO1.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO1.Name = "VO1";
			this.VO1.Size = new System.Drawing.Size(69, 20);
			this.VO1.TabIndex = 221;
			this.VO1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Offset
			// 
			this.Offset.Location = new System.Drawing.Point(121, 12);
			this.Offset.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.Offset.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.Offset.Name = "Offset";
			this.Offset.Size = new System.Drawing.Size(69, 20);
			this.Offset.TabIndex = 219;
			this.Offset.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label120
			// 
			this.label120.AutoSize = true;
			this.label120.ForeColor = System.Drawing.Color.Black;
			this.label120.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label120.Location = new System.Drawing.Point(31, 15);
			this.label120.Name = "label120";
			this.label120.Size = new System.Drawing.Size(86, 13);
			this.label120.TabIndex = 220;
			this.label120.Text = "Offset  Camera 2";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(173, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(61, 13);
			this.label1.TabIndex = 225;
			this.label1.Text = "Offset MAP";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(9, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 228;
			this.label2.Text = "Filtre 2";
			// 
			// FI2
			// 
			this.FI2.Location = new System.Drawing.Point(53, 85);
			this.FI2.Name = "FI2";
			this.FI2.Size = new System.Drawing.Size(112, 20);
			this.FI2.TabIndex = 227;
			// 
			// VO2
			// 
			this.VO2.Location = new System.Drawing.Point(171, 84);
			this.VO2.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO2.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO2.Name = "VO2";
			this.VO2.Size = new System.Drawing.Size(69, 20);
			this.VO2.TabIndex = 226;
			this.VO2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(9, 114);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(38, 13);
			this.label3.TabIndex = 231;
			this.label3.Text = "Filtre 3";
			// 
			// FI3
			// 
			this.FI3.Location = new System.Drawing.Point(53, 110);
			this.FI3.Name = "FI3";
			this.FI3.Size = new System.Drawing.Size(112, 20);
			this.FI3.TabIndex = 230;
			// 
			// VO3
			// 
			this.VO3.Location = new System.Drawing.Point(171, 109);
			this.VO3.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO3.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO3.Name = "VO3";
			this.VO3.Size = new System.Drawing.Size(69, 20);
			this.VO3.TabIndex = 229;
			this.VO3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(9, 138);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(38, 13);
			this.label4.TabIndex = 234;
			this.label4.Text = "Filtre 4";
			// 
			// FI4
			// 
			this.FI4.Location = new System.Drawing.Point(53, 135);
			this.FI4.Name = "FI4";
			this.FI4.Size = new System.Drawing.Size(112, 20);
			this.FI4.TabIndex = 233;
			// 
			// VO4
			// 
			this.VO4.Location = new System.Drawing.Point(171, 134);
			this.VO4.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO4.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO4.Name = "VO4";
			this.VO4.Size = new System.Drawing.Size(69, 20);
			this.VO4.TabIndex = 232;
			this.VO4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(9, 163);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(38, 13);
			this.label5.TabIndex = 237;
			this.label5.Text = "Filtre 5";
			// 
			// FI5
			// 
			this.FI5.Location = new System.Drawing.Point(53, 160);
			this.FI5.Name = "FI5";
			this.FI5.Size = new System.Drawing.Size(112, 20);
			this.FI5.TabIndex = 236;
			// 
			// VO5
			// 
			this.VO5.Location = new System.Drawing.Point(171, 159);
			this.VO5.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO5.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO5.Name = "VO5";
			this.VO5.Size = new System.Drawing.Size(69, 20);
			this.VO5.TabIndex = 235;
			this.VO5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(9, 188);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(38, 13);
			this.label6.TabIndex = 240;
			this.label6.Text = "Filtre 6";
			// 
			// FI6
			// 
			this.FI6.Location = new System.Drawing.Point(53, 185);
			this.FI6.Name = "FI6";
			this.FI6.Size = new System.Drawing.Size(112, 20);
			this.FI6.TabIndex = 239;
			// 
			// VO6
			// 
			this.VO6.Location = new System.Drawing.Point(171, 184);
			this.VO6.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO6.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO6.Name = "VO6";
			this.VO6.Size = new System.Drawing.Size(69, 20);
			this.VO6.TabIndex = 238;
			this.VO6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(9, 213);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(38, 13);
			this.label7.TabIndex = 243;
			this.label7.Text = "Filtre 7";
			// 
			// FI7
			// 
			this.FI7.Location = new System.Drawing.Point(53, 210);
			this.FI7.Name = "FI7";
			this.FI7.Size = new System.Drawing.Size(112, 20);
			this.FI7.TabIndex = 242;
			// 
			// VO7
			// 
			this.VO7.Location = new System.Drawing.Point(171, 209);
			this.VO7.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO7.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO7.Name = "VO7";
			this.VO7.Size = new System.Drawing.Size(69, 20);
			this.VO7.TabIndex = 241;
			this.VO7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(9, 238);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(38, 13);
			this.label8.TabIndex = 246;
			this.label8.Text = "Filtre 8";
			// 
			// FI8
			// 
			this.FI8.Location = new System.Drawing.Point(53, 235);
			this.FI8.Name = "FI8";
			this.FI8.Size = new System.Drawing.Size(112, 20);
			this.FI8.TabIndex = 245;
			// 
			// VO8
			// 
			this.VO8.Location = new System.Drawing.Point(171, 234);
			this.VO8.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO8.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO8.Name = "VO8";
			this.VO8.Size = new System.Drawing.Size(69, 20);
			this.VO8.TabIndex = 244;
			this.VO8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label9.Location = new System.Drawing.Point(9, 263);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(38, 13);
			this.label9.TabIndex = 249;
			this.label9.Text = "Filtre 9";
			// 
			// FI9
			// 
			this.FI9.Location = new System.Drawing.Point(53, 260);
			this.FI9.Name = "FI9";
			this.FI9.Size = new System.Drawing.Size(112, 20);
			this.FI9.TabIndex = 248;
			// 
			// VO9
			// 
			this.VO9.Location = new System.Drawing.Point(171, 259);
			this.VO9.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO9.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO9.Name = "VO9";
			this.VO9.Size = new System.Drawing.Size(69, 20);
			this.VO9.TabIndex = 247;
			this.VO9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// VO10
			// 
			this.VO10.Location = new System.Drawing.Point(171, 284);
			this.VO10.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.VO10.Minimum = new decimal(new int[] {
			1000,
			0,
			0,
			-2147483648});
			this.VO10.Name = "VO10";
			this.VO10.Size = new System.Drawing.Size(69, 20);
			this.VO10.TabIndex = 250;
			this.VO10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// FI10
			// 
			this.FI10.Location = new System.Drawing.Point(53, 286);
			this.FI10.Name = "FI10";
			this.FI10.Size = new System.Drawing.Size(112, 20);
			this.FI10.TabIndex = 251;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label10.Location = new System.Drawing.Point(7, 289);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(44, 13);
			this.label10.TabIndex = 252;
			this.label10.Text = "Filtre 10";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(202, 3);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(41, 29);
			this.button1.TabIndex = 253;
			this.button1.Text = "ok";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.Button1Click);
			// 
			// Filter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(255, 315);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.FI10);
			this.Controls.Add(this.VO10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.FI9);
			this.Controls.Add(this.VO9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.FI8);
			this.Controls.Add(this.VO8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.FI7);
			this.Controls.Add(this.VO7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.FI6);
			this.Controls.Add(this.VO6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.FI5);
			this.Controls.Add(this.VO5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.FI4);
			this.Controls.Add(this.VO4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.FI3);
			this.Controls.Add(this.VO3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.FI2);
			this.Controls.Add(this.VO2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label156);
			this.Controls.Add(this.label154);
			this.Controls.Add(this.FI1);
			this.Controls.Add(this.VO1);
			this.Controls.Add(this.Offset);
			this.Controls.Add(this.label120);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Filter";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filter Offset";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Filter_FormClosed);
			this.Load += new System.EventHandler(this.Filter_Load);
			((System.ComponentModel.ISupportInitialize)(this.VO1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Offset)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VO10)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
