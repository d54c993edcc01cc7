/*
 * A window holding a single button, laid out by InitializeComponent, with its Click event wired to
 * button1_Click. The field initializer creates the DBclass instance when the form is constructed,
 * before the constructor body calls InitializeComponent.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using EternalPublic;
using Excel = Microsoft.Office.Interop.Excel;

namespace MachineMain
{
	public class Form1 : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
        DBclass dbc = new DBclass();
		public Form1()
		{
            InitializeComponent();
		}
        #region Windows Form Designer generated code

        /// <summary>
        /// Designer components are released only on explicit disposal. The base class is always
        /// disposed, whichever way this is called.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }




        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(268, 111);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 140);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }



        private System.Windows.Forms.Button button1;
        #endregion
        private void button1_Click(object sender, EventArgs e)
        {
        }
	}
}
