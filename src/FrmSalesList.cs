/*
 * Shows sales orders from the SalesAccount table in a ListView, one row per order, with twelve
 * text columns and ten status columns colored by each stage flag. Construction fills the filter
 * combo boxes and then builds the default listing: unfinished orders made in the last three
 * months, followed by up to ten finished orders. The query button and the stage buttons build
 * their own SQL, and each passes it to RefreshList, which clears the list, adds the rows and calls
 * DisplayState to color the status cells. ChangeBackColor then marks which stage button, if any,
 * produced the current listing. Activating a row opens FrmState for that order, using the operator
 * name that the Load handler reads from the form's Tag.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MachineMain
{
	/// <summary>
	/// Keeps no listing state between refreshes except dbc and opname; every listing rebuilds
	/// lvList from an empty list.
	/// </summary>
	public class FrmSalesList : System.Windows.Forms.Form
	{
		/// <summary>
		/// InitializeComponent never assigns this container, so the null check in Dispose is what
		/// keeps disposal from failing.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private Button btnRefresh;
        private Panel panel1;
        private Button btnWareHouse;
        private Button btnBack;
        private Button btnMain;
        private Button btnArrange;
        private Button btnMakeList;
        private Panel panel2;
        private Label label4;
        private Label label6;
        private Label label5;
        private Label label7;
        private Label label9;
        private Label label10;
        private GroupBox groupBox1;
        private TextBox txtSalesID;
        private Label label3;
        /// <summary>
        /// The customer, product and salesperson combo boxes are filled in InitComboBox, and free
        /// typing is still allowed; btnQuery reads their Text, not the selected item.
        /// </summary>
        private ComboBox cboCustomName;
        private ComboBox cboProdName;
        private DateTimePicker dtpEndMakeTime;
        private Label label16;
        private Label label2;
        private Label label15;
        private DateTimePicker dtpStartMakeTime;
        /// <summary>
        /// Gates the order-date range: btnQuery adds the MakeTime condition only while this is
        /// checked, and its handler enables the two pickers to match.
        /// </summary>
        private CheckBox chkMakeTime;
        private Button btnQuery;
        private Button btnExit;
        /// <summary>
        /// Has 22 columns: indexes 0–11 hold text copied from SalesAccount, and 12–21 are status
        /// cells that DisplayState colors and leaves without text.
        /// </summary>
        private ListView lvList;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private Label label8;
        private Button btnExport;
        private Button btnSend;
        private Label label13;
        private DateTimePicker dtpEndDeliverDate;
        private DateTimePicker dtpStartDeliverDate;
        private Label label11;
        private CheckBox chkDeliverDate;
        private Button btnPublishFilm;
        private TextBox txtProdCode;
        private ComboBox cboSales;
        private Label label14;
        private ColumnHeader columnHeader11;
        private Button btnInspect;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        /// <summary>
        /// Uses DropDownList style, so the only way to clear the model filter is the empty item
        /// that InitComboBox appends.
        /// </summary>
        private ComboBox cboModel;
        private Label label17;
        private Label label19;
        /// <summary>
        /// Its four items are fixed in the designer, not loaded from the database, but free text is
        /// also accepted and matched exactly against CodeType.
        /// </summary>
        private ComboBox cboCodeType;
        /// <summary>
        /// These three radio buttons set the sort order for btnQuery and DefaultList only; the
        /// stage buttons in panel1 ignore them. radSalesID starts checked, so the default sort is
        /// SalesID descending.
        /// </summary>
        private RadioButton radDeliverTime;
        private RadioButton radMakeTime;
        private RadioButton radSalesID;
	
		/// <summary>
		/// Every query on the form goes through this one helper: FillDataSet loads a named table
		/// into a DataSet, and ReadData returns an open SqlDataReader.
		/// </summary>
		DBclass dbc = new DBclass(true);
		/// <summary>
		/// Filled by FrmSalesList_Load from the second '|' part of Tag and passed to FrmState. It
		/// is still empty while the constructor builds the default listing, because Load runs
		/// later.
		/// </summary>
		private string opname = "";

		//构造函数【默认显示近3个月内未完成的业务订单】
		public FrmSalesList()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();			
            //初始化下拉列表
            InitComboBox();

            //默认显示近3个月内未完成的业务订单
            DefaultList();
		}

        //初始化下拉列表
        private void InitComboBox()
        {
            //客户名称
            cboCustomName.Items.Clear();
            // The model combo box is not cleared here, unlike the other three lists.
            cboProdName.Items.Clear();
            cboSales.Items.Clear();
            string sql;
            sql = "select distinct NAME from MarketCustom  order by Name ";
            // One DataSet holds all three lookups, each in a table with its own name, so a later
            // fill does not overwrite an earlier table.
            DataSet ds = new DataSet();
            dbc.FillDataSet(sql, ds, "CUST");
            DataTable dt = ds.Tables["CUST"];
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                cboCustomName.Items.Add(dt.Rows[k]["NAME"].ToString());
            }
            //产品名称
            sql = "select distinct Name from SalesAccount ";
            // Offers only product names from orders whose State is not '2', the same exclusion
            // every listing query uses.
            sql += "  where state!='2' order by NAME ";
            dbc.FillDataSet(sql, ds, "prod");
            dt = ds.Tables["prod"];
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                cboProdName.Items.Add(dt.Rows[k]["NAME"].ToString());
            }
            //业务员
            sql = "select distinct Name from SalesPerson ";
            sql += "  order by NAME ";
            dbc.FillDataSet(sql, ds, "sales");
            dt = ds.Tables["sales"];
            for (int k = 0; k < dt.Rows.Count; k++)
            {
                cboSales.Items.Add(dt.Rows[k]["NAME"].ToString());
            }
            sql = "SELECT NAME FROM PRODMODEL order by name";
            // Reads models through a forward-only reader instead of a DataSet, skips names that
            // are blank after trimming, and closes the reader after the loop.
            System.Data.SqlClient.SqlDataReader odrModel = dbc.ReadData(sql);
            while (odrModel.Read())
            {
                if (odrModel["Name"].ToString().Trim() != "")
                {
                    cboModel.Items.Add(odrModel["NAME"].ToString().Trim());
                }
            }
            odrModel.Close();
            // The empty entry gives the DropDownList a way to return to "no filter": when it is
            // selected the Text trims to empty and btnQuery skips the Model condition.
            cboModel.Items.Add("");
            cboModel.Text = "";

        }

        //转义SQL字符串中的单引号
        private static string SqlText(string value)
        {
            // Doubles each single quote so that typed text stays inside its quoted SQL literal;
            // for example, O'Neil becomes O''Neil. Only quotes are changed, so % and _ typed into
            // a LIKE filter still act as wildcards.
            return value.Replace("'", "''");
        }

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			// Collects conditions of the form " and …" that are appended after the fixed WHERE
			// clause below, so an empty string means no extra filter.
			string checkSql = "";
			//检验输入的日期范围是否合法
			if(chkMakeTime.Checked == true)
			{
				// Compares the pickers' formatted Text rather than their Value. This matches date
				// order because the custom format is yyyy-MM-dd, with zero-padded year, month and
				// day in that order. A start later than the end stops the query before any SQL
				// runs.
				if(dtpEndMakeTime.Text.CompareTo(dtpStartMakeTime.Text)<0)
				{
					MessageBox.Show("开单起始日期不能大于截止日期！请重新输入.","提示：",MessageBoxButtons.OK,MessageBoxIcon.Information);
					return;
				}
				else
				{
					// Both ends of the range are inclusive and use the pickers' formatted text,
					// which has no time part.
					checkSql = checkSql + "  and  MAKETIME >='" + dtpStartMakeTime.Text+"' and MAKETIME<='"+dtpEndMakeTime.Text+"'";
				}
			}
            //检验输入的日期范围是否合法
            if (chkDeliverDate.Checked == true)
            {
                // Checks the delivery-date range the same way as the order-date range; either
                // check failing returns before the list is touched.
                if (dtpEndDeliverDate.Text.CompareTo(dtpStartDeliverDate.Text) < 0)
                {
                    MessageBox.Show("交货起始日期不能大于截止日期！请重新输入.", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    checkSql = checkSql + "  and  DeliverDate>='" + dtpStartDeliverDate.Text + "' and DeliverDate<='" + dtpEndDeliverDate.Text + "'";
                }
            }
			// The order number must match exactly, while the customer and product names below
			// match as substrings through LIKE '%…%'.
			if(txtSalesID.Text.Trim() !="")   
			{
				checkSql = checkSql + " and SalesID  ='" + SqlText(txtSalesID.Text) +"'";
			}
			if( cboCustomName.Text.Trim() != "")   
			{
				checkSql = checkSql + " and CSTName  like '%" + SqlText(cboCustomName.Text) +"%'" ;
			}
			if( cboProdName.Text.Trim() != "")   
			{
				checkSql = checkSql + " and Name   like '%" + SqlText(cboProdName.Text) +"%'" ;
			}
            // The product code, salesperson, model and code-type filters are exact matches, and
            // each is added only when its trimmed text is non-empty.
            if (txtProdCode.Text.Trim() != "")
            {
                checkSql = checkSql + " and ProdCode='" + SqlText(txtProdCode.Text) + "' ";
            }
            if (cboSales.Text.Trim() != "")
            {
                checkSql = checkSql + " and Sales='" + SqlText(cboSales.Text) + "' ";
            }
            if (cboModel.Text.Trim() != "")
            {
                checkSql = checkSql + " and Model='" + SqlText(cboModel.Text) + "' ";
            }
            if (cboCodeType.Text.Trim() != "")
            {
                checkSql = checkSql + " and CodeType='" + SqlText(cboCodeType.Text) + "'";
            }
			string sql;
            // Every listing on the form uses the same base rule: State is not '2' and MarketFlag
            // is not '0'. Here the user's filters are appended to it, followed by the sort chosen
            // with the radio buttons.
            sql = "select * from SalesAccount ";
            sql += "where State!='2' and MarketFlag!='0' ";
            sql += checkSql;
            if (radMakeTime.Checked)
            {
                sql += " order by  MakeTime desc";
            }
            else if(radDeliverTime.Checked)
            {
                sql += " order by  DeliverDate desc";  
            }
            else
            {
                sql += " order by SalesID desc";  
            }
			// Uses the one-query RefreshList, which decides each row's text color from its flags,
			// and then clears every stage-button highlight because a free query is not a
			// single-stage view.
			RefreshList(sql);
            ChangeBackColor();
		}

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Rebuilds the default two-part listing with the currently selected sort. It does not
            // repeat the last query or stage filter.
            DefaultList();
            ChangeBackColor();
        }

		/// <summary>
		/// 默认显示近3个月内未完成的业务订单
		/// <returns>void</returns>
		/// <createtime>2005-2-2</createtime> 
		/// </summary> 
		private void DefaultList()
		{
			// Builds two disjoint queries. sql1 takes orders made on or after the date three
			// months back that still have at least one of nine stage flags at '0'. sql2 takes at
			// most ten orders, of any date, whose nine flags are all non-zero.
			System.DateTime now = System.DateTime.Now;
			string m_date,sql1,sql2;
			//三个月前的日期
			m_date = now.AddMonths(-3).ToString("yyyy-MM-dd");
			sql1 = "select * from SalesAccount where State!='2'  and MarketFlag!='0' and MakeTime>='"+ m_date +"' ";
            sql1 += "and (PlateFlag='0' or MakeListflag='0' or PublishFilmflag='0' or Arrangeflag='0' or Mainflag='0' or Backflag='0'or InspectFlag='0' or WareHouseFlag='0' or sendflag='0')";
			sql2 = "select top 10 * from SalesAccount  where State!='2' and MarketFlag!='0' ";
            sql2 += "and (PlateFlag!='0' and MakeListflag!='0' and  PublishFilmflag!='0' and Arrangeflag!='0' and Mainflag!='0' and Backflag!='0' and InspectFlag!='0' and  WareHouseFlag!='0' and sendflag!='0')";
            // The same ORDER BY goes on both queries, but each part is sorted on its own. The
            // finished block always follows the unfinished block, whatever the sort key.
            if (radMakeTime.Checked)
            {
                sql1 += " order by  MakeTime desc";
                sql2 += " order by  MakeTime desc";
            }
            else if (radDeliverTime.Checked)
            {
                sql1 += " order by  DeliverDate desc";
                sql2 += " order by  DeliverDate desc";
            }
            else
            {
                sql1 += " order by SalesID desc";  
                sql2 += " order by SalesID desc";
            }
			RefreshList(sql1,sql2);		
		}


		/// <summary>
		/// 用一个条件的查询语句刷新订单
		/// <returns>void</returns>
		/// <createtime>2005-2-2</createtime> 
		/// </summary> 
		private void RefreshList(string sql)
		{
			// Lists any single query. The list is cleared first, so the n-th table row is always
			// item n, and the two-argument DisplayState relies on that.
			ListViewItem m_item;		
			lvList.Items.Clear();
			DataSet ds = new DataSet();
			dbc.FillDataSet(sql,ds,"LIST");
			DataTable mytable = ds.Tables["LIST"];
			int n;
			int rec=1;
			for(n=0;n<mytable.Rows.Count;n++)
			{					
				// Twenty-two entries, one per column. Only 0–11 get text; 12–21 stay null so the
				// item still has subitems for DisplayState to color.
				string[] st = new string[22];
                // An order with IsExact "1" shows the urgent marker in place of its running
                // number. rec still increases on every row, so the next row's number counts it;
                // for example, rows urgent, normal, normal show "急！", 2, 3.
                if (mytable.Rows[n]["IsExact"].ToString() == "1")
                {
                   st[0]="急！";
                }
                else
                {
                    st[0]= rec.ToString();
                }
                st[1]=mytable.Rows[n]["SalesID"].ToString();
				st[2]=mytable.Rows[n]["CSTNAME"].ToString();
				st[3]=mytable.Rows[n]["Name"].ToString();
				st[4]=mytable.Rows[n]["ProdCode"].ToString();
                st[5] = mytable.Rows[n]["CodeType"].ToString();
                st[6] = mytable.Rows[n]["Model"].ToString();
                st[7]=mytable.Rows[n]["MakeTime"].ToString();
				st[8]=mytable.Rows[n]["DeliverDate"].ToString();
				st[9]=mytable.Rows[n]["Num"].ToString();
                st[10] = mytable.Rows[n]["UnitNum"].ToString();
                st[11] = mytable.Rows[n]["Sales"].ToString();
				m_item = new ListViewItem(st);
				lvList.Items.Add(m_item);
                //订单全部完成，字体为绿色
                if (mytable.Rows[n]["Marketflag"].ToString() != "0"
                    && mytable.Rows[n]["MakeListflag"].ToString() != "0"
                    && mytable.Rows[n]["PublishFilmflag"].ToString() != "0"
                    && mytable.Rows[n]["Arrangeflag"].ToString() != "0"
                    && mytable.Rows[n]["Mainflag"].ToString() != "0"
                    && mytable.Rows[n]["Backflag"].ToString() != "0"
                    && mytable.Rows[n]["Inspectflag"].ToString() != "0"
                    && mytable.Rows[n]["WareHouseflag"].ToString() != "0"
                    && mytable.Rows[n]["sendflag"].ToString() != "0"
                    && mytable.Rows[n]["Plateflag"].ToString() != "0")
                {
                    // Only the first twelve columns get the color; columns 12–21 are colored
                    // separately by DisplayState.
                    for (int i = 0; i < 12; i++)
                    {
                        lvList.Items[n].SubItems[i].ForeColor = Color.Green;
                    }
                }
                else
                {
			        //订单未完成，字体为红色
			        lvList.Items[n].ForeColor = Color.Red;
			        //除了要求急的任务不同外，其余的任务仍显示红色。
			        if(lvList.Items[n].SubItems[0].Text == "急！")
			        {
				        for(int i = 0;i<12;i++)
				        {
					        lvList.Items[n].SubItems[i].BackColor = Color.Yellow;
				        }
			        }
                }
					
				//根据订单的具体完成情况，做相应颜色处理。
				DisplayState( mytable, n);

				// Counts every row, urgent ones included, so a row's number is its position in the
				// list.
				rec++;
			}
		}
		

		/// <summary>
		/// 根据订单中每一个任务的具体情况做相应显示
		/// <returns>void</returns>
		/// <createtime>2005-2-2</createtime> 
		/// </summary> 
		private void DisplayState( DataTable mytable,int i,int row)
		{
			// Without this, the item's own style would be drawn over every subitem and the
			// per-cell back colors set below would not show.
			lvList.Items[row].UseItemStyleForSubItems = false; 
		

			//切版标志
            switch (mytable.Rows[i]["PlateFlag"].ToString())
			{
				//已切版
				case "1":
                    lvList.Items[row].SubItems[12].BackColor = Color.Green;
					break;
				//不需切版
				case "2":
                    lvList.Items[row].SubItems[12].BackColor = Color.DarkGray;
					break;
				//还未出切版单
				default:
                    lvList.Items[row].SubItems[12].BackColor = Color.Red;
					break;
			}

			//1.销售部标志
            switch (mytable.Rows[i]["MarketFLAG"].ToString())
			{
				//已经制作
				case "1":
                    lvList.Items[row].SubItems[13].BackColor = Color.Green;
					break;
				//未制作（红色）.
				default:
                    lvList.Items[row].SubItems[13].BackColor = Color.Red;
					break;
			
			}

			//2.生产排版单
			switch(mytable.Rows[i]["MakeListFlag"].ToString())
			{
				//已经制作
				case "1":
                    lvList.Items[row].SubItems[14].BackColor = Color.Green;
					break;
				//未制作（红色）.
				default:
                    lvList.Items[row].SubItems[14].BackColor = Color.Red;
					break;
			
			}

			//3.出片
			//已经确认为自出片，本次订单制作不需出片
                if (mytable.Rows[i]["OutPublishFilm"].ToString() == "1")
                {
                    lvList.Items[row].SubItems[15].BackColor = Color.DarkGray;
                }
                else
                {
			        switch(mytable.Rows[i]["PublishFilmFlag"].ToString())
			        {
				        //已经制作
				        case "1":
                            lvList.Items[row].SubItems[15].BackColor = Color.Green;
					        break;
                        //不需出片
				        case "2":
                            lvList.Items[row].SubItems[15].BackColor = Color.DarkGray;
					        break;
				        //未出片
				        default:
                            lvList.Items[row].SubItems[15].BackColor = Color.Red;
					        break;
			  
			        }
                }

				
			//4调度
			switch  (mytable.Rows[i]["ArrangeFLAG"].ToString())
			{
				//已经制作
				case "1":
                    lvList.Items[row].SubItems[16].BackColor = Color.Green;
					break;
				//不需制作
				case "2":
                    lvList.Items[row].SubItems[16].BackColor = Color.DarkGray;
					break;
				//未调度
				default:
                    lvList.Items[row].SubItems[16].BackColor = Color.Red;
					break;
			}

			//5主机
			switch  (mytable.Rows[i]["MainFlag"].ToString())
			{
				//已经制作
				case "1":
                    lvList.Items[row].SubItems[17].BackColor = Color.Green;
					break;
				//不需制作
				case "2":
                    lvList.Items[row].SubItems[17].BackColor = Color.DarkGray;
                    break;
				//未完成主机
				default:
                    lvList.Items[row].SubItems[17].BackColor = Color.Red;
					break;

			}

			//6签样
			switch  (mytable.Rows[i]["InspectFlag"].ToString())
			{
                    //已经制作
                case "1":
                    lvList.Items[row].SubItems[18].BackColor = Color.Green;
                    break;
                   //不需制作
                case "2":
                    lvList.Items[row].SubItems[18].BackColor = Color.DarkGray;
                    break;
                   //未签样
                default:
                    lvList.Items[row].SubItems[18].BackColor = Color.Red;
                    break;

			}

			//7后道
			switch  (mytable.Rows[i]["BackFLAG"].ToString())
			{
				//已经制作
				case "1":
                    lvList.Items[row].SubItems[19].BackColor = Color.Green;
					break;
				//不需制作
				case "2":
                    lvList.Items[row].SubItems[19].BackColor = Color.DarkGray;
					break;
				//未完成后道
				default:
                    lvList.Items[row].SubItems[19].BackColor = Color.Red;
					break;

			}


			//8缴库
			switch  (mytable.Rows[i]["WareHouseFlag"].ToString())
			{
				//已经制作
				case "1":
                    lvList.Items[row].SubItems[20].BackColor = Color.Green;
					break;
				//不需制作
				case "2":
                    lvList.Items[row].SubItems[20].BackColor = Color.DarkGray;
					break;
				//未缴库
				default:
                    lvList.Items[row].SubItems[20].BackColor = Color.Red;
					break;

			}

			//9送货
			switch  (mytable.Rows[i]["SendFLAG"].ToString())
			{
                    //已经制作
                case "1":
                    lvList.Items[row].SubItems[21].BackColor = Color.Green;
                    break;
                    //不需制作
                case "2":
                    lvList.Items[row].SubItems[21].BackColor = Color.DarkGray;
                    break;
                  //未送货
                default:
                    lvList.Items[row].SubItems[21].BackColor = Color.Red;
                    break;

			}
			
		}

        /// <summary>
        /// Uses the same color mapping and columns as the three-argument overload, but one index
        /// serves as both the table row and the list item. Callers must pass an index where the two
        /// coincide.
        /// </summary>
        private void DisplayState(DataTable mytable, int i)
        {
            // Must come before the BackColor assignments for the same reason as in the other
            // overload.
            lvList.Items[i].UseItemStyleForSubItems = false; 


            //切版标志
            switch (mytable.Rows[i]["PlateFlag"].ToString())
            {
                //已切版
                case "1":
                    lvList.Items[i].SubItems[12].BackColor = Color.Green;
                    break;
                //不需切版
                case "2":
                    lvList.Items[i].SubItems[12].BackColor = Color.DarkGray;
                    break;
                //还未出切版单
                default:
                    lvList.Items[i].SubItems[12].BackColor = Color.Red;
                    break;
            }

            //1.销售部标志
            switch (mytable.Rows[i]["MarketFLAG"].ToString())
            {
                //已经制作
                case "1":
                    lvList.Items[i].SubItems[13].BackColor = Color.Green;
                    break;
                //未制作（红色）.
                default:
                    lvList.Items[i].SubItems[13].BackColor = Color.Red;
                    break;

            }

            //2.生产排版单
            switch (mytable.Rows[i]["MakeListFlag"].ToString())
            {
                //已经制作
                case "1":
                    lvList.Items[i].SubItems[14].BackColor = Color.Green;
                    break;
                //未制作（红色）.
                default:
                    lvList.Items[i].SubItems[14].BackColor = Color.Red;
                    break;

            }

            //3.出片
            //已经确认为自出片，本次订单制作不需出片
            if (mytable.Rows[i]["OutPublishFilm"].ToString() == "1")
            {
                lvList.Items[i].SubItems[15].BackColor = Color.DarkGray;
            }
            else
            {
                switch (mytable.Rows[i]["PublishFilmFlag"].ToString())
                {
                    //已经制作
                    case "1":
                        lvList.Items[i].SubItems[15].BackColor = Color.Green;
                        break;
                    //不需出片
                    case "2":
                        lvList.Items[i].SubItems[15].BackColor = Color.DarkGray;
                        break;
                    //未出片
                    default:
                        lvList.Items[i].SubItems[15].BackColor = Color.Red;
                        break;

                }
            }


            //4调度
            switch (mytable.Rows[i]["ArrangeFLAG"].ToString())
            {
                //已经制作
                case "1":
                    lvList.Items[i].SubItems[16].BackColor = Color.Green;
                    break;
                //不需制作
                case "2":
                    lvList.Items[i].SubItems[16].BackColor = Color.DarkGray;
                    break;
                //未调度
                default:
                    lvList.Items[i].SubItems[16].BackColor = Color.Red;
                    break;
            }

            //5主机
            switch (mytable.Rows[i]["MainFlag"].ToString())
            {
                //已经制作
                case "1":
                    lvList.Items[i].SubItems[17].BackColor = Color.Green;
                    break;
                //不需制作
                case "2":
                    lvList.Items[i].SubItems[17].BackColor = Color.DarkGray;
                    break;
                //未完成主机
                default:
                    lvList.Items[i].SubItems[17].BackColor = Color.Red;
                    break;

            }

            //6签样
            switch (mytable.Rows[i]["InspectFlag"].ToString())
            {
                //已经制作
                case "1":
                    lvList.Items[i].SubItems[18].BackColor = Color.Green;
                    break;
                //不需制作
                case "2":
                    lvList.Items[i].SubItems[18].BackColor = Color.DarkGray;
                    break;
                //未签样
                default:
                    lvList.Items[i].SubItems[18].BackColor = Color.Red;
                    break;

            }

            //7后道
            switch (mytable.Rows[i]["BackFLAG"].ToString())
            {
                //已经制作
                case "1":
                    lvList.Items[i].SubItems[19].BackColor = Color.Green;
                    break;
                //不需制作
                case "2":
                    lvList.Items[i].SubItems[19].BackColor = Color.DarkGray;
                    break;
                //未完成后道
                default:
                    lvList.Items[i].SubItems[19].BackColor = Color.Red;
                    break;

            }


            //8缴库
            switch (mytable.Rows[i]["WareHouseFlag"].ToString())
            {
                //已经制作
                case "1":
                    lvList.Items[i].SubItems[20].BackColor = Color.Green;
                    break;
                //不需制作
                case "2":
                    lvList.Items[i].SubItems[20].BackColor = Color.DarkGray;
                    break;
                //未缴库
                default:
                    lvList.Items[i].SubItems[20].BackColor = Color.Red;
                    break;

            }

            //9送货
            switch (mytable.Rows[i]["SendFLAG"].ToString())
            {
                //已经制作
                case "1":
                    lvList.Items[i].SubItems[21].BackColor = Color.Green;
                    break;
                //不需制作
                case "2":
                    lvList.Items[i].SubItems[21].BackColor = Color.DarkGray;
                    break;
                //未送货
                default:
                    lvList.Items[i].SubItems[21].BackColor = Color.Red;
                    break;

            }

        }

		/// <summary>
		/// 用两个查询语句刷新订单
		/// sql为未完成订单的查询语句，sql1为已完成订单的查询语句
		/// <returns>void</returns>
		/// <createtime>2005-2-2</createtime> 
		/// </summary> 
		private void RefreshList(string sql,string sql1)
		{
			// The first query is expected to return unfinished orders and the second finished
			// ones. The rows are shown in that order, with numbering running continuously across
			// both parts.
			ListViewItem m_item;		
			lvList.Items.Clear();
			DataSet ds = new DataSet();
			dbc.FillDataSet(sql,ds,"LIST");
			// Both result sets are loaded into the same DataSet, in separate tables, before either
			// is displayed.
			dbc.FillDataSet(sql1,ds,"rlist");
			DataTable mytable = ds.Tables["LIST"];
			int n;
			int rec=1;
			for(n=0;n<mytable.Rows.Count;n++)
			{					
				string[] st = new string[22];
				if(mytable.Rows[n]["IsExact"].ToString() == "1")
				{
                    st[0] = "急！";
				}
				else
				{
                    st[0] = rec.ToString();
                }
				st[1]=mytable.Rows[n]["SalesID"].ToString();
				st[2]=mytable.Rows[n]["CSTNAME"].ToString();
				st[3]=mytable.Rows[n]["Name"].ToString();
				st[4]=mytable.Rows[n]["ProdCode"].ToString();
                st[5] = mytable.Rows[n]["CodeType"].ToString();
                st[6] = mytable.Rows[n]["Model"].ToString();
                st[7] = mytable.Rows[n]["MakeTime"].ToString();
                st[8] = mytable.Rows[n]["DeliverDate"].ToString();
                st[9] = mytable.Rows[n]["Num"].ToString();
                st[10] = mytable.Rows[n]["UnitNum"].ToString();
                st[11] = mytable.Rows[n]["Sales"].ToString();
				m_item = new ListViewItem(st);
				lvList.Items.Add(m_item);
				// Rows from the first query are always shown in red without checking their flags,
				// because DefaultList's sql1 returns only orders that still have a '0' flag.
				lvList.Items[n].ForeColor = Color.Red;
				//除了要求急的任务不同外，其余的任务仍显示红色。
				if(lvList.Items[n].SubItems[0].Text == "急！")
				{
					for(int i = 0;i<12;i++)
					{
						lvList.Items[n].SubItems[i].BackColor = Color.Yellow;
					}
				}

				//根据订单的具体完成情况，做相应颜色处理。
				DisplayState( mytable, n);

				rec++;
			}
			// Equals the value rec already reached, since it grew once per row. With 7 unfinished
			// rows it is 8, so finished rows are numbered from 8, and rec-1 is always the index of
			// the item just added.
			rec = lvList.Items.Count+1;
			//在默认显示中，显示结果集sql分为两份
			mytable = ds.Tables["rlist"];
			for(n=0;n<mytable.Rows.Count;n++)
			{					
				string[] st = new string[22];
				if(mytable.Rows[n]["IsExact"].ToString() == "1")
				{
                    st[0] = "急！";
				}
				else
				{
                    st[0] = rec.ToString();
                }
				st[1]=mytable.Rows[n]["SalesID"].ToString();
				st[2]=mytable.Rows[n]["CSTNAME"].ToString();
				st[3]=mytable.Rows[n]["Name"].ToString();
				st[4]=mytable.Rows[n]["ProdCode"].ToString();
                st[5] = mytable.Rows[n]["CodeType"].ToString();
                st[6] = mytable.Rows[n]["Model"].ToString();
                st[7] = mytable.Rows[n]["MakeTime"].ToString();
                st[8] = mytable.Rows[n]["DeliverDate"].ToString();
                st[9] = mytable.Rows[n]["Num"].ToString();
                st[10] = mytable.Rows[n]["UnitNum"].ToString();
                st[11] = mytable.Rows[n]["Sales"].ToString();

				m_item = new ListViewItem(st);
				lvList.Items.Add(m_item);
				//订单已完成，字体为绿色
				for(int i = 0;i<12;i++)
				{
					// Finished rows are made green without checking their flags, because
					// DefaultList's sql2 returns only orders whose nine flags are all non-zero.
					lvList.Items[rec-1].SubItems[i].ForeColor = Color.Green;
				}
				//要求急的任务背景显示黄色。
				if(lvList.Items[rec-1].SubItems[0].Text == "急！")
				{
					for(int i = 0;i<12;i++)
					{
						lvList.Items[rec-1].SubItems[i].BackColor = Color.Yellow;
					}
				}
				//根据订单的具体完成情况，做相应颜色处理。
				DisplayState( mytable, n,rec-1);

				rec++;
			}
		}

        /// <summary>
        /// Returns all eight stage buttons to the panel color and then gives the clicked one the
        /// system control color, which marks the active stage filter. sender must be a Button; only
        /// the stage-button handlers call this.
        /// </summary>
        private void ChangeBackColor(object sender)
        {
            btnMakeList.BackColor = SystemColors.GradientActiveCaption;
            btnArrange.BackColor = SystemColors.GradientActiveCaption;
            btnPublishFilm.BackColor = SystemColors.GradientActiveCaption;
            btnMain.BackColor = SystemColors.GradientActiveCaption;
            btnBack.BackColor = SystemColors.GradientActiveCaption;
            btnInspect.BackColor = SystemColors.GradientActiveCaption;
            btnWareHouse.BackColor = SystemColors.GradientActiveCaption;
            btnSend.BackColor = SystemColors.GradientActiveCaption;
            Button tb = (Button)sender;
            tb.BackColor = SystemColors.Control;
        }
        /// <summary>
        /// Clears every stage highlight, for listings that are not a single-stage view, such as a
        /// query or the default list.
        /// </summary>
        private void ChangeBackColor()
        {
            btnMakeList.BackColor = SystemColors.GradientActiveCaption;
            btnArrange.BackColor = SystemColors.GradientActiveCaption;
            btnPublishFilm.BackColor = SystemColors.GradientActiveCaption;
            btnMain.BackColor = SystemColors.GradientActiveCaption;
            btnBack.BackColor = SystemColors.GradientActiveCaption;
            btnInspect.BackColor = SystemColors.GradientActiveCaption;
            btnWareHouse.BackColor = SystemColors.GradientActiveCaption;
            btnSend.BackColor = SystemColors.GradientActiveCaption;
        }

		/// <summary>
		/// 设置开单日期的查询条件是否可用
		/// <returns>void</returns>
		/// <createtime>2005-2-2</createtime> 
		/// </summary> 
		private void chkMakeTime_CheckedChanged(object sender, System.EventArgs e)
		{
			// The pickers start disabled in InitializeComponent, so a date range counts only after
			// the box is checked; btnQuery also reads Checked, not the pickers' Enabled state.
			if(chkMakeTime.Checked == true)
			{
				dtpStartMakeTime.Enabled = true;
				dtpEndMakeTime.Enabled = true;
			}
			else
			{
				dtpStartMakeTime.Enabled = false;
				dtpEndMakeTime.Enabled = false;
			}
		}
		/// <summary>
		/// 设置交货日期的查询条件是否可用
		/// <returns>void</returns>
		/// <createtime>2005-2-2</createtime> 
		/// </summary> 
		private void chkDeliverDate_CheckedChanged(object sender, System.EventArgs e)
		{
            // Mirrors the order-date checkbox for the delivery-date pickers.
            if (chkDeliverDate.Checked == true)
            {
                dtpStartDeliverDate.Enabled = true;
                dtpEndDeliverDate.Enabled = true;
            }
            else
            {
                dtpStartDeliverDate.Enabled = false;
                dtpEndDeliverDate.Enabled = false;
            }
		}

		/// <summary>
		/// 查看业务订单进程
		/// <returns>void</returns>
		/// <createtime>2005-2-2</createtime> 
		/// </summary> 
		private void lvList_ItemActivate(object sender, System.EventArgs e)
		{
			// Column 1 holds SalesID. The dialog is modal, and the list is not refreshed when it
			// closes, so changes made there show only after the next refresh or query.
			string salesID = lvList.SelectedItems[0].SubItems[1].Text;
			FrmState newForm = new FrmState(salesID,opname);
			newForm.ShowDialog();
		}

        /// <summary>
        /// 显示未开单的业务订单
        /// <returns>void</returns>
        /// <createtime>2005-2-2</createtime> 
        /// </summary> 
        private void btnMakeList_Click(object sender, System.EventArgs e)
        {
            // Each stage button selects orders whose own flag is '0' under the shared base rule,
            // always sorted by SalesID descending whatever radio button is selected. The one-query
            // RefreshList colors the rows, and the clicked button is highlighted.
            string sql;
            sql = "select * from SalesAccount ";
            sql+="where State!='2' and MarketFlag!='0' ";
            sql+=" and  MakeListFlag='0' ";
            sql += " order by SALESID desc";
            RefreshList(sql);
            ChangeBackColor(sender);
        }

        /// <summary>
        /// 显示未出片的业务订单
        /// <returns>void</returns>
        /// <createtime>2005-2-2</createtime> 
        /// </summary> 
        private void btnPublishFilm_Click(object sender, System.EventArgs e)
        {
            string sql;
            sql = "select * from SalesAccount ";
            sql+="where State!='2' and MarketFlag!='0' ";
            sql+=" and PublishFilmFlag='0' ";
            sql += " order by SALESID desc";
            RefreshList(sql);
            ChangeBackColor(sender);      
        }
        /// <summary>
        /// 显示未调度的业务订单
        /// <returns>void</returns>
        /// <createtime>2005-2-2</createtime> 
        /// </summary> 
        private void btnArrange_Click(object sender, System.EventArgs e)
        {
            string sql;
            sql = "select * from SalesAccount ";
            sql+="where State!='2' and MarketFlag!='0' ";
            sql+=" and ArrangeFlag='0' ";
            sql += " order by SALESID desc";
            RefreshList(sql);
            ChangeBackColor(sender);
        }

        /// <summary>
        /// 显示未主机的业务订单
        /// <returns>void</returns>
        /// <createtime>2005-2-2</createtime> 
        /// </summary> 
        private void btnMain_Click(object sender, System.EventArgs e)
        {
            string sql;
            sql = "select * from SalesAccount ";
            sql+="where State!='2' and MarketFlag!='0' ";
            sql+=" and  MainFlag='0' ";
            sql += " order by SALESID desc";
            RefreshList(sql);
            ChangeBackColor(sender);
        }

        /// <summary>
        /// 显示未后道的业务订单
        /// <returns>void</returns>
        /// <createtime>2005-2-2</createtime> 
        /// </summary> 
        private void btnBack_Click(object sender, System.EventArgs e)
        {
            string sql;
            sql = "select * from SalesAccount ";
            sql+="where State!='2' and MarketFlag!='0' ";
            sql+=" and  BackFlag='0' ";
            sql += " order by SALESID desc";
            RefreshList(sql);
            ChangeBackColor(sender);
        }
        /// <summary>
        /// 显示未签样的业务订单
        /// <returns>void</returns>
        /// <createtime>2009-01-04</createtime> 
        private void btnInspect_Click(object sender, EventArgs e)
        {
            // Selects orders whose InspectFlag is still '0'; its results fill column 18 red in
            // DisplayState.
            string sql;
            sql = "select * from SalesAccount ";
            sql += "where State!='2' and MarketFlag!='0' ";
            sql += " and  InspectFlag='0' ";
            sql += " order by SALESID desc";
            RefreshList(sql);
            ChangeBackColor(sender);
        }
        /// <summary>
        /// 显示未缴库的业务订单
        /// <returns>void</returns>
        /// <createtime>2005-2-2</createtime> 
        /// </summary> 
        private void btnWareHouse_Click(object sender, System.EventArgs e)
        {
            string sql;
            sql = "select * from SalesAccount ";
            sql+="where State!='2' and MarketFlag!='0' ";
            sql+=" and  WareHouseFlag='0' ";
            sql += " order by SALESID desc";
            RefreshList(sql);
            ChangeBackColor(sender);
        }
        /// <summary>
        /// 显示未送货的业务订单
        /// <returns>void</returns>
        /// <createtime>2005-2-2</createtime> 
        /// </summary> 
        private void btnSend_Click(object sender, System.EventArgs e)
        {
            string sql;
            sql = "select * from SalesAccount ";
            sql+="where State!='2' and MarketFlag!='0' ";
            sql+=" and  SendFlag='0' ";
            // This stage alone sorts by delivery date instead of by order number.
            sql += " order by DeliverDate desc";
            RefreshList(sql);
            ChangeBackColor(sender);
        }
      
        /// <summary>
        /// 导出至Excel
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            // Passes the ListView itself rather than a query, so the export receives whatever
            // listing is currently on screen.
            cPublic.ExportToExcel(lvList);
        }

        private void FrmSalesList_Load(object sender, System.EventArgs e)
        {
            //获取前一个窗体传递过来的参数
            string[] opList = this.Tag.ToString().Split('|');
            //操作员姓名
            opname = opList[1];
        }
		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose; base.Dispose always
			// runs afterwards.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnInspect = new System.Windows.Forms.Button();
            this.btnPublishFilm = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnWareHouse = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnMain = new System.Windows.Forms.Button();
            this.btnArrange = new System.Windows.Forms.Button();
            this.btnMakeList = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboModel = new System.Windows.Forms.ComboBox();
            this.txtProdCode = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cboSales = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cboCodeType = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtpEndDeliverDate = new System.Windows.Forms.DateTimePicker();
            this.dtpStartDeliverDate = new System.Windows.Forms.DateTimePicker();
            this.label11 = new System.Windows.Forms.Label();
            this.chkDeliverDate = new System.Windows.Forms.CheckBox();
            this.txtSalesID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cboCustomName = new System.Windows.Forms.ComboBox();
            this.cboProdName = new System.Windows.Forms.ComboBox();
            this.dtpEndMakeTime = new System.Windows.Forms.DateTimePicker();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.dtpStartMakeTime = new System.Windows.Forms.DateTimePicker();
            this.chkMakeTime = new System.Windows.Forms.CheckBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lvList = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.label8 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.radDeliverTime = new System.Windows.Forms.RadioButton();
            this.radMakeTime = new System.Windows.Forms.RadioButton();
            this.radSalesID = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRefresh.Location = new System.Drawing.Point(596, 493);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(94, 25);
            this.btnRefresh.TabIndex = 228;
            this.btnRefresh.Text = "刷　新";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.panel1.Controls.Add(this.btnInspect);
            this.panel1.Controls.Add(this.btnPublishFilm);
            this.panel1.Controls.Add(this.btnSend);
            this.panel1.Controls.Add(this.btnWareHouse);
            this.panel1.Controls.Add(this.btnBack);
            this.panel1.Controls.Add(this.btnMain);
            this.panel1.Controls.Add(this.btnArrange);
            this.panel1.Controls.Add(this.btnMakeList);
            this.panel1.Location = new System.Drawing.Point(0, 51);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(952, 41);
            this.panel1.TabIndex = 227;
            // 
            // btnInspect
            // 
            this.btnInspect.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnInspect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnInspect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnInspect.ForeColor = System.Drawing.Color.Red;
            this.btnInspect.Location = new System.Drawing.Point(462, 9);
            this.btnInspect.Name = "btnInspect";
            this.btnInspect.Size = new System.Drawing.Size(85, 25);
            this.btnInspect.TabIndex = 227;
            this.btnInspect.Text = "未质检";
            this.btnInspect.UseVisualStyleBackColor = false;
            this.btnInspect.Click += new System.EventHandler(this.btnInspect_Click);
            // 
            // btnPublishFilm
            // 
            this.btnPublishFilm.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPublishFilm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnPublishFilm.ForeColor = System.Drawing.Color.Red;
            this.btnPublishFilm.Location = new System.Drawing.Point(102, 9);
            this.btnPublishFilm.Name = "btnPublishFilm";
            this.btnPublishFilm.Size = new System.Drawing.Size(85, 25);
            this.btnPublishFilm.TabIndex = 226;
            this.btnPublishFilm.Text = "未出片";
            this.btnPublishFilm.Click += new System.EventHandler(this.btnPublishFilm_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSend.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSend.ForeColor = System.Drawing.Color.Red;
            this.btnSend.Location = new System.Drawing.Point(642, 9);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(85, 25);
            this.btnSend.TabIndex = 225;
            this.btnSend.Text = "未送货";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnWareHouse
            // 
            this.btnWareHouse.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.btnWareHouse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWareHouse.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnWareHouse.ForeColor = System.Drawing.Color.Red;
            this.btnWareHouse.Location = new System.Drawing.Point(552, 9);
            this.btnWareHouse.Name = "btnWareHouse";
            this.btnWareHouse.Size = new System.Drawing.Size(85, 25);
            this.btnWareHouse.TabIndex = 224;
            this.btnWareHouse.Text = "未缴库";
            this.btnWareHouse.UseVisualStyleBackColor = false;
            this.btnWareHouse.Click += new System.EventHandler(this.btnWareHouse_Click);
            // 
            // btnBack
            // 
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBack.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBack.ForeColor = System.Drawing.Color.Red;
            this.btnBack.Location = new System.Drawing.Point(372, 9);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(85, 25);
            this.btnBack.TabIndex = 223;
            this.btnBack.Text = "未生产(后道)";
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnMain
            // 
            this.btnMain.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMain.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMain.ForeColor = System.Drawing.Color.Red;
            this.btnMain.Location = new System.Drawing.Point(282, 9);
            this.btnMain.Name = "btnMain";
            this.btnMain.Size = new System.Drawing.Size(85, 25);
            this.btnMain.TabIndex = 222;
            this.btnMain.Text = "未生产(主机)";
            this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
            // 
            // btnArrange
            // 
            this.btnArrange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnArrange.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnArrange.ForeColor = System.Drawing.Color.Red;
            this.btnArrange.Location = new System.Drawing.Point(192, 9);
            this.btnArrange.Name = "btnArrange";
            this.btnArrange.Size = new System.Drawing.Size(85, 25);
            this.btnArrange.TabIndex = 221;
            this.btnArrange.Text = "未生产调度";
            this.btnArrange.Click += new System.EventHandler(this.btnArrange_Click);
            // 
            // btnMakeList
            // 
            this.btnMakeList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMakeList.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMakeList.ForeColor = System.Drawing.Color.Red;
            this.btnMakeList.Location = new System.Drawing.Point(12, 9);
            this.btnMakeList.Name = "btnMakeList";
            this.btnMakeList.Size = new System.Drawing.Size(85, 25);
            this.btnMakeList.TabIndex = 220;
            this.btnMakeList.Text = "未开生产单";
            this.btnMakeList.Click += new System.EventHandler(this.btnMakeList_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panel2.BackColor = System.Drawing.SystemColors.Info;
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Location = new System.Drawing.Point(43, 547);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(239, 51);
            this.panel2.TabIndex = 226;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(164, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 15);
            this.label4.TabIndex = 208;
            this.label4.Text = "急！";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(167, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 209;
            this.label6.Text = "急的任务";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(12, 10);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 15);
            this.label5.TabIndex = 203;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Green;
            this.label7.Location = new System.Drawing.Point(87, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 15);
            this.label7.TabIndex = 204;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(101, 32);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 207;
            this.label9.Text = "完成";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 32);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 206;
            this.label10.Text = "未完成";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cboModel);
            this.groupBox1.Controls.Add(this.txtProdCode);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cboSales);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.cboCodeType);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.dtpEndDeliverDate);
            this.groupBox1.Controls.Add(this.dtpStartDeliverDate);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.chkDeliverDate);
            this.groupBox1.Controls.Add(this.txtSalesID);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.cboCustomName);
            this.groupBox1.Controls.Add(this.cboProdName);
            this.groupBox1.Controls.Add(this.dtpEndMakeTime);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.dtpStartMakeTime);
            this.groupBox1.Controls.Add(this.chkMakeTime);
            this.groupBox1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(12, 368);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(868, 88);
            this.groupBox1.TabIndex = 225;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询条件";
            // 
            // cboModel
            // 
            this.cboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboModel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboModel.Location = new System.Drawing.Point(495, 20);
            this.cboModel.Name = "cboModel";
            this.cboModel.Size = new System.Drawing.Size(69, 22);
            this.cboModel.TabIndex = 221;
            // 
            // txtProdCode
            // 
            this.txtProdCode.Location = new System.Drawing.Point(495, 52);
            this.txtProdCode.Name = "txtProdCode";
            this.txtProdCode.Size = new System.Drawing.Size(69, 23);
            this.txtProdCode.TabIndex = 219;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(461, 25);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(35, 14);
            this.label17.TabIndex = 220;
            this.label17.Text = "型式";
            // 
            // cboSales
            // 
            this.cboSales.FormattingEnabled = true;
            this.cboSales.Location = new System.Drawing.Point(244, 52);
            this.cboSales.Name = "cboSales";
            this.cboSales.Size = new System.Drawing.Size(70, 22);
            this.cboSales.TabIndex = 218;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label19.Location = new System.Drawing.Point(316, 55);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(63, 14);
            this.label19.TabIndex = 237;
            this.label19.Text = "版号类型";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label14.Location = new System.Drawing.Point(188, 55);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(49, 14);
            this.label14.TabIndex = 217;
            this.label14.Text = "业务员";
            // 
            // cboCodeType
            // 
            this.cboCodeType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cboCodeType.Items.AddRange(new object[] {
            "不改版",
            "新版",
            "改版",
            "自带版"});
            this.cboCodeType.Location = new System.Drawing.Point(379, 52);
            this.cboCodeType.Name = "cboCodeType";
            this.cboCodeType.Size = new System.Drawing.Size(80, 22);
            this.cboCodeType.TabIndex = 236;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(461, 55);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(35, 14);
            this.label13.TabIndex = 215;
            this.label13.Text = "版号";
            // 
            // dtpEndDeliverDate
            // 
            this.dtpEndDeliverDate.CustomFormat = "yyyy-MM-dd";
            this.dtpEndDeliverDate.Enabled = false;
            this.dtpEndDeliverDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDeliverDate.Location = new System.Drawing.Point(768, 52);
            this.dtpEndDeliverDate.Name = "dtpEndDeliverDate";
            this.dtpEndDeliverDate.Size = new System.Drawing.Size(94, 23);
            this.dtpEndDeliverDate.TabIndex = 214;
            // 
            // dtpStartDeliverDate
            // 
            this.dtpStartDeliverDate.CustomFormat = "yyyy-MM-dd";
            this.dtpStartDeliverDate.Enabled = false;
            this.dtpStartDeliverDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDeliverDate.Location = new System.Drawing.Point(649, 52);
            this.dtpStartDeliverDate.Name = "dtpStartDeliverDate";
            this.dtpStartDeliverDate.Size = new System.Drawing.Size(94, 23);
            this.dtpStartDeliverDate.TabIndex = 213;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(746, 56);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 14);
            this.label11.TabIndex = 212;
            this.label11.Text = "～";
            // 
            // chkDeliverDate
            // 
            this.chkDeliverDate.AutoSize = true;
            this.chkDeliverDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkDeliverDate.Location = new System.Drawing.Point(570, 54);
            this.chkDeliverDate.Name = "chkDeliverDate";
            this.chkDeliverDate.Size = new System.Drawing.Size(82, 18);
            this.chkDeliverDate.TabIndex = 210;
            this.chkDeliverDate.Text = "交货日期";
            this.chkDeliverDate.UseVisualStyleBackColor = true;
            this.chkDeliverDate.CheckedChanged += new System.EventHandler(this.chkDeliverDate_CheckedChanged);
            // 
            // txtSalesID
            // 
            this.txtSalesID.Location = new System.Drawing.Point(66, 20);
            this.txtSalesID.Name = "txtSalesID";
            this.txtSalesID.Size = new System.Drawing.Size(116, 23);
            this.txtSalesID.TabIndex = 209;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(6, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(63, 14);
            this.label3.TabIndex = 208;
            this.label3.Text = "协议书号";
            // 
            // cboCustomName
            // 
            this.cboCustomName.FormattingEnabled = true;
            this.cboCustomName.Location = new System.Drawing.Point(244, 20);
            this.cboCustomName.Name = "cboCustomName";
            this.cboCustomName.Size = new System.Drawing.Size(215, 22);
            this.cboCustomName.TabIndex = 207;
            // 
            // cboProdName
            // 
            this.cboProdName.FormattingEnabled = true;
            this.cboProdName.Location = new System.Drawing.Point(66, 52);
            this.cboProdName.Name = "cboProdName";
            this.cboProdName.Size = new System.Drawing.Size(116, 22);
            this.cboProdName.TabIndex = 206;
            // 
            // dtpEndMakeTime
            // 
            this.dtpEndMakeTime.CustomFormat = "yyyy-MM-dd";
            this.dtpEndMakeTime.Enabled = false;
            this.dtpEndMakeTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndMakeTime.Location = new System.Drawing.Point(768, 20);
            this.dtpEndMakeTime.Name = "dtpEndMakeTime";
            this.dtpEndMakeTime.Size = new System.Drawing.Size(94, 23);
            this.dtpEndMakeTime.TabIndex = 205;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(6, 55);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(63, 14);
            this.label16.TabIndex = 7;
            this.label16.Text = "产品名称";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(745, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 14);
            this.label2.TabIndex = 203;
            this.label2.Text = "～";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(185, 25);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(63, 14);
            this.label15.TabIndex = 6;
            this.label15.Text = "客户名称";
            // 
            // dtpStartMakeTime
            // 
            this.dtpStartMakeTime.CustomFormat = "yyyy-MM-dd";
            this.dtpStartMakeTime.Enabled = false;
            this.dtpStartMakeTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartMakeTime.Location = new System.Drawing.Point(649, 20);
            this.dtpStartMakeTime.Name = "dtpStartMakeTime";
            this.dtpStartMakeTime.Size = new System.Drawing.Size(94, 23);
            this.dtpStartMakeTime.TabIndex = 204;
            // 
            // chkMakeTime
            // 
            this.chkMakeTime.AutoSize = true;
            this.chkMakeTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.chkMakeTime.Location = new System.Drawing.Point(570, 22);
            this.chkMakeTime.Name = "chkMakeTime";
            this.chkMakeTime.Size = new System.Drawing.Size(82, 18);
            this.chkMakeTime.TabIndex = 8;
            this.chkMakeTime.Text = "开单日期";
            this.chkMakeTime.UseVisualStyleBackColor = true;
            this.chkMakeTime.CheckedChanged += new System.EventHandler(this.chkMakeTime_CheckedChanged);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.Location = new System.Drawing.Point(690, 493);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(94, 25);
            this.btnQuery.TabIndex = 224;
            this.btnQuery.Text = "查  询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExit.Location = new System.Drawing.Point(785, 493);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(94, 25);
            this.btnExit.TabIndex = 223;
            this.btnExit.Text = " 退  出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lvList
            // 
            this.lvList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvList.BackColor = System.Drawing.SystemColors.Info;
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader13,
            this.columnHeader5,
            this.columnHeader10,
            this.columnHeader9,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader6,
            this.columnHeader4,
            this.columnHeader3,
            this.columnHeader2,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22});
            this.lvList.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lvList.ForeColor = System.Drawing.Color.Red;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.Location = new System.Drawing.Point(12, 94);
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(868, 268);
            this.lvList.TabIndex = 222;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            this.lvList.ItemActivate += new System.EventHandler(this.lvList_ItemActivate);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            this.columnHeader1.Width = 48;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "业务协议书号";
            this.columnHeader13.Width = 103;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "客户名称";
            this.columnHeader5.Width = 112;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "产品名称";
            this.columnHeader10.Width = 151;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "版号";
            this.columnHeader9.Width = 72;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "版号类型";
            this.columnHeader7.Width = 83;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "型式";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "开单日期";
            this.columnHeader6.Width = 87;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "交货日期";
            this.columnHeader4.Width = 84;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "定货量";
            this.columnHeader3.Width = 97;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "单位数量";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "业务员";
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "制版";
            this.columnHeader12.Width = 40;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "协议书";
            this.columnHeader14.Width = 55;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "施工单";
            this.columnHeader15.Width = 55;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "出片";
            this.columnHeader16.Width = 40;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "调度";
            this.columnHeader17.Width = 40;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "主机";
            this.columnHeader18.Width = 40;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "签样";
            this.columnHeader19.Width = 40;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "后道";
            this.columnHeader20.Width = 40;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "缴库";
            this.columnHeader21.Width = 40;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "送货";
            this.columnHeader22.Width = 40;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.SystemColors.Info;
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("隶书", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(892, 40);
            this.label8.TabIndex = 221;
            this.label8.Text = "伊诺尔业务协议书进程一览";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnExport.Location = new System.Drawing.Point(501, 493);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(94, 25);
            this.btnExport.TabIndex = 229;
            this.btnExport.Text = "导出至Excel";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // radDeliverTime
            // 
            this.radDeliverTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radDeliverTime.AutoSize = true;
            this.radDeliverTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radDeliverTime.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.radDeliverTime.Location = new System.Drawing.Point(632, 462);
            this.radDeliverTime.Name = "radDeliverTime";
            this.radDeliverTime.Size = new System.Drawing.Size(123, 18);
            this.radDeliverTime.TabIndex = 234;
            this.radDeliverTime.Text = "按交货日期排序";
            this.radDeliverTime.UseVisualStyleBackColor = true;
            // 
            // radMakeTime
            // 
            this.radMakeTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radMakeTime.AutoSize = true;
            this.radMakeTime.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radMakeTime.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.radMakeTime.Location = new System.Drawing.Point(757, 462);
            this.radMakeTime.Name = "radMakeTime";
            this.radMakeTime.Size = new System.Drawing.Size(123, 18);
            this.radMakeTime.TabIndex = 235;
            this.radMakeTime.Text = "按开单日期排序";
            this.radMakeTime.UseVisualStyleBackColor = true;
            // 
            // radSalesID
            // 
            this.radSalesID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.radSalesID.AutoSize = true;
            this.radSalesID.Checked = true;
            this.radSalesID.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radSalesID.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.radSalesID.Location = new System.Drawing.Point(507, 462);
            this.radSalesID.Name = "radSalesID";
            this.radSalesID.Size = new System.Drawing.Size(123, 18);
            this.radSalesID.TabIndex = 236;
            this.radSalesID.TabStop = true;
            this.radSalesID.Text = "按协议书号排序";
            this.radSalesID.UseVisualStyleBackColor = true;
            // 
            // FrmSalesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 539);
            this.Controls.Add(this.radSalesID);
            this.Controls.Add(this.radMakeTime);
            this.Controls.Add(this.radDeliverTime);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.label8);
            this.Name = "FrmSalesList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "伊诺尔业务协议书进程";
            this.Load += new System.EventHandler(this.FrmSalesList_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
