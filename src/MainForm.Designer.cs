namespace Meiosis
{
    partial class MainForm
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
            this.pedigree_label = new System.Windows.Forms.Label();
            this.pedigree_box = new System.Windows.Forms.TextBox();
            this.chromosome_label = new System.Windows.Forms.Label();
            this.chromosome_box = new System.Windows.Forms.TextBox();
            this.gap_label = new System.Windows.Forms.Label();
            this.gap_box = new System.Windows.Forms.TextBox();
            this.disease_label = new System.Windows.Forms.Label();
            this.disease_box = new System.Windows.Forms.TextBox();
            this.output_label = new System.Windows.Forms.Label();
            this.output_box = new System.Windows.Forms.TextBox();
            this.recessive_check = new System.Windows.Forms.CheckBox();
            this.simulate_button = new System.Windows.Forms.Button();
            this.result_label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pedigree_label
            // 
            this.pedigree_label.AutoSize = true;
            this.pedigree_label.Location = new System.Drawing.Point(12, 18);
            this.pedigree_label.Name = "pedigree_label";
            this.pedigree_label.Size = new System.Drawing.Size(100, 13);
            this.pedigree_label.TabIndex = 0;
            this.pedigree_label.Text = "Pedigree file";
            // 
            // pedigree_box
            // 
            this.pedigree_box.Location = new System.Drawing.Point(120, 15);
            this.pedigree_box.Name = "pedigree_box";
            this.pedigree_box.Size = new System.Drawing.Size(280, 20);
            this.pedigree_box.TabIndex = 1;
            this.pedigree_box.Text = "data\\pedigree.txt";
            // 
            // chromosome_label
            // 
            this.chromosome_label.AutoSize = true;
            this.chromosome_label.Location = new System.Drawing.Point(12, 44);
            this.chromosome_label.Name = "chromosome_label";
            this.chromosome_label.Size = new System.Drawing.Size(100, 13);
            this.chromosome_label.TabIndex = 2;
            this.chromosome_label.Text = "Chromosome";
            // 
            // chromosome_box
            // 
            this.chromosome_box.Location = new System.Drawing.Point(120, 41);
            this.chromosome_box.Name = "chromosome_box";
            this.chromosome_box.Size = new System.Drawing.Size(280, 20);
            this.chromosome_box.TabIndex = 3;
            this.chromosome_box.Text = "1";
            // 
            // gap_label
            // 
            this.gap_label.AutoSize = true;
            this.gap_label.Location = new System.Drawing.Point(12, 70);
            this.gap_label.Name = "gap_label";
            this.gap_label.Size = new System.Drawing.Size(100, 13);
            this.gap_label.TabIndex = 4;
            this.gap_label.Text = "Gap";
            // 
            // gap_box
            // 
            this.gap_box.Location = new System.Drawing.Point(120, 67);
            this.gap_box.Name = "gap_box";
            this.gap_box.Size = new System.Drawing.Size(280, 20);
            this.gap_box.TabIndex = 5;
            this.gap_box.Text = "0";
            // 
            // disease_label
            // 
            this.disease_label.AutoSize = true;
            this.disease_label.Location = new System.Drawing.Point(12, 96);
            this.disease_label.Name = "disease_label";
            this.disease_label.Size = new System.Drawing.Size(100, 13);
            this.disease_label.TabIndex = 6;
            this.disease_label.Text = "Disease marker";
            // 
            // disease_box
            // 
            this.disease_box.Location = new System.Drawing.Point(120, 93);
            this.disease_box.Name = "disease_box";
            this.disease_box.Size = new System.Drawing.Size(280, 20);
            this.disease_box.TabIndex = 7;
            this.disease_box.Text = "0";
            // 
            // output_label
            // 
            this.output_label.AutoSize = true;
            this.output_label.Location = new System.Drawing.Point(12, 122);
            this.output_label.Name = "output_label";
            this.output_label.Size = new System.Drawing.Size(100, 13);
            this.output_label.TabIndex = 8;
            this.output_label.Text = "Output file";
            // 
            // output_box
            // 
            this.output_box.Location = new System.Drawing.Point(120, 119);
            this.output_box.Name = "output_box";
            this.output_box.Size = new System.Drawing.Size(280, 20);
            this.output_box.TabIndex = 9;
            this.output_box.Text = "data\\result.txt";
            // 
            // recessive_check
            // 
            this.recessive_check.AutoSize = true;
            this.recessive_check.Location = new System.Drawing.Point(120, 145);
            this.recessive_check.Name = "recessive_check";
            this.recessive_check.Size = new System.Drawing.Size(80, 17);
            this.recessive_check.TabIndex = 10;
            this.recessive_check.Text = "Recessive";
            this.recessive_check.UseVisualStyleBackColor = true;
            // 
            // simulate_button
            // 
            this.simulate_button.Location = new System.Drawing.Point(120, 170);
            this.simulate_button.Name = "simulate_button";
            this.simulate_button.Size = new System.Drawing.Size(90, 25);
            this.simulate_button.TabIndex = 11;
            this.simulate_button.Text = "Simulate";
            this.simulate_button.UseVisualStyleBackColor = true;
            this.simulate_button.Click += new System.EventHandler(this.simulate_button_Click);
            // 
            // result_label
            // 
            this.result_label.AutoSize = true;
            this.result_label.Location = new System.Drawing.Point(12, 208);
            this.result_label.Name = "result_label";
            this.result_label.Size = new System.Drawing.Size(0, 13);
            this.result_label.TabIndex = 12;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 240);
            this.Controls.Add(this.pedigree_label);
            this.Controls.Add(this.pedigree_box);
            this.Controls.Add(this.chromosome_label);
            this.Controls.Add(this.chromosome_box);
            this.Controls.Add(this.gap_label);
            this.Controls.Add(this.gap_box);
            this.Controls.Add(this.disease_label);
            this.Controls.Add(this.disease_box);
            this.Controls.Add(this.output_label);
            this.Controls.Add(this.output_box);
            this.Controls.Add(this.recessive_check);
            this.Controls.Add(this.simulate_button);
            this.Controls.Add(this.result_label);
            this.Name = "MainForm";
            this.Text = "Meiosis";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label pedigree_label;
        private System.Windows.Forms.TextBox pedigree_box;
        private System.Windows.Forms.Label chromosome_label;
        private System.Windows.Forms.TextBox chromosome_box;
        private System.Windows.Forms.Label gap_label;
        private System.Windows.Forms.TextBox gap_box;
        private System.Windows.Forms.Label disease_label;
        private System.Windows.Forms.TextBox disease_box;
        private System.Windows.Forms.Label output_label;
        private System.Windows.Forms.TextBox output_box;
        private System.Windows.Forms.CheckBox recessive_check;
        private System.Windows.Forms.Button simulate_button;
        private System.Windows.Forms.Label result_label;
    }
}
