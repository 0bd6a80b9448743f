namespace Lerak
{
    partial class Vstupni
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
            this.btnUserGame = new System.Windows.Forms.Button();
            this.btnAIGame = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbAdresa = new System.Windows.Forms.TextBox();
            this.btnSetAdress = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnUserGame
            // 
            this.btnUserGame.Enabled = false;
            this.btnUserGame.Location = new System.Drawing.Point(12, 99);
            this.btnUserGame.Name = "btnUserGame";
            this.btnUserGame.Size = new System.Drawing.Size(401, 102);
            this.btnUserGame.TabIndex = 0;
            this.btnUserGame.Text = "Hra uživatele";
            this.btnUserGame.UseVisualStyleBackColor = true;
            this.btnUserGame.Click += new System.EventHandler(this.btnUserGame_Click);
            // 
            // btnAIGame
            // 
            this.btnAIGame.Enabled = false;
            this.btnAIGame.Location = new System.Drawing.Point(12, 207);
            this.btnAIGame.Name = "btnAIGame";
            this.btnAIGame.Size = new System.Drawing.Size(401, 102);
            this.btnAIGame.TabIndex = 1;
            this.btnAIGame.Text = "AI";
            this.btnAIGame.UseVisualStyleBackColor = true;
            this.btnAIGame.Click += new System.EventHandler(this.button2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(167, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 37);
            this.label1.TabIndex = 2;
            this.label1.Text = "Lerak";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Adresa serveru:";
            // 
            // tbAdresa
            // 
            this.tbAdresa.Location = new System.Drawing.Point(118, 56);
            this.tbAdresa.Name = "tbAdresa";
            this.tbAdresa.Size = new System.Drawing.Size(205, 20);
            this.tbAdresa.TabIndex = 4;
            this.tbAdresa.Text = "localhost:8000";
            // 
            // btnSetAdress
            // 
            this.btnSetAdress.Location = new System.Drawing.Point(329, 50);
            this.btnSetAdress.Name = "btnSetAdress";
            this.btnSetAdress.Size = new System.Drawing.Size(69, 30);
            this.btnSetAdress.TabIndex = 5;
            this.btnSetAdress.Text = "Nastavit";
            this.btnSetAdress.UseVisualStyleBackColor = true;
            this.btnSetAdress.Click += new System.EventHandler(this.btnSetAdress_Click);
            // 
            // Vstupni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(425, 321);
            this.Controls.Add(this.btnSetAdress);
            this.Controls.Add(this.tbAdresa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnAIGame);
            this.Controls.Add(this.btnUserGame);
            this.Name = "Vstupni";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Vstupni_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUserGame;
        private System.Windows.Forms.Button btnAIGame;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbAdresa;
        private System.Windows.Forms.Button btnSetAdress;
    }
}
