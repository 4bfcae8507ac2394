/*
 * Builds a SQL Server Compact database file and its schema from a caller-supplied path. Every
 * public method forms the same connection string by wrapping dbpath in single quotes and appending
 * CONNECTION_STRINGBack, then opens one connection and runs fixed SQL strings one command at a
 * time. DBStartUpforInfoBox must run first, because it alone creates the file, and it also creates
 * Statustable and ObjectCube, which the later methods expect. DBStartUpforCorePoint then adds its
 * tables, and DBSettingtablemake086 adds settingtable, writes a default row into it and writes a
 * row into Statustable.
 */
namespace SeldaVex.SQLDataControlCE
{
  using System;
  using System.Data;
  using System.Data.SqlServerCe;
  using System.Data.SqlClient;


  /// <summary>
  /// Holds no state besides the connection-string suffix, so one instance can be reused for several
  /// setup calls on the same or different paths.
  /// </summary>
  public class DBSetting
  {
    
    /// <summary>
    /// DBStartUp時に起動させる
    /// </summary>
    public void DBStartUpforInfoBox(String dbpath)
    {
        // The opening quote here is closed by the leading quote of CONNECTION_STRINGBack, so for
        // dbpath C:\data\x.sdf the string begins Data Source = 'C:\data\x.sdf'; followed by the
        // remaining options.
        string dbResourcePath = "Data Source = '" + dbpath+CONNECTION_STRINGBack;
        SqlCeEngine en = new SqlCeEngine(dbResourcePath);
        // Creates the database file at dbpath; the tables below can only be created after this,
        // through a separate connection to the new file.
        en.CreateDatabase();
                  
                 SqlCeConnection con = new SqlCeConnection(dbResourcePath);
                 string CommandString = "";


                 // ObjectCube is created first because the sample rows inserted at the end of this
                 // method go into it.
                 CommandString = InfoBoxにつかうDB作成SQL文();


                 con.Open();
                 // SQL Server Compact runs a single statement per command, so each CREATE TABLE
                 // gets its own SqlCeCommand on the shared open connection.
                 SqlCeCommand cmd = new SqlCeCommand(CommandString, con);
                 cmd.CommandType=CommandType.Text;
                 cmd.ExecuteNonQuery();

                 // Statustable is created here but left empty; DBSettingtablemake086 later inserts
                 // its first row.
                 CommandString = StatustableCreateTableSQL文();
                 cmd = new SqlCeCommand(CommandString, con); 
                 cmd.CommandType = CommandType.Text;
                 cmd.ExecuteNonQuery();

                 CommandString = CreatekeywordstableSQL文();
                 cmd = new SqlCeCommand(CommandString, con);
                 cmd.CommandType = CommandType.Text;
                 cmd.ExecuteNonQuery();

                 // iktable and k2ktable hold pairs of integer ids (ISID/KID and PID/CID) and no
                 // name columns.
                 CommandString = CreateiktableSQL文();
                 cmd = new SqlCeCommand(CommandString, con);
                 cmd.CommandType = CommandType.Text;
                 cmd.ExecuteNonQuery();

                 CommandString = Createk2ktableSQL文();
                 cmd = new SqlCeCommand(CommandString, con);
                 cmd.CommandType = CommandType.Text;
                 cmd.ExecuteNonQuery();

                 
                 //スタートアップ時にサンプル情報を入れて、チュートリアル的な感じにする。
                 for (int i = 0; i < 5; i++)
                 {
                     // i runs 0 through 4, so five sample rows go in; on a freshly created
                     // ObjectCube their SID values are 1000 through 1004 from the IDENTITY(1000,1)
                     // seed.
                     CommandString = StartSampleInsert(i);


                     cmd = new SqlCeCommand(CommandString, con);
                     cmd.CommandType = CommandType.Text;
                     cmd.ExecuteNonQuery();
                 }

                 con.Close();
                 
    }

