/*
 * Exercises the agreement list window FrmSalesList. Tests seed SalesAccount rows with chosen ages,
 * stage flags, State, MarketFlag and IsExact, open the form, and read the ListView back as
 * number-plus-SalesID strings. They cover the default list shown on opening, the query fields and
 * date ranges, the stage buttons, export to a tab-separated file, and opening a progress window
 * from a row. Dates are built relative to today, so the age rules hold on any run day.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MachineMain.Tests
{
    [Collection("database")]
    public class FrmSalesListTests
    {
        private readonly TestDatabase db;

        public FrmSalesListTests(TestDatabase db)
        {
            this.db = db;
            // A new instance is created for each test, so every test starts with empty tables and
            // seeds only its own agreements.
            db.Clear();
        }

        /// <summary>
        /// A negative daysAgo gives a future day; Agreement uses this to set the delivery date 30
        /// days after the make date.
        /// </summary>
        private static string Day(int daysAgo)
        {
            return DateTime.Today.AddDays(-daysAgo).ToString("yyyy-MM-dd");
        }

        /// <summary>An agreement with every stage flag set to flags unless a column says otherwise.</summary>
        private void Agreement(string salesId, string flags, int daysAgo, string state = "0", string marketFlag = "1", string isExact = "0")
        {
            // flags fills all nine stage columns. In the default list, a row whose flags are all 1
            // or 2 counts as finished, and any 0 keeps it unfinished.
            db.Insert("SalesAccount", new
            {
                SalesID = salesId, State = state, IsExact = isExact, CstName = "客户" + salesId, Name = "产品" + salesId,
                ProdCode = "P" + salesId, CodeType = "新版", Model = "卷式", MakeTime = Day(daysAgo), DeliverDate = Day(daysAgo - 30),
                Num = 1000, UnitNum = 100, Sales = "张三", MarketFlag = marketFlag, PlateFlag = flags, MakeListFlag = flags,
                PublishFilmFlag = flags, ArrangeFlag = flags, MainFlag = flags, BackFlag = flags, InspectFlag = flags,
                WareHouseFlag = flags, SendFlag = flags
            });
        }

        private static FrmSalesList Open()
        {
            // The text after the bar in Tag reaches FrmState as opname, as the activation test
            // checks.
            FrmSalesList form = new FrmSalesList { Tag = @"|系统管理员" };
            form.Show();
            return form;
        }

        private static string[] Listed(FrmSalesList form)
        {
            // The first column is the running number, or a mark for IsExact agreements; the second
            // is the SalesID.
            return Ui.Field<ListView>(form, "lvList").Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void DefaultListShowsRecentUnfinishedInRedThenFinishedInGreen()
        {
            // A3 is unfinished but 120 days old and is left out, while C1 with State 2 and C2 with
            // MarketFlag 0 never appear.
            Agreement("A1", "0", 10);
            Agreement("A2", "0", 5, isExact: "1");
            Agreement("A3", "0", 120);
            Agreement("B1", "1", 200);
            Agreement("B2", "2", 300, isExact: "1");
            Agreement("C1", "0", 1, state: "2");
            Agreement("C2", "0", 1, marketFlag: "0");
            // A4 is undone only at the main stage, and its film flag of 2 does not hold it back.
            db.Insert("SalesAccount", new { SalesID = "A4", State = "0", MarketFlag = "1", MakeTime = Day(2), Num = 10, PlateFlag = "1", MakeListFlag = "1", PublishFilmFlag = "2", ArrangeFlag = "1", MainFlag = "0", BackFlag = "0", InspectFlag = "0", WareHouseFlag = "0", SendFlag = "0" });

            using (FrmSalesList form = Open())
            {
                // IsExact rows show the mark in place of their number, but the count goes on, so
                // A1 is 3 after A4 and A2.
                Assert.Equal(new[] { "1 A4", "急！ A2", "3 A1", "急！ B2", "5 B1" }, Listed(form));
                ListView list = Ui.Field<ListView>(form, "lvList");
                // Unfinished rows are drawn red and finished ones green, and IsExact rows get a
                // yellow background.
                Assert.Equal(Color.Red, list.Items[0].ForeColor);
                Assert.Equal(Color.Yellow, list.Items[1].SubItems[3].BackColor);
                Assert.Equal(Color.Green, list.Items[4].SubItems[3].ForeColor);
                Assert.Equal(Color.Yellow, list.Items[3].SubItems[0].BackColor);
                // A4's stage cells: plate done, market done, job sheet done, film not needed, then main undone.
                Assert.Equal(new[] { Color.Green, Color.Green, Color.Green, Color.DarkGray, Color.Green, Color.Red },
                    Enumerable.Range(12, 6).Select(i => list.Items[0].SubItems[i].BackColor).ToArray());
                // Every stage flag of B2 is 2, shown dark gray, and a row made only of such stages
                // is listed as finished.
                Assert.Equal(Color.DarkGray, list.Items[3].SubItems[21].BackColor);
            }
        }

        [Fact]
        public void DefaultListTakesAtMostTenFinishedAgreements()
        {
            // Twelve finished agreements between 410 and 421 days old go in; ten come out, F21
            // down to F12, numbered from 1.
            for (int i = 10; i < 22; i++) Agreement("F" + i, "1", 400 + i);
            using (FrmSalesList form = Open())
            {
                Assert.Equal(Enumerable.Range(12, 10).Reverse().Select((n, i) => (i + 1) + " F" + n).ToArray(), Listed(form));
            }
        }

        [Fact]
        public void DropDownsHoldCustomersProductsSalesmenAndModels()
        {
            Agreement("A1", "0", 1);
            Agreement("A2", "0", 1, state: "2");
            db.Insert("MarketCustom", new { Name = "华东印务" });
            db.Insert("SalesPerson", new { Name = "李四" });
            db.Insert("PRODMODEL", new { Name = "平张" });
            // A blank model name comes through as an empty item.
            db.Insert("PRODMODEL", new { Name = " " });
            using (FrmSalesList form = Open())
            {
                Func<string, string[]> items = name => Ui.Field<ComboBox>(form, name).Items.Cast<object>().Select(o => o.ToString()).ToArray();
                Assert.Equal(new[] { "华东印务" }, items("cboCustomName"));
                // Product names come from the agreements, and State 2 keeps A2's name out.
                Assert.Equal(new[] { "产品A1" }, items("cboProdName"));
                Assert.Equal(new[] { "李四" }, items("cboSales"));
                Assert.Equal(new[] { "平张", "" }, items("cboModel"));
            }
        }

        [Theory]
        [InlineData("txtSalesID", "A2")]
        [InlineData("cboCustomName", "户A2")]
        [InlineData("cboProdName", "品A2")]
        [InlineData("txtProdCode", "PA2")]
        [InlineData("cboSales", "李四")]
        [InlineData("cboModel", "平张")]
        [InlineData("cboCodeType", "改版")]
        public void QueryFiltersByEachField(string control, string value)
        {
            Agreement("A1", "0", 10);
            db.Insert("PRODMODEL", new { Name = "平张" });
            // A2 differs from A1 in every filtered field, and the customer and product values
            // given are only parts of A2's names, so those two match on containment.
            db.Insert("SalesAccount", new { SalesID = "A2", State = "0", MarketFlag = "1", CstName = "客户A2", Name = "产品A2", ProdCode = "PA2", Sales = "李四", Model = "平张", CodeType = "改版", MakeTime = Day(3), Num = 10 });
            using (FrmSalesList form = Open())
            {
                Ui.Field<Control>(form, control).Text = value;
                Ui.Field<Button>(form, "btnQuery").PerformClick();
                Assert.Equal(new[] { "1 A2" }, Listed(form));
            }
        }

        [Fact]
        public void QueryFiltersByDateRangesAndSortsByTheChosenDate()
        {
            // Make dates are 10, 20 and 40 days back, and the matching delivery dates are 20 and
            // 10 days ahead and 10 days back.
            Agreement("A1", "0", 10);
            Agreement("A2", "1", 20);
            Agreement("A3", "0", 40);
            using (FrmSalesList form = Open())
            {
                Ui.Field<CheckBox>(form, "chkMakeTime").Checked = true;
                Ui.Field<DateTimePicker>(form, "dtpStartMakeTime").Value = DateTime.Today.AddDays(-30);
                Ui.Field<DateTimePicker>(form, "dtpEndMakeTime").Value = DateTime.Today;
                Ui.Field<RadioButton>(form, "radMakeTime").Checked = true;
                Ui.Field<Button>(form, "btnQuery").PerformClick();
                // The finished A2 is listed too, so a query does not split rows by stage, and the
                // newer make date comes first.
                Assert.Equal(new[] { "1 A1", "2 A2" }, Listed(form));

                Ui.Field<CheckBox>(form, "chkMakeTime").Checked = false;
                Ui.Field<CheckBox>(form, "chkDeliverDate").Checked = true;
                Ui.Field<DateTimePicker>(form, "dtpStartDeliverDate").Value = DateTime.Today.AddDays(-15);
                Ui.Field<DateTimePicker>(form, "dtpEndDeliverDate").Value = DateTime.Today.AddDays(30);
                Ui.Field<RadioButton>(form, "radDeliverTime").Checked = true;
                Ui.Field<Button>(form, "btnQuery").PerformClick();
                // Sorted by delivery date with the latest first: A1 is due in 20 days, A2 in 10,
                // and A3 was due 10 days ago.
                Assert.Equal(new[] { "1 A1", "2 A2", "3 A3" }, Listed(form));
            }
        }

        [Theory]
        [InlineData("chkMakeTime", "dtpStartMakeTime", "dtpEndMakeTime", "开单起始日期不能大于截止日期！请重新输入.")]
        [InlineData("chkDeliverDate", "dtpStartDeliverDate", "dtpEndDeliverDate", "交货起始日期不能大于截止日期！请重新输入.")]
        public void QueryRefusesAStartDateAfterItsEndDate(string check, string start, string end, string notice)
        {
            Agreement("A1", "0", 10);
            using (FrmSalesList form = Open())
            {
                Ui.Field<CheckBox>(form, check).Checked = true;
                Ui.Field<DateTimePicker>(form, start).Value = DateTime.Today;
                Ui.Field<DateTimePicker>(form, end).Value = DateTime.Today.AddDays(-1);
                // This filter would drop A1 if the query ran, so A1 still being listed shows that
                // the refused query left the list untouched.
                Ui.Field<TextBox>(form, "txtSalesID").Text = "nothing";
                Assert.Equal(new[] { notice }, Ui.Dialogs(() => Ui.Field<Button>(form, "btnQuery").PerformClick()));
                Assert.Equal(new[] { "1 A1" }, Listed(form));
            }
        }

        [Theory]
        [InlineData("btnMakeList", "MakeListFlag")]
        [InlineData("btnPublishFilm", "PublishFilmFlag")]
        [InlineData("btnArrange", "ArrangeFlag")]
        [InlineData("btnMain", "MainFlag")]
        [InlineData("btnBack", "BackFlag")]
        [InlineData("btnInspect", "InspectFlag")]
        [InlineData("btnWareHouse", "WareHouseFlag")]
        [InlineData("btnSend", "SendFlag")]
        public void StageButtonListsTheAgreementsWithThatStageUndone(string button, string flag)
        {
            Agreement("A1", "1", 400);
            Agreement("A2", "2", 500);
            Agreement("A3", "0", 1, state: "2");
            // A1 is 400 days old yet listed, A3 has State 2 and is left out, and A2's flags of 2
            // are not treated as undone.
            db.Rows("update SalesAccount set " + flag + "='0' where SalesID in ('A1','A3')");
            using (FrmSalesList form = Open())
            {
                Button stage = Ui.Field<Button>(form, button);
                stage.PerformClick();
                Assert.Equal(new[] { "1 A1" }, Listed(form));
                // The clicked button loses its highlight color until Refresh restores it.
                Assert.Equal(SystemColors.Control, stage.BackColor);
                Ui.Field<Button>(form, "btnRefresh").PerformClick();
                Assert.Equal(SystemColors.GradientActiveCaption, stage.BackColor);
            }
        }

        [Fact]
        public void ExportSendsTheHeadersAndEveryRowToExcel()
        {
            Agreement("A1", "0", 10);
            Agreement("B1", "1", 200, isExact: "1");
            // The export writes to the file named by the environment variable set below, and the
            // test then reads it back as tab-separated lines.
            string file = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", file);
            using (FrmSalesList form = Open())
            {
                Ui.Field<Button>(form, "btnExport").PerformClick();
            }
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            // There is one header line and one line per listed agreement; the IsExact row starts
            // with its mark instead of a number.
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("序号\t业务协议书号\t客户名称\t产品名称\t", lines[0]);
            Assert.EndsWith("\t缴库\t送货", lines[0]);
            Assert.StartsWith("1\tA1\t客户A1\t产品A1\tPA1\t新版\t卷式\t", lines[1]);
            Assert.StartsWith("急！\tB1\t", lines[2]);
        }

        [Fact]
        public void GridExportLeavesOutARowDeletedButNotYetAccepted()
        {
            DataTable table = new DataTable("SalesAccount");
            table.Columns.Add("SalesID");
            foreach (string id in new[] { "A1", "A2", "A3" }) table.Rows.Add(id);
            // Accepting first makes the following Delete mark A2 as Deleted instead of removing
            // it, so the row is still in the table when the export runs.
            table.AcceptChanges();
            table.Rows[1].Delete();
            string file = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("EXCEL_STANDIN_FILE", file);
            using (Form form = new Form())
            {
                DataGrid grid = new DataGrid { DataSource = table, Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                // With rows to export, no dialog is raised.
                Assert.Empty(Ui.Dialogs(() => cPublic.ExportToExcel(grid)));
            }
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal(new[] { "SalesID", "A1", "A3" }, lines);
        }

        [Fact]
        public void ExportOfAnEmptyListShowsItsNotice()
        {
            using (FrmSalesList form = Open())
            {
                // With nothing seeded, the list is empty and the export stops at this notice.
                Assert.Equal(new[] { "没有数据!" }, Ui.Dialogs(() => Ui.Field<Button>(form, "btnExport").PerformClick()));
            }
        }

        [Fact]
        public void ActivatingARowOpensItsProgressWindowForTheOperator()
        {
            Agreement("A1", "0", 10);
            using (FrmSalesList form = Open())
            {
                ListView list = Ui.Field<ListView>(form, "lvList");
                list.Items[0].Selected = true;
                string opened = null;
                // Ui.Call raises ItemActivate for the selected row, and the callback inspects the
                // window that activation opens.
                Ui.Dialogs(() => Ui.Call(list, "OnItemActivate", EventArgs.Empty), onForm: f =>
                    opened = f.GetType().Name + " " + Ui.Field<string>(f, "salesid") + " " + Ui.Field<string>(f, "opname"));
                Assert.Equal("FrmState A1 系统管理员", opened);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            FrmSalesList form = Open();
            Ui.Field<Button>(form, "btnExit").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
