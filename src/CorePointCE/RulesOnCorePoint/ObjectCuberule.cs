/*
 * Reads and writes ObjectCube entries, each of which has a title (Namae), details, an attribute
 * code, a StatusP value, a mindlevel score, a blog flag and two optional periods. Work goes
 * through one of two form holders, BaseFormset or BaseFormsetDV. Most paths edit DataRows in the
 * holder's TAIMEIDS DataSet and then call dataChange. The SQL paths instead build an UPDATE or
 * INSERT text with the nested ObjectCubeString and run it through InsertSQL2. Creating a row takes
 * two steps on the shared row field dr: a public create method first sets dr to a new row, then a
 * private rule method checks the title, fills dr and adds it to the table. Every method that takes
 * a title refuses an empty one with an error dialog and writes nothing; StatusP 100 marks a
 * finished task and 0 an open one.
 */
using System;
using System.Linq;
using System.Windows.Forms;

//Systemsの方でSQLとDBのデータを操作
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using CorePointCE.GUILogic;
using CorePointCE.Search;
using SeldaVex.SQLDataControlCE;

namespace CorePointCE.RulesOnCorePoint
{
    /// <summary>
    /// Rule set for the ObjectCube table. The base class provides targettable, the shared row dr,
    /// SelectDatarow, DialogBoxOpen and a BaseFormset LookUpSet, and the methods here are built on
    /// those members.
    /// </summary>
    public class ObjectCuberule : defaultrules
    {

        /// <summary>
        /// Builds the SQL text for the BaseFormsetDV paths that write through InsertSQL2, and also
        /// holds filter and sort expressions for ObjectCube. It keeps no per-call state, so one
        /// instance serves every method of this rule object.
        /// </summary>
        public ObjectCubeString ObjectCubeSQL = new ObjectCubeString();


        //使うところ、生きべきのTODOから

        /// <summary>
        /// オブジェクトキューブのためのコンストラクタ
        /// </summary>
        public ObjectCuberule()
            : base()
        {
            // Every SelectDatarow, NewRow, Rows.Add and dataChange call that goes through
            // targettable reaches ObjectCube. Several methods name "ObjectCube" literally instead,
            // so the two must keep naming the same table.
            targettable = "ObjectCube";
        }

        /// <summary>
        /// Fills the caller's display strings from the entry whose SID the list box reports, then
        /// records the lookup. A ref string is written only when its column has a value, except
        /// StatusP, which becomes "0" when empty. So attributestr and blogstr keep whatever text
        /// the caller passed in for an entry without those columns, and nothing at all changes when
        /// the SID matches no row.
        /// </summary>
        public void detailOpenfromListbox(ref BaseFormset BS, customlistbox cls, ref string Namae, ref string details,ref string attributestr,ref string StatusP,ref string blogstr)
        {

            // The lookup runs on a separate rule instance. Its constructor also sets targettable
            // to ObjectCube, so the row comes from the same table this instance would read.
            ObjectCuberule ocr = new ObjectCuberule();

            //タスク＝ｘの選択
            System.Data.DataRow[] ob = ocr.SelectDatarow(ref BS, cls.SIDgetfromListBox());

            // Holds the entry's SID for the LookUpSet call at the end. It stays 0 only when no row
            // was found, and in that case LookUpSet is not reached.
            int i = 0;
            if (ob.Length != 0)
            {


                // The SID goes through its text and Convert.ToInt32, so any integral column type
                // works here. The casts further down need the column to hold an int exactly.
                i = Convert.ToInt32(ob[0]["SID"].ToString());
                //下側の表題テキストボックスに表示させるための代入
                Namae = ob[0]["Namae"].ToString();
                details = ob[0]["details"].ToString();
                // A database null in a DataRow comes back as DBNull.Value, not null, and its text
                // is empty. The inner empty-text test is therefore the one that skips an entry
                // without an attribute. The cast after it needs the column to be an int.
                if (ob[0]["attribute"] != null)
                {
                    if (ob[0]["attribute"].ToString() != "")
                    {
                        int Attri = (int)ob[0]["attribute"];
                        attributestr = ObjectCubeattributeSet(Attri);
                    }
                }

                // StatusP is passed on as text, not as a label. An empty or null value reads as
                // "0", the same as an open task, so the two look alike to the caller.
                if (ob[0]["StatusP"] != null)
                {
                    if (ob[0]["StatusP"].ToString() != "")
                    {
                        StatusP = ob[0]["StatusP"].ToString();
                    }
                    else
                    {
                        StatusP = "0";
                    }

                }
                else
                {
                    StatusP = "0";
                }


                if (ob[0]["blog"] != null)
                {
                    if (ob[0]["blog"].ToString() != "")
                    {
                        int blog = (int)ob[0]["blog"];
                        // Turns the stored blog code into its label. Code 1 gives the web-public
                        // label, and 0 or any other code gives the private one.
                        blogstr = this.blogIDStringSet(blog);
                    }
                }
                

                //LookUp
                base.LookUpSet(ref BS, i);


            }

        }



        #region 属性セット系

        /// <summary>
        /// Maps a blog code to its display label. Only 1 gives the web-public label, so an
        /// unexpected code such as 5 reads as private, exactly like 0.
        /// </summary>
        public string blogIDStringSet(int blogint)
        {

            if (blogint == 0)
            {

                return "非公開";
            }
            else if (blogint == 1)
            {
                return "ウェブ公開";

            }
            else
            {
                return "非公開";
            }
        }

        /// <summary>
        /// Inverse of the int overload. The web-public label gives 1, and any other text, including
        /// an empty or unknown string, gives 0. Both labels the int overload produces therefore map
        /// back to their own codes.
        /// </summary>
        public int blogIDStringSet(string blogstr)
        {

            if (blogstr == "非公開")
            {

                return 0;
            }
            else if (blogstr == "ウェブ公開")
            {
                return 1;

            }
            else
            {
                return 0;
            }
           
        }

        /// <summary>
        /// Turns an attribute label into its stored code and accepts several wordings per code. The
        /// label the int overload gives for each code is among the accepted wordings, so code to
        /// label and back returns the same code for 0, 1, 2, 3, 4, 7 and 9. Text that matches no
        /// wording gives -1.
        /// </summary>
        public int ObjectCubeattributeSet(string msg)
        {

            if (msg == "やらなきゃいけないこと" || msg == "TODO（タスク）" || msg == "TODO（タスク）、やらなきゃいけないこと")
            {
                return 0;
            }
            else if (msg == "情報")
            {
                return 1;
            }
            else if (msg == "やらなきゃいけないことでもあり情報でもある" || msg == "情報でもあり、TODOでもある")
            {
                return 2;
            }
            else if (msg == "階層分類")
            {
                return 3;
            }
            else if (msg == "必ずやらなくてはならない作業" || msg == "絶対やらなくてはならない作業")
            {
                return 4;
            }
            else if (msg == "やりたいこと" || msg == "楽しいこと" || msg == "やりたいこと、楽しみなこと")
            {
                return 7;
            }
            //使わないけど
            else if (msg == "やらなくても死なない作業")
            {
                // This wording is also stored as 0, the plain task code. Read back, it shows the
                // task label, not the text that was entered.
                return 0;
            }
            else if (msg == "保留")
            {
                return 9;
            }
            else
            {
                // -1 marks text outside every known wording. This method never produces codes 5, 6
                // and 8.
                return -1;
            }
        }

        /// <summary>
        /// Gives one label for each stored code. Any code without a branch here, such as 5, 6, 8 or
        /// -1, shows the unset label, and the string overload maps that label back to -1.
        /// </summary>
        public string ObjectCubeattributeSet(int attributeID)
        {

            if (attributeID == 0)
            {
                return "TODO（タスク）";
            }
            else if (attributeID == 1)
            {
                return "情報";
            }
            else if (attributeID == 2)
            {
                return "情報でもあり、TODOでもある";
            }
            else if (attributeID == 3)
            {
                return "階層分類";
            }
            else if (attributeID == 4)
            {
                return "絶対やらなくてはならない作業";
            }
            else if (attributeID == 7)
            {
                return "やりたいこと、楽しみなこと";
            }
            else if (attributeID == 9)
            {
                return "保留";
            }
            else
            {
                return "未設定";
            }
        }

        #endregion
        //生きべきタスクのためのメソッド//

        /// <summary>
        /// 生きべきリストのための関数
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="selectSID"></param>
        /// <returns></returns>
        public int mindlevelPointGet(ref BaseFormset BS, int selectSID)
        {

            // Looks up the entry through the base SelectDatarow by SID and uses only the first
            // matching row.
            DataRow[] dr1 = this.SelectDatarow(ref BS, selectSID);
            if (dr1.Length != 0)
            {

                // A missing row or an empty mindlevel gives 0, so callers cannot tell "no entry"
                // from "score 0".
                if (dr1[0]["mindlevel"].ToString() == "")
                {

                    return 0;
                }
                else
                {
                    // The cast needs mindlevel stored as an int. The setters below keep it within
                    // 0..100, but the change methods and setmindlevelfromSIDObject add to it
                    // without that bound, so larger values can be read here.
                    return (int)dr1[0]["mindlevel"];
                }
            }
            else
            {

                return 0;

            }

        }

