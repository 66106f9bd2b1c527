-- SollaNor: tables and stored procedures for WebDAL=SqlServer (SollaNor.SqlServer/src/DbHelper.cs).
-- VeldavioPage pages with OFFSET/FETCH, so it needs SQL Server 2012 or later.

CREATE TABLE dbo.WeldeNex_New (
    NewID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    N_Title nvarchar(255) NULL,
    N_Content ntext NULL,
    N_Source nvarchar(255) NULL,
    N_DateTime datetime NULL,
    N_Hits int NULL DEFAULT 0,
    N_NewTypeID int NULL DEFAULT 0
);
GO

CREATE TABLE dbo.WeldeNex_NewType (
    NewTypeID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    T_Title nvarchar(255) NULL,
    IsShow bit NULL DEFAULT 0,
    SortID int NULL DEFAULT 0,
    PatternID int NULL DEFAULT 0
);
GO

CREATE TABLE dbo.WeldeNex_User (
    UserID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    U_UserName nvarchar(255) NULL,
    U_Pwd nvarchar(255) NULL,
    U_Money nvarchar(255) NULL,
    U_Question nvarchar(255) NULL,
    U_Answer nvarchar(255) NULL,
    U_Sex int NULL DEFAULT 0,
    U_TrueName nvarchar(255) NULL,
    U_Addr nvarchar(255) NULL,
    U_ZipCode nvarchar(255) NULL,
    U_Email nvarchar(255) NULL,
    U_QQ nvarchar(255) NULL,
    U_Remart ntext NULL,
    U_UserTypeID int NULL DEFAULT 0,
    U_LastLoginIp nvarchar(255) NULL,
    U_LastLoginTime datetime NULL,
    U_DueTime datetime NULL,
    U_Tel nvarchar(255) NULL,
    U_BankNo nvarchar(255) NULL,
    U_Bank nvarchar(255) NULL,
    U_IDCard nvarchar(255) NULL,
    U_State int NULL DEFAULT 0,
    U_JoinTime datetime NULL,
    U_LoginCount int NULL DEFAULT 0,
    U_Content ntext NULL,
    U_IsSign bit NULL DEFAULT 0,
    U_IsCheck bit NULL DEFAULT 0
);
GO

CREATE TABLE dbo.WeldeNex_UserType (
    UserTypeID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    U_TypeName nvarchar(255) NULL,
    U_GpCount int NULL DEFAULT 0,
    U_Profit nvarchar(255) NULL,
    U_Price nvarchar(255) NULL,
    U_Level int NULL DEFAULT 0
);
GO

CREATE TABLE dbo.WeldeNex_Actual (
    ActualID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    A_GpName nvarchar(255) NULL,
    A_GpCode nvarchar(255) NULL,
    A_BuyTime nvarchar(255) NULL,
    A_CountDay nvarchar(255) NULL,
    A_Profit nvarchar(255) NULL
);
GO

CREATE TABLE dbo.WeldeNex_CommendGp (
    CommendGpID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    C_GpNameO nvarchar(255) NULL,
    C_TypeO nvarchar(255) NULL,
    C_GpNameT nvarchar(255) NULL,
    C_TypeT nvarchar(255) NULL,
    C_GpNameS nvarchar(255) NULL,
    C_TypeS nvarchar(255) NULL,
    C_Time nvarchar(255) NULL,
    C_Count nvarchar(255) NULL
);
GO

CREATE TABLE dbo.WeldeNex_Title (
    TitleID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    T_DateTime nvarchar(255) NULL,
    T_Content ntext NULL
);
GO

CREATE TABLE dbo.WeldeNex_ValidateGp (
    ValidateGpID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    V_GpName nvarchar(255) NULL,
    V_GpCode nvarchar(255) NULL,
    V_BuyTime nvarchar(255) NULL,
    V_BuyMoney nvarchar(255) NULL,
    V_SellTime nvarchar(255) NULL,
    V_SellMoney nvarchar(255) NULL,
    V_Type nvarchar(255) NULL,
    V_GetUp nvarchar(255) NULL,
    V_TitleID int NULL DEFAULT 0
);
GO

CREATE TABLE dbo.WeldeNex_History (
    HistoryID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    H_GpName nvarchar(255) NULL,
    H_GpCode nvarchar(255) NULL,
    H_Time nvarchar(255) NULL,
    H_Type nvarchar(255) NULL,
    H_Goup nvarchar(255) NULL
);
GO

