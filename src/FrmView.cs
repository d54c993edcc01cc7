using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MachineMain;

namespace EternalPublic
{
	/// <summary>
	/// 浏览样张: lists the agreement's EternalSample rows.
	/// </summary>
	public class FrmView : System.Windows.Forms.Form
	{
		private System.Windows.Forms.DataGrid dgSample;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Panel panel1;

		DBclass dbc = new DBclass(true);

		public FrmView(string salesid)
		{
			InitializeComponent();
			SqlCommand command = new SqlCommand("select * from EternalSample where SalesID=@SalesID", dbc.SqlCon);
			command.Parameters.AddWithValue("@SalesID", salesid);
			DataTable dt = new DataTable("EternalSample");
			try
			{
				new SqlDataAdapter(command).Fill(dt);
			}
			catch (System.Exception e)
			{
				MessageBox.Show(e.Message, "提示：", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			cPublic.InitDataGrid(dgSample, dt);
			dgSample.DataSource = dt;
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.dgSample = new System.Windows.Forms.DataGrid();
			this.btnExit = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.dgSample)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgSample
			// 
			this.dgSample.CaptionText = "样张";
			this.dgSample.DataMember = "";
			this.dgSample.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgSample.Name = "dgSample";
			this.dgSample.ReadOnly = true;
			this.dgSample.TabIndex = 0;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.btnExit.Location = new System.Drawing.Point(506, 6);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 24);
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "返回";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnExit);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(600, 36);
			this.panel1.TabIndex = 1;
			// 
			// FrmView
			// 
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(600, 360);
			this.Controls.Add(this.dgSample);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "FrmView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "浏览样张";
			((System.ComponentModel.ISupportInitialize)(this.dgSample)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