    /// <summary>
    /// CorePointの各テーブルを作る。DBStartUpforInfoBoxの後に起動させる
    /// </summary>
    public void DBStartUpforCorePoint(String dbpath)
    {
        // Unlike DBStartUpforInfoBox, no SqlCeEngine is used here, so the file at dbpath must
        // already exist.
        string dbResourcePath = "Data Source = '" + dbpath + CONNECTION_STRINGBack;

                 SqlCeConnection con = new SqlCeConnection(dbResourcePath);
                 SqlCeCommand cmd;

                 con.Open();
                 // Statements run in array order on the single open connection; if one throws, the
                 // exception leaves the loop and the tables after it are not created.
                 foreach (string CommandString in CorePointテーブル作成SQL文())
                 {
                     cmd = new SqlCeCommand(CommandString, con);
                     cmd.CommandType = CommandType.Text;
                     cmd.ExecuteNonQuery();
                 }
                 con.Close();
    }

    //SYDATRO3.0.86より、設定ボックスを作成。

      public void DBSettingtablemake086(String dbpath)
    {
        // This method inserts into Statustable, so both the database file and that table must
        // already exist from DBStartUpforInfoBox.
        string dbResourcePath = "Data Source = '" + dbpath + CONNECTION_STRINGBack;

                 SqlCeConnection con = new SqlCeConnection(dbResourcePath);
                 string CommandString = "";


                 CommandString = settingtable086making();

                 // settingtable has to exist before defaultsetting086's INSERT runs on the same
                 // connection.
                 con.Open();
                 SqlCeCommand cmd = new SqlCeCommand(CommandString, con);
                 cmd.CommandType=CommandType.Text;
                 cmd.ExecuteNonQuery();

                 CommandString = defaultsetting086();

                 cmd = new SqlCeCommand(CommandString, con);
                 cmd.CommandType = CommandType.Text;
                 cmd.ExecuteNonQuery();

                 // Writes the Statustable row, with SoftwareVersion stored as 86 and LoadCount as
                 // 1.
                 CommandString = defaultStatustable086();

                 cmd = new SqlCeCommand(CommandString, con);
                 cmd.CommandType = CommandType.Text;
                 cmd.ExecuteNonQuery();


                 
        con.Close();
      }

      /// <summary>
      /// Returns the INSERT for the default settingtable row: the bit columns finfo, fenjoy and
      /// fperiod get 0, ftask, fzettai and fhoryu get 1, and the int columns fcomplete, sort and
      /// vdetail get 1. The quoted values are converted to the column types by the engine.
      /// </summary>
      private string defaultsetting086()
      {

          return @"
                        INSERT INTO settingtable
                        (finfo,	ftask, fzettai, fenjoy,	fperiod, fcomplete, fhoryu,	sort, vdetail) VALUES
                        ('0','1', '1', '0', '0','1','1', '1', '1')
                    ";
      }

      /// <summary>
      /// Both values are quoted strings, but both target columns are int, so they are stored as the
      /// numbers 86 and 1.
      /// </summary>
      private string defaultStatustable086()
      {

          return @"
                        INSERT INTO Statustable
                        (SoftwareVersion, LoadCount) VALUES
                        ('86','1')
                    ";
      }


       /// <summary>
       /// Maps startnumber to one of five fixed sample ObjectCube rows. Values 0 through 3 each
       /// pick a specific row, and every other value, including 4 and any negative number, falls
       /// through to the final row. All five rows set CubeClass to 0. Their attribute values are 0,
       /// 4, 7, 1 and 0 in that order, and only row 0 sets StatusP to 50, while the others set it
       /// to 0.
       /// </summary>
       private string StartSampleInsert(int startnumber)
      {

          if (startnumber == 0)
          {
              return @"
                        INSERT INTO ObjectCube
                        (Namae, details, CubeClass, attribute, StatusP) VALUES
                        ('通常タスク(サンプル)','これはサンプルの通常タスクです。完了したり削除してかまいません。', '0', '0', '50')
                    ";
          }


          if (startnumber == 1)
          {
              return @"
                        INSERT INTO ObjectCube
                        (Namae, details, CubeClass, attribute, StatusP) VALUES
                        ('絶対にやらないとだめ！なタスク(詳細確認してみてね)','このタスクを試しに期限を今日より古い日を入れてみてください。赤字になるよ。', '0', '4', '0')
                    ";
          }

          if (startnumber == 2)
          {
              return @"
                        INSERT INTO ObjectCube
                        (Namae, details, CubeClass, attribute, StatusP) VALUES
                        ('楽しみなこと','これは楽しみなタスクです。色が違うので目立ちます', '0', '7', '0')
                    ";
          }

          if (startnumber == 3)
          {
              return @"
                        INSERT INTO ObjectCube
                        (Namae, details, CubeClass, attribute, StatusP) VALUES
                        ('情報は青色です！','基本的にタスクには優先度と期限という二つの概念があります', '0', '1','0')
                    ";
          }

          //最後の部分
          return @"
                        INSERT INTO ObjectCube
                        (Namae, details, CubeClass, attribute, StatusP) VALUES
                        ('すべての情報を表示してみて！（サンプルタスク）','情報や楽しみなことも表示されるよ!上のオビ部分をクリック！', '0', '0','0')
                    ";
      }