        /// <summary>
        /// 生きべきリストのための関数
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="selectSID"></param>
        /// <returns></returns>
        public int mindlevelPointGet(ref BaseFormsetDV BV, int selectSID)
        {

            // Same rule as the BaseFormset overload, read from the BaseFormsetDV data set: a
            // missing row or an empty mindlevel gives 0.
            DataRow[] dr1 = this.SelectDatarow(ref BV, selectSID);
            if (dr1.Length != 0)
            {
                //だましだまし設定
                if (dr1[0]["mindlevel"].ToString() == "")
                {

                    return 0;
                }
                else
                {
                    return (int)dr1[0]["mindlevel"];
                }
               

            }
            else
            {
                
                //FormsetDVの方でUpdate文を作る方式だから
                BV.TAIMEIDS.Tables[targettable].Select();
                return 0;
                
               

            }

        }

        /// <summary>
        /// SIDベースでMindLevelをセットする
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="setmindlevel"></param>
        /// <param name="selectSID"></param>
        public void mindlevelset(ref BaseFormset BS, int setmindlevel, int selectSID)
        {

            // Clamps the score before writing, so 150 is stored as 100 and -5 as 0.
            if (setmindlevel > 100)
            {
                setmindlevel = 100;
            }
            else if (setmindlevel < 0)
            {
                setmindlevel = 0;
            }


            // Precondition: selectSID must match a row, because dr1[0] is written without a length
            // check.
            DataRow[] dr1 = this.SelectDatarow(ref BS, selectSID);

            dr1[0]["mindlevel"] = setmindlevel;
            dr1[0]["Updatedate"] = System.DateTime.Now;

            // Hands the edited table to the holder's dataChange, the same step the registration
            // paths call after adding a row. Without it the change stays in the in-memory row
            // only.
            BS.dataChange(targettable, targettable);


        }

        #region Update文生成のためのやつ

        /// <summary>
        /// SIDベースでMindLevelをセットする
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="setmindlevel"></param>
        /// <param name="selectSID"></param>
        public void mindlevelset(ref BaseFormsetDV BV, int setmindlevel, int selectSID)
        {

            // Same 0..100 clamp as the BaseFormset overload, applied before the SQL text is built.
            if (setmindlevel > 100)
            {
                setmindlevel = 100;
            }
            else if (setmindlevel < 0)
            {
                setmindlevel = 0;
            }


            string m_sql;
            //こっちだからすぐ更新
             m_sql = ObjectCubeSQL.mindlevelUpdate(selectSID, setmindlevel);
            // Writes straight to the database with the UPDATE from mindlevelUpdate. No DataRow is
            // changed here, so the loaded table keeps the old score until it is read again.
            BV.InsertSQL2(m_sql);


        }

        /// <summary>
        /// SIDベースでMindLevelをセットする
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="sabun"></param>
        /// <param name="selectSID"></param>
        public void mindlevelset差分指定NoCommit(ref BaseFormsetDV BV, int sabun, int selectSID)
        {
            
            // Precondition: selectSID must match a row in the BaseFormsetDV data set.
            DataRow[] dr1 = this.SelectDatarow(ref BV, selectSID);

            if (dr1[0]["mindlevel"].ToString() != "")
            {

                // sabun is a change added to the stored score. When mindlevel is empty, sabun
                // itself becomes the new value. Example: stored 95 with sabun 10 gives 105, which
                // is clamped to 100; stored 20 with sabun -30 gives -10, which is clamped to 0.
                sabun = (int)dr1[0]["mindlevel"] + sabun;
            }



            if (sabun > 100)
            {
                sabun = 100;
            }
            else if (sabun < 0)
            {
                sabun = 0;
            }

            // Only the in-memory row changes. Nothing is saved here, so the caller has to save the
            // table afterwards for the new score to reach the database.
            dr1[0]["mindlevel"] = sabun;
            dr1[0]["Updatedate"] = System.DateTime.Now;
          

        }
        /// <summary>
        /// SIDベースでMindLevelをセットする
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="sabun"></param>
        /// <param name="selectSID"></param>
        public void mindlevelset差分指定(ref BaseFormsetDV BV, int sabun, int selectSID)
        {
            // The sum starts from the score in the loaded row, not from a fresh database read. The
            // result is then written with SQL, and the loaded row itself is left as it was.
            DataRow[] dr1 = this.SelectDatarow(ref BV, selectSID);
            if (dr1[0]["mindlevel"].ToString() != "")
            {

                sabun = (int)dr1[0]["mindlevel"] + sabun;
            }

            // The change is added first and then clamped. Example: stored 60 with sabun 50 writes
            // 100, not 110.
            if (sabun > 100)
            {
                sabun = 100;
            }
            else if (sabun < 0)
            {
                sabun = 0;
            }


           
            string m_sql;
            //めちゃめちゃ基礎的だから。。。
            m_sql = ObjectCubeSQL.mindlevelUpdate(selectSID, sabun);

            // As in mindlevelset for BaseFormsetDV, only the database receives the new score.
            BV.InsertSQL2(m_sql);

        }

        #endregion

        /// <summary>
        /// Binding用Updateを使わずにmindlevelを書き換える
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="setmindlevel"></param>
        /// <param name="selectSID"></param>
        public void mindlevelsetNoDBCommit(ref BaseFormsetDV BV, int setmindlevel, int selectSID)
        {

            // Same clamp as the other setters. The row is edited in memory only, with no
            // dataChange and no SQL, so the caller decides when it is saved.
            if (setmindlevel > 100)
            {
                setmindlevel = 100;
            }
            else if (setmindlevel < 0)
            {
                setmindlevel = 0;
            }
            // Precondition: selectSID must match a row, because dr1[0] is used directly.
            DataRow[] dr1 = this.SelectDatarow(ref BV, selectSID);

            dr1[0]["mindlevel"] = setmindlevel;
            dr1[0]["Updatedate"] = System.DateTime.Now;

        }



        #region タスク登録メソッド群

        //こっちはBinding

        /// <summary>
        /// 登録＋保存用
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="Namae"></param>
        /// <param name="details"></param>
        /// <param name="CubeClass"></param>
        /// <param name="attribute"></param>
        /// <param name="StatusP"></param>
        private void ObjectCubeMainrulePlusBlog(ref BaseFormsetDV BV,string Namae ,string details,int CubeClass,int attribute,int StatusP, int blog)
        {
            // Each private registration rule starts with this empty-title check. On refusal, dr
            // stays a detached new row and nothing is added to the table.
            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }

            // Fills the fields common to every registration path. The extra columns for this
            // overload are set on dr after it, and all of them before DatarowInsert登録 adds the
            // row.
            ObjectCube共通のデータ登録処理(Namae, details, CubeClass, attribute, StatusP);

            // Only the rule overloads that take blog write it. The others leave the new row's
            // default in place.
            dr["blog"] = blog;
            

            // Adds dr to the BaseFormsetDV table and saves it through dataChange.
            DatarowInsert登録(BV);

        }


        /// <summary>
        /// 登録＋保存用
        /// </summary>
        /// <param name="Namae"></param>
        /// <param name="details"></param>
        /// <param name="CubeClass"></param>
        /// <param name="attribute"></param>
        /// <param name="StatusP"></param>
        private void ObjectCubeMainrule(ref BaseFormsetDV BV, string Namae, string details, int CubeClass, int attribute, int StatusP, int blog, DateTime period1, DateTime period2)
        {

            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }

            ObjectCube共通のデータ登録処理(Namae, details, CubeClass, attribute, StatusP);

            // This overload sets both periods. The next one sets period1 only and leaves period2
            // at the new row's default.
            dr["blog"] =  blog;
            dr["period1"] = period1;
            dr["period2"] = period2;

