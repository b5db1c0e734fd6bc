namespace PP
{
    partial class Form1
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
            this.button1 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.btnPig = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.btnBigBang = new System.Windows.Forms.Button();
            this.btnModern = new System.Windows.Forms.Button();
            this.btnModernAss = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(80, 77);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(105, 25);
            this.button1.TabIndex = 0;
            this.button1.Text = "Friends";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(486, 308);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.Size = new System.Drawing.Size(541, 562);
            this.textBox1.TabIndex = 2;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(80, 201);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(105, 25);
            this.button3.TabIndex = 3;
            this.button3.Text = "BigBang";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(80, 408);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(105, 25);
            this.button2.TabIndex = 4;
            this.button2.Text = "db";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(80, 482);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(105, 25);
            this.button4.TabIndex = 5;
            this.button4.Text = "非驴网";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(80, 134);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(105, 25);
            this.button5.TabIndex = 6;
            this.button5.Text = "Friends2-4";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // btnPig
            // 
            this.btnPig.Location = new System.Drawing.Point(80, 345);
            this.btnPig.Name = "btnPig";
            this.btnPig.Size = new System.Drawing.Size(105, 25);
            this.btnPig.TabIndex = 7;
            this.btnPig.Text = "Pig";
            this.btnPig.UseVisualStyleBackColor = true;
            this.btnPig.Click += new System.EventHandler(this.btnPig_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(80, 509);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(105, 25);
            this.button6.TabIndex = 8;
            this.button6.Text = "翻译";
            this.button6.UseVisualStyleBackColor = true;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(183, 509);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(105, 25);
            this.button7.TabIndex = 9;
            this.button7.Text = "解析";
            this.button7.UseVisualStyleBackColor = true;
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(80, 536);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(105, 25);
            this.button8.TabIndex = 10;
            this.button8.Text = "翻译";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // btnBigBang
            // 
            this.btnBigBang.Location = new System.Drawing.Point(183, 536);
            this.btnBigBang.Name = "btnBigBang";
            this.btnBigBang.Size = new System.Drawing.Size(105, 25);
            this.btnBigBang.TabIndex = 11;
            this.btnBigBang.Text = "BigBang";
            this.btnBigBang.UseVisualStyleBackColor = true;
            this.btnBigBang.Click += new System.EventHandler(this.btnBigBang_Click);
            // 
            // btnModern
            // 
            this.btnModern.Location = new System.Drawing.Point(80, 563);
            this.btnModern.Name = "btnModern";
            this.btnModern.Size = new System.Drawing.Size(105, 25);
            this.btnModern.TabIndex = 12;
            this.btnModern.Text = "Modern";
            this.btnModern.UseVisualStyleBackColor = true;
            this.btnModern.Click += new System.EventHandler(this.btnModern_Click);
            // 
            // btnModernAss
            // 
            this.btnModernAss.Location = new System.Drawing.Point(80, 104);
            this.btnModernAss.Name = "btnModernAss";
            this.btnModernAss.Size = new System.Drawing.Size(105, 25);
            this.btnModernAss.TabIndex = 13;
            this.btnModernAss.Text = "Modern Ass";
            this.btnModernAss.UseVisualStyleBackColor = true;
            this.btnModernAss.Click += new System.EventHandler(this.btnModernAss_Click);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(80, 590);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(105, 25);
            this.button9.TabIndex = 14;
            this.button9.Text = "解析";
            this.button9.UseVisualStyleBackColor = true;
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1039, 908);
            this.Controls.Add(this.button9);
            this.Controls.Add(this.btnModernAss);
            this.Controls.Add(this.btnModern);
            this.Controls.Add(this.btnBigBang);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.button7);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.btnPig);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button btnPig;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button btnBigBang;
        private System.Windows.Forms.Button btnModern;
        private System.Windows.Forms.Button btnModernAss;
        private System.Windows.Forms.Button button9;
    }
}
