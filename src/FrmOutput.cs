/*
 * Records one 主机 production entry for a sales agreement. The constructor loads the job's
 * parameters from JobList, the assistant times from SalesPiece and one grid row per part from
 * PageDemand; each part's finished quantity is summed from WorkOutputDetail. Editing a part's Code
 * looks up its paper in CODELIST and recomputes its planned paper through GetPrintUsePaper. On
 * save, CheckInput validates the form and derives the report quantity, CountSum prices the work,
 * and btnSave_Click runs six SQL batches in one transaction under the ID fetched by GetCurrentID.
 * MachineType is set by the machine combo's change handler, and CheckInput refuses to save while
 * it is empty or unknown.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace MachineMain
{
    public partial class FrmOutput : Form
    {
        /// <summary>
        /// Database helper used by every query here; btnSave_Click also drives its connection,
        /// command and transaction directly.
        /// </summary>
        DBclass dbc = new DBclass(true);
        /// <summary>
        /// Operator name taken from the constructor's tName; the save writes it to
        /// WorkOutput.OPName and SalesAccount.AUserMain.
        /// </summary>
        public string opname = "";
        public string ATimeSeal = "";
        /// <summary>
        /// ID from dbo.f_uniqueid(), fetched in GetCurrentID. WorkOutput, WorkOutputDetail,
        /// WorkOutputSum and EternalCostWorkTime rows written by one save all carry it, and a
        /// failed save fetches a new one.
        /// </summary>
        int CurrentID;
        int SumPieceNum;
        private string SalesID = "";
        /// <summary>
        /// Type column of the selected machine, set by cboMachine_SelectedIndexChanged. CheckInput
        /// accepts only 宫腰 or 太阳, so an empty value (no machine chosen, or no match) stops the
        /// save.
        /// </summary>
        private string MachineType = "";
        /// <summary>
        /// This field and the job parameters below it are read from the first JobList row in the
        /// constructor. dgvPage_CellValidating passes them to GetPrintUsePaper when a part's Code
        /// changes.
        /// </summary>
        int mPrintNum;
        string mProdMode = "";
        string mNextCraft = "";
        double mRollSpec;
        int mLeftRightPlate;
        int mUpDownPlate;
        double mPaperWidth;
        double mPaperWeight;
        int mPackNum;
        int mAddtion;
        int mProdNum;
        string mPrintColor = "";
        string mArrange = "";
        int mDebugMachineMeter;
        string mSpecialType = "";

        /// <summary>
        /// Fills the header labels from the caller's values, runs Init for the combos and the
        /// record ID, then loads the job. If SalesPiece has a row, the grid gets one row per
        /// PageDemand part, ordered by PageIndex. Otherwise five placeholder rows are added and the
        /// grid is disabled, which CheckInput later treats as not yet reviewed.
        /// </summary>
        public FrmOutput(string m_SalesID, string m_Name, int m_Num, int m_PrintNum, int m_LastMainNum, string tName)
        {
            InitializeComponent();
            opname = tName;
            SalesID = m_SalesID;
            lblSalesID.Text = m_SalesID;
            lblLastMainNum.Text = m_LastMainNum.ToString();
            lblProdName.Text = m_Name;
            lblNum.Text = m_Num.ToString();
            lblPrintNum.Text = m_PrintNum.ToString();
            Init();

            string queryStr = "";
            queryStr = "select * from JobList where SalesID='" + SqlText(m_SalesID) + "'";
            DataSet mBillDS = new DataSet();
            dbc.FillDataSet(queryStr, mBillDS, "list");
            DataTable dtBill = mBillDS.Tables["list"];
            // Row 0 is read directly, so the constructor expects a JobList row for this SalesID;
            // the numeric columns go through Convert, which throws on blank text.
            mProdMode = dtBill.Rows[0]["ProdMode"].ToString();
            mNextCraft = dtBill.Rows[0]["NextCraft"].ToString();
            mPrintNum = Convert.ToInt32(dtBill.Rows[0]["PrintNum"].ToString());
            mRollSpec = Convert.ToDouble(dtBill.Rows[0]["RollSpec"].ToString());
            mLeftRightPlate = Convert.ToInt32(dtBill.Rows[0]["LeftRightPlate"].ToString());
            mUpDownPlate = Convert.ToInt32(dtBill.Rows[0]["UpDownPlate"].ToString());
            mPaperWidth = 0;
            mPaperWeight = 0;
            mPackNum = Convert.ToInt32(dtBill.Rows[0]["PackNum"].ToString());
            mAddtion = Convert.ToInt32(dtBill.Rows[0]["Addtion"].ToString());
            mProdNum = Convert.ToInt32(dtBill.Rows[0]["Num"].ToString());
            mPrintColor = dtBill.Rows[0]["PrintColor"].ToString();
            mArrange = dtBill.Rows[0]["Arrange"].ToString();
            mDebugMachineMeter = Convert.ToInt32(dtBill.Rows[0]["DebugMachineMeter"].ToString());
            mSpecialType = dtBill.Rows[0]["SpecialType"].ToString();

            queryStr = "select * from SalesPiece where SalesID='" + SqlText(m_SalesID) + "'";
            mBillDS = new DataSet();
            dbc.FillDataSet(queryStr, mBillDS, "list");
            dtBill = mBillDS.Tables["list"];
            if (dtBill.Rows.Count > 0)
            {
                // These labels hold text; CheckInput later parses whichever one matches the
                // machine type as an int.
                lblKAssistantTime.Text = dtBill.Rows[0]["KAssistantTime"].ToString();
                lblSAssistantTime.Text = dtBill.Rows[0]["SAssistantTime"].ToString();
                
                queryStr = "select * from PageDemand where SalesID='" + SqlText(m_SalesID) + "' order by PageIndex";
                mBillDS = new DataSet();
                dbc.FillDataSet(queryStr, mBillDS, "list");
                dtBill = mBillDS.Tables["list"];
                dgvPage.Rows.Clear();
                // Rows are added up front so the loop can address cells by index i.
                dgvPage.Rows.Add(dtBill.Rows.Count);
                for (int i = 0; i < dtBill.Rows.Count; i++)
                {
                    int mm = Convert.ToInt32(dtBill.Rows[i]["PageIndex"].ToString());
                    // PageIndex is zero-based in the table, and the displayed part number adds 1,
                    // so PageIndex 0 shows as 1.
                    dgvPage["PageNum", i].Value = mm + 1;
                    dgvPage["Content", i].Value = dtBill.Rows[i]["Content"].ToString();
                    dgvPage["Code", i].Value = dtBill.Rows[i]["Code"].ToString();
                    dgvPage["PrintNum", i].Value = dtBill.Rows[i]["PrintNum"].ToString();
                    dgvPage["PaperType", i].Value = dtBill.Rows[i]["PaperType"].ToString();
                    dgvPage["PaperWidth", i].Value = dtBill.Rows[i]["PaperWidth"].ToString();
                    dgvPage["PaperWeight", i].Value = dtBill.Rows[i]["PaperWeight"].ToString();
                    dgvPage["PlanUse", i].Value = dtBill.Rows[i]["PlanUse"].ToString();

                    object mResult;
                    // Sums every WorkOutputDetail quantity for this agreement whose PageIndex
                    // equals the grid position i and whose State is not '2'. A NULL sum (no rows)
                    // is shown as 0.
                    queryStr = "select sum(Num) from WorkOutputDetail where State!='2' and  SalesID='" + SqlText(m_SalesID) + "' and PageIndex=" + i;
                    mResult = dbc.GetSingleValue(queryStr);
                    if (mResult != null && mResult.ToString() != "")
                    {
                        dgvPage["FinishedNum", i].Value = mResult;
                    }
                    else
                    {
                        dgvPage["FinishedNum", i].Value = 0;
                    }
                }

            }
            else
            {
                dgvPage.Rows.Add(5);
                dgvPage.Enabled = false;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void FrmPrint_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Replaces the designer's fixed machine items with the 主机 machines from EternalMachine.
        /// Fills both the chief combo and the assistant checklist from the same EternalWorker
        /// names, then fetches a fresh record ID. One DataSet holds both result tables under
        /// different names.
        /// </summary>
        private void Init()
        {
            cboMachine.Items.Clear();
            string queryStr = "select distinct Name from EternalMachine where Dept='主机' order by name";
            DataSet mQueryDS = new DataSet();
            dbc.FillDataSet(queryStr, mQueryDS, "machine");
            DataTable dt = mQueryDS.Tables["machine"];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cboMachine.Items.Add(dt.Rows[i]["Name"].ToString());
            }

            cboWorker.Items.Clear();
            clbAssistant.Items.Clear();
            queryStr = "select distinct Name from EternalWorker where dept='主机'order by name";
            dbc.FillDataSet(queryStr, mQueryDS, "worker");
            dt = mQueryDS.Tables["worker"];
            for (int i = 0; i < dt.Rows.Count;i++)
            {
                cboWorker.Items.Add(dt.Rows[i]["Name"].ToString());
                clbAssistant.Items.Add(dt.Rows[i]["Name"].ToString());
            }
            // The blank entry at the end lets the chief combo return to an empty selection, as
            // cboWorker_SelectedIndexChanged does.
            cboWorker.Items.Add("");
            GetCurrentID();
        }

        /// <summary>
        /// Asks the database for a new unique ID through dbo.f_uniqueid(); the cast expects the
        /// scalar to come back as an int.
        /// </summary>
        private void GetCurrentID()
        {
            string queryStr = " select dbo.f_uniqueid()";
            CurrentID = (int)dbc.GetSingleValue(queryStr);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks the header fields, then each grid row with a nonzero quantity, and fails on the
        /// first problem after showing a message. On success, FinishPrintNum holds this entry's
        /// part total plus all earlier non-'2' detail quantities. txtNum holds the per-part report
        /// quantity, and FinishNum holds that quantity plus the earlier 主机 WorkOutput total.
        /// </summary>
        private bool CheckInput(ref int FinishNum, ref int FinishPrintNum)
        {
            if (cboShift.Text.Trim() == "")
            {
                MessageBox.Show("班次不能为空!.", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (cboMachine.Text.Trim() == "")
            {
                MessageBox.Show("机台不能为空!.", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (cboWorker.Text.Trim() == "")
            {
                MessageBox.Show("机长不能为空!.", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The chief may not also be a checked assistant; the checklist and combo handlers try
            // to prevent this too, and this is the final check before saving.
            if (clbAssistant.CheckedItems.Contains(cboWorker.Text))
            {
                MessageBox.Show("机长与助手不能为同一人!.", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // A disabled grid marks the constructor's no-SalesPiece case.
            if (!dgvPage.Enabled)
            {
                MessageBox.Show("该协议书尚未开单审核!.", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            //检查数据录入是否有误
            string queryStr = "";
            bool numIsNotNull = false;
            SumPieceNum = 0;
            int mPrint = 0;
            int mFinish = 0;
            int mTotal = 0;
            int mOut = 0;
            int maxrow = 0;
            // Rows with an empty or "0" quantity are skipped entirely, so their Code and paper
            // cells may stay blank.
            for (int j = 0; j < dgvPage.Rows.Count; j++)
            {
                if (dgvPage["Num", j].EditedFormattedValue.ToString() != ""
                     && dgvPage["Num", j].EditedFormattedValue.ToString() != "0")
                {
                    if (dgvPage["Code", j].EditedFormattedValue.ToString() == "")
                    {
                        MessageBox.Show("编码不能为空！", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgvPage["Code", j].Selected = true;
                        return false;
                    }
                    //如果有代码，检查代码是否存在及库存问题
                    queryStr = "select * from StockShop where Code='" + SqlText(dgvPage["Code", j].EditedFormattedValue.ToString()) + "'";
                    // Stock is matched on both Code and the chosen machine, the same pair the save
                    // later decrements; no such record stops the save.
                    queryStr += " and Machine='" + SqlText(cboMachine.Text) + "'";
                    DataSet mQueryDS = new DataSet();
                    dbc.FillDataSet(queryStr, mQueryDS, "list");
                    if (mQueryDS.Tables["list"].Rows.Count < 1)
                    {
                        // maxrow turns the zero-based index into the 1-based row number shown in
                        // the message.
                        maxrow = j + 1;
                        MessageBox.Show("第" + maxrow + "行编码无库存！请检查", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgvPage["Code", j].Selected = true;
                        return false;
                    }
                    if (dgvPage["PaperWidth", j].EditedFormattedValue.ToString() == "")
                    {
                        MessageBox.Show("纸宽不能为空！", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgvPage["PaperWidth", j].Selected = true;
                        return false;
                    }
                    if (dgvPage["PaperWeight", j].EditedFormattedValue.ToString() == "")
                    {
                        MessageBox.Show("克重不能为空！", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgvPage["PaperWeight", j].Selected = true;
                        return false;
                    }
                    numIsNotNull = true;
                    mPrint = Convert.ToInt32(dgvPage["Num", j].Value);
                    if (mPrint < 0)
                    {
                        MessageBox.Show("数量不能为负数！", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgvPage["Num", j].Selected = true;
                        return false;
                    }
                    // mTotal accumulates this entry's quantities across all parts, for the
                    // per-part average below.
                    mTotal += mPrint;

                    // A part's earlier quantity plus this entry may not exceed its PrintNum. With
                    // 1500 already done, 600 entered and PrintNum 2000, the sum is 2100 > 2000, so
                    // the save fails. An empty ActUse is rejected after that.
                    mOut = Convert.ToInt32(dgvPage["PrintNum", j].Value);
                    queryStr = "select Sum(Num) from WorkOutputDetail where State!='2' and SalesID='" + SqlText(SalesID) + "' ";
                    queryStr += " and PageIndex=" + j;
                    object mResult;
                    mResult = dbc.GetSingleValue(queryStr);
                    if (mResult != null && mResult.ToString() != "")
                    {
                        mFinish = Convert.ToInt32(mResult);
                    }
                    else
                    {
                        mFinish = 0;
                    }
                    //本次加已录入的总数
                    if (mFinish + mPrint > mOut)
                    {
                        maxrow = j + 1;
                        MessageBox.Show("第" + maxrow + "联 本次完成数量 + 已完成数量 > 产品需要数量！,请重新输入。", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }

                    //检查用纸数
                    if (dgvPage["ActUse", j].EditedFormattedValue.ToString() == "")
                    {
                        MessageBox.Show("用纸数不能为空！", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgvPage["ActUse", j].Selected = true;
                        return false;
                    }
                }
            }
            // At least one part must carry a quantity. This also guarantees the grid has rows, so
            // the average below never divides by zero.
            if (!numIsNotNull)
            {
                MessageBox.Show("本次完成数量不能全为空或0!.", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            int mCurrentCount = 0;
            int mOldCount = 0;
            // FinishPrintNum starts from this entry's total and adds every earlier non-'2' detail
            // quantity for the agreement, across all parts.
            FinishPrintNum = mTotal;
            queryStr = " select Sum(Num) from WorkOutputDetail  where State!='2' and SalesID='" + SqlText(SalesID) + "' ";
            object mResult1;
            mResult1 = dbc.GetSingleValue(queryStr);
            if (mResult1 != null && mResult1.ToString() != "")
            {
                FinishPrintNum = FinishPrintNum + Convert.ToInt32(mResult1);
            }
            //主机录入的报表数量
            mCurrentCount = mTotal / dgvPage.Rows.Count;
            // The report quantity is the integer average over all grid rows, skipped ones
            // included: 2500 entered over 3 rows gives 833. btnSave_Click reads it back from
            // txtNum.
            txtNum.Text = mCurrentCount.ToString();
            queryStr = "select Num=sum(Num),AssistantTime=sum(AssistantTime) from WorkOutput ";
            queryStr += " where State!='2' and Type='主机' and  SalesID='" + SqlText(SalesID) + "' ";
            DataSet mQueryDS1 = new DataSet();
            dbc.FillDataSet(queryStr, mQueryDS1, "nlist");
            DataTable dt1 = mQueryDS1.Tables["nlist"];
            int mKAssistantTime = 0;
            int mSAssistantTime = 0;
            // Only the assistant-time label that matches the machine type is parsed; a blank or
            // non-numeric label makes Convert throw.
            if (MachineType == "宫腰")
            {
                mKAssistantTime = Convert.ToInt32(lblKAssistantTime.Text);
            }
            else if (MachineType == "太阳")
            {
                mSAssistantTime = Convert.ToInt32(lblSAssistantTime.Text);
            }
            else
            {
                MessageBox.Show("该机台尚未指定类型,请联系系统管理员！", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (dt1.Rows.Count > 0)
            {
                //总已记录产量
                if (dt1.Rows[0]["Num"].ToString() != "")
                {
                    // mOldCount is the summed Num of earlier 主机 WorkOutput rows not in state '2';
                    // FinishNum adds this entry's report quantity to it.
                    mOldCount = Convert.ToInt32(dt1.Rows[0]["Num"].ToString());
                }
                if (dt1.Rows[0]["AssistantTime"].ToString() != "")
                {
                    int temp = Convert.ToInt32(dt1.Rows[0]["AssistantTime"]);
                }
            }

            if (txtAssistantTime.Text != "")
            {
                int temp = Convert.ToInt32(txtAssistantTime.Text);
            }

            FinishNum = mCurrentCount + mOldCount;
            return true;
        }

        /// <summary>
        /// Validates the form, asks for confirmation and prices the entry with CountSum. It then
        /// builds the WorkOutput insert, payroll inserts, per-part detail inserts, stock
        /// decrements, the SalesAccount update and the work-time insert, and runs them in that
        /// order in one transaction. A failure rolls everything back and fetches a new CurrentID,
        /// so a retry does not reuse the ID.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (dgvPage.Rows.Count > 0)
            {
                dgvPage[0, 0].Selected = true;
            }
            int NowCount = 0;
            int FinishPrint = 0;
            // CheckInput must run first because it fills txtNum, which the pricing and the
            // WorkOutput row both read.
            if (!CheckInput(ref NowCount, ref FinishPrint)) return;

            if (MessageBox.Show("你确认输入的内容准确无误？", "提示：", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
            double mOutputSum = 0;
            double mAssistantSum = 0;
            double mAddSum = 0;
            // nxzs is this entry's report quantity and zszs is the header print count; CountSum
            // scales its output by their ratio.
            int nxzs = Convert.ToInt32(txtNum.Text);
            int zszs = Convert.ToInt32(lblPrintNum.Text);
            CountSum(SalesID, nxzs, zszs, ref mOutputSum, ref mAssistantSum, ref mAddSum);

            //操作后需要实现的数据
            string CurrentTime;
            string sNum;
            // sWorkTime is fixed at "1" and lands in the APerson column, while sCPersonNum (the
            // checked assistant count) lands in CPerson.
            string sWorkTime = "1";
            string sCPersonNum;
            string sAssistantTime;
            string mOffset;
            string mQuireUp;
            string mQuireDown;
            string mPitch;
            string mInk;
            string mLine;
            string mSingle;
            string mWash;

            DateTime dt = DateTime.Now;
            CurrentTime = dt.ToString("yyyy-MM-dd HH:mm:ss");
            sNum = txtNum.Text;
            
            int count = this.clbAssistant.CheckedItems.Count;
            sCPersonNum = count.ToString();
            // Blank numeric boxes are written as 0 so the VALUES list has no empty slot; each box
            // below gets the same default.
            sAssistantTime = "0";
            if (txtAssistantTime.Text != "")
            {
                sAssistantTime = txtAssistantTime.Text;
            }

            mOffset = "0";
            if (txtOffset.Text != "")
            {
                mOffset = txtOffset.Text;
            }

            mQuireUp = "0";
            if (txtQuireUp.Text != "")
            {
                mQuireUp = txtQuireUp.Text;
            }

            mQuireDown = "0";
            if (txtQuireDown.Text != "")
            {
                mQuireDown = txtQuireDown.Text;
            }

            mPitch = "0";
            if (txtPitch.Text != "")
            {
                mPitch = txtPitch.Text;
            }

            mInk = "0";
            if (txtInk.Text != "")
            {
                mInk = txtInk.Text;
            }

            mLine = "0";
            if (txtLine.Text != "")
            {
                mLine = txtLine.Text;
            }

            mSingle = "0";
            // Checkboxes are written as 1 when checked and 0 otherwise.
            if (chkSingle.Checked == true) mSingle = "1";
            mWash = "0";
            if (chkWash.Checked == true) mWash = "1";

            double TotalSum;
            double mWorkSum = 0;
            double mEachAssistantSum = 0;

            // Total pay is output plus assistant-time plus extra-task amounts. With assistants,
            // the chief gets 0.628 of the total and the rest is split evenly: a total of 100 with
            // two assistants gives 62.80 and 18.60 each. Without assistants, the chief gets 0.9 of
            // the total.
            TotalSum = mOutputSum + mAssistantSum + mAddSum;
            mWorkSum = 0;
            mEachAssistantSum = 0;
            string mCPeople = "";
            if (clbAssistant.CheckedItems.Count > 0)
            {
                mWorkSum = TotalSum * 0.628;
                mEachAssistantSum = TotalSum * 0.372 / clbAssistant.CheckedItems.Count;
                for (int i = 0; i < clbAssistant.CheckedItems.Count; i++)
                {
                    // Assistant names are joined, each followed by a space, into the single
                    // Assistant column, e.g. "A B ".
                    mCPeople = mCPeople + clbAssistant.CheckedItems[i].ToString() + " ";
                }
            }
            else
            {
                mWorkSum = TotalSum * 0.9;
            }

            //产量记录
            string queryStr = "";
            // Values are appended in the same order as the column list. Text values pass through
            // SqlText, and numbers are appended as their text stands.
            queryStr += " insert into WorkOutput (ID,WorkDate,Shift,Machine,Worker,Assistant,OPName,Type,";
            queryStr += "SalesID,Num,CPerson,APerson,AssistantTime,OutputSum,AssistantSum,AddSum,";
            queryStr += "Offset,QuireUp,QuireDown,Pitch,Ink,Line,Single,Wash)values(";
            queryStr += CurrentID.ToString() + ",'"; ;
            queryStr += dtpWorkDate.Text + "','";
            queryStr += SqlText(cboShift.Text) + "','";
            queryStr += SqlText(cboMachine.Text) + "','";
            queryStr += SqlText(cboWorker.Text) + "','";
            queryStr += SqlText(mCPeople) + "','";
            queryStr += SqlText(opname) + "','";
            queryStr += "主机','";
            queryStr += SqlText(SalesID) + "',";
            // sNum is the per-part average from txtNum, not the sum of the part quantities.
            queryStr += sNum + ",";
            queryStr += sCPersonNum + ",";
            queryStr += sWorkTime + ",";
            queryStr += sAssistantTime + ",";

            queryStr += mOutputSum.ToString() + ",";
            queryStr += mAssistantSum.ToString() + ",";
            queryStr += mAddSum + "," ;

            queryStr += mOffset + ",";
            queryStr += mQuireUp + ",";
            queryStr += mQuireDown + ",";
            queryStr += mPitch + ",";
            queryStr += mInk + ",";
            queryStr += mLine + ",";
            queryStr += mSingle + ",";
            queryStr += mWash + ")";

            // 操作明细数量
            int mFinishPrint;
            int mFinishNum;
            double mUse;
            double mCurrentUse;
            double mActUse;
            //操作用纸录入
            string queryStr2 = "";
            // Each part's paper width and weight go in as decimal parameters of the shared
            // command, so the cell text never becomes part of the statement.
            dbc.SqlComm.Parameters.Clear();
           
            //计薪记录
            string queryStr3 = "";
            // One payroll row goes to the chief, then one to each checked assistant, all under
            // CurrentID; amounts are formatted to two decimals.
            queryStr3 += " insert into  WorkOutputSum(ID,Name,PieceSum)values(";
            queryStr3 += CurrentID + ",'" + SqlText(cboWorker.Text) + "'," + mWorkSum.ToString("0.00") + ")";
            if (mCPeople != "")
            {
                for (int i = 0; i < clbAssistant.CheckedItems.Count; i++)
                {
                    queryStr3 += " insert into  WorkOutputSum(ID,Name,PieceSum)values(";
                    queryStr3 += CurrentID + ",'" + SqlText(clbAssistant.CheckedItems[i].ToString()) + "'," + mEachAssistantSum.ToString("0.00") + ")";
                }
            }
            string queryStr4 = "";
            //出库录入操作
            for (int j = 0; j < dgvPage.Rows.Count; j++)
            {
                // Per-row values are reset on each pass, so a skipped row carries nothing over
                // from the previous one.
                mUse = 0;
                mCurrentUse = 0;
                mFinishNum = 0;
                mFinishPrint = 0;
                // As in CheckInput, rows whose quantity is empty or "0" are skipped.
                if (dgvPage["Num", j].EditedFormattedValue.ToString() != ""
                     && dgvPage["Num", j].EditedFormattedValue.ToString() != "0")
                {
                    mFinishNum = Convert.ToInt32(dgvPage["Num", j].EditedFormattedValue.ToString());
                    // ActUse must parse as a number; otherwise the save stops here, before any
                    // statement has run.
                    if (!double.TryParse(dgvPage["ActUse", j].EditedFormattedValue.ToString(), out mActUse))
                    {
                        MessageBox.Show("用纸数必须为数字！", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        dgvPage["ActUse", j].Selected = true;
                        return;
                    }
                    mFinishPrint = Convert.ToInt32(dgvPage["PrintNum", j].EditedFormattedValue.ToString());
                    // A part with no planned paper counts as planning 0.
                    double.TryParse(dgvPage["PlanUse", j].EditedFormattedValue.ToString(), out mUse);
                    // Planned paper is prorated by this entry's share of the part's PrintNum:
                    // PlanUse 12 with 500 of 2000 done gives 3.00.
                    mCurrentUse = mUse * mFinishNum / mFinishPrint;
                    queryStr2 += " insert into WorkOutputDetail (ID,SalesID,PageIndex,PrintNum,Num,ActUse,Code,PaperType,PaperWidth,";
                    queryStr2 += "PaperWeight,PlanUse,CurrentPlanUse)values(";
                    queryStr2 += CurrentID + ",'";
                    queryStr2 += SqlText(SalesID) + "',";
                    // PageIndex is the grid row position j, the same index the constructor and
                    // CheckInput used when summing finished quantities.
                    queryStr2 += j + ",";
                    queryStr2 += dgvPage["PrintNum", j].EditedFormattedValue.ToString() + ",";
                    queryStr2 += mFinishNum.ToString(CultureInfo.InvariantCulture) + ",";
                    queryStr2 += mActUse.ToString(CultureInfo.InvariantCulture) + ",'";
                    queryStr2 += SqlText(dgvPage["Code", j].EditedFormattedValue.ToString()) + "','";
                    queryStr2 += SqlText(dgvPage["PaperType", j].EditedFormattedValue.ToString()) + "',";
                    // Parameter names carry the row index, e.g. @PaperWidth0 and @PaperWidth2, so
                    // each part's pair stays distinct within the batch.
                    queryStr2 += "@PaperWidth" + j + ",";
                    queryStr2 += "@PaperWeight" + j + ",";
                    dbc.SqlComm.Parameters.Add("@PaperWidth" + j, SqlDbType.Decimal).Value = dgvPage["PaperWidth", j].EditedFormattedValue;
                    dbc.SqlComm.Parameters.Add("@PaperWeight" + j, SqlDbType.Decimal).Value = dgvPage["PaperWeight", j].EditedFormattedValue;
                    queryStr2 += mUse.ToString(CultureInfo.InvariantCulture) + ",";
                    queryStr2 += mCurrentUse.ToString("0.00") + ")";

                    //出库记录
                    queryStr4 += "  update StockShop set Num=Num-" + mActUse.ToString(CultureInfo.InvariantCulture);
                    // Stock for this code on the chosen machine drops by the actual paper used,
                    // using the same Code and Machine pair that CheckInput checked.
                    queryStr4 += " where Code='" + SqlText(dgvPage["Code", j].EditedFormattedValue.ToString()) + "'";
                    queryStr4 += " and Machine='" + SqlText(cboMachine.Text) + "'";
                }
            }

            string queryStr6 = "";
            // The main-stage flag is set only when all parts together reach the header print count
            // times the number of rows: a print count of 1000 with 3 rows needs a FinishPrint of
            // at least 3000. Otherwise only the time, operator, chief and MainNum are updated.
            if (FinishPrint >= Convert.ToInt32(lblPrintNum.Text) * dgvPage.Rows.Count)
            {
                queryStr6 += "  update SalesAccount set MainFlag='1',";
                queryStr6 += "MainTime='" + CurrentTime + "',AUserMain='" + SqlText(opname) + "',OPMain='" + SqlText(cboWorker.Text) + "'";
                // MainNum is the FinishNum from CheckInput, meaning earlier 主机 output plus this
                // entry's report quantity.
                queryStr6 += ",MainNum=" + NowCount;
                queryStr6 += "  where SalesID='" + SqlText(SalesID) + "'";
            }
            else
            {
                queryStr6 += "  update SalesAccount set ";
                queryStr6 += "MainTime='" + CurrentTime + "',AUserMain='" + SqlText(opname) + "',OPMain='" + SqlText(cboWorker.Text) + "'";
                queryStr6 += ",MainNum=" + NowCount;
                queryStr6 += "  where SalesID='" + SqlText(SalesID) + "'";
               
            }
            //插入工时记录
            string queryStr7 = "";
            double mOut = 0;
            // Work hours are mOutputSum divided by 0.549 and then by 60, plus assistant minutes
            // over 60. For example, mOutputSum 32.94 with 30 assistant minutes gives 60/60 + 0.5 =
            // 1.50.
            mOut = mOutputSum / 0.549 / 60 + Convert.ToDouble(sAssistantTime) / 60;
            queryStr7 = "insert into EternalCostWorkTime(ID,WorkDate,Shift,CostMonth,SalesID,Dept,Device,WorkTime)values(";
            // CostMonth is the first seven characters of the yyyy-MM-dd date text, that is, its
            // year and month.
            queryStr7 += CurrentID + ",'" + dtpWorkDate.Text + "','" + SqlText(cboShift.Text) + "','" + dtpWorkDate.Text.Substring(0, 7) + "','";
            queryStr7 += SqlText(SalesID) + "','主机','" + SqlText(cboMachine.Text) + "'," + mOut.ToString("0.00") + ")";

            // The transaction is attached to the shared command before the batches run; the paper
            // width and weight parameters were added to that same command.
            dbc.SqlTrans = dbc.SqlCon.BeginTransaction();
            dbc.SqlComm.Transaction = dbc.SqlTrans;
            try
            {
                dbc.UpdateCommand(queryStr);
                dbc.UpdateCommand(queryStr3);
                dbc.UpdateCommand(queryStr2);
                dbc.UpdateCommand(queryStr4);
                dbc.UpdateCommand(queryStr6);
                dbc.UpdateCommand(queryStr7);
                dbc.SqlTrans.Commit();

                MessageBox.Show("录入成功!!", "提示:", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
            catch (Exception ex)
            {
                try
                {
                    // After the rollback nothing from this attempt is stored, and a fresh
                    // CurrentID is fetched before the user retries.
                    dbc.SqlTrans.Rollback();
                    MessageBox.Show("数据库操作失败！请检查后重新录入\r\n" + ex.Message, "提示：",
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    GetCurrentID();
                }
                catch (Exception ex1)
                {
                    // Reached only when the rollback itself throws; the form stays open.
                    MessageBox.Show("事务回滚失败！" + ex1.Message, "提示：",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Prices an entry from the SalesPiece pricing fields and the machine's EternalMachine row.
        /// AddSum totals fixed rates per extra task, and AssistantSum converts assistant minutes.
        /// OutputSum scales a yield by the adjusted piece count, then by OutPut/TotalOutput. Its
        /// local MachineType is read with Dept='主机' and hides the field of the same name.
        /// </summary>
        private void CountSum(string mSalesID, int OutPut, int TotalOutput,ref double OutputSum,
            ref double AssistantSum, ref double AddSum)
        {
            string query;
            string MachineLavel = "";
            string MachineType = "";
            double sZR;
            int sK;
            int sS;
            double PieceNum;
            string IsFour = "";
            int mRevisePage;
            int mSkipNum;
            
            double mBonusYield;

            query = "select * from SalesPiece where SalesID='" + SqlText(mSalesID) + "'";
            DataSet mQueryDS = new DataSet();
            dbc.FillDataSet(query, mQueryDS, "list");
            DataTable dt = mQueryDS.Tables["list"];
            // Row 0 is read without a count check. The constructor builds a usable grid only when
            // a SalesPiece row exists, and CheckInput refuses a disabled grid.
            IsFour = dt.Rows[0]["IsFourColor"].ToString();
            PieceNum = Convert.ToDouble(dt.Rows[0]["PieceNum"]);
            sZR = Convert.ToDouble(dt.Rows[0]["PitchSpec"]);
            sK = Convert.ToInt32(dt.Rows[0]["KSpeed"]);
            sS = Convert.ToInt32(dt.Rows[0]["SSpeed"]);
            mRevisePage = Convert.ToInt32(dt.Rows[0]["PageNum"]);
            mSkipNum = Convert.ToInt32(dt.Rows[0]["SkipNum"]);

            query = "select * from EternalMachine where Name='" + SqlText(cboMachine.Text) +"' and Dept='主机'";
            dbc.FillDataSet(query, mQueryDS, "mlist");
            dt = mQueryDS.Tables["mlist"];
            MachineLavel = dt.Rows[0]["ColorLevel"].ToString();
            MachineType = dt.Rows[0]["Type"].ToString();

            AddSum = 0;
            int SOffsetPaper = 0;
            if (txtOffset.Text != "") SOffsetPaper = Convert.ToInt32(txtOffset.Text);
            // The offset rate depends on machine type: 4.12 each on 宫腰, 8.24 otherwise. A 宫腰
            // machine also uses KSpeed in place of SSpeed for the yield below.
            if (MachineType == "宫腰")
            {
                sS = sK;
                AddSum = AddSum + 4.12 * SOffsetPaper;
            }
            else
            {
                AddSum = AddSum + 8.24 * SOffsetPaper;
            }   
            int sNZCS = 0;//换刀模(上)
            if (txtQuireUp.Text != "") sNZCS = Convert.ToInt32(txtQuireUp.Text);
            // Each remaining task adds its count times its rate. For example, 1 QuireUp (6.18), 2
            // QuireDown (24.72) and 3 Ink (18.54) add 49.44.
            AddSum = AddSum + 6.18 * sNZCS;
            int sNZCX = 0;//换刀模(下)
            if (txtQuireDown.Text != "") sNZCX = Convert.ToInt32(txtQuireDown.Text);
            AddSum = AddSum + 12.36 * sNZCX;
            int sTS = 0;//贴树脂版
            if (txtPitch.Text != "") sTS = Convert.ToInt32(txtPitch.Text);
            AddSum = AddSum + 12.36 * sTS;
            int sHed = 0;//调墨
            if (txtInk.Text != "") sHed = Convert.ToInt32(txtInk.Text);
            AddSum = AddSum + 6.18 * sHed;
            // The two checkboxes add flat amounts of 12.36 and 24.72.
            if (chkSingle.Checked == true)
            {
                AddSum = AddSum + 12.36;
            }

            if (chkWash.Checked == true)
            {
                AddSum = AddSum + 24.72;
            }
            int sXTL = 0;//线条
            if (txtLine.Text != "") sXTL = Convert.ToInt32(txtLine.Text);
            AddSum = AddSum + 6.18 * sXTL;


            AssistantSum = 0;
            int sAssistantTime = 0;
            if (txtAssistantTime.Text != "")
                sAssistantTime = Convert.ToInt32(txtAssistantTime.Text);
            // Computes 4300 × minutes / 174 / 60, so 60 assistant minutes give about 24.71.
            AssistantSum = 4300.0 * sAssistantTime / 174 / 60;

            OutputSum = 0;
            // PieceNum is raised by SkipNum percent, multiplied by PageNum and expressed in units
            // of 10000: 50000 pieces with SkipNum 2 and PageNum 3 give 15.3.
            PieceNum = PieceNum * (1 + 0.01 * mSkipNum) * mRevisePage / 10000;
            // The yield is a constant divided by sS×360 / (PitchSpec×0.0254) / 10000. With sS 100
            // and PitchSpec 10, the divisor is about 14.17 and the yield about 13.95.
            mBonusYield = (197.70114942528735 / ((sS * 60 * 6) / (sZR * 0.0254) / 10000));
            //四色光油版
            if (IsFour == "1" && MachineLavel=="8")
            {
                // Jobs with IsFourColor "1" on a machine with ColorLevel "8" get 10% more.
                mBonusYield = mBonusYield * 1.1;
            }
            OutputSum = mBonusYield * PieceNum;
            // Scaled by this entry's share of the print count: a report quantity of 833 against
            // 2000 keeps 41.65% of the yield, and the double result keeps the fraction.
            OutputSum = OutputSum * OutPut / TotalOutput;
        }

        private void txtPrintTime_Leave(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Looks up the machine's Type by name only, with no Dept filter, and stores it in the
        /// MachineType field. No match leaves it empty, which blocks saving in CheckInput.
        /// </summary>
        private void cboMachine_SelectedIndexChanged(object sender, EventArgs e)
        {
            string query = "select Type from EternalMachine where Name='" + SqlText(cboMachine.Text) + "' ";
            DataSet mQueryDS = new DataSet();
            dbc.FillDataSet(query, mQueryDS, "list");
            DataTable dt = mQueryDS.Tables["list"];
            if (dt.Rows.Count > 0)
            {
                MachineType = dt.Rows[0]["Type"].ToString();
            }
            else
            {
                MachineType = "";
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Re-enables saving and reruns Init, which clears and reloads the machine, chief and
            // assistant lists and fetches a new CurrentID.
            btnSave.Enabled = true;
            Init();
        }

        private void cboWorker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the newly chosen chief is already a checked assistant, the choice is reset to the
            // blank entry.
            if (cboWorker.Text != "")
            {
                if (this.clbAssistant.CheckedItems.Contains(cboWorker.Text))
                {
                    cboWorker.Text = "";
                }
            }
        }

        private void txtOffset_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Each numeric box passes its key event and itself, with true, to cPublic.NumTest; the
            // handlers below do the same for their own boxes.
            cPublic.NumTest(e, txtOffset, true);
        }

        private void txtQuireUp_KeyPress(object sender, KeyPressEventArgs e)
        {
            cPublic.NumTest(e, txtQuireUp, true);
        }

        private void txtQuireDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            cPublic.NumTest(e, txtQuireDown, true);
        }

        private void txtPitch_KeyPress(object sender, KeyPressEventArgs e)
        {
            cPublic.NumTest(e, txtPitch, true);
        }

        private void txtInk_KeyPress(object sender, KeyPressEventArgs e)
        {
            cPublic.NumTest(e, txtInk, true);
        }

        private void txtLine_KeyPress(object sender, KeyPressEventArgs e)
        {
            cPublic.NumTest(e, txtLine, true);
        }

        private void txtNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            cPublic.NumTest(e, txtNum, true);
        }

        private void clbAssistant_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // SelectedItem is taken as the item whose check is changing. If it equals the current
            // chief, its new state is forced to Unchecked, so the chief cannot be ticked as an
            // assistant.
            if (clbAssistant.SelectedItem != null)
            {
                if (cboWorker.Text == clbAssistant.SelectedItem.ToString())
                    e.NewValue = CheckState.Unchecked;
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void txtAssistantTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            cPublic.NumTest(e, txtAssistantTime,true);
        }

        /// <summary>
        /// Only edited cells are handled: a dirty cell, or one whose value changed, since Mono's
        /// grid never reports a dirty cell. A changed Code looks up the paper and recomputes the
        /// part's planned paper.
        /// </summary>
        private void dgvPage_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {

            // For example, tabbing through a Code cell without changing its text does not repeat
            // the lookup.
            if (!dgvPage.IsCurrentCellDirty && Convert.ToString(e.FormattedValue) == Convert.ToString(dgvPage[e.ColumnIndex, e.RowIndex].Value)) return;
            string cname = dgvPage.Columns[e.ColumnIndex].Name;
            string mCode;
            string mCraft = "";
            string[] mArray;
            double mOutputRate;
            int mArrangementTime=0;
            double mPaperWeight=0;
            double mPaperWidth=0;
            double mOut = 0;

            string queryString = "";
            DataSet mNowDS;
            DataTable dt;
            switch (cname)
            {
                case "Code":
                    // FormattedValue is the text being committed, which is not yet the cell's
                    // Value.
                    mCode = e.FormattedValue.ToString();
                    //当指定编码为空时，规格，类型，重量，宽度清空
                    if (mCode.Equals(""))
                    {
                        // A blank Code clears the four paper cells; PlanUse keeps its previous
                        // value.
                        dgvPage["PaperSpec",e.RowIndex].Value = "";
                        dgvPage["PaperType", e.RowIndex].Value = "";
                        dgvPage["PaperWidth", e.RowIndex].Value = "";
                        dgvPage["PaperWeight", e.RowIndex].Value = "";
                        return;
                    }
                    double mPaperWidth1 = 0;
                    double mPaperWeight1 = 0;
                    //显示编码代表的规格参数，显示到指定列
                    if (!FindCodeList(mCode, e.RowIndex, ref mPaperWeight1, ref mPaperWidth1)) { e.Cancel = true; return; }
                    // If the code has no width or weight, the paper cells are filled but the
                    // planned paper is not recomputed.
                    if ((mPaperWeight1 == 0) || (mPaperWidth1 == 0)) return;
                    //*************************计算计划用纸************************
                    //取第一个
                    mArray = mNextCraft.Split('-');
                    // NextCraft may list several crafts joined by '-', and only the first one
                    // picks the formula. Split always returns at least one element, so with no
                    // dash mCraft is the whole string.
                    if (mArray.Length > 0)
                    {
                        mCraft = mArray[0];
                    }
                    mOutputRate = 0;
                    // Width and weight from CODELIST are divided by 1000 before entering the
                    // formula, so a width of 200 becomes 0.2.
                    mPaperWidth = mPaperWidth1 / 1000;
                    mPaperWeight = mPaperWeight1 / 1000;
                    //产品准备时间(分钟)
                    mArrangementTime = 0;

                    //按印色取输出率及准备时间
                    queryString = "select * from JobParaPrintColor where Name='" + SqlText(mPrintColor) + "' ";
                    mNowDS = new DataSet();
                    dbc.FillDataSet(queryString, mNowDS, "list");
                    dt = mNowDS.Tables["list"];
                    // The output rate and setup minutes come from the first JobParaPrintColor row
                    // for the job's print color. A 新单 arrangement uses FirstMake; any other value
                    // uses NormalMake.
                    mOutputRate = Convert.ToDouble(dt.Rows[0]["OutputRate"].ToString());
                    if (mArrange == "新单")
                    {
                        mArrangementTime = Convert.ToInt32(dt.Rows[0]["FirstMake"].ToString());
                    }
                    else
                    {
                        mArrangementTime = Convert.ToInt32(dt.Rows[0]["NormalMake"].ToString());
                    }

                    // Arguments are positional: the job's PrintNum becomes mProdNum,
                    // DebugMachineMeter becomes mDebugMachine, and the setup minutes become the
                    // int mArrange, which inside GetPrintUsePaper hides the string field of the
                    // same name.
                    mOut = GetPrintUsePaper(mCraft, mPrintNum, mRollSpec, mLeftRightPlate, mUpDownPlate, mPaperWidth, mPaperWeight, mOutputRate, 
                        mDebugMachineMeter, mArrangementTime, mAddtion, mPackNum, mSpecialType);

                    //操作结果至指定的表格
                    dgvPage["PlanUse", e.RowIndex].Value = mOut;
                   break;
                // Width and weight edits trigger nothing here; the designer makes both columns
                // read-only.
                case "PaperWidth":

                    break;

                case "PaperWeight":

                    break;



                default: break;

            }

        }

        /// <summary>
        /// Finds the code in CODELIST and writes its TYPE, Spec, Width and Weight into the row's
        /// paper cells. It returns Width and Weight as numbers through the ref parameters, and a
        /// blank value stays 0. If no row matches, it shows a warning and returns false with both
        /// values at 0.
        /// </summary>
        private bool FindCodeList(string code, int rowindex, ref double mPaperWeight, ref double mPaperWidth)
        {
            //根据指定编码，找到相应印刷规格
            string queryStr = "";
            mPaperWeight = 0;
            mPaperWidth = 0;
            queryStr = "select * from CODELIST where CODE='" + SqlText(code) + "'";
            DataSet mNowDS = new DataSet();
            dbc.FillDataSet(queryStr, mNowDS, "CODE");
            if (mNowDS.Tables["CODE"].Rows.Count < 1)
            {
                MessageBox.Show("没有该编码！请重新输入。", "提示：", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            dgvPage["PaperType", rowindex].Value = mNowDS.Tables["CODE"].Rows[0]["TYPE"].ToString();
            dgvPage["PaperSpec", rowindex].Value = mNowDS.Tables["CODE"].Rows[0]["Spec"].ToString();
            dgvPage["PaperWidth", rowindex].Value = mNowDS.Tables["CODE"].Rows[0]["Width"].ToString();
            dgvPage["PaperWeight", rowindex].Value = mNowDS.Tables["CODE"].Rows[0]["Weight"].ToString();
            if (mNowDS.Tables["CODE"].Rows[0]["Weight"].ToString() != "")
            {
                mPaperWeight = Convert.ToDouble(mNowDS.Tables["CODE"].Rows[0]["Weight"].ToString());
            }
            if (mNowDS.Tables["CODE"].Rows[0]["Width"].ToString() != "")
            {
                mPaperWidth = Convert.ToDouble(mNowDS.Tables["CODE"].Rows[0]["Width"].ToString());
            }
            return true;
        }

        /// <summary>
        /// Estimates paper for a job: a length from quantity and a per-piece size, divided by plate
        /// counts and output rate, plus fixed debug, setup and extra amounts, all times width and
        /// weight. The five sheet crafts and the default branch share one formula, while 幅卷 and the
        /// two envelope crafts choose by mProdType.
        /// </summary>
        private double GetPrintUsePaper(string mCraft,int mProdNum,double mRollSpec,int mLeftRightPlate,int mUpDownPlate,double mPaperWidth,
            double mPaperWeight,double mOutputRate,int mDebugMachine,int mArrange,int mAddtion,int mPackNum,string mProdType)
        {
            double TempGet = 0;

            switch (mCraft)
            {
                case "配页":
                    // Worked example: mProdNum 10000, mRollSpec 10, plates 2×1 and rate 1 give
                    // 1270. Adding debug 50, setup 30 and extra 0 gives 1350, and with width 0.2
                    // and weight 0.06 the result is 16.2.
                    TempGet = (mProdNum * mRollSpec * 2.54E-02 / (mLeftRightPlate * mUpDownPlate * mOutputRate) 
                        + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                    break;
                case "撕页":
                    TempGet = (mProdNum * mRollSpec * 2.54E-02 / (mLeftRightPlate * mUpDownPlate * mOutputRate)
                        + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                    break;
                case "配页+敲号":
                    TempGet = (mProdNum * mRollSpec * 2.54E-02 / (mLeftRightPlate * mUpDownPlate * mOutputRate)
                        + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                    break;
                case "撕页+敲号":
                    TempGet = (mProdNum * mRollSpec * 2.54E-02 / (mLeftRightPlate * mUpDownPlate * mOutputRate)
                        + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                    break;
                case "账单打印":
                    TempGet = (mProdNum * mRollSpec * 2.54E-02 / (mLeftRightPlate * mUpDownPlate * mOutputRate)
                        + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                    break;
                case "幅卷":
                    switch (mProdType)
                    {
                        case "出租车发票":
                            //二加纸幅卷出租车，二加联计算用纸量方法不同
                            TempGet = (mProdNum * 13.21 / (mLeftRightPlate * mOutputRate) + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                            break;
                        case "二联卷式发票":
                            //二加纸幅卷出租车，二加联计算用纸量方法不同
                            TempGet = (mProdNum * 18.85 / (mLeftRightPlate * mOutputRate) + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                            break;
                        default:
                            //二加纸幅卷出租车，二加联计算用纸量方法不同
                            TempGet = (mProdNum * mRollSpec * 2.54E-02 * mPackNum / (mLeftRightPlate * mUpDownPlate * mOutputRate)
                                + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                            break;
                    }
                    break;
                case "平装信封":
                    switch (mProdType)
                    {
                        case "5号DL":
                            // The envelope crafts ignore both plate counts. 5号DL and 6号ZL use
                            // fixed sizes of 9.5 and 10 in place of mRollSpec, and any other type
                            // uses mRollSpec.
                            TempGet = (mProdNum * 9.5 * 2.54E-02 / mOutputRate  + mDebugMachine + mArrange + mAddtion)
                                * mPaperWidth * mPaperWeight;
                            break;
                        case "6号ZL":
                            TempGet = (mProdNum * 10 * 2.54E-02 / mOutputRate + mDebugMachine + mArrange + mAddtion)
                                * mPaperWidth * mPaperWeight;
                            break;
                        default:
                            TempGet = (mProdNum * mRollSpec * 2.54E-02 / mOutputRate + mDebugMachine + mArrange + mAddtion)
                                * mPaperWidth * mPaperWeight;
                            break;
                    }
                    break;
                case "卷式信封":
                    switch (mProdType)
                    {
                        // Same three cases and formulas as the 平装信封 branch above.
                        case "5号DL":
                            TempGet = (mProdNum * 9.5 * 2.54E-02 / mOutputRate + mDebugMachine + mArrange + mAddtion)
                                * mPaperWidth * mPaperWeight;
                            break;
                        case "6号ZL":
                            TempGet = (mProdNum * 10 * 2.54E-02 / mOutputRate + mDebugMachine + mArrange + mAddtion)
                                * mPaperWidth * mPaperWeight;
                            break;
                        default:
                            TempGet = (mProdNum * mRollSpec * 2.54E-02 / mOutputRate + mDebugMachine + mArrange + mAddtion)
                                * mPaperWidth * mPaperWeight;
                            break;
                    }
                    break;
                default:
                    // Any craft not listed falls back to the sheet-craft formula.
                    TempGet = (mProdNum * mRollSpec * 2.54E-02 / (mLeftRightPlate * mUpDownPlate * mOutputRate)
                        + mDebugMachine + mArrange + mAddtion) * mPaperWidth * mPaperWeight;
                    break;
            }
            return TempGet;
        }
   
    }
}
