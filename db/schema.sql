-- Tables and the one function that the production office program reads and writes, in database
-- ErpServer. Stage flags hold '0' (not done), '1' (done) or '2' (not needed).

CREATE TABLE SalesAccount (
    SalesID varchar(20) NOT NULL PRIMARY KEY,
    State char(1) NOT NULL DEFAULT '0',
    IsExact char(1) DEFAULT '0',
    CstName nvarchar(100),
    Name nvarchar(100),
    ProdCode varchar(30),
    CodeType nvarchar(20),
    Model nvarchar(50),
    Mspec nvarchar(100),
    Revenue nvarchar(50),
    MakeTime datetime,
    DeliverDate datetime,
    DeliverAdd nvarchar(200),
    Num int,
    PrintNum int,
    UnitNum int,
    UnitName1 nvarchar(10),
    UnitName2 nvarchar(10),
    Price decimal(18, 4),
    Editionfare decimal(18, 2),
    EditionNum int,
    Jam nvarchar(50),
    AlterCode nvarchar(50),
    Roll nvarchar(50),
    Aperture nvarchar(50),
    VAperture nvarchar(50),
    InvoiceCode nvarchar(50),
    SeqStart nvarchar(30),
    SeqEnd nvarchar(30),
    BarCodeStart nvarchar(30),
    BarCodeEnd nvarchar(30),
    Color nvarchar(50),
    Sample nvarchar(50),
    Wrap nvarchar(50),
    OutDia nvarchar(50),
    PrintSide nvarchar(50),
    Aspect nvarchar(50),
    PaperBack nvarchar(50),
    PaperBackPosition nvarchar(50),
    TackNum int,
    TackPosition nvarchar(50),
    Sales nvarchar(20),
    SalesTel varchar(30),
    Cover nvarchar(50),
    BackCover nvarchar(50),
    Cnum nvarchar(50),
    OPUser nvarchar(20),
    Memo nvarchar(500),
    Checker nvarchar(20),
    MarketFlag char(1) NOT NULL DEFAULT '0',
    MarketTime datetime,
    PlateFlag char(1) NOT NULL DEFAULT '0',
    PlateTime datetime,
    AUserPlate nvarchar(20),
    MakeListFlag char(1) NOT NULL DEFAULT '0',
    MakeListTime datetime,
    AUserMakeList nvarchar(20),
    OutPublishFilm char(1) DEFAULT '0',
    PublishFilmFlag char(1) NOT NULL DEFAULT '0',
    PublishFilmTime datetime,
    AUserPublishFilm nvarchar(20),
    ArrangeFlag char(1) NOT NULL DEFAULT '0',
    ArrangeTime datetime,
    AUserArrange nvarchar(20),
    OutSend char(1) DEFAULT '0',
    OutName nvarchar(100),
    MainFlag char(1) NOT NULL DEFAULT '0',
    MainTime datetime,
    AUserMain nvarchar(20),
    OPMain nvarchar(100),
    MainNum int,
    OutSendBack char(1) DEFAULT '0',
    OutFlow nvarchar(100),
    OutNameBack nvarchar(100),
    BackFlag char(1) NOT NULL DEFAULT '0',
    BackTime datetime,
    AUserBack nvarchar(20),
    OPBack nvarchar(100),
    BackNum int,
    InspectFlag char(1) NOT NULL DEFAULT '0',
    InspectTime datetime,
    AUserInspect nvarchar(20),
    OPInspect nvarchar(100),
    InspectNum int,
    WareHouseFlag char(1) NOT NULL DEFAULT '0',
    WareHouseTime datetime,
    AUserWareHouse nvarchar(20),
    WareHouseNum int,
    SendFlag char(1) NOT NULL DEFAULT '0',
    SendTime datetime,
    AUserSend nvarchar(20),
    SendNum int
)

CREATE TABLE MarketCustom (
    Name nvarchar(100) NOT NULL PRIMARY KEY
)

CREATE TABLE SalesPerson (
    Name nvarchar(20) NOT NULL PRIMARY KEY
)

CREATE TABLE PRODMODEL (
    Name nvarchar(50) NOT NULL PRIMARY KEY
)

CREATE TABLE Person (
    Name nvarchar(20) NOT NULL PRIMARY KEY,
    Dept nvarchar(20),
    SeePrice char(1) DEFAULT '0'
)

CREATE TABLE JobFeedBackList (
    ID int IDENTITY(1, 1) NOT NULL PRIMARY KEY,
    ProdCode varchar(30),
    Dept nvarchar(20),
    Content nvarchar(100),
    FeedBackPerson nvarchar(20)
)

CREATE TABLE ProduceArrange (
    SalesID varchar(20) NOT NULL,
    Type nvarchar(10) NOT NULL,
    Name nvarchar(50),
    Memo nvarchar(500)
)

