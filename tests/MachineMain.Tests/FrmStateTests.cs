/*
 * Tests the progress window FrmState and the windows it opens against the shared database, reading
 * and driving their private controls by reflection through Ui. Each test starts from agreement
 * XS1, changes the rows it needs, opens a form and clicks its buttons through Click. Click records
 * every message box and hands each other modal window to a callback, which inspects or paints it
 * before it is closed. Sheet tests paint into white bitmaps and check for dark pixels with Inked.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MachineMain.Tests
{
    /// <summary>
    /// Every class in the "database" collection shares the single TestDatabase fixture, and the
    /// assembly turns off parallel runs, so tests never see each other's rows mid-run.
    /// </summary>
    [Collection("database")]
    public class FrmStateTests
    {
        private readonly TestDatabase db;

        public FrmStateTests(TestDatabase db)
        {
            // xUnit builds a new instance for each test, so this runs before every test: Clear
            // empties the tables, then Agreements.Add writes the rows for XS1 that the forms read.
            this.db = db;
            db.Clear();
            Agreements.Add(db, "XS1");
        }

        private static FrmState Open(string salesId = "XS1")
        {
            // Show runs the form's load handling. The caller owns the form and disposes it, unless
            // a test expects the form to close itself.
            FrmState form = new FrmState(salesId, Agreements.Operator);
            form.Show();
            return form;
        }

        /// <summary>Clicks a button of the progress window; the window it opens goes to onForm.</summary>
        private static System.Collections.Generic.List<string> Click(FrmState form, string button, Action<Form> onForm = null, DialogResult answer = DialogResult.OK)
        {
            // Message boxes get answer, which is OK unless a test asks for Yes. The returned list
            // holds their texts in the order they appeared.
            return Ui.Dialogs(() => Ui.Field<Button>(form, button).PerformClick(), answer, onForm);
        }

        private static bool Inked(Bitmap sheet, Rectangle area)
        {
            // Any pixel with brightness under 0.5 counts as ink, and the scan stops at the first
            // one. Sheets are cleared to white first, so an untouched area returns false.
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (sheet.GetPixel(x, y).GetBrightness() < 0.5) return true;
            return false;
        }

        [Fact]
        public void DisplayShowsStagesApproversQuantitiesProgressAndLists()
        {
            // Flags set to '1' are expected green, '0' red and '2' dark gray. Each stage count is
            // shown as a percentage of the 1000 in lblNum, for example MainNum 750 gives 75% and
            // WareHouseNum 250 gives 25%.
            db.Rows("update SalesAccount set PublishFilmFlag='2', ArrangeFlag='0', BackFlag='1', InspectFlag='2', Checker='赵审核', "
                + "AUserMakeList='孙开单', MakeListTime='2026-12-03 11:00:00', MainNum=750, BackNum=500, InspectNum=1000, WareHouseNum=250, "
                + "OutSend='1', OutName='外协印刷厂', OutPublishFilm='1', OutSendBack='1', OutFlow='装订', OutNameBack='外协装订厂', OPBack='吴后道'");
            db.Insert("ProduceArrange", new { SalesID = "XS1", Type = "主机", Name = "1号机", Memo = "注意套准" });
            db.Insert("ProduceArrange", new { SalesID = "XS1", Type = "后道", Name = "装订线", Memo = "按联次装订" });
            using (FrmState form = Open())
            {
                Func<string, Control> c = name => Ui.Field<Control>(form, name);
                Assert.Equal(Color.Green, c("lblPlateFlag").BackColor);
                Assert.Equal(Color.Green, c("lblMakeListFlag").BackColor);
                Assert.Equal(Color.DarkGray, c("lblPublishFilmFlag").BackColor);
                Assert.Equal(Color.Red, c("lblArrangeFlag").BackColor);
                Assert.Equal(Color.Green, c("lblBackFlag").BackColor);
                Assert.Equal(Color.DarkGray, c("lblInspectFlag").BackColor);
                Assert.Equal("赵审核", c("lblAUserMarket").Text);
                Assert.Equal("孙开单 2026-12-03 11:00:00", c("lblAUserMakeList").Text + " " + c("lblMakeListTime").Text);
                Assert.Equal("1000 1000", c("lblNum").Text + " " + c("lblPrintNum").Text);
                Assert.Equal(new[] { "主机\r\n75%", "后道\r\n50%", "首件签样\r\n100%", "缴库\r\n25%", "送货\r\n0%" },
                    new[] { "lblMainProgress", "lblBackProgress", "lblInspectProgress", "lblWareHouseProgress", "lblSendProgress" }.Select(n => c(n).Text));
                // The main list joins its lines with CRLF and leaves an empty line before the
                // arranged machine name. The back list puts OutFlow in brackets after its first
                // word.
                Assert.Equal("外发\r\n外协印刷厂\r\n外发单位出片\r\n\r\n1号机", c("lblMainList").Text);
                Assert.Equal("外发[装订]\r\n外协装订厂\r\n吴后道\r\n装订线", c("lblBackList").Text);
                Assert.Equal("注意套准 按联次装订", c("txtMainMemo").Text + " " + c("txtBackMemo").Text);
            }
        }

        /// <summary>
        /// In these cases, auditing is enabled only when the job sheet flag is '1' and the main
        /// flag is '0'. Preview follows the job sheet flag, and view is enabled only when XS1 has a
        /// sample row.
        /// </summary>
        [Theory]
        [InlineData("1", "0", true, true, true, true)]
        [InlineData("1", "1", false, false, true, false)]
        [InlineData("1", "2", true, false, true, true)]
        [InlineData("0", "0", false, false, false, false)]
        public void ButtonsFollowTheJobSheetMainStageAndSamples(string makeList, string main, bool samples, bool audit, bool preview, bool view)
        {
            db.Rows("update SalesAccount set MakeListFlag=@MakeList, MainFlag=@Main", new { MakeList = makeList, Main = main });
            if (samples) db.Insert("EternalSample", new { SalesID = "XS1", Name = "首件样张" });
            using (FrmState form = Open())
            {
                Assert.Equal(new[] { audit, preview, view },
                    new[] { "btnAuditing", "btnPreview", "btnView" }.Select(n => Ui.Field<Button>(form, n).Enabled));
            }
        }

        [Theory]
        [InlineData("1", true)]
        [InlineData("0", false)]
        [InlineData(null, false)]
        public void AgreementSheetDrawsThePageTableAndPricesOnlyForThoseAllowed(string seePrice, bool priceShown)
        {
            // null: the operator has no Person row.
            db.Rows(seePrice == null ? "delete from Person" : "update Person set SeePrice=@SeePrice", new { SeePrice = seePrice });
            // Created outside the form's using block so that it can still be checked after the
            // form is gone.
            Bitmap sheet = new Bitmap(780, 1120);
            using (FrmState form = Open())
            {
                Click(form, "btnDisplay", f =>
                {
                    Assert.IsType<FrmSalesDetail>(f);
                    using (Graphics g = Graphics.FromImage(sheet))
                    {
                        g.Clear(Color.White);
                        // Paints the agreement directly onto the bitmap by calling the private
                        // PrintProtocol with the sales id, the graphics and the operator.
                        Ui.Call(f, "PrintProtocol", "XS1", g, Agreements.Operator);
                    }
                });
            }
            // This area must be inked in every case. The price area below is inked only when
            // SeePrice is '1'.
            Assert.True(Inked(sheet, new Rectangle(150, 575, 60, 20)), "the first page's content");
            Assert.Equal(priceShown, Inked(sheet, new Rectangle(128, 428, 60, 18)));
        }

        [Fact]
        public void AgreementSheetOfAnUnknownAgreementShowsItsNoticeOnce()
        {
            using (FrmState form = Open())
            {
                // The agreement row is deleted after the progress window has loaded, so only the
                // detail window finds it missing.
                db.Rows("delete from SalesAccount");
                System.Collections.Generic.List<string> messages = Click(form, "btnDisplay", f =>
                {
                    // Three repaints of the sheet must still produce a single notice.
                    for (int i = 0; i < 3; i++) Ui.Field<PictureBox>(f, "picProtocol").Refresh();
                });
                Assert.Equal(new[] { "没有该单据号！请重新输入。" }, messages);
            }
        }

        [Theory]
        [InlineData("agreement")]
        [InlineData("plate")]
        public void AgreementAndPlateSheetsArePaintedOnlyWhenAsked(string sheetName)
        {
            db.Insert("PlateList", new { SalesID = "XS1", CstName = "华东印务" });
            int paints = 0;
            // The plate window is built from the PlateList rows rather than from a sales id.
            using (Form form = sheetName == "agreement" ? new FrmSalesDetail("XS1", Agreements.Operator) : (Form)new FrmPlateDetail(db.Rows("select * from PlateList")))
            {
                form.Show();
                PictureBox sheet = Ui.Field<PictureBox>(form, "picProtocol");
                // Counts every paint of the sheet from here on. Refresh forces exactly one paint.
                sheet.Paint += (sender, e) => paints++;
                sheet.Refresh();
                // A sheet that asks for another paint while it paints is painted again here.
                sheet.Update();
            }
            // A count of 1 shows that painting the sheet does not invalidate it again.
            Assert.Equal(1, paints);
        }

        [Fact]
        public void SamplesOpenInTheViewer()
        {
            db.Insert("EternalSample", new { SalesID = "XS1", Name = "首件样张" });
            db.Insert("EternalSample", new { SalesID = "XS1", Name = "末件样张" });
            // This row belongs to another agreement and must not appear, while the two XS1 samples
            // keep their insert order.
            db.Insert("EternalSample", new { SalesID = "XS2", Name = "别的" });
            string[] shown = null;
            using (FrmState form = Open())
            {
                Click(form, "btnView", f => shown = ((DataTable)Ui.Field<DataGrid>(f, "dgSample").DataSource).Rows.Cast<DataRow>().Select(r => r["Name"].ToString()).ToArray());
            }
            Assert.Equal(new[] { "首件样张", "末件样张" }, shown);
        }

        [Fact]
        public void PlateRoutingSheetNeedsAPlateRowAndWrapsTheRequirements()
        {
            using (FrmState form = Open())
            {
                // Without a PlateList row only the notice appears, and onForm must never run.
                Assert.Equal(new[] { "该协议书尚未有流转单！" }, Click(form, "btnPlate", f => Assert.Fail("opened without a plate row")));
                db.Insert("PlateList", new { SalesID = "XS1", CstName = "华东印务", CodeNeed = new string('版', 100) });
                Bitmap sheet = new Bitmap(780, 1120);
                Click(form, "btnPlate", f =>
                {
                    using (Graphics g = Graphics.FromImage(sheet))
                    {
                        g.Clear(Color.White);
                        Ui.Call(f, "PrintProtocol", Ui.Field<DataTable>(f, "PlateTable"), g);
                    }
                });
                // 100 wide characters, 36 to a line: three lines under the heading, none past the box.
                Assert.True(Inked(sheet, new Rectangle(80, 470, 200, 10)), "third line");
                // A strip at the right edge of the 780-wide sheet must stay white.
                Assert.False(Inked(sheet, new Rectangle(745, 420, 30, 100)), "text past the box edge");
            }
        }

        [Fact]
        public void JobSheetPreviewPrintsTheSalesIdBarCodeZoomsWithinBoundsAndClosesBoth()
        {
            // No using block here, because the exit button is expected to dispose the form.
            FrmState form = Open();
            System.Collections.Generic.List<string> messages = Click(form, "btnPreview", f =>
            {
                PrintDocument document = Ui.Field<PrintDocument>(f, "pdoc");
                // PreviewPrintController renders the pages into memory instead of sending them to
                // a printer, and GetPreviewPageInfo returns one entry per page.
                PreviewPrintController preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                Assert.Single(preview.GetPreviewPageInfo());
                Assert.Equal("XS1", Ui.Field<CBarCode>(f, "barcode").BarCode);

                PrintPreviewControl control = Ui.Field<PrintPreviewControl>(f, "printPreviewControl1");
                // Twelve clicks go past the limits, so the zoom must stop at 5.5 going up and at
                // 0.5 going down.
                for (int i = 0; i < 12; i++) Ui.Field<ToolStripButton>(f, "btnZoomBig").PerformClick();
                Assert.Equal(5.5, control.Zoom);
                for (int i = 0; i < 12; i++) Ui.Field<ToolStripButton>(f, "btnZoomSmall").PerformClick();
                Assert.Equal(0.5, control.Zoom);
                Ui.Field<ToolStripButton>(f, "btnExit").PerformClick();
                Assert.True(f.IsDisposed || !f.Visible);
            });
            Assert.Empty(messages);
            // Closing the preview also disposes the progress window that opened it.
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void JobSheetDrawsTheSpecialCreaseFromItsLeftAndTopWithItsLength()
        {
            // No where clause, so every JobList row gets the crease values.
            db.Rows("update JobList set JamSpecial='1', JamSpecialLength=200, JamSpecialLeft=50, JamSpecialTop=100");
            Bitmap sheet = new Bitmap(964, 1220);
            using (FrmJobViewEx form = new FrmJobViewEx("XS1"))
            using (Graphics g = Graphics.FromImage(sheet))
            {
                g.Clear(Color.White);
                PrintDocument document = Ui.Field<PrintDocument>(form, "pdoc");
                Rectangle page = new Rectangle(0, 0, 964, 1220);
                // Calls the private print handler directly, with a page the size of the bitmap, so
                // no printer is involved.
                Ui.Call(form, "pdoc_PrintPage", document, new PrintPageEventArgs(g, page, page, document.DefaultPageSettings));
            }
            // The 500 mm paper is drawn 350 units wide from (70, 210), so 0.7 units a millimetre:
            // the crease runs along y 210 + 70 from x 70 + 35 for 140 units.
            Func<int, bool> blue = x => Enumerable.Range(279, 3).Any(y => sheet.GetPixel(x, y).B > 150 && sheet.GetPixel(x, y).R < 120);
            // Range(11, 9) times 10 samples x = 110 to 190, inside the crease that runs from x 105
            // to 245. Each sample looks for a blue pixel in rows 279 to 281.
            Assert.All(Enumerable.Range(11, 9).Select(i => i * 10), x => Assert.True(blue(x), "crease at x " + x));
        }

        [Fact]
        public void FeedbackListsFourNotesByDepartmentAndSavesANewOne()
        {
            // Five notes are inserted, but four are expected in the list, in the order shown, and
            // note d is absent.
            foreach (string[] note in new[] { new[] { "质检部", "a" }, new[] { "主机", "b" }, new[] { "后道", "c" }, new[] { "主机", "d" }, new[] { "仓库", "e" } })
            {
                db.Insert("JobFeedBackList", new { ProdCode = "P-XS1", Dept = note[0], Content = note[1] });
            }
            FrmState form = Open();
            string listed = null;
            System.Collections.Generic.List<string> messages = Click(form, "btnFeedBack", f =>
            {
                listed = Ui.Field<RichTextBox>(f, "txtOldFeedBack").Text;
                // The surrounding spaces are typed on purpose, because the saved content is
                // expected without them.
                Ui.Field<RichTextBox>(f, "txtFeedBack").Text = "  第二联偏色 ";
                Ui.Field<Button>(f, "btnPut").PerformClick();
            }, DialogResult.Yes);
            // The Replace calls turn both LF and CRLF line ends into CRLF, so the comparison does
            // not depend on which one the text box returns.
            Assert.Equal("仓库:e\r\n后道:c\r\n质检部:a\r\n主机:b\r\n", listed.Replace("\n", "\r\n").Replace("\r\r", "\r"));
            Assert.Equal(new[] { "你确认 要提交[反馈意见]？", "提交成功！" }, messages);
            DataRow saved = db.Rows("select * from JobFeedBackList where Content like '第二联%'").Rows[0];
            // The department comes from the operator's Person row. The next test, which has no
            // Person row, expects it empty.
            Assert.Equal("P-XS1 生产部 第二联偏色 " + Agreements.Operator, saved["ProdCode"] + " " + saved["Dept"] + " " + saved["Content"] + " " + saved["FeedBackPerson"]);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void FeedbackOfAnOperatorWithoutAPersonRowIsSavedWithoutADepartment()
        {
            db.Rows("delete from Person");
            using (FrmFeedBack form = new FrmFeedBack("P-XS1", Agreements.Operator))
            {
                form.Show();
                Ui.Field<RichTextBox>(form, "txtFeedBack").Text = "偏色";
                Assert.Equal(new[] { "你确认 要提交[反馈意见]？", "提交成功！" }, Ui.Dialogs(() => Ui.Field<Button>(form, "btnPut").PerformClick(), DialogResult.Yes));
            }
            DataRow saved = db.Rows("select * from JobFeedBackList").Rows[0];
            // The empty department leaves two spaces between the id and the content.
            Assert.Equal("P-XS1  偏色", saved["ProdCode"] + " " + saved["Dept"] + " " + saved["Content"]);
        }

        [Theory]
        [InlineData(" ", "反馈意见不能为空！")]
        [InlineData("a", "反馈意见超长！请检查")]
        public void FeedbackRefusesAnEmptyOrOverlongNote(string text, string refusal)
        {
            // " " shows that a note made only of whitespace is refused as empty, and 101
            // characters is refused as too long.
            string note = text == "a" ? new string('a', 101) : text;
            using (FrmFeedBack form = new FrmFeedBack("P-XS1", Agreements.Operator))
            {
                form.Show();
                Ui.Field<RichTextBox>(form, "txtFeedBack").Text = note;
                Assert.Equal(new[] { refusal }, Ui.Dialogs(() => Ui.Field<Button>(form, "btnPut").PerformClick()));
                Ui.Field<Button>(form, "btnExit").PerformClick();
                Assert.True(form.IsDisposed);
            }
            // Neither refused note may reach the table.
            Assert.Equal(0, db.Rows("select * from JobFeedBackList").Rows.Count);
        }

        [Fact]
        public void ExitClosesTheProgressWindow()
        {
            FrmState form = Open();
            Ui.Field<Button>(form, "btnExit").PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
