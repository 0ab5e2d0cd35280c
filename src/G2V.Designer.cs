namespace MaxPiloteDll
{
    partial class G2V
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(G2V));
            this.Filter3 = new System.Windows.Forms.ComboBox();
            this.Filter1 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Filter2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // Filter3
            // 
            this.Filter3.FormattingEnabled = true;
            this.Filter3.Location = new System.Drawing.Point(114, 84);
            this.Filter3.Name = "Filter3";
            this.Filter3.Size = new System.Drawing.Size(80, 21);
            this.Filter3.TabIndex = 71;
            // 
            // Filter1
            // 
            this.Filter1.FormattingEnabled = true;
            this.Filter1.Location = new System.Drawing.Point(114, 40);
            this.Filter1.Name = "Filter1";
            this.Filter1.Size = new System.Drawing.Size(80, 21);
            this.Filter1.TabIndex = 68;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label19.Location = new System.Drawing.Point(101, 13);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(97, 13);
            this.label19.TabIndex = 69;
            this.label19.Text = "Please Select Filter";
            // 
            // Filter2
            // 
            this.Filter2.FormattingEnabled = true;
            this.Filter2.Location = new System.Drawing.Point(114, 62);
            this.Filter2.Name = "Filter2";
            this.Filter2.Size = new System.Drawing.Size(80, 21);
            this.Filter2.TabIndex = 70;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(81, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 13);
            this.label1.TabIndex = 72;
            this.label1.Text = "Red";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(72, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 73;
            this.label2.Text = "Green";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(80, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 13);
            this.label3.TabIndex = 74;
            this.label3.Text = "Blue";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(241, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(86, 33);
            this.button1.TabIndex = 75;
            this.button1.Text = "Valide";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // G2V
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 124);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Filter3);
            this.Controls.Add(this.Filter1);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.Filter2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "G2V";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "G2V Star for Calibrate Filter";
            this.Load += new System.EventHandler(this.G2V_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox Filter3;
        private System.Windows.Forms.ComboBox Filter1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox Filter2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button1;
    }
}