CREATE TABLE EternalSample (
    SalesID varchar(20) NOT NULL,
    Name nvarchar(50),
    Memo nvarchar(200)
)

CREATE TABLE PlateList (
    SalesID varchar(20) NOT NULL PRIMARY KEY,
    OPUser nvarchar(20),
    CstName nvarchar(100),
    Sales nvarchar(20),
    Name nvarchar(100),
    MakeTime datetime,
    Mspec nvarchar(100),
    SampleTime datetime,
    ProdCode varchar(30),
    EditionNum int,
    CodeType nvarchar(20),
    CodeMemo nvarchar(100),
    CodeNeed nvarchar(500),
    Maker nvarchar(20),
    ReceiveTime datetime,
    NeedTime decimal(18, 1),
    FinishTime datetime
)

CREATE TABLE JobList (
    SalesID varchar(20) NOT NULL PRIMARY KEY,
    ProdMode nvarchar(20),
    ProdCode varchar(30),
    Name nvarchar(100),
    CstName nvarchar(100),
    Sales nvarchar(20),
    SalesTel varchar(30),
    OPUser nvarchar(20),
    MakeTime datetime,
    AcceptDate datetime,
    DeliverDate datetime,
    Num int,
    Unit nvarchar(10),
    PrintNum int,
    OverNum int,
    PageNum int,
    PieceNum int,
    FilmNum int,
    ProdWidth decimal(18, 2),
    ProdHeight decimal(18, 2),
    PlateWidth decimal(18, 2),
    PlateHeight decimal(18, 2),
    RollSpec decimal(18, 2),
    PaperWidth decimal(18, 2),
    LeftRightPlate int,
    UpDownPlate int,
    PackNum int,
    PackUnit nvarchar(10),
    Addtion int,
    DebugMachineMeter int,
    PrintColor nvarchar(20),
    Arrange nvarchar(10),
    SpecialType nvarchar(20),
    NextCraft nvarchar(50),
    MakeMode nvarchar(50),
    PrintMode nvarchar(50),
    DataMakeMode nvarchar(50),
    DataColor nvarchar(20),
    PrintSample char(1) DEFAULT '0',
    QuireNum int,
    JamNum int,
    JamPart int,
    JamScale nvarchar(50),
    JamSpecial char(1) DEFAULT '0',
    JamSpecialLength decimal(18, 2),
    JamSpecialLeft decimal(18, 2),
    JamSpecialTop decimal(18, 2),
    RollNum int,
    RollScale nvarchar(50),
    NumberStart nvarchar(30),
    NumberEnd nvarchar(30),
    BarCodeStart nvarchar(30),
    BarCodeEnd nvarchar(30),
    HasBlackMark char(1) DEFAULT '0',
    BlackMarkPosition nvarchar(50),
    BlackMarkCon nvarchar(50),
    Aperture nvarchar(50),
    VAperture nvarchar(50),
    Wrap nvarchar(50),
    OutDia nvarchar(50),
    Aspect nvarchar(50),
    PrintSide nvarchar(50),
    Paperback nvarchar(50),
    PaperbackPosition nvarchar(50),
    TackNum int,
    TackPosition nvarchar(50),
    Cover char(1) DEFAULT '0',
    BackCover char(1) DEFAULT '0',
    EnvelopeMode nvarchar(20),
    EnvelopeSpec nvarchar(50),
    EnvelopeWidth decimal(18, 2),
    EnvelopeHeight decimal(18, 2),
    WindowShape nvarchar(20),
    WindowWidth decimal(18, 2),
    WindowHeight decimal(18, 2),
    WindowLeftSpace decimal(18, 2),
    WindowTopSpace decimal(18, 2),
    Box nvarchar(50),
    BoxSpec nvarchar(50),
    BoxNum int,
    BoxUnit nvarchar(10),
    BoxContent nvarchar(100),
    Seal char(1) DEFAULT '0',
    Pack char(1) DEFAULT '0',
    Kraft char(1) DEFAULT '0',
    SmallNumberUp char(1) DEFAULT '0',
    Glass char(1) DEFAULT '0',
    KOutput decimal(18, 2),
    KAssistant decimal(18, 2),
    SOutput decimal(18, 2),
    SAssistant decimal(18, 2),
    SalesMemo nvarchar(500),
    JobMemo nvarchar(500)
)

