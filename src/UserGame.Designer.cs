
namespace Lerak
{
    partial class UserGame
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbMapa = new System.Windows.Forms.TextBox();
            this.lblMoznosti = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbTahy = new System.Windows.Forms.TextBox();
            this.btnZnovu = new System.Windows.Forms.Button();
            this.btnOdeslat = new System.Windows.Forms.Button();
            this.lblZprava = new System.Windows.Forms.Label();
            this.timerAI = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // tbMapa
            // 
            this.tbMapa.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbMapa.Location = new System.Drawing.Point(12, 12);
            this.tbMapa.Multiline = true;
            this.tbMapa.Name = "tbMapa";
            this.tbMapa.ReadOnly = true;
            this.tbMapa.Size = new System.Drawing.Size(240, 400);
            this.tbMapa.TabIndex = 0;
            this.tbMapa.TabStop = false;
            // 
            // lblMoznosti
            // 
            this.lblMoznosti.Location = new System.Drawing.Point(270, 12);
            this.lblMoznosti.Name = "lblMoznosti";
            this.lblMoznosti.Size = new System.Drawing.Size(200, 100);
            this.lblMoznosti.TabIndex = 1;
            this.lblMoznosti.Text = "Zbývající tahy:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(270, 125);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tahy (1 2 3 z l r):";
            // 
            // tbTahy
            // 
            this.tbTahy.Location = new System.Drawing.Point(270, 145);
            this.tbTahy.Name = "tbTahy";
            this.tbTahy.ReadOnly = true;
            this.tbTahy.Size = new System.Drawing.Size(200, 20);
            this.tbTahy.TabIndex = 3;
            this.tbTahy.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTahy_KeyPress);
            // 
            // btnZnovu
            // 
            this.btnZnovu.Location = new System.Drawing.Point(270, 175);
            this.btnZnovu.Name = "btnZnovu";
            this.btnZnovu.Size = new System.Drawing.Size(95, 30);
            this.btnZnovu.TabIndex = 4;
            this.btnZnovu.Text = "Znovu";
            this.btnZnovu.UseVisualStyleBackColor = true;
            this.btnZnovu.Click += new System.EventHandler(this.btnZnovu_Click);
            // 
            // btnOdeslat
            // 
            this.btnOdeslat.Location = new System.Drawing.Point(375, 175);
            this.btnOdeslat.Name = "btnOdeslat";
            this.btnOdeslat.Size = new System.Drawing.Size(95, 30);
            this.btnOdeslat.TabIndex = 5;
            this.btnOdeslat.Text = "Odeslat";
            this.btnOdeslat.UseVisualStyleBackColor = true;
            this.btnOdeslat.Click += new System.EventHandler(this.btnOdeslat_Click);
            // 
            // lblZprava
            // 
            this.lblZprava.Location = new System.Drawing.Point(270, 215);
            this.lblZprava.Name = "lblZprava";
            this.lblZprava.Size = new System.Drawing.Size(200, 60);
            this.lblZprava.TabIndex = 6;
            // 
            // timerAI
            // 
            this.timerAI.Interval = 1000;
            this.timerAI.Tick += new System.EventHandler(this.timerAI_Tick);
            // 
            // UserGame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 424);
            this.Controls.Add(this.lblZprava);
            this.Controls.Add(this.btnOdeslat);
            this.Controls.Add(this.btnZnovu);
            this.Controls.Add(this.tbTahy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMoznosti);
            this.Controls.Add(this.tbMapa);
            this.Name = "UserGame";
            this.Text = "Lerak - hra";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tbMapa;
        private System.Windows.Forms.Label lblMoznosti;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbTahy;
        private System.Windows.Forms.Button btnZnovu;
        private System.Windows.Forms.Button btnOdeslat;
        private System.Windows.Forms.Label lblZprava;
        private System.Windows.Forms.Timer timerAI;
    }
}
