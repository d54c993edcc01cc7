/*
 * Shows the EternalSample rows whose SalesID matches the constructor's argument in a read-only
 * grid, loaded once in the constructor through dbc.SqlCon; the button closes the form.
 */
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
			// If the query fails, its message is shown and the grid is still bound, to the empty
			// table.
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
			((System.ComponentModel.ISupportInitialize)(this.dgSample)).BeginInit();
			this.SuspendLayout();
			// 
			// dgSample
			// 
			this.dgSample.CaptionText = "样张";
			this.dgSample.DataMember = "";
			this.dgSample.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.dgSample.Location = new System.Drawing.Point(8, 8);
			this.dgSample.Size = new System.Drawing.Size(584, 312);
			this.dgSample.Name = "dgSample";
			this.dgSample.ReadOnly = true;
			this.dgSample.TabIndex = 0;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnExit.Location = new System.Drawing.Point(504, 328);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 24);
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "返回";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// FrmView
			// 
			this.CancelButton = this.btnExit;
			this.ClientSize = new System.Drawing.Size(600, 360);
			this.Controls.Add(this.dgSample);
			this.Controls.Add(this.btnExit);
			this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "FrmView";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "浏览样张";
			((System.ComponentModel.ISupportInitialize)(this.dgSample)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