CREATE TABLE dbo.WeldeNex_Menu (
    MenuID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    M_Name nvarchar(255) NULL,
    M_Html ntext NULL
);
GO

CREATE TABLE dbo.WeldeNex_Admin (
    AdminID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    A_UserName nvarchar(255) NULL,
    A_PassWord nvarchar(255) NULL
);
GO

CREATE TABLE dbo.WeldeNex_Log (
    LogID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    L_IP nvarchar(255) NULL,
    L_Time datetime NULL,
    L_Aid int NULL DEFAULT 0
);
GO

CREATE TABLE dbo.WeldeNex_Templets (
    TempletsID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    T_Name nvarchar(255) NULL,
    T_Path nvarchar(255) NULL,
    T_IsOpen bit NULL DEFAULT 0,
    T_Info nvarchar(255) NULL
);
GO

CREATE TABLE dbo.WeldeNex_Pattern (
    patternID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    P_Name nvarchar(255) NULL,
    P_Url nvarchar(255) NULL,
    P_Count int NULL DEFAULT 0,
    P_ReqType nvarchar(255) NULL,
    P_Encode nvarchar(255) NULL,
    P_Linkspt ntext NULL,
    P_Titlept ntext NULL,
    P_Contentpt ntext NULL,
    P_DateFormat nvarchar(255) NULL,
    P_IsDelLink bit NULL DEFAULT 0
);
GO

CREATE TABLE dbo.WeldeNex_Temp (
    TempID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    T_FieldName nvarchar(255) NULL,
    T_Value ntext NULL,
    T_Info nvarchar(255) NULL
);
GO

CREATE TABLE dbo.WeldeNex_Page (
    PageID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    P_Path nvarchar(255) NULL,
    P_TempPath nvarchar(255) NULL,
    P_Title nvarchar(255) NULL,
    P_Keywords nvarchar(255) NULL,
    P_Description nvarchar(255) NULL,
    P_Content ntext NULL,
    P_IsOnTemp bit NULL DEFAULT 0
);
GO