CREATE TABLE PageDemand (
    SalesID varchar(20) NOT NULL,
    PageIndex int NOT NULL,
    Content nvarchar(50),
    Paper nvarchar(50),
    PaperName nvarchar(50),
    Code varchar(30),
    PaperType nvarchar(50),
    PaperWidth decimal(18, 2),
    PaperWeight decimal(18, 2),
    PrintNum int,
    PlanUse decimal(18, 2),
    ProdUse decimal(18, 2),
    OutputRate decimal(18, 4),
    SemiUse decimal(18, 2),
    SemiOutputRate decimal(18, 4),
    InkColor1 nvarchar(20),
    InkColor2 nvarchar(20),
    InkColor3 nvarchar(20),
    InkColor4 nvarchar(20),
    InkColor5 nvarchar(20),
    InkColor6 nvarchar(20),
    InkColor7 nvarchar(20),
    BackInkColor1 nvarchar(20),
    BackInkColor2 nvarchar(20),
    BackInkColor3 nvarchar(20),
    BackInkColor4 nvarchar(20),
    PRIMARY KEY (SalesID, PageIndex)
)

CREATE TABLE JobLineList (
    SalesID varchar(20) NOT NULL,
    Type varchar(10) NOT NULL,
    RowNo int NOT NULL,
    LeftSpace decimal(18, 2),
    PRIMARY KEY (SalesID, Type, RowNo)
)

CREATE TABLE SalesPiece (
    SalesID varchar(20) NOT NULL PRIMARY KEY,
    IsFourColor char(1) DEFAULT '0',
    PieceNum decimal(18, 2),
    PitchSpec decimal(18, 4),
    KSpeed int,
    SSpeed int,
    PageNum int,
    SkipNum int,
    KAssistantTime int,
    SAssistantTime int
)

CREATE TABLE EternalMachine (
    Name nvarchar(20) NOT NULL,
    Dept nvarchar(20) NOT NULL,
    Type nvarchar(20),
    ColorLevel varchar(10),
    PRIMARY KEY (Name, Dept)
)

CREATE TABLE EternalWorker (
    Name nvarchar(20) NOT NULL,
    Dept nvarchar(20) NOT NULL,
    PRIMARY KEY (Name, Dept)
)

CREATE TABLE WorkOutput (
    ID int NOT NULL PRIMARY KEY,
    WorkDate datetime,
    Shift nvarchar(10),
    Machine nvarchar(20),
    Worker nvarchar(20),
    Assistant nvarchar(200),
    OPName nvarchar(20),
    Type nvarchar(10),
    SalesID varchar(20),
    Num int,
    CPerson int,
    APerson int,
    AssistantTime int,
    OutputSum decimal(18, 2),
    AssistantSum decimal(18, 2),
    AddSum decimal(18, 2),
    Offset int,
    QuireUp int,
    QuireDown int,
    Pitch int,
    Ink int,
    Line int,
    Single char(1),
    Wash char(1),
    State char(1) NOT NULL DEFAULT '0'
)

CREATE TABLE WorkOutputDetail (
    ID int NOT NULL,
    SalesID varchar(20) NOT NULL,
    PageIndex int NOT NULL,
    PrintNum int,
    Num int,
    ActUse decimal(18, 2),
    Code varchar(30),
    PaperType nvarchar(50),
    PaperWidth decimal(18, 2),
    PaperWeight decimal(18, 2),
    PlanUse decimal(18, 2),
    CurrentPlanUse decimal(18, 2),
    State char(1) NOT NULL DEFAULT '0',
    PRIMARY KEY (ID, PageIndex)
)

CREATE TABLE WorkOutputSum (
    ID int NOT NULL,
    Name nvarchar(20) NOT NULL,
    PieceSum decimal(18, 2),
    PRIMARY KEY (ID, Name)
)

CREATE TABLE StockShop (
    Code varchar(30) NOT NULL,
    Machine nvarchar(20) NOT NULL,
    Num decimal(18, 2),
    PRIMARY KEY (Code, Machine)
)

CREATE TABLE EternalCostWorkTime (
    ID int NOT NULL,
    WorkDate datetime,
    Shift nvarchar(10),
    CostMonth varchar(7),
    SalesID varchar(20),
    Dept nvarchar(20),
    Device nvarchar(20),
    WorkTime decimal(18, 2)
)

CREATE TABLE JobParaPrintColor (
    Name nvarchar(20) NOT NULL PRIMARY KEY,
    OutputRate decimal(18, 4),
    FirstMake int,
    NormalMake int
)

CREATE TABLE CODELIST (
    Code varchar(30) NOT NULL PRIMARY KEY,
    Type nvarchar(50),
    Spec nvarchar(50),
    Width decimal(18, 2),
    Weight decimal(18, 2)
)
GO

-- A new output ID: one above every saved WorkOutput ID, shared by all rows of one save.
CREATE FUNCTION dbo.f_uniqueid() RETURNS int
AS
BEGIN
    RETURN (SELECT COALESCE(MAX(ID), 0) + 1 FROM WorkOutput)
END
GO
