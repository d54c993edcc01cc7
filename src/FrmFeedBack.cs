/*
 * A WinForms dialog that shows up to four earlier feedback entries for a product code and lets the
 * operator add a new one. The constructor stores the product code and operator name, looks up the
 * operator's department, then fills the read-only box. Submitting checks the text, asks for
 * confirmation, inserts a row with product code, department, text and operator, and closes the
 * form. Every query uses the one shared DBclass instance.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace MachineMain
{
	public class FrmFeedBack : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox txtFeedBack;
		private System.Windows.Forms.Button btnPut;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox txtOldFeedBack;

		/// <summary>
		/// Shared by the constructor, Init and btnPut_Click; Dispose closes its SqlCon.
		/// </summary>
		DBclass dbc=new DBclass(true);
		String opname="";
		String Dept="";
		String ProdCode="";

		public FrmFeedBack(string mProdCode,string tName)
		{
			InitializeComponent();
			ProdCode=mProdCode;
			opname=tName;
			DBclass Dbc=new DBclass();
			String Cmdtxt="select dept from Person where Name='"+SqlText(opname)+"'";
			// An operator with no Person row gets an empty department.
			Dept=Convert.ToString(dbc.GetSingleValue(Cmdtxt));
			Init(mProdCode);
		}
		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal, turning O'Neil
		/// into O''Neil; null becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value==null ? "" : value.Replace("'","''");
		}
		private void Init(string prodcode)
		{
			// With the ordering below, this picks the first four rows by department then ID, not
			// the newest four.
			String Cmdtxt="select top 4 * from JobFeedBackList where ProdCode='"+SqlText(prodcode)+"'";
			Cmdtxt+=" order by Dept,ID";
			DataSet ds=new DataSet();
			dbc.FillDataSet(Cmdtxt,ds,"FeedBackList");
			DataTable dtFeedBack=ds.Tables["FeedBackList"];
			for(int i=0;i<dtFeedBack.Rows.Count;i++)
			{
				// Each entry is appended as "Dept:Content" followed by CRLF.
				txtOldFeedBack.Text =  txtOldFeedBack.Text +  dtFeedBack.Rows[i]["Dept"].ToString()+":"+dtFeedBack.Rows[i]["Content"].ToString()+"\r\n";
			}
		}
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void btnPut_Click(object sender, System.EventArgs e)
		{
			if(txtFeedBack.Text.Trim()=="")
			{
				MessageBox.Show("反馈意见不能为空！","提示：",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtFeedBack.Focus();
				return;
			}
			// Text whose cPublic.CheckByte count exceeds 100 is rejected before any database work.
			if(cPublic.CheckByte(txtFeedBack.Text)>100)
			{
				MessageBox.Show("反馈意见超长！请检查","提示：",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				txtFeedBack.Focus();
				return;
			}
			// Button2 makes No the default, so pressing Enter does not submit.
			DialogResult dr=MessageBox.Show("你确认 要提交[反馈意见]？","提示",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if(dr==DialogResult.No)
			{
				return;
			}
			String Cmdtxt="insert into JobFeedBackList (ProdCode,Dept,Content,FeedBackPerson)values(";
			Cmdtxt+="'"+SqlText(ProdCode)+"','";
			Cmdtxt+=SqlText(Dept)+"','";
			// Stores the same trimmed text that was checked as non-empty above.
			Cmdtxt+=SqlText(txtFeedBack.Text.Trim())+"','";
			Cmdtxt+=SqlText(opname)+"')";
			dbc.UpdateCommand(Cmdtxt);
			MessageBox.Show("提交成功！","提示",MessageBoxButtons.OK,MessageBoxIcon.Information);
			this.Close();
		}

		private void FrmFeedBack_Load(object sender, System.EventArgs e)
		{
			CIME.SetIme(this);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				dbc.SqlCon.Close();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFeedBack));
			this.txtFeedBack = new System.Windows.Forms.RichTextBox();
			this.btnPut = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtOldFeedBack = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// txtFeedBack
			// 
			this.txtFeedBack.Location = new System.Drawing.Point(17, 210);
			this.txtFeedBack.Name = "txtFeedBack";
			this.txtFeedBack.Size = new System.Drawing.Size(374, 136);
			this.txtFeedBack.TabIndex = 0;
			this.txtFeedBack.Text = "";
			// 
			// btnPut
			// 
			this.btnPut.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPut.Location = new System.Drawing.Point(214, 356);
			this.btnPut.Name = "btnPut";
			this.btnPut.Size = new System.Drawing.Size(88, 24);
			this.btnPut.TabIndex = 393;
			this.btnPut.Text = "提交";
			this.btnPut.Click += new System.EventHandler(this.btnPut_Click);
			// 
			// btnExit
			// 
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnExit.Location = new System.Drawing.Point(303, 356);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 24);
			this.btnExit.TabIndex = 392;
			this.btnExit.Text = "返回";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// label1
			// 
			this.label1.AutoSize=true;
			this.label1.Location = new System.Drawing.Point(14, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 14);
			this.label1.TabIndex = 394;
			this.label1.Text = "原有反馈意见";
			// 
			// label2
			// 
			this.label2.AutoSize=true;
			this.label2.Location = new System.Drawing.Point(14, 193);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(91, 14);
			this.label2.TabIndex = 395;
			this.label2.Text = "新的反馈意见";
			// 
			// txtOldFeedBack
			// 
			this.txtOldFeedBack.BackColor=System.Drawing.SystemColors.Info;
			this.txtOldFeedBack.ForeColor=System.Drawing.Color.Green;
			this.txtOldFeedBack.Location = new System.Drawing.Point(17, 26);
			this.txtOldFeedBack.Name = "txtOldFeedBack";
			this.txtOldFeedBack.ReadOnly = true;
			this.txtOldFeedBack.Size = new System.Drawing.Size(374, 164);
			this.txtOldFeedBack.TabIndex = 396;
			this.txtOldFeedBack.Text = "";
			// 
			// FrmFeedBack
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7, 14);
			this.AutoScaleMode=AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(403, 392);
			this.Controls.Add(this.txtOldFeedBack);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnPut);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.txtFeedBack);
			this.Font = new Font("宋体",10.5f,FontStyle.Regular,GraphicsUnit.Point,134);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FrmFeedBack";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "反馈意见";
			this.Load += new System.EventHandler(this.FrmFeedBack_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