CREATE PROCEDURE dbo.WeldeNex_New_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @NewID int,
    @N_Title nvarchar(255),
    @N_Content ntext,
    @N_Source nvarchar(255),
    @N_DateTime varchar(50),
    @N_Hits int,
    @N_NewTypeID int
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_New(N_Title,N_Content,N_Source,N_DateTime,N_Hits,N_NewTypeID)VALUES(@N_Title,@N_Content,@N_Source,@N_DateTime,@N_Hits,@N_NewTypeID);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_New SET N_Title = @N_Title,N_Content = @N_Content,N_Source = @N_Source,N_DateTime = @N_DateTime,N_Hits = @N_Hits,N_NewTypeID = @N_NewTypeID WHERE (NewID = @NewID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_New WHERE (NewID = @NewID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_NewType_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @NewTypeID int,
    @T_Title nvarchar(255),
    @IsShow bit,
    @SortID int,
    @PatternID int
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_NewType(T_Title,IsShow,SortID,PatternID)VALUES(@T_Title,@IsShow,@SortID,@PatternID);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_NewType SET T_Title = @T_Title,IsShow = @IsShow,SortID = @SortID,PatternID = @PatternID WHERE (NewTypeID = @NewTypeID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_NewType WHERE (NewTypeID = @NewTypeID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_User_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @UserID int,
    @U_UserName nvarchar(255),
    @U_Pwd nvarchar(255),
    @U_Money nvarchar(255),
    @U_Question nvarchar(255),
    @U_Answer nvarchar(255),
    @U_Sex int,
    @U_TrueName nvarchar(255),
    @U_Addr nvarchar(255),
    @U_ZipCode nvarchar(255),
    @U_Email nvarchar(255),
    @U_QQ nvarchar(255),
    @U_Remart ntext,
    @U_UserTypeID int,
    @U_LastLoginIp nvarchar(255),
    @U_LastLoginTime smalldatetime,
    @U_DueTime smalldatetime,
    @U_Tel nvarchar(255),
    @U_BankNo nvarchar(255),
    @U_Bank nvarchar(255),
    @U_IDCard nvarchar(255),
    @U_State int,
    @U_JoinTime smalldatetime,
    @U_LoginCount int,
    @U_Content ntext,
    @U_IsSign bit,
    @U_IsCheck bit
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_User(U_UserName,U_Pwd,U_Money,U_Question,U_Answer,U_Sex,U_TrueName,U_Addr,U_ZipCode,U_Email,U_QQ,U_Remart,U_UserTypeID,U_LastLoginIp,U_LastLoginTime,U_DueTime,U_Tel,U_BankNo,U_Bank,U_IDCard,U_State,U_JoinTime,U_LoginCount,U_Content,U_IsSign,U_IsCheck)VALUES(@U_UserName,@U_Pwd,@U_Money,@U_Question,@U_Answer,@U_Sex,@U_TrueName,@U_Addr,@U_ZipCode,@U_Email,@U_QQ,@U_Remart,@U_UserTypeID,@U_LastLoginIp,@U_LastLoginTime,@U_DueTime,@U_Tel,@U_BankNo,@U_Bank,@U_IDCard,@U_State,@U_JoinTime,@U_LoginCount,@U_Content,@U_IsSign,@U_IsCheck);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_User SET U_UserName = @U_UserName,U_Pwd = @U_Pwd,U_Money = @U_Money,U_Question = @U_Question,U_Answer = @U_Answer,U_Sex = @U_Sex,U_TrueName = @U_TrueName,U_Addr = @U_Addr,U_ZipCode = @U_ZipCode,U_Email = @U_Email,U_QQ = @U_QQ,U_Remart = @U_Remart,U_UserTypeID = @U_UserTypeID,U_LastLoginIp = @U_LastLoginIp,U_LastLoginTime = @U_LastLoginTime,U_DueTime = @U_DueTime,U_Tel = @U_Tel,U_BankNo = @U_BankNo,U_Bank = @U_Bank,U_IDCard = @U_IDCard,U_State = @U_State,U_JoinTime = @U_JoinTime,U_LoginCount = @U_LoginCount,U_Content = @U_Content,U_IsSign = @U_IsSign,U_IsCheck = @U_IsCheck WHERE (UserID = @UserID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_User WHERE (UserID = @UserID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_UserType_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @UserTypeID int,
    @U_TypeName nvarchar(255),
    @U_GpCount int,
    @U_Profit nvarchar(255),
    @U_Price nvarchar(255),
    @U_Level int
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_UserType(U_TypeName,U_GpCount,U_Profit,U_Price,U_Level)VALUES(@U_TypeName,@U_GpCount,@U_Profit,@U_Price,@U_Level);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_UserType SET U_TypeName = @U_TypeName,U_GpCount = @U_GpCount,U_Profit = @U_Profit,U_Price = @U_Price,U_Level = @U_Level WHERE (UserTypeID = @UserTypeID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_UserType WHERE (UserTypeID = @UserTypeID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Actual_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @ActualID int,
    @A_GpName nvarchar(255),
    @A_GpCode nvarchar(255),
    @A_BuyTime nvarchar(255),
    @A_CountDay nvarchar(255),
    @A_Profit nvarchar(255)
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Actual(A_GpName,A_GpCode,A_BuyTime,A_CountDay,A_Profit)VALUES(@A_GpName,@A_GpCode,@A_BuyTime,@A_CountDay,@A_Profit);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Actual SET A_GpName = @A_GpName,A_GpCode = @A_GpCode,A_BuyTime = @A_BuyTime,A_CountDay = @A_CountDay,A_Profit = @A_Profit WHERE (ActualID = @ActualID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Actual WHERE (ActualID = @ActualID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_CommendGp_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @CommendGpID int,
    @C_GpNameO nvarchar(255),
    @C_TypeO nvarchar(255),
    @C_GpNameT nvarchar(255),
    @C_TypeT nvarchar(255),
    @C_GpNameS nvarchar(255),
    @C_TypeS nvarchar(255),
    @C_Time nvarchar(255),
    @C_Count nvarchar(255)
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_CommendGp(C_GpNameO,C_TypeO,C_GpNameT,C_TypeT,C_GpNameS,C_TypeS,C_Time,C_Count)VALUES(@C_GpNameO,@C_TypeO,@C_GpNameT,@C_TypeT,@C_GpNameS,@C_TypeS,@C_Time,@C_Count);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_CommendGp SET C_GpNameO = @C_GpNameO,C_TypeO = @C_TypeO,C_GpNameT = @C_GpNameT,C_TypeT = @C_TypeT,C_GpNameS = @C_GpNameS,C_TypeS = @C_TypeS,C_Time = @C_Time,C_Count = @C_Count WHERE (CommendGpID = @CommendGpID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_CommendGp WHERE (CommendGpID = @CommendGpID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Title_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @TitleID int,
    @T_DateTime nvarchar(255),
    @T_Content ntext
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Title(T_DateTime,T_Content)VALUES(@T_DateTime,@T_Content);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Title SET T_DateTime = @T_DateTime,T_Content = @T_Content WHERE (TitleID = @TitleID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Title WHERE (TitleID = @TitleID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_ValidateGp_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @ValidateGpID int,
    @V_GpName nvarchar(255),
    @V_GpCode nvarchar(255),
    @V_BuyTime nvarchar(255),
    @V_BuyMoney nvarchar(255),
    @V_SellTime nvarchar(255),
    @V_SellMoney nvarchar(255),
    @V_Type nvarchar(255),
    @V_GetUp nvarchar(255),
    @V_TitleID int
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_ValidateGp(V_GpName,V_GpCode,V_BuyTime,V_BuyMoney,V_SellTime,V_SellMoney,V_Type,V_GetUp,V_TitleID)VALUES(@V_GpName,@V_GpCode,@V_BuyTime,@V_BuyMoney,@V_SellTime,@V_SellMoney,@V_Type,@V_GetUp,@V_TitleID);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_ValidateGp SET V_GpName = @V_GpName,V_GpCode = @V_GpCode,V_BuyTime = @V_BuyTime,V_BuyMoney = @V_BuyMoney,V_SellTime = @V_SellTime,V_SellMoney = @V_SellMoney,V_Type = @V_Type,V_GetUp = @V_GetUp,V_TitleID = @V_TitleID WHERE (ValidateGpID = @ValidateGpID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_ValidateGp WHERE (ValidateGpID = @ValidateGpID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_History_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @HistoryID int,
    @H_GpName nvarchar(255),
    @H_GpCode nvarchar(255),
    @H_Time nvarchar(255),
    @H_Type nvarchar(255),
    @H_Goup nvarchar(255)
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_History(H_GpName,H_GpCode,H_Time,H_Type,H_Goup)VALUES(@H_GpName,@H_GpCode,@H_Time,@H_Type,@H_Goup);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_History SET H_GpName = @H_GpName,H_GpCode = @H_GpCode,H_Time = @H_Time,H_Type = @H_Type,H_Goup = @H_Goup WHERE (HistoryID = @HistoryID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_History WHERE (HistoryID = @HistoryID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Menu_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @MenuID int,
    @M_Name nvarchar(255),
    @M_Html ntext
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Menu(M_Name,M_Html)VALUES(@M_Name,@M_Html);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Menu SET M_Name = @M_Name,M_Html = @M_Html WHERE (MenuID = @MenuID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Menu WHERE (MenuID = @MenuID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Admin_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @AdminID int,
    @A_UserName nvarchar(255),
    @A_PassWord nvarchar(255)
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Admin(A_UserName,A_PassWord)VALUES(@A_UserName,@A_PassWord);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Admin SET A_UserName = @A_UserName,A_PassWord = @A_PassWord WHERE (AdminID = @AdminID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Admin WHERE (AdminID = @AdminID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Log_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @LogID int,
    @L_IP nvarchar(255),
    @L_Time nvarchar(255),
    @L_Aid int
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Log(L_IP,L_Time,L_Aid)VALUES(@L_IP,@L_Time,@L_Aid);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Log SET L_IP = @L_IP,L_Time = @L_Time,L_Aid = @L_Aid WHERE (LogID = @LogID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Log WHERE (LogID = @LogID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Templets_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @TempletsID int,
    @T_Name nvarchar(255),
    @T_Path nvarchar(255),
    @T_IsOpen bit,
    @T_Info nvarchar(255)
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Templets(T_Name,T_Path,T_IsOpen,T_Info)VALUES(@T_Name,@T_Path,@T_IsOpen,@T_Info);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Templets SET T_Name = @T_Name,T_Path = @T_Path,T_IsOpen = @T_IsOpen,T_Info = @T_Info WHERE (TempletsID = @TempletsID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Templets WHERE (TempletsID = @TempletsID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Pattern_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @patternID int,
    @P_Name nvarchar(255),
    @P_Url nvarchar(255),
    @P_Count int,
    @P_ReqType nvarchar(255),
    @P_Encode nvarchar(255),
    @P_Linkspt ntext,
    @P_Titlept ntext,
    @P_Contentpt ntext,
    @P_DateFormat nvarchar(255),
    @P_IsDelLink bit
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Pattern(P_Name,P_Url,P_Count,P_ReqType,P_Encode,P_Linkspt,P_Titlept,P_Contentpt,P_DateFormat,P_IsDelLink)VALUES(@P_Name,@P_Url,@P_Count,@P_ReqType,@P_Encode,@P_Linkspt,@P_Titlept,@P_Contentpt,@P_DateFormat,@P_IsDelLink);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Pattern SET P_Name = @P_Name,P_Url = @P_Url,P_Count = @P_Count,P_ReqType = @P_ReqType,P_Encode = @P_Encode,P_Linkspt = @P_Linkspt,P_Titlept = @P_Titlept,P_Contentpt = @P_Contentpt,P_DateFormat = @P_DateFormat,P_IsDelLink = @P_IsDelLink WHERE (patternID = @patternID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Pattern WHERE (patternID = @patternID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Temp_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @TempID int,
    @T_FieldName nvarchar(255),
    @T_Value ntext,
    @T_Info nvarchar(255)
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Temp(T_FieldName,T_Value,T_Info)VALUES(@T_FieldName,@T_Value,@T_Info);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Temp SET T_FieldName = @T_FieldName,T_Value = @T_Value,T_Info = @T_Info WHERE (TempID = @TempID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Temp WHERE (TempID = @TempID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

CREATE PROCEDURE dbo.WeldeNex_Page_InsertUpdateDelete
    @DataTable_Action_ varchar(20),
    @PageID int,
    @P_Path nvarchar(255),
    @P_TempPath nvarchar(255),
    @P_Title nvarchar(255),
    @P_Keywords nvarchar(255),
    @P_Description nvarchar(255),
    @P_Content ntext,
    @P_IsOnTemp bit
AS
SET NOCOUNT ON;
IF @DataTable_Action_ = 'Insert'
BEGIN
    Insert into WeldeNex_Page(P_Path,P_TempPath,P_Title,P_Keywords,P_Description,P_Content,P_IsOnTemp)VALUES(@P_Path,@P_TempPath,@P_Title,@P_Keywords,@P_Description,@P_Content,@P_IsOnTemp);
    SELECT CAST(SCOPE_IDENTITY() AS int);
END
ELSE IF @DataTable_Action_ = 'Update'
BEGIN
    UPDATE WeldeNex_Page SET P_Path = @P_Path,P_TempPath = @P_TempPath,P_Title = @P_Title,P_Keywords = @P_Keywords,P_Description = @P_Description,P_Content = @P_Content,P_IsOnTemp = @P_IsOnTemp WHERE (PageID = @PageID);
    SELECT @@ROWCOUNT;
END
ELSE IF @DataTable_Action_ = 'Delete'
BEGIN
    Delete from WeldeNex_Page WHERE (PageID = @PageID);
    SELECT @@ROWCOUNT;
END
ELSE
    RAISERROR(N'无法识别的操作命令!', 16, 1);
GO

-- One page of rows, then one row with RecordCount. @Where carries its own "Where" (or is empty);
-- @Orderfld may list several comma-separated fields; @OrderType 1 = descending, else ascending.
CREATE PROCEDURE dbo.VeldavioPage
    @TableName nvarchar(500),
    @ReturnFields nvarchar(500),
    @Where nvarchar(500),
    @PageIndex int,
    @PageSize int,
    @Orderfld nvarchar(200),
    @OrderType int
AS
SET NOCOUNT ON;
DECLARE @dir nvarchar(5), @sql nvarchar(max);
SET @dir = CASE WHEN @OrderType = 1 THEN N' desc' ELSE N' asc' END;
SET @Where = ISNULL(@Where, N'');
IF @PageIndex < 1 SET @PageIndex = 1;
SET @sql = N'SELECT ' + @ReturnFields + N' FROM ' + @TableName + N' ' + @Where
    + N' ORDER BY ' + REPLACE(@Orderfld, N',', @dir + N',') + @dir
    + N' OFFSET (CAST(@PageIndex AS bigint) - 1) * @PageSize ROWS FETCH NEXT @PageSize ROWS ONLY;'
    + N' SELECT COUNT(1) AS RecordCount FROM ' + @TableName + N' ' + @Where + N';';
EXEC sp_executesql @sql, N'@PageIndex int, @PageSize int', @PageIndex = @PageIndex, @PageSize = @PageSize;
GO
