/*
 * Seeds the rows that FrmOutputTests treat as one agreement in production. These are the
 * SalesAccount header, its JobList sheet, one PageDemand row for each of two parts, a JobLineList
 * row and the Person row for the operator. Parts 0 and 1 get codes C000 and C001 with 200 planned
 * paper each, and the output tests expect these values in the grid, the stock rows and the saved
 * details.
 */
namespace MachineMain.Tests
{
    /// <summary>Rows of one agreement as the production office enters them.</summary>
    public static class Agreements
    {
        /// <summary>
        /// Used both for the inserted Person row and by the tests, which pass it to the forms and
        /// compare the saved operator columns against it.
        /// </summary>
        public const string Operator = "系统管理员";

        /// <summary>The agreement, its job sheet with two parts, and the operator.</summary>
        public static void Add(TestDatabase db, string salesId, string makeListFlag = "1", string mainFlag = "0")
        {
            db.Insert("Person", new { Name = Operator, Dept = "生产部", SeePrice = "1" });
            db.Insert("SalesAccount", new
            {
                SalesID = salesId, State = "0", CstName = "华东印务", Name = "增值税发票", ProdCode = "P-" + salesId, Model = "卷式",
                MakeTime = "2026-12-01", DeliverDate = "2026-12-20", Num = 1000, PrintNum = 1000, UnitNum = 500, Sales = "张三",
                Price = 0.125, MarketFlag = "1", PlateFlag = "1", MakeListFlag = makeListFlag, PublishFilmFlag = "0",
                ArrangeFlag = "1", MainFlag = mainFlag, BackFlag = "0", InspectFlag = "0", WareHouseFlag = "0", SendFlag = "0"
            });
            db.Insert("JobList", new
            {
                SalesID = salesId, ProdMode = "卷式", ProdCode = "P-" + salesId, Name = "增值税发票", CstName = "华东印务", Num = 1000,
                Unit = "本", PrintNum = 1000, PageNum = 2, ProdWidth = 241, ProdHeight = 93.1, PlateWidth = 482, PlateHeight = 279.4,
                RollSpec = 11, PaperWidth = 500, LeftRightPlate = 2, UpDownPlate = 3, PackNum = 10, Addtion = 50,
                DebugMachineMeter = 100, PrintColor = "四色", Arrange = "新单", SpecialType = "", NextCraft = "配页-装订", RollNum = 2
            });
            // Page indexes 0 and 1 appear in the output form's grid as part numbers 1 and 2.
            for (int page = 0; page < 2; page++)
            {
                db.Insert("PageDemand", new
                {
                    SalesID = salesId, PageIndex = page, Content = page == 0 ? "存根" : "发票联", Paper = "55g白", PaperName = "白色无碳纸",
                    Code = "C00" + page, PaperType = "无碳纸", PaperWidth = 500, PaperWeight = 55, PrintNum = 1000, PlanUse = 200,
                    OutputRate = 0.92, InkColor1 = "黑"
                });
            }
            db.Insert("JobLineList", new { SalesID = salesId, Type = "Roll", RowNo = 1, LeftSpace = 12.7 });
        }
    }
}