      // テーブル作成用SQL文を作ります。
    

      
      #region//DBStartup時の各テーブルを作る文章
      private static string InfoBoxにつかうDB作成SQL文()
      {

          // Columns left out of an INSERT take NULL, except Lookupdate, Createdate and Updatedate,
          // which default to the current time; Namae is required and limited to 80 characters.
          return @"
                		CREATE TABLE ObjectCube (
			SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			Namae nvarchar(80) NOT NULL,
			details nvarchar(4000) NULL,
			leader int NULL,
			Parent int NULL,
			cParent int NULL,
			CubeClass int NULL,
			COST int NULL,
			Priority int NULL,
			enjoyP int NULL, 
			StatusP int NULL,
			meritP int NULL,
			hours int NULL,
			eattime int NULL,
			period1 datetime NULL, 
			period2 datetime NULL, 
			attribute int NULL,
			mindlevel int NULL,
			URL nvarchar(150) NULL,
			blog int NULL, 
			OID int NULL,
			memoryPNamae int NULL,
			memoryPdetails int NULL, 
			Lookupdate datetime NULL DEFAULT (getdate()),
			Lookupcount int NULL,			
			Createdate datetime NOT NULL DEFAULT (getdate()),
			Updatedate datetime NOT NULL DEFAULT (getdate()),
			TID int NULL)
                ";
      }

      private static string StatustableCreateTableSQL文()
      {

          // Only SoftwareVersion and LoadCount are filled by the code shown; the other columns
          // start NULL, and Createdate and Updatedate default to the insert time.
          return @"
                  CREATE TABLE Statustable(
			SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			startup int NULL,
			baselinetime int NULL,
			age int NULL,
			sex int NULL,
			CubeClass int NULL,
			customtemp int NULL,
			Createdate datetime NOT NULL DEFAULT (getdate()),
			Updatedate datetime NOT NULL DEFAULT (getdate()),
			UserLevel int NULL, 
			SoftwareVersion int NULL,
			
			LoadCount int NULL,
			selectAdviser int NULL,
			AdviserLastKickdate datetime NULL,
			AdviserKickCount int NULL,
            Sortvalue int NULL,
			Filter  int NULL)
                ";
      }

      private static string CreatekeywordstableSQL文()
      {
          // The default constraints are named explicitly, for example DF_keywordstable_CubeClass,
          // and CubeClass becomes 0 when an insert omits it.
          return @"

   CREATE TABLE [keywordstable] (
			                [SID] [int] PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			                [Namae] [nvarchar](80) NOT NULL,
			                [details] [nvarchar](4000) NULL,
			                [Parent] [int] NULL,
			                [CubeClass] [int] CONSTRAINT [DF_keywordstable_CubeClass]  DEFAULT ((0)),
			                [COST] [int] NULL,
			                [hours] [int] NULL,
			                [attribute] [int] NULL,
			
			                [mindlevel] [int] NULL,
			                [Lookupdate] [datetime] NULL CONSTRAINT [DF_keywordstable_Lookupdate]  DEFAULT (getdate()),
			                [Lookupcount] [int] NULL,
			
			                [Createdate] [datetime] NOT NULL CONSTRAINT [DF_keywordstable_Createdate]  DEFAULT (getdate()),
			                [Updatedate] [datetime] NOT NULL CONSTRAINT [DF_keywordstable_Updatedate]  DEFAULT (getdate()))
                            
                ";
      }

