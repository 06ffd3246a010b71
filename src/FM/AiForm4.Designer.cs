namespace FM
{
    partial class AiForm4
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.AiItemslistBox = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PVlistBox = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonChangeDV = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.DVtextBox = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.AiItemDescription = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // AiItemslistBox
            // 
            this.AiItemslistBox.FormattingEnabled = true;
            this.AiItemslistBox.Location = new System.Drawing.Point(12, 35);
            this.AiItemslistBox.Name = "AiItemslistBox";
            this.AiItemslistBox.Size = new System.Drawing.Size(170, 147);
            this.AiItemslistBox.TabIndex = 0;
            this.AiItemslistBox.SelectedIndexChanged += new System.EventHandler(this.AiItemslistBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "AiItems";
            // 
            // PVlistBox
            // 
            this.PVlistBox.FormattingEnabled = true;
            this.PVlistBox.Location = new System.Drawing.Point(178, 35);
            this.PVlistBox.Name = "PVlistBox";
            this.PVlistBox.Size = new System.Drawing.Size(170, 147);
            this.PVlistBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(175, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Possible Values";
            // 
            // buttonChangeDV
            // 
            this.buttonChangeDV.Location = new System.Drawing.Point(363, 61);
            this.buttonChangeDV.Name = "buttonChangeDV";
            this.buttonChangeDV.Size = new System.Drawing.Size(154, 23);
            this.buttonChangeDV.TabIndex = 3;
            this.buttonChangeDV.Text = "Change Value";
            this.buttonChangeDV.UseVisualStyleBackColor = true;
            this.buttonChangeDV.Click += new System.EventHandler(this.buttonChangeDV_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(360, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Value:";
            // 
            // DVtextBox
            // 
            this.DVtextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DVtextBox.Location = new System.Drawing.Point(363, 35);
            this.DVtextBox.Name = "DVtextBox";
            this.DVtextBox.ReadOnly = true;
            this.DVtextBox.Size = new System.Drawing.Size(154, 20);
            this.DVtextBox.TabIndex = 2;
            // 
            // button2
            // 
            this.button2.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button2.Location = new System.Drawing.Point(442, 159);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "OK";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // AiItemDescription
            // 
            this.AiItemDescription.Location = new System.Drawing.Point(12, 210);
            this.AiItemDescription.Name = "AiItemDescription";
            this.AiItemDescription.ReadOnly = true;
            this.AiItemDescription.Size = new System.Drawing.Size(170, 20);
            this.AiItemDescription.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 185);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Description:";
            this.label4.Click += new System.EventHandler(this.label4_Click);
            // 
            // AiForm4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 242);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.AiItemDescription);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.DVtextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.buttonChangeDV);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.PVlistBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.AiItemslistBox);
            this.Name = "AiForm4";
            this.Text = "Additional Information Default Value Change";
            this.Load += new System.EventHandler(this.AiForm4_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox AiItemslistBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox PVlistBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonChangeDV;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox DVtextBox;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox AiItemDescription;
        private System.Windows.Forms.Label label4;
    }
}
