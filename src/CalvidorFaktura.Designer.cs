namespace Sjekk_programvare
{
    partial class CalvidorFaktura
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.fakturanr = new System.Windows.Forms.TextBox();
            this.slett = new System.Windows.Forms.Button();
            this.endre_fakturanr = new System.Windows.Forms.CheckBox();
            this.slett_logo = new System.Windows.Forms.CheckBox();
            this.slette_vareregister = new System.Windows.Forms.CheckBox();
            this.slette_kunderegister = new System.Windows.Forms.CheckBox();
            this.slette_fakturaer = new System.Windows.Forms.CheckBox();
            this.button3 = new System.Windows.Forms.Button();
            this.datafiler = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.fakturanr);
            this.groupBox1.Controls.Add(this.endre_fakturanr);
            this.groupBox1.Controls.Add(this.slett_logo);
            this.groupBox1.Controls.Add(this.slette_vareregister);
            this.groupBox1.Controls.Add(this.slette_kunderegister);
            this.groupBox1.Controls.Add(this.slette_fakturaer);
            this.groupBox1.Location = new System.Drawing.Point(22, 97);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(655, 213);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hva skal slettes / endres";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(293, 175);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Fakturanr skal starte på  nr :";
            // 
            // fakturanr
            // 
            this.fakturanr.Location = new System.Drawing.Point(458, 172);
            this.fakturanr.Name = "fakturanr";
            this.fakturanr.Size = new System.Drawing.Size(54, 20);
            this.fakturanr.TabIndex = 6;
            // 
            // slett
            // 
            this.slett.Location = new System.Drawing.Point(480, 329);
            this.slett.Name = "slett";
            this.slett.Size = new System.Drawing.Size(75, 23);
            this.slett.TabIndex = 5;
            this.slett.Text = "Start sletting";
            this.slett.UseVisualStyleBackColor = true;
            this.slett.Click += new System.EventHandler(this.slett_Click);
            // 
            // endre_fakturanr
            // 
            this.endre_fakturanr.AutoSize = true;
            this.endre_fakturanr.Location = new System.Drawing.Point(31, 171);
            this.endre_fakturanr.Name = "endre_fakturanr";
            this.endre_fakturanr.Size = new System.Drawing.Size(99, 17);
            this.endre_fakturanr.TabIndex = 4;
            this.endre_fakturanr.Text = "Endre fakturanr";
            this.endre_fakturanr.UseVisualStyleBackColor = true;
            this.endre_fakturanr.CheckedChanged += new System.EventHandler(this.endre_fakturanr_CheckedChanged);
            // 
            // slett_logo
            // 
            this.slett_logo.AutoSize = true;
            this.slett_logo.Location = new System.Drawing.Point(32, 138);
            this.slett_logo.Name = "slett_logo";
            this.slett_logo.Size = new System.Drawing.Size(70, 17);
            this.slett_logo.TabIndex = 3;
            this.slett_logo.Text = "Slett logo";
            this.slett_logo.UseVisualStyleBackColor = true;
            this.slett_logo.CheckedChanged += new System.EventHandler(this.slett_logo_CheckedChanged);
            // 
            // slette_vareregister
            // 
            this.slette_vareregister.AutoSize = true;
            this.slette_vareregister.Location = new System.Drawing.Point(32, 106);
            this.slette_vareregister.Name = "slette_vareregister";
            this.slette_vareregister.Size = new System.Drawing.Size(120, 17);
            this.slette_vareregister.TabIndex = 2;
            this.slette_vareregister.Text = "Slette vareregisteret";
            this.slette_vareregister.UseVisualStyleBackColor = true;
            this.slette_vareregister.CheckedChanged += new System.EventHandler(this.slette_vareregister_CheckedChanged);
            // 
            // slette_kunderegister
            // 
            this.slette_kunderegister.AutoSize = true;
            this.slette_kunderegister.Location = new System.Drawing.Point(32, 74);
            this.slette_kunderegister.Name = "slette_kunderegister";
            this.slette_kunderegister.Size = new System.Drawing.Size(129, 17);
            this.slette_kunderegister.TabIndex = 1;
            this.slette_kunderegister.Text = "Slette kunderegisteret";
            this.slette_kunderegister.UseVisualStyleBackColor = true;
            this.slette_kunderegister.CheckedChanged += new System.EventHandler(this.slette_kunderegister_CheckedChanged);
            // 
            // slette_fakturaer
            // 
            this.slette_fakturaer.AutoSize = true;
            this.slette_fakturaer.Location = new System.Drawing.Point(32, 40);
            this.slette_fakturaer.Name = "slette_fakturaer";
            this.slette_fakturaer.Size = new System.Drawing.Size(117, 17);
            this.slette_fakturaer.TabIndex = 0;
            this.slette_fakturaer.Text = "Slette alle fakturaer";
            this.slette_fakturaer.UseVisualStyleBackColor = true;
            this.slette_fakturaer.CheckedChanged += new System.EventHandler(this.slette_fakturaer_CheckedChanged);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(599, 329);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 7;
            this.button3.Text = "Lukk";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // datafiler
            // 
            this.datafiler.FormattingEnabled = true;
            this.datafiler.Location = new System.Drawing.Point(22, 43);
            this.datafiler.Name = "datafiler";
            this.datafiler.Size = new System.Drawing.Size(652, 21);
            this.datafiler.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Velg datafil som skal brukes :";
            // 
            // CalvidorFaktura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(713, 376);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.datafiler);
            this.Controls.Add(this.slett);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.groupBox1);
            this.Name = "CalvidorFaktura";
            this.Text = "CalvidorFaktura";
            this.Load += new System.EventHandler(this.CalvidorFaktura_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox fakturanr;
        private System.Windows.Forms.Button slett;
        private System.Windows.Forms.CheckBox endre_fakturanr;
        private System.Windows.Forms.CheckBox slett_logo;
        private System.Windows.Forms.CheckBox slette_vareregister;
        private System.Windows.Forms.CheckBox slette_kunderegister;
        private System.Windows.Forms.CheckBox slette_fakturaer;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.ComboBox datafiler;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;

    }
}