      private static string CreateiktableSQL文()
      {
          // Each row joins two ids; the schema declares no foreign keys, so the database does not
          // check that ISID or KID match existing rows.
          return @"
                         CREATE TABLE [iktable] (
			                [SID] [int] PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			                [ISID] [int] NULL,
			                [KID] [int] NULL,
			
			                [Createdate] [datetime] NOT NULL CONSTRAINT [DF_iktable_Createdate]  DEFAULT (getdate()))

                ";
      }
      private static string Createk2ktableSQL文()
      {
          // Has the same shape as iktable, with PID and CID as its id pair, and likewise declares
          // no foreign key constraints.
          return @"
                		 CREATE TABLE [k2ktable] (
			                [SID] [int] PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			                [PID] [int] NULL,
			                [CID] [int] NULL,
			
			                [Createdate] [datetime] NOT NULL CONSTRAINT [DF_k2ktable_Createdate]  DEFAULT (getdate()))

                ";
      }

      #endregion

      /// <summary>
      /// Returns thirteen CREATE TABLE statements for DBStartUpforCorePoint. Eight of them define
      /// only the SID identity key, so those tables hold nothing beyond the key until their schema
      /// is extended.
      /// </summary>
      private static string[] CorePointテーブル作成SQL文()
      {
          // Only the columns that CorePointCE and DataRelation read or write.
          return new string[] {
              @"CREATE TABLE Pickuptable(
			SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			tablename nvarchar(80) NULL,
			LinkSID int NULL,
			targetdate datetime NULL,
			CubeClass int NULL,
			attribute int NULL)",
              @"CREATE TABLE MileStone(
			SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			Year int NULL,
			SeasonSID int NULL,
			SeasonPID int NULL,
			monthSID int NULL,
			monthPID int NULL,
			PID int NULL)",
              @"CREATE TABLE p2ptable(
			SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			PID int NULL,
			CID int NULL)",
              @"CREATE TABLE perposecntable(
			SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			KID int NULL,
			PID int NULL)",
              @"CREATE TABLE situationtable(
			SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			Namae nvarchar(80) NULL,
			Parent int NULL)",
              "CREATE TABLE answertable(SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL)",
              "CREATE TABLE cp2cptable(SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL)",
              "CREATE TABLE Userstable(SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL)",
              "CREATE TABLE Usr2wshtable(SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL)",
              "CREATE TABLE w2wptable(SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL)",
              "CREATE TABLE wishparenttable(SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL)",
              "CREATE TABLE wishtable(SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL)",
              "CREATE TABLE wsh2atable(SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL)",
          };
      }



      

      //TAIMEIver.0.86やDropBox時代以降に追加されるテーブルなどは別に作る。

      #region//settingtablemake最新タイプ
      private static string settingtable086making()
      {
          // Holds display settings. finfo, ftask, fzettai, fenjoy, fperiod and fhoryu are bit
          // columns, while fcomplete, sort and vdetail are int, so fcomplete can hold values other
          // than 0 and 1.
          return @"
                				CREATE TABLE settingtable(
			SID int PRIMARY KEY IDENTITY(1000,1) NOT NULL,
			finfo bit NULL,
			ftask bit NULL,
			fzettai bit NULL,
			fenjoy bit NULL,
			fperiod bit NULL,
			fcomplete int NULL,
			fhoryu bit NULL,
			sort int NULL,
			vdetail int NULL,
			CubeClass int NULL,
			color1 int NULL,
			color2 int NULL,
			color3 int NULL,
			color4 int NULL,
			color5 int NULL,
			color6 int NULL,
			novisual int NULL,
			custom int NULL,
			outlook int NULL,
			Createdate datetime NOT NULL DEFAULT (getdate()),
			Updatedate datetime NOT NULL DEFAULT (getdate()))

                ";
      }
      #endregion



      /// <summary>
      /// Appended after dbpath in every connection string; its leading quote and semicolon close
      /// the Data Source value, and the rest adds the locale id, password and encryption options.
      /// </summary>
      private string CONNECTION_STRINGBack = "'; LCID=1041; Password = YOUR_DB_PASSWORD; Encrypt = TRUE;";
  }//SQLDataControlくらす
}