            DatarowInsert登録(BV);
        }

        /// <summary>
        /// 登録＋保存用
        /// </summary>
        /// <param name="Namae"></param>
        /// <param name="details"></param>
        /// <param name="CubeClass"></param>
        /// <param name="attribute"></param>
        /// <param name="StatusP"></param>
        private void ObjectCubeMainrule(ref BaseFormsetDV BV, string Namae, string details, int CubeClass, int attribute, int StatusP, int blog, DateTime period1)
        {

            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }

            ObjectCube共通のデータ登録処理(Namae, details, CubeClass, attribute, StatusP);

            dr["blog"] = blog;
            dr["period1"] = period1;

            DatarowInsert登録(BV);

        }


        /// <summary>
        /// 登録＋保存用
        /// </summary>
        /// <param name="Namae"></param>
        /// <param name="details"></param>
        /// <param name="CubeClass"></param>
        /// <param name="attribute"></param>
        /// <param name="StatusP"></param>
        private void ObjectCubeMainrule(ref BaseFormset BS, string Namae, string details, int CubeClass, int attribute, int StatusP, int blog)
        {

            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }

            // Same sequence as the BaseFormsetDV rules, but the row is added to the BaseFormset
            // data set.
            ObjectCube共通のデータ登録処理(Namae, details, CubeClass, attribute,StatusP);
            dr["blog"] = blog;
            DatarowInsert登録(BS);
        }



        /// <summary>
        /// オブジェクトキューブ用
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="Namae"></param>
        /// <param name="details"></param>
        /// <param name="CubeClass"></param>
        /// <param name="attribute"></param>
        /// <param name="StatusP"></param>
        private void ObjectCubeMainrule(ref BaseFormset BS, string Namae, string details, int CubeClass, int attribute, int StatusP)
        {

            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }

            // Neither blog nor the periods are set here, so they keep the new row's defaults.
            ObjectCube共通のデータ登録処理(Namae, details, CubeClass, attribute,StatusP);

            DatarowInsert登録(BS);
        }

        /// <summary>
        /// Validation step for the SQL paths. It refuses an empty title with the error dialog and
        /// returns false, so the caller builds no SQL. attribute and StatusP arrive by ref so that
        /// any normalised value reaches the SQL the caller builds next.
        /// </summary>
        private bool ObjectCuberuleCore(string Namae, string details, int CubeClass,ref int attribute, ref int StatusP)
        {
            //アップデート用だから保護

            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return false;
            }

            if (attribute.ToString() == "")
            {

                attribute = 0;
            }


            if (StatusP.ToString() == "")
            {
                StatusP = 0;
            }

            return true;
        }

        #region ルール系作業単位式--------------------


        /// <summary>
        /// Writes the common fields into the shared row dr, which the caller must already have set
        /// to a NewRow of targettable. An empty details is not written, so that column keeps the
        /// new row's default. Parent is always 0, and CubeClass is used as given: 0 from the public
        /// create methods, 1 from the keyword path.
        /// </summary>
        private void ObjectCube共通のデータ登録処理(string Namae, string details, int CubeClass, int attribute, int StatusP)
        {
            if (details != "")
            {
                dr["details"] = details;
            }

            if (attribute.ToString() != "")
            {
                dr["attribute"] = attribute;
            }
            else
            {

                dr["attribute"] = 0;
            }


            dr["Namae"] = Namae;
            dr["CubeClass"] = CubeClass;
            dr["Parent"] = 0;
            dr["StatusP"] = StatusP;

        }

        /// <summary>
        /// Adds the shared row to the table and saves it. dr must be a fresh row from NewRow,
        /// because DataRowCollection.Add throws for a row that already belongs to a table; this is
        /// why each create method calls NewRow before its rule.
        /// </summary>
        private void DatarowInsert登録(BaseFormset BS)
        {
            BS.TAIMEIDS.Tables[targettable].Rows.Add(dr);
            BS.dataChange(targettable, targettable);
        }

        /// <summary>
        /// FormsetDV用共通更新文
        /// </summary>
        /// <param name="BV"></param>
        private void DatarowInsert登録(BaseFormsetDV BV)
        {
            // Same add-then-save as the BaseFormset overload, on the BaseFormsetDV data set.
            BV.TAIMEIDS.Tables[targettable].Rows.Add(dr);
            BV.dataChange(targettable, targettable);
        }

        #endregion

        #endregion

        #region タスク更新系メソッド群--------






        /// <summary>
        /// 基本的なオブジェクトキューブの変更メソッド
        /// </summary>
        /// <param name="BS">このプログラムに持ち込んだBaseFormsetのソースを入れる</param>
        /// <param name="SID">検索対象にしたいSID</param>
        /// <param name="Namae">オブジェクトキューブのNamaeに入る単語</param>
        /// <param name="details">オブジェクトキューブのdetailに入る単語</param>
        public void ChangeObjectCube(ref BaseFormset BS, int SID, string Namae, string details)
        {

            // Precondition: SID must match a row. CubeClass, attribute and StatusP are read first
            // and written back unchanged, with an empty value becoming 0. The edit therefore
            // touches only title and details, plus Updatedate, Parent and mindlevel.
            DataRow[] dr = SelectDatarow(ref BS, SID);

            //敢えて値を残したい場合
            int i = 0;
            if (dr[0]["CubeClass"].ToString() != "")
            {
                i = (int)dr[0]["CubeClass"];
            }

            int j = 0;
            if (dr[0]["attribute"].ToString() != "")
            {
                j = (int)dr[0]["attribute"];
            }


            int s = 0;
            if (dr[0]["StatusP"].ToString() != "")
            {
                s = (int)dr[0]["StatusP"];
            }


            // The title check comes after the reads above, so an empty title still reads the row
            // but writes nothing to it.
            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }

            // details is written even when empty, unlike in the registration path, so an empty
            // argument clears the stored text.
            dr[0]["details"] = details;
           

            if (j.ToString() != "")
            {
                dr[0]["attribute"] = j;
            }
            else
            {

                dr[0]["attribute"] = 0;
            }

            dr[0]["Namae"] = Namae;
            dr[0]["CubeClass"] = i;
            dr[0]["Updatedate"] = System.DateTime.Now;
            // Parent is reset to 0 on every edit, as it is on registration.
            dr[0]["Parent"] = 0;

            //MindLevelをプラス１する
            if (dr[0]["mindlevel"].ToString() != "")
            {
                // Every saved edit raises mindlevel by one, and an empty mindlevel becomes 1.
                // Example: a stored 7 becomes 8. No 0..100 clamp is applied here.
                dr[0]["mindlevel"] = Convert.ToInt16(dr[0]["mindlevel"]) + 1;
            }
            else
            {

                dr[0]["mindlevel"] = 1;
            }


            dr[0]["StatusP"] = s;
            BS.dataChange(targettable, targettable);



        }

        /// <summary>
        /// 基本的なオブジェクトキューブの変更メソッド
        /// </summary>
        /// <param name="BV">このプログラムに持ち込んだBaseFormsetDVのソースを入れる</param>
        /// <param name="SID">検索対象にしたいSID</param>
        /// <param name="Namae">オブジェクトキューブのNamaeに入る単語</param>
        /// <param name="details">オブジェクトキューブのdetailに入る単語</param>
        public void ChangeObjectCubeblogVersion(ref BaseFormsetDV BV, int SID, string Namae, string details, int attribute, int StatusP,int blog, DateTime period1, DateTime period2)
        {
            // Precondition: SID must match a row. The method saves only when something differs.
            // The nested checks below return early only when title, details, attribute text,
            // StatusP, blog and the date parts of both periods all match the stored values.
            DataRow[] dr = SelectDatarow(ref BV, SID);

            //敢えて値を残したい場合

            //まず、どれも値が前と一緒だったら、何もしないで消して、
            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }


            //UPdateにするかどうか↓から一応判定

            if (dr[0]["Namae"].ToString() == Namae && dr[0]["details"].ToString() == details && dr[0]["attribute"].ToString() == attribute.ToString())
            {
                
                  
                    // An empty StatusP in the row counts as 0 in the comparison, so an entry
                    // without a StatusP and an argument of 0 are treated as equal.
                    int buf=0;
                    if (dr[0]["StatusP"].ToString() != "")
                    {
                        buf = (int)dr[0]["StatusP"];
                    }
                    if (buf == StatusP)
                    {
                        // An empty blog in the same way counts as 0, so an argument of 0 matches
                        // it.
                        int dul = 0;
                        if (dr[0]["blog"] != null)
                        {
                            if (dr[0]["blog"].ToString() != "")
                            {
                                
                                dul = (int)dr[0]["blog"];
                            }
                        }

                        if (dul == blog)
                        {

                            //すくなくとも日付の一個ずれたものはあると思うから
                            if (dr[0]["period2"].ToString() != "")
                            {
                                // Only the .Date parts are compared, so a different time of day on
                                // the same day is not a change. An empty period2 or period1 in the
                                // row always leads on to the update.
                                if (period2.Date == Convert.ToDateTime(dr[0]["period2"]).Date)
                                {
                                    if (dr[0]["period1"].ToString() != "")
                                    {
                                        if (period1.Date == Convert.ToDateTime(dr[0]["period1"]).Date)
                                        {

                                            // Only this innermost branch returns. Any mismatch
                                            // further out falls through to the full update below.
                                            return;
                                        }

                                    }
                                
                                }
                                
                            }

                        }

                    }

               

            }
             


            // From here on every field is overwritten. This includes details even when it is
            // empty, and both periods.
            dr[0]["details"] = details;
            if (attribute.ToString() != "")
            {
                dr[0]["attribute"] = attribute;
            }
            else
            {

                dr[0]["attribute"] = 0;
            }

            dr[0]["Namae"] = Namae;
            dr[0]["Updatedate"] = System.DateTime.Now;
            dr[0]["Parent"] = 0;


            dr[0]["StatusP"] = StatusP.ToString();

            dr[0]["blog"] = blog;
            dr[0]["period1"] = period1;
            dr[0]["period2"] = period2;

            //MindLevelをプラス１する
            if (dr[0]["mindlevel"].ToString() != "")
            {
                // Same rule as in ChangeObjectCube: a stored 7 becomes 8 and an empty value
                // becomes 1.
                dr[0]["mindlevel"] = Convert.ToInt16(dr[0]["mindlevel"]) + 1;
            }
            else
            {

                dr[0]["mindlevel"] = 1;
            }

            // Saves the edited ObjectCube table through the BaseFormsetDV holder.
            BV.dataChange(targettable, targettable);



        }

        /// <summary>
        /// 期間2絶対型
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="SID"></param>
        /// <param name="Namae"></param>
        /// <param name="details"></param>
        /// <param name="attribute"></param>
        /// <param name="StatusP"></param>
        /// <param name="blog"></param>
        /// <param name="period2"></param>
        public void ChangeObjectCubeblogVersionZettai(ref BaseFormsetDV BV, int SID, string Namae, string details, int attribute, int StatusP, int blog,DateTime period2)
        {
            // Variant for an entry whose deadline is a single day: on update, both period columns
            // receive period2.
            DataRow[] dr = SelectDatarow(ref BV, SID);

            //敢えて値を残したい場合

            //まず、どれも値が前と一緒だったら、何もしないで消して、
            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }


            //UPdateにするかどうか↓から一応判定

            if (dr[0]["Namae"].ToString() == Namae && dr[0]["details"].ToString() == details && dr[0]["attribute"].ToString() == attribute.ToString())
            {


                int buf = 0;
                if (dr[0]["StatusP"].ToString() != "")
                {
                    buf = (int)dr[0]["StatusP"];
                }
                if (buf == StatusP)
                {
                    int dul = 0;
                    if (dr[0]["blog"] != null)
                    {
                        if (dr[0]["blog"].ToString() != "")
                        {

                            dul = (int)dr[0]["blog"];
                        }
                    }

                    if (dul == blog)
                    {

                        //すくなくとも日付の一個ずれたものはあると思うから
                        if (dr[0]["period2"].ToString() != "")
                        {
                            // Unlike the two-period version, the stored period1 is not compared
                            // with anything. A non-empty period1 and a matching period2 date are
                            // enough to skip the save, and in that case period1 keeps its stored
                            // value.
                            if (period2.Date == Convert.ToDateTime(dr[0]["period2"]).Date)
                            {
                                if (dr[0]["period1"].ToString() != "")
                                {
                                  
                                    //こっちは二つとも揃った時だけ判別できる
                                        return;
                                    

                                }

                            }

                        }

                    }

                }



            }



            dr[0]["details"] = details;
            if (attribute.ToString() != "")
            {
                dr[0]["attribute"] = attribute;
            }
            else
            {

                dr[0]["attribute"] = 0;
            }

            dr[0]["Namae"] = Namae;
            dr[0]["Updatedate"] = System.DateTime.Now;
            dr[0]["Parent"] = 0;


            dr[0]["StatusP"] = StatusP.ToString();

            // After this point both periods end up holding period2: period1 is set on the next
            // line and period2 after the mindlevel step.
            dr[0]["blog"] = blog;
            //期間2では期限に日を
            dr[0]["period1"] = period2;

            if (dr[0]["mindlevel"].ToString() != "")
            {
                dr[0]["mindlevel"] = Convert.ToInt16(dr[0]["mindlevel"]) + 1;
            }
            else
            {

                dr[0]["mindlevel"] = 1;
            }


            dr[0]["period2"] = period2;

            BV.dataChange(targettable, targettable);



        }

        /// <summary>
        /// 期間1の項目だけ単体で変えるメソッド
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="SID"></param>
        /// <param name="Namae"></param>
        /// <param name="details"></param>
        /// <param name="attribute"></param>
        /// <param name="StatusP"></param>
        /// <param name="blog"></param>
        /// <param name="period1"></param>
        public void ChangeObjectCubeblogVersionperiod1Only(ref BaseFormsetDV BV, int SID, string Namae, string details, int attribute, int StatusP, int blog, DateTime period1)
        {
            // Variant for an entry with only a start date. The update writes period1 and clears
            // period2.
            DataRow[] dr = SelectDatarow(ref BV, SID);

            //敢えて値を残したい場合

            //まず、どれも値が前と一緒だったら、何もしないで消して、
            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }

             
            //UPdateにするかどうか↓から一応判定

            if (dr[0]["Namae"].ToString() == Namae && dr[0]["details"].ToString() == details && dr[0]["attribute"].ToString() == attribute.ToString())
            {

                
                    int buf = 0;
                    if (dr[0]["StatusP"].ToString() != "")
                    {
                        buf = (int)dr[0]["StatusP"];
                    }
                    if (buf == StatusP)
                    {
                        int dul = 0;
                        if (dr[0]["blog"] != null)
                        {
                            if (dr[0]["blog"].ToString() != "")
                            {
                                dul = (int)dr[0]["blog"];
                            }
                        }

                        if (dul == blog)
                        {
                            // The save is skipped only when the period1 dates match and the row
                            // has no period2. A row that still has a period2 is updated so that
                            // period2 gets cleared.
                            if (dr[0]["period1"].ToString() != "")
                            {
                                //すくなくとも日付の一個ずれたものはあると思うから
                                if (period1.Date == Convert.ToDateTime(dr[0]["period1"]).Date)
                                {
                                    if (dr[0]["period2"].ToString() == "")
                                    {
                                        return;
                                    }

                                }
                            }
                           

                        }

                    }

               

            }
             
            

            dr[0]["details"] = details;
            if (attribute.ToString() != "")
            {
                dr[0]["attribute"] = attribute;
            }
            else
            {

                dr[0]["attribute"] = 0;
            }

            dr[0]["Namae"] = Namae;
            dr[0]["Updatedate"] = System.DateTime.Now;
            dr[0]["Parent"] = 0;


            dr[0]["StatusP"] = StatusP.ToString();

            dr[0]["blog"] = blog;



            if (dr[0]["mindlevel"].ToString() != "")
            {
                dr[0]["mindlevel"] = Convert.ToInt16(dr[0]["mindlevel"]) + 1;
            }
            else
            {

                dr[0]["mindlevel"] = 1;
            }

            dr[0]["period1"] = period1;
            // DBNull.Value is how a DataRow column is set to database null. It reads back with
            // empty text, which is what the emptiness checks in these methods test.
            dr[0]["period2"] = DBNull.Value;

        
            BV.dataChange(targettable, targettable);



        }
        /// <summary>
        /// 基本的なオブジェクトキューブの変更メソッド
        /// </summary>
        /// <param name="BV">このプログラムに持ち込んだBaseFormsetDVのソースを入れる</param>
        /// <param name="SID">検索対象にしたいSID</param>
        /// <param name="Namae">オブジェクトキューブのNamaeに入る単語</param>
        /// <param name="details">オブジェクトキューブのdetailに入る単語</param>
        public void ChangeObjectCubeblogVersion(ref BaseFormsetDV BV, int SID, string Namae, string details, int attribute, int StatusP, int blog)
        {
            // Version for an entry without periods: the update clears both period columns.
            DataRow[] dr = SelectDatarow(ref BV, SID);

            //敢えて値を残したい場合

            //まず、どれも値が前と一緒だったら、何もしないで消して、
            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }

             
            //UPdateにするかどうか↓から一応判定

            if (dr[0]["Namae"].ToString() == Namae && dr[0]["details"].ToString() == details && dr[0]["attribute"].ToString() == attribute.ToString())
            {

                    int buf=0;
                    if (dr[0]["StatusP"].ToString() != "")
                    {
                        buf = (int)dr[0]["StatusP"];
                    }
                    if (buf == StatusP)
                    {
                        int dul = 0;
                        if (dr[0]["blog"] != null)
                        {
                            if (dr[0]["blog"].ToString() != "")
                            {
                                dul = (int)dr[0]["blog"];
                            }
                        }

                        if (dul == blog)
                        {

                            // This overload clears both periods, so an entry is unchanged only
                            // when it has none; one with periods goes through the update.
                            if (dr[0]["period1"].ToString() == "" && dr[0]["period2"].ToString() == "")
                            {
                                return;

                            }

                        }

                    }

               

            }
             
            

            dr[0]["details"] = details;
            if (attribute.ToString() != "")
            {
                dr[0]["attribute"] = attribute;
            }
            else
            {

                dr[0]["attribute"] = 0;
            }

            dr[0]["Namae"] = Namae;
            dr[0]["Updatedate"] = System.DateTime.Now;
            dr[0]["Parent"] = 0;
            dr[0]["period1"] = DBNull.Value;
            dr[0]["period2"] = DBNull.Value;


            // Here an empty mindlevel becomes 0, whereas the other change methods set 1. A stored
            // value still rises by one.
            if (dr[0]["mindlevel"].ToString() == "")
            {
                dr[0]["mindlevel"] = 0;
            }
            else
            {
                dr[0]["mindlevel"] = Convert.ToInt16(dr[0]["mindlevel"]) + 1;

            }





            dr[0]["StatusP"] = StatusP.ToString();

            dr[0]["blog"] = blog;

            BV.dataChange(targettable, targettable);



        }

        /// <summary>
        /// 基本的なオブジェクトキューブの変更メソッド
        /// </summary>
        /// <param name="BS">このプログラムに持ち込んだBaseFormsetのソースを入れる</param>
        /// <param name="SID">検索対象にしたいSID</param>
        /// <param name="Namae">オブジェクトキューブのNamaeに入る単語</param>
        /// <param name="details">オブジェクトキューブのdetailに入る単語</param>
        public void ChangeObjectCubeblogVersion(ref BaseFormset BS, int SID, string Namae, string details, int attribute, int StatusP, int blog)
        {


            // BaseFormset version. Periods are neither compared nor written, so title, details,
            // attribute, StatusP and blog alone decide whether the row is saved.
            DataRow[] dr = SelectDatarow(ref BS, SID);

            //敢えて値を残したい場合

            //まず、どれも値が前と一緒だったら、何もしないで消して、
            if (Namae == "")
            {

                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
                return;
            }


            //UPdateにするかどうか↓から一応判定

            if (dr[0]["Namae"].ToString() == Namae && dr[0]["details"].ToString() == details && dr[0]["attribute"].ToString() == attribute.ToString())
            {

                int buf = 0;
                if (dr[0]["StatusP"].ToString() != "")
                {
                    buf = (int)dr[0]["StatusP"];
                }
                if (buf == StatusP)
                {
                    int dul = 0;
                    if (dr[0]["blog"] != null)
                    {
                        if (dr[0]["blog"].ToString() != "")
                        {
                            dul = (int)dr[0]["blog"];
                        }
                    }

                    if (dul == blog)
                    {

                        // Everything compared matches, so the row is neither changed nor saved,
                        // and mindlevel does not rise.
                        return;
                    }

                }



            }



            dr[0]["details"] = details;
            if (attribute.ToString() != "")
            {
                dr[0]["attribute"] = attribute;
            }
            else
            {

                dr[0]["attribute"] = 0;
            }

            dr[0]["Namae"] = Namae;
            dr[0]["Updatedate"] = System.DateTime.Now;
            dr[0]["Parent"] = 0;

            //MindLevelをプラス１する
            if (dr[0]["mindlevel"].ToString() != "")
            {
                dr[0]["mindlevel"] = Convert.ToInt16(dr[0]["mindlevel"]) + 1;
            }
            else
            {

                dr[0]["mindlevel"] = 1;
            }

            dr[0]["StatusP"] = StatusP.ToString();
            dr[0]["blog"] = blog;

            BS.dataChange(targettable, targettable);


        }



        /// <summary>
        /// 基本的なSelectDatarowの応用型
        /// </summary>
        /// <param name="BS">このプログラムに持ち込んだBaseFormsetのソースを入れる</param>
        /// <param name="selectSID">書き換える側のSID</param>
        public void setmindlevelfromSIDObject(ref BaseFormset BS, int selectSID, int targetSID, int point)
        {

            // dr is the source row, found by targetSID, and dr1 is the row that gets written,
            // found by selectSID. Both filters are DataTable.Select expressions on the integer
            // SID.
            DataRow[] dr = BS.TAIMEIDS.Tables[targettable].Select("SID = " + targetSID);
            DataRow[] dr1 = BS.TAIMEIDS.Tables[targettable].Select("SID = " + selectSID);
            // Nothing happens when either SID is missing or when the source row has no mindlevel.
            if (dr.Length != 0)
            {
                if (dr1.Length != 0)
                {
                    int i = 0;
                    //対象のMindLevelを読んベースMindLevelにプラスする
                    if (dr[0]["mindlevel"].ToString() != "")
                    {
                        i = (int)dr[0]["mindlevel"];
                        // The source score plus point becomes the selected entry's score, with no
                        // 0..100 clamp. Example: a source score of 40 with point 5 writes 45, and
                        // the selected entry's own previous score is not used.
                        i = i + point;
                        dr1[0]["mindlevel"] = i;
                        // The changed row itself is handed to DataChangeUpdatedatePlus; Updatedate
                        // is not set in this method.
                        BS.DataChangeUpdatedatePlus(targettable, dr1[0]);
                    }

                }


            }


        }


        #endregion

        #region タスク生成メソッド群------------

        /// <summary>
        /// オブジェクトキューブ作製（BindingSourceに流し込むため）
        /// </summary>
        /// <param name="BS">このプログラムに持ち込んだBaseFormsetのソースを入れるところ</param>
        /// <param name="Namae">Objectcubeの表題フィールドに入る単語</param>
        /// <param name="details">Objectcubeのdetailsフィールドに入る単語</param>
        public void ObjectCubeCreate(ref BaseFormset BS, string Namae, string details)
        {
            // Order matters: dr must be a new row before the rule fills it and adds it. dataclear
            // runs afterwards whether or not the title was accepted.
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();

            // CubeClass, attribute and StatusP are all 0, so the new entry has the plain task code
            // and an open status.
            this.ObjectCubeMainrule(ref BS, Namae, details, 0, 0, 0);

            BS.dataclear(targettable);
        }


        /// <summary>
        /// オブジェクトキューブ作製（BindingSourceに流し込むため）
        /// </summary>
        /// <param name="BS">このプログラムに持ち込んだBaseFormsetのソースを入れるところ</param>
        /// <param name="Namae">Objectcubeの表題フィールドに入る単語</param>
        /// <param name="details">Objectcubeのdetailsフィールドに入る単語</param>
        public void ObjectCubeCreate(ref BaseFormset BS, string Namae, string details,int attribute,int StatusP,int blog)
        {
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();

            
            // Same sequence with the caller's attribute, StatusP and blog; CubeClass stays 0.
            this.ObjectCubeMainrule(ref BS, Namae, details, 0, attribute,StatusP,blog);
            BS.dataclear(targettable);
        }


        /// <summary>
        /// オブジェクトキューブ作製（BindingSourceに流し込むため）
        /// 保存込み
        /// </summary>
        /// <param name="BV">このプログラムに持ち込んだBaseFormsetDVのソースを入れるところ</param>
        /// <param name="Namae">Objectcubeの表題フィールドに入る単語</param>
        /// <param name="details">Objectcubeのdetailsフィールドに入る単語</param>
        public int ObjectCubeCreate(ref BaseFormsetDV BV, string Namae, string details, int attribute, int StatusP, int blog)
        {
            // Returns the new entry's SID, or 0 when the title was empty and nothing was added.
            dr = BV.TAIMEIDS.Tables[targettable].NewRow();

            this.ObjectCubeMainrulePlusBlog(ref BV, Namae, details, 0, attribute, StatusP,  blog);

            BV.dataclear(targettable);

            // An empty title was refused and nothing was added, so there is no new SID: 0.
            if (Namae == "")
            {
                return 0;
            }

            // Reloads the ObjectCube table so that the new row carries its database SID.
            BV.datasetdropDV("ObjectCube", "ObjectCube");

            // The last row of the reloaded table is taken as the new entry. Example: if the reload
            // holds 12 rows, the SID at index 11 is returned.
            return (int)BV.TAIMEIDS.Tables["ObjectCube"].Rows[BV.TAIMEIDS.Tables["ObjectCube"].Rows.Count - 1]["SID"];

        }

        /// <summary>
        /// オブジェクトキューブ作製（BindingSourceに流し込むため）
        /// 保存込み
        /// </summary>
        /// <param name="BV">このプログラムに持ち込んだBaseFormsetDVのソースを入れるところ</param>
        /// <param name="Namae">Objectcubeの表題フィールドに入る単語</param>
        /// <param name="details">Objectcubeのdetailsフィールドに入る単語</param>
        public int ObjectCubeCreate(ref BaseFormsetDV BV, string Namae, string details, int attribute, int StatusP, int blog,DateTime period1,DateTime period2)
        {
            dr = BV.TAIMEIDS.Tables[targettable].NewRow();

            // Same as the blog overload, but the rule also fills both period columns.
            this.ObjectCubeMainrule(ref BV, Namae, details, 0, attribute, StatusP, blog, period1,period2);

            BV.dataclear(targettable);

            if (Namae == "")
            {
                return 0;
            }

            BV.datasetdropDV("ObjectCube", "ObjectCube");

            return (int)BV.TAIMEIDS.Tables["ObjectCube"].Rows[BV.TAIMEIDS.Tables["ObjectCube"].Rows.Count - 1]["SID"];

        }
        
        /// <summary>
        /// オブジェクトキューブ作製（BindingSourceに流し込むため）
        /// 保存込み
        /// </summary>
        /// <param name="BV">このプログラムに持ち込んだBaseFormsetDVのソースを入れるところ</param>
        /// <param name="Namae">Objectcubeの表題フィールドに入る単語</param>
        /// <param name="details">Objectcubeのdetailsフィールドに入る単語</param>
        public int ObjectCubeCreate(ref BaseFormsetDV BV, string Namae, string details, int attribute, int StatusP, int blog,DateTime period1)
        {
            dr = BV.TAIMEIDS.Tables[targettable].NewRow();

            // Only period1 is set here; period2 keeps the new row's default.
            this.ObjectCubeMainrule(ref BV, Namae, details, 0, attribute, StatusP,  blog, period1);
            BV.dataclear(targettable);

            if (Namae == "")
            {
                return 0;
            }

            BV.datasetdropDV("ObjectCube", "ObjectCube");

            return (int)BV.TAIMEIDS.Tables["ObjectCube"].Rows[BV.TAIMEIDS.Tables["ObjectCube"].Rows.Count - 1]["SID"];
        }


        /// <summary>
        /// オブジェクトキューブ作製（BindingSourceに流し込むため）
        /// </summary>
        /// <param name="BS">このプログラムに持ち込んだBaseFormsetのソースを入れるところ</param>
        /// <param name="Namae">Objectcubeの表題フィールドに入る単語</param>
        /// <param name="details">Objectcubeのdetailsフィールドに入る単語</param>
        public void ObjectCubeCreate(ref BaseFormset BS, string Namae, string details, int attributeID)
        {
            // Like the two-argument create, but with the caller's attribute code; StatusP stays 0.
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();

            this.ObjectCubeMainrule(ref BS, Namae, details, 0, attributeID, 0);

            BS.dataclear(targettable);
        }



        /// <summary>
        /// ObjectCube書き込み（Update文専用）
        /// </summary>
        /// <param name="selectSID">選択したsid</param>
        public void ObjectCubeCreateOnUpdate(ref BaseFormsetDV BV,int selectSID,string Namae, string details, int attribute, int StatusP, string period1, string period2)
        {
            // Validates first, so an empty title builds no SQL. The UPDATE runs at once through
            // InsertSQL2, and no row in the loaded table changes.
            if (!ObjectCuberuleCore(Namae, details,0, ref  attribute, ref  StatusP))
            {
                return;
            }

            //Update
            string u_sql = ObjectCubeSQL.ObjectCubeUpdate(selectSID, Namae, details, 0, attribute, StatusP, period1,period2);
            BV.InsertSQL2(u_sql);
            

        }

        /// <summary>
        /// ObjectCube書き込み（Update文専用）
        /// </summary>
        /// <param name="selectSID">選択したsid</param>
        public void ObjectCubeCreateOnUpdate(ref BaseFormsetDV BV, int selectSID, string Namae, string details, int attribute, int StatusP,DateTime period1)
        {
            // Same check as the string-period overload. ObjectCubeUpdate formats period1 as
            // year/month/day and leaves the stored period2 as it is.
            if (!ObjectCuberuleCore(Namae, details, 0, ref  attribute, ref  StatusP))
            {
                return;
            }

            //Update
            string u_sql = ObjectCubeSQL.ObjectCubeUpdate(selectSID, Namae, details, 0, attribute, StatusP, period1);
            BV.InsertSQL2(u_sql);


        }

        /// <summary>
        /// ObjectCube書き込み（Update文専用）
        /// </summary>
        /// <param name="selectSID">選択したsid</param>
        public void ObjectCubeCreateOnUpdate(ref BaseFormsetDV BV, int selectSID, string Namae, string details, int attribute, int StatusP)
        {
            // UPDATE without any period columns, so the stored periods stay as they are.
            if (!ObjectCuberuleCore(Namae, details, 0, ref  attribute, ref  StatusP))
            {
                return;
            }

            //Update
            string u_sql = ObjectCubeSQL.ObjectCubeUpdate(selectSID, Namae, details, 0, attribute, StatusP);
            BV.InsertSQL2(u_sql);


        }

        /// <summary>
        /// Creates an entry directly with an INSERT that carries both periods. Unlike the
        /// BaseFormsetDV ObjectCubeCreate, it returns no SID and does not reload the table.
        /// </summary>
        public void ObjectCubeCreateOnInsert(ref BaseFormsetDV BV, string Namae, string details, int attribute, int StatusP, DateTime period1,DateTime period2)
        {
            if (!ObjectCuberuleCore(Namae, details, 0, ref  attribute, ref  StatusP))
            {
                return;
            }

            //Insert
            string i_sql = ObjectCubeSQL.ObjectCubeInsert(Namae, details, 0, attribute, StatusP, period1, period2);
            BV.InsertSQL2(i_sql);


        }

        /// <summary>
        /// ObjectCube書き込み（Insert文専用）
        /// </summary>
        public void ObjectCubeCreateOnInsert(ref BaseFormsetDV BV, string Namae, string details, int attribute, int StatusP,DateTime period1)
        {
            // INSERT with period1 only; period2 is not in the column list.
            if (!ObjectCuberuleCore(Namae, details, 0, ref  attribute, ref  StatusP))
            {
                return;
            }

          
            //Insert
            string i_sql = ObjectCubeSQL.ObjectCubeInsert(Namae, details, 0, attribute, StatusP,period1);
            BV.InsertSQL2(i_sql);


        }


        /// <summary>
        /// ObjectCube書き込み（Insert文専用）
        /// </summary>
        public void ObjectCubeCreateOnInsert(ref BaseFormsetDV BV, string Namae, string details, int attribute, int StatusP)
        {
            // INSERT without periods, using only the five basic columns.
            if (!ObjectCuberuleCore(Namae, details, 0, ref  attribute, ref  StatusP))
            {
                return;
            }
            //Insert
            string i_sql = ObjectCubeSQL.ObjectCubeInsert(Namae, details, 0, attribute, StatusP);
            BV.InsertSQL2(i_sql);


        }


        /// <summary>
        /// オブジェクトキューブに併せて検索キーワードも登録する機能
        /// </summary>
        /// <param name="BS">このプログラムに持ち込んだBaseFormsetのソースを入れるところ</param>
        /// <param name="Namae">Objectcubeの表題フィールドに入る単語</param>
        /// <param name="details">Objectcubeのdetailsフィールドに入る単語</param>
        /// <param name="attributeID">0ならTODO　１なら情報</param>
        /// <param name="perposesortSID">【重要！】ここにisPertable検索に一致するSIDを入れる</param>
        public void ObjectCubeCreateWithKeywordstable(ref BaseFormset BS, string Namae, string details, int attributeID, string perposesortSID)
        {

            // Names the ObjectCube table literally here instead of going through targettable.
            dr = BS.TAIMEIDS.Tables["ObjectCube"].NewRow();

            int i = 0; //キーワードを入れるわけじゃない


            //一つ目でObjectCube内に結節する
            //情報かふ版はID＝1
            this.ObjectCubeMainrule(ref BS, Namae, details, 1,attributeID, 0);

            // CubeClass 1 was passed to the rule above, while the other create paths pass 0. The
            // ObjectCube working data is cleared whether or not the title was accepted.
            BS.dataclear("ObjectCube");

            // An empty title was refused and nothing was added, so nothing is linked.
            if (Namae == "")
            {
                return;
            }

            //親子関係の設定
            BS.datasetdrop("ObjectCube", "ObjectCube");
            // After the reload, the largest SID in the table is taken as the new entry's SID, so
            // this path expects SIDs to grow with each insert.
            i = BS.MAXSID("ObjectCube");


            //rtable内の結節系メソッド



            //このiは逆にObjectCubeのSIDとして機能してる
            rtablerule ir = new rtablerule();
            // Convert.ToInt32 throws on a non-numeric perposesortSID, so the string must hold a SID.
            ir.ikConnectCreate(ref BS, Convert.ToInt32(perposesortSID), i);

            // Clears the link table that ikConnectCreate worked on, matching the dataclear step
            // that follows each create.
            BS.dataclear("iktable");



        }


        /// <summary>
        /// 今日する仕事に進出する
        /// </summary>
        /// <param name="selectSID"></param>
        public void PickupTodayTask(ref BaseFormset BS, int selectSID)
        {

            // Reuses the shared dr for a Pickuptable row, so any ObjectCube row previously held in
            // dr is no longer referenced by it.
            dr = BS.TAIMEIDS.Tables["Pickuptable"].NewRow();

            // Links the ObjectCube entry by table name plus SID, dated with the current time.
            dr["tablename"] = "ObjectCube";
            dr["LinkSID"] = selectSID;
            dr["targetdate"] = System.DateTime.Now;
            dr["CubeClass"] = 0; //今日する仕事の入口;
            dr["attribute"] = 0; //今日する仕事の入口

            // The row is added, saved and then cleared, in the same order as the ObjectCube create
            // paths.
            BS.TAIMEIDS.Tables["Pickuptable"].Rows.Add(dr);
            BS.dataChange("Pickuptable", "Pickuptable");
            //クリアする
            BS.dataclear("Pickuptable");

        }

        #endregion

        #region 独自メソッド

        /// <summary>
        /// ObjectCubeテーブルのLookupCountを＋１して、Lookupdateを最終Lookupした日に設定する
        /// </summary>
        /// <param name="BV"></param>
        /// <param name="TagSID"></param>
        public void LookUpSet(ref BaseFormsetDV BV, int TagSID)
        {
            // The count comes from the loaded row, and the new count goes to the database by SQL,
            // together with today's date as Lookupdate. Example: Lookupcount 4 becomes 5, and an
            // empty count becomes 1; an SID with no row does nothing.
            DataRow[] dr = BV.TAIMEIDS.Tables[targettable].Select("SID = " + TagSID);
            if (dr.Length != 0)
            {
                int p = 0;
                //Lookupと読んだらカウントアップ
                if (dr[0]["Lookupcount"].ToString() != "")
                {
                    p = 1 + (int)dr[0]["Lookupcount"];
                }
                else
                {

                    p = 1; //そもそもカウントしていない場合
                }

                // The second argument of LoolUpcountUpdate is written as the new Lookupcount.
                String m_sql = ObjectCubeSQL.LoolUpcountUpdate(TagSID, p);
                BV.InsertSQL2(m_sql);


            }
        }


        #endregion

        #region タスク完了系のメソッド

        /// <summary>
        /// タスクを完了にするメソッド
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="selectSID"></param>
        public void taskComplete(ref BaseFormset BS, int selectSID)
        {
            // Completing needs the entry to be linked in iktable through ISID. An entry without
            // such a link only produces a warning box and is left unchanged.
            sortRow sr = new sortRow();
            DataRow[] dri = BS.TAIMEIDS.Tables["iktable"].Select("ISID = " + selectSID);

            if (dri.Length != 0)
            {
                // sortRow picks the ObjectCube row by SID. StatusP 100 is the value that
                // CompleteTask matches and NotCompleteTask excludes.
                DataRow[] dr =sr.RowsortfromSID(ref BS.TAIMEIDS, "ObjectCube", selectSID);
                dr[0]["StatusP"] = 100;
                dr[0]["Updatedate"] = System.DateTime.Now;
                BS.dataChange("ObjectCube", "ObjectCube");
            }
            else
            {
                string s = "未分類のままタスクを完了させることはできません。タスクをなんらかの分類に設定してください。";
                string r = "★タスク完了エラー★";//caption
                MessageBoxButtons cp = MessageBoxButtons.OK;
                // The warning goes through MessageBox directly, with an exclamation icon and OK as
                // its only button.
                MessageBox.Show(s, r, cp, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

            }


            return;

        }

        /// <summary>
        /// タスクを完了にするメソッド
        /// SQL直打ち文疑似バインディング板
        /// </summary>
        public void taskComplete(ref BaseFormsetDV BV, int selectSID)
        {
            //ObjectCubeは親子関係無視

            string u_sql = ObjectCubeSQL.StatusPUpdate(selectSID, 100);
            // The BaseFormsetDV version skips the iktable check and writes StatusP 100 straight to
            // the database.
            BV.InsertSQL2(u_sql);
            

          

            return;

        }

 
        /// <summary>
        /// タスクを完了前に戻すメソッド
        /// </summary>
        public void taskNotComplete(ref BaseFormsetDV BV, int selectSID)
        {

            string u_sql = ObjectCubeSQL.StatusPUpdate(selectSID, 0);
            // Sets StatusP back to 0, which NotCompleteTask includes again.
            BV.InsertSQL2(u_sql);
   

            return;

        }

        /// <summary>
        /// Taskcompleteの旧型
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="selectSID"></param>
        private void taskCompleteCore(ref BaseFormset BS, int selectSID)
        {

            sortRow sr = new sortRow();
            // Precondition: the SID must exist in targettable, because dri[0] is used directly.
            DataRow[] dri = sr.RowsortfromSID(ref BS.TAIMEIDS, targettable, selectSID);

            dri[0]["StatusP"] = 100;

            BS.DataChangeUpdatedatePlus(targettable, dri[0]);



          
            return;

        }

        /// <summary>
        /// タスクを完了前に戻すメソッド
        /// </summary>
        public void taskNotComplete(ref BaseFormset BS, int selectSID)
        {


            sortRow sr = new sortRow();
            // BaseFormset reopen: the row is changed in memory and saved with dataChange, with no
            // iktable check.
            DataRow[] dri = sr.RowsortfromSID(ref BS.TAIMEIDS, "ObjectCube", selectSID);
            dri[0]["StatusP"] = 0;
            dri[0]["Updatedate"] = System.DateTime.Now;

            BS.dataChange("ObjectCube", "ObjectCube");


        }


        #endregion


        #region ObjectCube変更・更新系Stringまとめ

        /// <summary>
        /// Holds filter and sort expressions for ObjectCube and builds UPDATE and INSERT text.
        /// Values are pasted into the text, so text fields pass through EscapeSql first.
        /// </summary>
        public class ObjectCubeString
        {
            /// <summary>
            /// Sort expression that puts the most recently updated entries first.
            /// </summary>
            public string 新着順str = "Updatedate DESC";
            /// <summary>
            /// An entry whose StatusP is null counts as not complete, so entries created without a
            /// StatusP show up here.
            /// </summary>
            public string NotCompleteTask = "(StatusP <> 100 or StatusP Is null)";

            public string CompleteTask = "(StatusP = 100)";
            public string Period1OtherNull = "(period1 Is not null)";
            public string Period1Null = "(period1 Is null)";
            public string MindlevelDESC = "mindlevel DESC";
            //どっちかしか見ない
            public string InfoOnly = "(attribute = 1 or attribute = 2)";
            /// <summary>
            /// Code 2 matches both InfoOnly and TaskOnly, so an entry of that kind appears in both
            /// views.
            /// </summary>
            public string TaskOnly = "(attribute = 0 or attribute = 2)"; //単なるやらなきゃいけないこと、やらなくても死なない作業　もこれで見れるようにしてます
            public string ZettaiTaskOnly = "(attribute = 4)";
            /// <summary>
            /// Hides entries with code 9, the on-hold label from ObjectCubeattributeSet.
            /// </summary>
            public string horyutaskhihyouji = "(attribute <> 9)";
            public string enjoyTaskOnly = "(attribute = 7)";
            /// <summary>
            /// 1 is the web-public code that blogIDStringSet uses.
            /// </summary>
            public string blog公開Only = "(blog = 1)";

            #region String

            /// <summary>
            /// SQL文字列リテラル用に単一引用符をエスケープする
            /// </summary>
            private static string EscapeSql(string value)
            {
                // Doubles each single quote so the text stays inside its quoted literal: It's
                // becomes It''s. A null input is returned as null and turns into empty text when
                // concatenated.
                return value == null ? value : value.Replace("'", "''");
            }

            /// <summary>
            /// mindlevelの変更のためdbコミット前のString
            /// </summary>
            /// <param name="SetMindlevel"></param>
            /// <param name="selectSID"></param>
            /// <returns></returns>
            public string Updatemindlevel変更(int SetMindlevel, int selectSID)
            {

                // Same 0..100 clamp as the mindlevelset methods. The numbers are appended unquoted
                // here, while the other builders quote them.
                if (SetMindlevel > 100)
                {
                    SetMindlevel = 100;
                }
                else if (SetMindlevel < 0)
                {
                    SetMindlevel = 0;
                }

                return "update ObjectCube set mindlevel = " + SetMindlevel + " where SID = " + selectSID;

            }

            public string ObjectCubeUpdate(int selectSID, string Namae, string details, int CubeClass, int attribute, int StatusP, string period1,string period2)
            {

                // An empty period string becomes the SQL keyword NULL, which clears the column.
                // Any other text is escaped and quoted as given, so its date format is up to the
                // caller.
                string n_period1 = "";
                string n_period2 = "";

                if (period1 == "")
                {
                    n_period1 = "NULL";
                }
                else 
                {
                    n_period1 = "'" + EscapeSql(period1) + "'";
                }
                if (period2 == "")
                {
                    n_period2 = "NULL";
                }
                else 
                {
                    n_period2 = "'" + EscapeSql(period2) + "'";
                }


                string today;
                // Updatedate gets today's date with no time part. In a custom format string, '/'
                // is replaced by the current culture's date separator.
                today = System.DateTime.Today.ToString("yyyy/MM/dd");

                string s = "";
                // Every value, numbers and the SID filter included, is written as a quoted
                // literal. Only Namae, details and the period strings pass through EscapeSql.
                s = "Update ObjectCube set Namae = '" + EscapeSql(Namae) + "', details= '" + EscapeSql(details) + "', CubeClass = '" + CubeClass + "',  attribute = '" + attribute + "', StatusP = '" + StatusP + "', period1 = " + n_period1 + ", period2 = " + n_period2 + " , Updatedate = '" + today + "' where SID = '" + selectSID + "'";

                return s;
            }


            /// <summary>
            /// 必要なパラメーターを引数にEditオプションを作るメソッド
            /// 期間1付き
            /// </summary>
            /// <param name="selectSID">ターゲットのSID</param>
            /// <param name="Namae">Nameのフィールドに入る単語</param>
            /// <param name="details">detailsのフィールドに入る単語</param>
            /// <param name="CubeClass">CubeClassの分類</param>
            /// <param name="attribute">Attribute属性</param>
            /// <param name="StatusP">StatusP属性</param>
            /// <returns>SQL文</returns>
            public string ObjectCubeUpdate(int selectSID, string Namae, string details, int CubeClass, int attribute, int StatusP,DateTime period1)
            {

                string period1_p;

                // Month and day are not zero-padded, so the 7th of March comes out as year/3/7,
                // and any time of day is dropped.
                period1_p = period1.Year + "/" + period1.Month + "/" + period1.Day;


                //                //触ったのは今日
                string today;
                today = System.DateTime.Today.ToString("yyyy/MM/dd");

             

                string sabun = "";
                // Sets period1 but leaves period2 out of the SET list, so period2 keeps its stored
                // value.
                sabun = "Update ObjectCube set Namae = '" + EscapeSql(Namae) + "', details= '" + EscapeSql(details) + "', CubeClass = '" + CubeClass + "',  attribute = '" + attribute + "', StatusP = '" + StatusP + "', period1 = '" + period1_p + "' , Updatedate = '" + today + "'  where SID = '" + selectSID + "'";





                //上記のパラメーターを使ったupdate文
                return sabun;

            }


            /// <summary>
            /// 必要なパラメーターを引数にEditオプションを作るメソッド
            /// 期間用は除く。
            /// </summary>
            /// <param name="selectSID">ターゲットのSID</param>
            /// <param name="Namae">Nameのフィールドに入る単語</param>
            /// <param name="details">detailsのフィールドに入る単語</param>
            /// <param name="CubeClass">CubeClassの分類</param>
            /// <param name="attribute">Attribute属性</param>
            /// <param name="StatusP">StatusP属性</param>
            /// <returns>SQL文</returns>
            public string ObjectCubeUpdate(int selectSID, string Namae, string details, int CubeClass, int attribute, int StatusP)
            {

                //                //触ったのは今日
                string today;
                today = System.DateTime.Today.ToString("yyyy/MM/dd");

                string sabun = "";
                // Leaves both periods out of the SET list, so they keep their stored values.
                sabun = "Update ObjectCube set Namae = '" + EscapeSql(Namae) + "', details= '" + EscapeSql(details) + "', CubeClass = '" + CubeClass + "',  attribute = '" + attribute + "', StatusP = '" + StatusP + "', Updatedate = '" + today + "' where SID = '" + selectSID + "'";

                //上記のパラメーターを使ったupdate文
                return sabun;

            }


            /// <summary>
            /// ステータスPDBだけを操作するSQL文を作るメソッド
            /// </summary>
            /// <param name="selectSID">ターゲットのSID</param>
            /// <param name="StatusP">StatusP属性</param>
            /// <returns>SQL文</returns>
            public string StatusPUpdate(int selectSID, int StatusP)
            {

                //                //触ったのは今日
                string today;
                today = System.DateTime.Today.ToString("yyyy/MM/dd");

                string sabun = "";
                // Used with 100 to complete a task and with 0 to reopen it.
                sabun = "Update ObjectCube set StatusP = '" + StatusP + "', Updatedate = '" + today + "' where SID = '" + selectSID + "'";

                //上記のパラメーターを使ったupdate文
                return sabun;

            }


            /// <summary>
            /// LookUpになミスクネ対応型
            /// </summary>
            /// <param name="selectSID"></param>
            /// <param name="StatusP"></param>
            /// <returns></returns>
            public string LoolUpcountUpdate(int selectSID, int StatusP)
            {

                //                //触ったのは今日
                string today;
                today = System.DateTime.Today.ToString("yyyy/MM/dd");

                // Lookupdate and Updatedate both receive the same date string for today.
                string sabun = "";
                //Lookupして
                sabun = "Update ObjectCube set Lookupcount = '" + StatusP + "', Lookupdate = '" + today + "', Updatedate = '" + today + "' where SID = '" + selectSID + "'";

                //上記のパラメーターを使ったupdate文
                return sabun;

            }


            /// <summary>
            /// mindlevel変更SQL直打ち疑似Binding型
            /// </summary>
            /// <param name="selectSID"></param>
            /// <param name="mindlevel"></param>
            /// <returns></returns>
            public string mindlevelUpdate(int selectSID, int mindlevel)
            {


                string today;
                today = System.DateTime.Today.ToString("yyyy/MM/dd");

                string sabun = "";
                // mindlevel is not clamped here; every caller in this class clamps it before
                // building the text.
                sabun = "Update ObjectCube set mindlevel = '" + mindlevel + "', Updatedate = '" + today + "' where SID = '" + selectSID + "'";

                //上記のパラメーターを使ったupdate文
                return sabun;

            }

            #region insert

            /// <summary>
            /// 必要なパラメーターを引数にInsertオプションを作るメソッド
            /// </summary>
            /// <param name="Namae">Nameのフィールドに入る単語</param>
            /// <param name="details">detailsのフィールドに入る単語</param>
            /// <param name="CubeClass">CubeClassの分類</param>
            /// <param name="attribute">Attribute属性</param>
            /// <param name="StatusP">StatusP属性</param>
            /// <returns>SQL文</returns>
            public string ObjectCubeInsert(string Namae, string details, int CubeClass, int attribute, int StatusP,DateTime period1,DateTime period2)
            {

               // 本質的なオブジェクトキューブ作製（BindingSourceに流し込むため）
                string period1str;
                string period2str;

                // Both dates are cut to year/month/day without padding, so any time of day is
                // lost.
                period1str = period1.Year + "/" + period1.Month + "/" + period1.Day;
                period2str = period2.Year + "/" + period2.Month + "/" + period2.Day;

                string sabun;
                sabun = "";

                // period2's literal starts with a space after the quote; the database reads the date
                // all the same.
                sabun = "Insert into ObjectCube (Namae, details, CubeClass, attribute, StatusP, period1, period2) values( '" + EscapeSql(Namae) + "' , '" + EscapeSql(details) + "' , '" + CubeClass + "', '" + attribute + "', '" + StatusP + "','" + period1str + "', ' " + period2str + "')";

                return sabun;
            }


            /// <summary>
            /// 必要なパラメーターを引数にInsertオプションを作るメソッド
            /// </summary>
            /// <param name="Namae">Nameのフィールドに入る単語</param>
            /// <param name="details">detailsのフィールドに入る単語</param>
            /// <param name="CubeClass">CubeClassの分類</param>
            /// <param name="attribute">Attribute属性</param>
            /// <param name="StatusP">StatusP属性</param>
            /// <returns>SQL文</returns>
            public string ObjectCubeInsert(string Namae, string details, int CubeClass, int attribute, int StatusP, DateTime period1)
            {

                // 本質的なオブジェクトキューブ作製（BindingSourceに流し込むため）
                string period1str;
      

                period1str = period1.Year + "/" + period1.Month + "/" + period1.Day;
              

                string sabun;
                sabun = "";

                // period2 is not in the column list, so the database fills it as it does any
                // omitted column.
                sabun = "Insert into ObjectCube (Namae, details, CubeClass, attribute, StatusP, period1) values( '" + EscapeSql(Namae) + "' , '" + EscapeSql(details) + "' , '" + CubeClass + "', '" + attribute + "', '" + StatusP + "','" + period1str + "')";

                return sabun;
            }


            /// <summary>
            /// 必要なパラメーターを引数にInsertオプションを作るメソッド
            /// 期間系以外
            /// </summary>
            /// <param name="Namae">Nameのフィールドに入る単語</param>
            /// <param name="details">detailsのフィールドに入る単語</param>
            /// <param name="CubeClass">CubeClassの分類</param>
            /// <param name="attribute">Attribute属性</param>
            /// <param name="StatusP">StatusP属性</param>
            /// <returns>SQL文</returns>
            public string ObjectCubeInsert(string Namae, string details, int CubeClass, int attribute, int StatusP)
            {

                // 本質的なオブジェクトキューブ作製（BindingSourceに流し込むため）


                string sabun;
                sabun = "";

                // Only the five basic columns are inserted; blog, mindlevel and the periods are
                // left to the database.
                sabun = "Insert into ObjectCube (Namae, details, CubeClass, attribute, StatusP) values( '" + EscapeSql(Namae) + "' , '" + EscapeSql(details) + "' , '" + CubeClass + "', '" + attribute + "', '" + StatusP + "')";

                return sabun;
            }


            #endregion

            #endregion
        }



        #endregion

    }
}
