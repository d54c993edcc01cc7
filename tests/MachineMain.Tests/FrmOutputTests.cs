/*
 * Drives the shift-output window FrmOutput against a seeded database. The constructor seeds one
 * agreement with its machines, workers and stock, then each test opens the form, sets controls
 * through Ui.Field and clicks buttons. Ui.Dialogs answers every message box and returns their
 * texts in order, so tests assert the exact sequence of messages. A successful save writes
 * WorkOutput, WorkOutputSum, WorkOutputDetail and EternalCostWorkTime rows, takes paper out of
 * StockShop and updates the agreement's main-stage columns. A refused or failed save must leave
 * every table as it was.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MachineMain.Tests
{
    /// <summary>
    /// Sharing the database collection keeps xUnit from running these tests in parallel with the
    /// other classes that clear and seed the same tables.
    /// </summary>
    [Collection("database")]
    public class FrmOutputTests
    {
        /// <summary>
        /// A successful save shows Confirm and then Saved; a refused save shows only its own
        /// message in their place.
        /// </summary>
        private const string Confirm = "你确认输入的内容准确无误？";
        private const string Saved = "录入成功!!";
        private readonly TestDatabase db;

        public FrmOutputTests(TestDatabase db)
        {
            this.db = db;
            // xUnit builds a new instance for each test, so clearing here gives every test the
            // same starting rows.
            db.Clear();
            Agreements.Add(db, "XS1");
            // Without this row the form shows blank, disabled rows and refuses to save, as the
            // test that deletes it shows.
            db.Insert("SalesPiece", new { SalesID = "XS1", IsFourColor = "1", PieceNum = 50000, PitchSpec = 11, KSpeed = 120, SSpeed = 100, PageNum = 3, SkipNum = 2, KAssistantTime = 30, SAssistantTime = 40 });
            // Three of the machines are in the main department and reach cboMachine; the fourth
            // does not. 3号机 has no Type, which the "type" refusal relies on, and 2号机's Type is the
            // one the rates test covers.
            db.Insert("EternalMachine", new { Name = "1号机", Dept = "主机", Type = "太阳", ColorLevel = "8" });
            db.Insert("EternalMachine", new { Name = "2号机", Dept = "主机", Type = "宫腰", ColorLevel = "4" });
            db.Insert("EternalMachine", new { Name = "3号机", Dept = "主机" });
            db.Insert("EternalMachine", new { Name = "后道机", Dept = "后道", Type = "太阳" });
            // The three main-department workers fill cboWorker and clbAssistant, and the worker
            // from the other department appears in neither.
            foreach (string[] worker in new[] { new[] { "周机长", "主机" }, new[] { "吴助手", "主机" }, new[] { "郑助手", "主机" }, new[] { "王后道", "后道" } })
            {
                db.Insert("EternalWorker", new { Name = worker[0], Dept = worker[1] });
            }
            // 1号机 and 3号机 stock both part codes, while 2号机 stocks only C000, so a save on 2号机
            // fails for the second part unless a test adds C001.
            foreach (string machine in new[] { "1号机", "3号机" })
            {
                db.Insert("StockShop", new { Code = "C000", Machine = machine, Num = 1000 });
                db.Insert("StockShop", new { Code = "C001", Machine = machine, Num = 800 });
            }
            db.Insert("StockShop", new { Code = "C000", Machine = "2号机", Num = 500 });
            // This is the only CODELIST entry; typing C002 into the grid reads its type, spec,
            // width and weight.
            db.Insert("CODELIST", new { Code = "C002", Type = "胶版纸", Spec = "70g", Width = 500, Weight = 55 });
            db.Insert("JobParaPrintColor", new { Name = "四色", OutputRate = 0.9, FirstMake = 60, NormalMake = 30 });
        }

        /// <summary>
        /// Show runs the form's Load code, which fills the labels, lists and grid before the tests
        /// touch them; lastMainNum appears in lblLastMainNum.
        /// </summary>
        private static FrmOutput Open(int printNum = 1000, int lastMainNum = 0)
        {
            FrmOutput form = new FrmOutput("XS1", "增值税发票", 1000, printNum, lastMainNum, Agreements.Operator);
            form.Show();
            return form;
        }

        private static DataGridView Grid(FrmOutput form)
        {
            return Ui.Field<DataGridView>(form, "dgvPage");
        }

        /// <summary>A whole shift: both parts, 500 each, with the paper used.</summary>
        private static void Fill(FrmOutput form, string machine = "1号机", params string[] assistants)
        {
            // Fill sets every field the save checks, so each refusal test only has to break one of
            // them. ActUse 100 and 90 are the amounts the save later subtracts from stock.
            Ui.Field<ComboBox>(form, "cboShift").SelectedItem = "白班";
            Ui.Field<ComboBox>(form, "cboMachine").SelectedItem = machine;
            Ui.Field<ComboBox>(form, "cboWorker").SelectedItem = "周机长";
            CheckedListBox helpers = Ui.Field<CheckedListBox>(form, "clbAssistant");
            // Every assistant name passed must be listed, because IndexOf returns -1 otherwise and
            // SetItemChecked then throws.
            foreach (string assistant in assistants) helpers.SetItemChecked(helpers.Items.IndexOf(assistant), true);
            for (int row = 0; row < 2; row++)
            {
                Grid(form)["Num", row].Value = "500";
                Grid(form)["ActUse", row].Value = row == 0 ? "100" : "90";
            }
        }

        private static List<string> Save(FrmOutput form, DialogResult answer = DialogResult.Yes)
        {
            // Each dialog raised by the click is answered with answer, and its text is collected
            // in order; Yes lets the confirmation through.
            return Ui.Dialogs(() => Ui.Field<Button>(form, "btnSave").PerformClick(), answer);
        }

        private object Value(string sql)
        {
            return db.Rows(sql).Rows[0][0];
        }

        [Fact]
        public void OpeningShowsTheAgreementMachinesWorkersFinishedPartsAndANewId()
        {
            // This is the highest WorkOutput ID, and CurrentID shows the next one, 8.
            db.Insert("WorkOutput", new { ID = 7, SalesID = "XS0", Type = "主机", Num = 1 });
            db.Insert("WorkOutputDetail", new { ID = 7, SalesID = "XS1", PageIndex = 0, Num = 300 });
            // This detail row has State 2 and is not counted, so part 1 shows 300 finished rather
            // than 500.
            db.Insert("WorkOutputDetail", new { ID = 6, SalesID = "XS1", PageIndex = 0, Num = 200, State = "2" });
            using (FrmOutput form = Open(lastMainNum: 300))
            {
                Assert.Equal("XS1 增值税发票 1000 1000 300", string.Join(" ", new[] { "lblSalesID", "lblProdName", "lblNum", "lblPrintNum", "lblLastMainNum" }.Select(n => Ui.Field<Label>(form, n).Text)));
                Assert.Equal("30 40", Ui.Field<Label>(form, "lblKAssistantTime").Text + " " + Ui.Field<Label>(form, "lblSAssistantTime").Text);
                Assert.Equal(new[] { "1号机", "2号机", "3号机" }, Ui.Field<ComboBox>(form, "cboMachine").Items.Cast<string>());
                // The worker list ends with a blank entry that clbAssistant lacks; the "worker"
                // refusal selects that blank.
                Assert.Equal(new[] { "吴助手", "郑助手", "周机长", "" }, Ui.Field<ComboBox>(form, "cboWorker").Items.Cast<string>());
                Assert.Equal(new[] { "吴助手", "郑助手", "周机长" }, Ui.Field<CheckedListBox>(form, "clbAssistant").Items.Cast<string>());
                DataGridView grid = Grid(form);
                Assert.Equal(new[] { "1 存根 C000 1000 300", "2 发票联 C001 1000 0" }, grid.Rows.Cast<DataGridViewRow>().Select(r =>
                    string.Join(" ", new[] { "PageNum", "Content", "Code", "PrintNum", "FinishedNum" }.Select(c => Convert.ToString(r.Cells[c].Value)))));
                Assert.Equal(8, Ui.Field<int>(form, "CurrentID"));
            }
        }

        [Fact]
        public void WithoutAPiecesRowTheFormShowsFiveBlankRowsAndRefusesToSave()
        {
            // With no SalesPiece row the grid shows five empty, disabled rows, and the save stops
            // at its first check without writing anything.
            db.Rows("delete from SalesPiece");
            using (FrmOutput form = Open())
            {
                Assert.Equal(5, Grid(form).Rows.Count);
                Assert.False(Grid(form).Enabled);
                Assert.All(Grid(form).Rows.Cast<DataGridViewRow>(), r => Assert.Null(r.Cells["Content"].Value));
                Fill(form);
                Assert.Equal(new[] { "该协议书尚未开单审核!." }, Save(form));
            }
            Assert.Equal(0L, Convert.ToInt64(Value("select count(*) from WorkOutput")));
        }

        /// <summary>
        /// The edit goes through the editing control and CommitEdit, so the form's cell validation
        /// runs; the result is false when that validation cancels the commit.
        /// </summary>
        private static bool TypeCode(FrmOutput form, string code)
        {
            DataGridView grid = Grid(form);
            grid.CurrentCell = grid["Code", 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = code;
            return grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Each case sets the next craft, special type and order kind on JobList; the planned use
        /// expected for part 1 differs by these, with C002's width 500 and weight 55 taken from
        /// CODELIST.
        /// </summary>
        [Theory]
        [InlineData("配页-装订", "", "新单", 7.197870)]
        [InlineData("配页", "", "续单", 6.372870)]
        [InlineData("幅卷", "出租车发票", "新单", 207.594444)]
        [InlineData("幅卷", "二联卷式发票", "新单", 293.761111)]
        [InlineData("幅卷", "", "新单", 20.003704)]
        [InlineData("平装信封", "5号DL", "新单", 13.148056)]
        [InlineData("平装信封", "6号ZL", "新单", 13.536111)]
        [InlineData("卷式信封", "", "新单", 14.312222)]
        public void TypedCodeFillsThePaperAndPlansItsUseByCraft(string craft, string special, string arrange, double planned)
        {
            db.Rows("update JobList set NextCraft=@Craft, SpecialType=@Special, Arrange=@Arrange", new { Craft = craft, Special = special, Arrange = arrange });
            using (FrmOutput form = Open())
            {
                Assert.True(TypeCode(form, "C002"));
                DataGridViewRow row = Grid(form).Rows[0];
                Assert.Equal("胶版纸 70g 500 55", string.Join(" ", new[] { "PaperType", "PaperSpec", "PaperWidth", "PaperWeight" }.Select(c => Convert.ToString(row.Cells[c].Value))));
                // The comparison uses five decimal places because the planned use is a computed
                // double.
                Assert.Equal(planned, Convert.ToDouble(row.Cells["PlanUse"].Value), 5);
            }
        }

        [Fact]
        public void UnknownCodeIsRefusedAndTheCellStaysOpen()
        {
            using (FrmOutput form = Open())
            {
                bool committed = true;
                Assert.Equal(new[] { "没有该编码！请重新输入。" }, Ui.Dialogs(() => committed = TypeCode(form, "C999")));
                Assert.False(committed);
                Assert.True(Grid(form).IsCurrentCellInEditMode);
                // The refused commit leaves the 200 planned in PageDemand in place.
                Assert.Equal(200.0, Convert.ToDouble(Grid(form)["PlanUse", 0].Value));
            }
        }

        [Fact]
        public void NumberBoxesTakeDigitsOnly()
        {
            using (FrmOutput form = Open())
            {
                foreach (string box in new[] { "txtOffset", "txtQuireUp", "txtQuireDown", "txtPitch", "txtInk", "txtLine", "txtNum", "txtAssistantTime" })
                {
                    TextBox text = Ui.Field<TextBox>(form, box);
                    KeyPressEventArgs letter = new KeyPressEventArgs('a');
                    // Ui.Call raises the protected OnKeyPress directly, so the form's handler gets
                    // this same args object and its Handled flag can be read back.
                    Assert.Equal(new[] { "必须为数字！" }, Ui.Dialogs(() => Ui.Call(text, "OnKeyPress", letter)));
                    Assert.True(letter.Handled, box);
                    KeyPressEventArgs digit = new KeyPressEventArgs('7');
                    Assert.Empty(Ui.Dialogs(() => Ui.Call(text, "OnKeyPress", digit)));
                    Assert.False(digit.Handled, box);
                }
            }
        }

        [Fact]
        public void SaveRecordsTheShiftItsPayStockAndProgressInOneGo()
        {
            using (FrmOutput form = Open())
            {
                Fill(form, "1号机", "吴助手");
                Ui.Field<TextBox>(form, "txtAssistantTime").Text = "30";
                Ui.Field<TextBox>(form, "txtOffset").Text = "1";
                Assert.Equal(new[] { Confirm, Saved }, Save(form));
                Assert.True(form.IsDisposed);
            }
            DataRow output = db.Rows("select * from WorkOutput").Rows[0];
            // The assistant column holds the name followed by a space, which is why two spaces
            // follow it in the joined string; Num is 500 with both parts at 500.
            Assert.Equal("1 白班 1号机 周机长 吴助手  系统管理员 主机 XS1 500 1 1 30 1 0",
                string.Join(" ", new[] { "ID", "Shift", "Machine", "Worker", "Assistant", "OPName", "Type", "SalesID", "Num", "CPerson", "APerson", "AssistantTime", "Offset", "State" }.Select(c => output[c].ToString())));
            // The three sums total 149.714448, and the two WorkOutputSum shares below add up to
            // 149.71.
            Assert.Equal(new[] { 129.118126, 12.356322, 8.24 }, new[] { "OutputSum", "AssistantSum", "AddSum" }.Select(c => Math.Round(Convert.ToDouble(output[c]), 6)));
            Assert.Equal(new[] { "吴助手 55.69", "周机长 94.02" }, db.Rows("select * from WorkOutputSum where ID=1 order by Name").Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["PieceSum"]));
            // CurrentPlanUse is 100 for each part: 200 planned for 1000 prints, scaled to the 500
            // done in this shift.
            Assert.Equal(new[] { "0 500 100 C000 100", "1 500 90 C001 100" }, db.Rows("select * from WorkOutputDetail where ID=1 order by PageIndex").Rows.Cast<DataRow>()
                .Select(r => r["PageIndex"] + " " + r["Num"] + " " + r["ActUse"] + " " + r["Code"] + " " + r["CurrentPlanUse"]));
            // Stock on the chosen machine drops by ActUse, so C000 goes from 1000 - 100 = 900 and
            // C001 from 800 - 90 = 710.
            Assert.Equal(new[] { "C000 900", "C001 710" }, db.Rows("select * from StockShop where Machine='1号机' order by Code").Rows.Cast<DataRow>().Select(r => r["Code"] + " " + r["Num"]));
            DataRow agreement = db.Rows("select * from SalesAccount").Rows[0];
            // MainFlag stays 0 because only 500 of the 1000 needed are done, and MainNum records
            // those 500.
            Assert.Equal("0 系统管理员 周机长 500", agreement["MainFlag"] + " " + agreement["AUserMain"] + " " + agreement["OPMain"] + " " + agreement["MainNum"]);
            Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd"), agreement["MainTime"].ToString());
            DataRow hours = db.Rows("select * from EternalCostWorkTime").Rows[0];
            Assert.Equal("1 白班 " + DateTime.Today.ToString("yyyy-MM") + " XS1 主机 1号机 4.42",
                string.Join(" ", new[] { "ID", "Shift", "CostMonth", "SalesID", "Dept", "Device", "WorkTime" }.Select(c => hours[c].ToString())));
        }

        [Fact]
        public void WithoutAssistantsTheOperatorGetsNinetyPercentAndAGongyaoMachineUsesItsOwnRates()
        {
            // This turns 2号机's only stock row into C001 and adds a C000 row, so both parts have
            // stock on that machine.
            db.Rows("update StockShop set Code='C001' where Machine='2号机'");
            db.Insert("StockShop", new { Code = "C000", Machine = "2号机", Num = 500 });
            using (FrmOutput form = Open())
            {
                Fill(form, "2号机");
                Ui.Field<TextBox>(form, "txtOffset").Text = "1";
                Assert.Equal(new[] { Confirm, Saved }, Save(form));
            }
            // With no assistant checked, the lead is the only WorkOutputSum row.
            Assert.Equal(new[] { "周机长 91.74" }, db.Rows("select * from WorkOutputSum").Rows.Cast<DataRow>().Select(r => r["Name"] + " " + r["PieceSum"]));
            Assert.Equal(4.12, Convert.ToDouble(Value("select AddSum from WorkOutput")));
            Assert.Equal(2.97, Convert.ToDouble(Value("select WorkTime from EternalCostWorkTime")));
        }

        [Fact]
        public void APartWithoutPlannedPaperIsSavedAsPlanningNone()
        {
            db.Rows("update PageDemand set PlanUse=null where PageIndex=1");
            using (FrmOutput form = Open())
            {
                Fill(form);
                Assert.Equal(new[] { Confirm, Saved }, Save(form));
            }
            // The part with no plan is saved with 0 for both PlanUse and CurrentPlanUse, while
            // part 0 keeps 200 and 100.
            Assert.Equal(new[] { "0 200 100", "1 0 0" }, db.Rows("select * from WorkOutputDetail order by PageIndex").Rows.Cast<DataRow>()
                .Select(r => r["PageIndex"] + " " + Convert.ToDouble(r["PlanUse"]) + " " + Convert.ToDouble(r["CurrentPlanUse"])));
        }

        [Fact]
        public void MainStageIsFinishedOnceEveryPartIsDone()
        {
            // Earlier output leaves part 0 at 500 and part 1 at 499, so this shift's 500 and 501
            // bring each part to exactly 1000.
            db.Insert("WorkOutput", new { ID = 1, SalesID = "XS1", Type = "主机", Num = 500 });
            db.Insert("WorkOutputDetail", new { ID = 1, SalesID = "XS1", PageIndex = 0, Num = 500 });
            db.Insert("WorkOutputDetail", new { ID = 1, SalesID = "XS1", PageIndex = 1, Num = 499 });
            using (FrmOutput form = Open())
            {
                Fill(form);
                Grid(form)["Num", 1].Value = "501";
                Assert.Equal(new[] { Confirm, Saved }, Save(form));
            }
            // Reaching exactly the needed number is allowed, and once every part reaches it,
            // MainFlag turns 1 and MainNum becomes 1000.
            Assert.Equal("1 1000", Value("select MainFlag from SalesAccount") + " " + Value("select MainNum from SalesAccount"));
        }

        [Theory]
        [InlineData("shift", "班次不能为空!.")]
        [InlineData("machine", "机台不能为空!.")]
        [InlineData("worker", "机长不能为空!.")]
        [InlineData("assistant", "机长与助手不能为同一人!.")]
        [InlineData("code", "编码不能为空！")]
        [InlineData("stock", "第2行编码无库存！请检查")]
        [InlineData("width", "纸宽不能为空！")]
        [InlineData("weight", "克重不能为空！")]
        [InlineData("negative", "数量不能为负数！")]
        [InlineData("too many", "第1联 本次完成数量 + 已完成数量 > 产品需要数量！,请重新输入。")]
        [InlineData("paper", "用纸数不能为空！")]
        [InlineData("empty", "本次完成数量不能全为空或0!.")]
        [InlineData("type", "该机台尚未指定类型,请联系系统管理员！")]
        public void SaveRefusesWithEachChecksOwnMessage(string fault, string refusal)
        {
            // Part 1 already has 400, so adding 601 passes the 1000 needed, while Fill's 500 stays
            // under it.
            db.Insert("WorkOutputDetail", new { ID = 1, SalesID = "XS1", PageIndex = 0, Num = 400 });
            using (FrmOutput form = Open())
            {
                // 3号机 has no Type and 2号机 lacks stock for the second code; every other case uses
                // 1号机, which passes both checks.
                Fill(form, fault == "type" ? "3号机" : fault == "stock" ? "2号机" : "1号机");
                DataGridView grid = Grid(form);
                switch (fault)
                {
                    case "shift": Ui.Field<ComboBox>(form, "cboShift").SelectedIndex = -1; break;
                    case "machine": Ui.Field<ComboBox>(form, "cboMachine").SelectedIndex = -1; break;
                    case "worker": Ui.Field<ComboBox>(form, "cboWorker").SelectedItem = ""; break;
                    // By the list order shown in the opening test, index 2 is the lead worker, so
                    // the lead becomes their own assistant.
                    case "assistant": Ui.Field<CheckedListBox>(form, "clbAssistant").SetItemChecked(2, true); break;
                    case "code": grid["Code", 1].Value = ""; break;
                    case "width": grid["PaperWidth", 1].Value = ""; break;
                    case "weight": grid["PaperWeight", 1].Value = ""; break;
                    case "negative": grid["Num", 0].Value = "-5"; break;
                    case "too many": grid["Num", 0].Value = "601"; break;
                    case "paper": grid["ActUse", 1].Value = ""; break;
                    case "empty": grid["Num", 0].Value = "0"; grid["Num", 1].Value = ""; break;
                }
                // Each fault yields only its own message with no confirmation before it, so all
                // checks run before the save asks anything.
                Assert.Equal(new[] { refusal }, Save(form));
                Assert.False(form.IsDisposed);
            }
            Assert.Equal(0L, Convert.ToInt64(Value("select count(*) from WorkOutput")));
        }

        [Fact]
        public void AFailingStatementRollsAllBackAndTheRetryTakesAFreshId()
        {
            // A WorkOutputSum row already sits under ID 1, the ID the form holds from opening on
            // an empty table, so the first save fails after the confirmation.
            db.Insert("WorkOutputSum", new { ID = 1, Name = "周机长", PieceSum = 1 });
            using (FrmOutput form = Open())
            {
                Fill(form);
                // This row is inserted after opening, so it leaves the form's first attempt on ID
                // 1 and makes the retry take 6.
                db.Insert("WorkOutput", new { ID = 5, SalesID = "XS0", Type = "主机", Num = 1 });
                List<string> messages = Save(form);
                Assert.Equal(Confirm, messages[0]);
                Assert.StartsWith("数据库操作失败！请检查后重新录入\r\n", messages[1]);
                Assert.Equal(2, messages.Count);
                // Only the row the test inserted remains; the details, the stock and MainTime are
                // unchanged, so all of the save's statements were undone together.
                Assert.Equal(1L, Convert.ToInt64(Value("select count(*) from WorkOutput")));
                Assert.Equal(0L, Convert.ToInt64(Value("select count(*) from WorkOutputDetail")));
                Assert.Equal(1800.0, Convert.ToDouble(Value("select sum(Num) from StockShop where Machine='1号机'")));
                Assert.Equal(DBNull.Value, Value("select MainTime from SalesAccount"));

                Assert.Equal(new[] { Confirm, Saved }, Save(form));
            }
            Assert.Equal(new[] { 5L, 6L }, db.Rows("select ID from WorkOutput order by ID").Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r[0])));
            Assert.Equal(2L, Convert.ToInt64(Value("select count(*) from WorkOutputDetail where ID=6")));
        }

        [Fact]
        public void ProgressWindowShowsTheSavedShiftAtOnce()
        {
            // Clicking btnAuditing opens the output form, and the callback fills and saves it; the
            // progress labels are read after it closes.
            FrmState state = new FrmState("XS1", Agreements.Operator);
            state.Show();
            Ui.Dialogs(() => Ui.Field<Button>(state, "btnAuditing").PerformClick(), DialogResult.Yes, f =>
            {
                Fill((FrmOutput)f);
                Ui.Field<Button>(f, "btnSave").PerformClick();
            });
            // 500 of the 1000 needed gives 50%.
            Assert.Equal("主机\r\n50%", Ui.Field<Label>(state, "lblMainProgress").Text);
            Assert.Equal(Agreements.Operator, Ui.Field<Label>(state, "lblAUserMain").Text);
            Assert.StartsWith(DateTime.Today.ToString("yyyy-MM-dd"), Ui.Field<Label>(state, "lblMainTime").Text);
            Assert.Equal("周机长", Ui.Field<Label>(state, "lblMainList").Text);
            state.Dispose();
        }

        [Fact]
        public void ReturnClosesWithoutSaving()
        {
            FrmOutput form = Open();
            Fill(form);
            // The values from Fill are dropped, the form closes and WorkOutput stays empty.
            Ui.Field<Button>(form, "btnExit").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal(0L, Convert.ToInt64(Value("select count(*) from WorkOutput")));
        }
    }
}
