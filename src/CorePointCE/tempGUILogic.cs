/*
 * Links WinForms controls to the rule classes. Selection helpers read a SID from a list box or
 * combo box through sortSID and hand it to ObjectCuberule to mark a task complete or not, or use
 * it to select keywordstable rows. dvset fills a shared DataView with the tasks to show, and
 * barpercentSet then measures how many of them are done; both leave the view's filter in a state
 * the list box can show. Other methods change goal names and attributes in keywordstable and push
 * each edit with dataChange.
 */
using System;
using System.Data;
using SeldaVex.SQLDataControlCE;
using System.Windows.Forms;

namespace CorePointCE
{
    public class tempGUILogic
    {
        /// <summary>
        /// これもmain処理みたいなもん
        /// main処理でとかGUILogicとかでで分けた方がいいのかもしれないと
        /// 最初からメソッドが多くなる可能性あり。
        /// それとはやめにやった方がいい。
        /// ゴチャゴチャしてきた。 30.07 18:47
        /// ゴチャゴチャしてないと判断して、GUILogicに
        /// selectItemCompleteとかをうつした。
        /// 18.08月　ゴチャゴチャしてるぞ、、
        /// かなり、GUILogicでかいぞ。
        /// </summary>
        /// <param name="BS"></param>
        /// <param name="ls"></param>
        public void selectItemComplete(ref BaseFormset BS, ListBox ls)
        {
            int cbSID = 0;

            CorePointCE.Search.sortSID sID = new Search.sortSID();
            // When nothing valid is selected the SID is -1, and that value is still passed to
            // taskComplete.
            cbSID = sID.SIDgetfromListBox(ls);

            CorePointCE.RulesOnCorePoint.ObjectCuberule tc = new RulesOnCorePoint.ObjectCuberule();
            tc.taskComplete(ref BS, cbSID);
           
        }
        public void selectItemNotComplete(ref BaseFormset BS, ListBox ls)
        {
            int cbSID = -1;

            CorePointCE.Search.sortSID sID = new Search.sortSID();
            cbSID = sID.SIDgetfromListBox(ls);

            CorePointCE.RulesOnCorePoint.ObjectCuberule tc = new RulesOnCorePoint.ObjectCuberule();
            tc.taskNotComplete(ref BS, cbSID);
            
        }

        /// <summary>
        /// 使うかどうかはわからない。
        /// 属性x番の目標リストを取得します。
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="onrow"></param>
        /// <param name="targetattribute"></param>
        public void attributePerposeList(ref DataSet ds, ref System.Data.DataRow[] onrow, int targetattribute)
        {
            // Matches one attribute exactly, so 30 returns goals in the task list but not those at
            // 40.
            onrow = ds.Tables["keywordstable"].Select("attribute = "+targetattribute);
        }
        

        /// <summary>
        /// 属性30の時に何が選択されているかを取得している
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="rows"></param>
        /// <param name="combo"></param>
        public void RowfromselectID(DataSet ds, ref System.Data.DataRow[] rows, ComboBox combo)
        {
            CorePointCE.Search.sortSID sort = new Search.sortSID();
            int SID = sort.SIDgetfromCombobox(combo);
            // When nothing is selected SID is -1, which selects no rows unless a row has SID -1.
            rows = ds.Tables["keywordstable"].Select("SID = "+SID);
        }



        /// <summary>
        /// listboxから何が選択されているかを取得している
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="rows"></param>
        /// <param name="ls"></param>
        public void RowfromselectID(DataSet ds, ref System.Data.DataRow[] rows, ListBox ls)
        {
            CorePointCE.Search.sortSID sort = new Search.sortSID();
            int SID = sort.SIDgetfromListBox(ls);
            rows = ds.Tables["keywordstable"].Select("SID = " + SID);
        }

        //attributeID == 30の時のdv制御
        public void dvset(ref BaseFormset BS, ref System.Data.DataView dv, ComboBox cb, ref int attributeID, ref ListBox ls)
        {
            // なんかlistboxに対して重い処理がかかるのか
            // コンボボックスで選択が変わるたびに規定の一連の流れが
            // listboxに離れるまでに1.5sかかってたのが、0.6秒にちかくなった。
            ls.BeginUpdate();

            // For 30 the view shows the tasks of the goal chosen in the combo box; values other
            // than 30 and 4 leave the view unchanged.
            if (attributeID == 30)
            {
                Taskfromcombobox(ref BS, ref dv, cb);
            }

            if (attributeID == 4)
            {
                attributeList(ref BS.TAIMEIDS, "ObjectCube", ref dv, attributeID);
                dv.RowFilter = "StatusP <> 100 and attribute = 4";

                // The filter above only tests whether any attribute-4 task is still open. Example:
                // three attribute-4 tasks all at StatusP 100 give a count of 0, so attributeID
                // becomes 30 for the caller too and the goal's tasks are shown instead; otherwise
                // every attribute-4 task is shown, finished ones included.
                if (dv.Count == 0)
                {
                    attributeID = 30;
                    Taskfromcombobox(ref BS, ref dv, cb);
                    
                }
                else
                {
                    dv.RowFilter = "attribute = 4";
                }
            }
            ls.EndUpdate();
        }

        /// <summary>
        /// ジェネリックを使って一般化させたいメソッド(例 dvset)
        /// 若干評価がおちた。
        /// </summary>
        public void attributeList(ref System.Data.DataSet ds, string targettablename, ref DataView dv, int targetattribute)
        {
            dv.Table = ds.Tables[targettablename];

            dv.RowFilter = "attribute = " + targetattribute;
        }


        private void Taskfromcombobox(ref BaseFormset BS, ref DataView dv, ComboBox cb)
        {

            CorePointCE.Search.sortSID sort = new Search.sortSID();
            int SID = sort.SIDgetfromCombobox(cb);

            ObjectCubefromOpenperpose(ref BS, ref dv, SID.ToString());

        }

        // リストから、プログレスバーの値を取り出す。
        public void barpercentSet(ref DataView dv, ref ProgressBar pb, int attributeID)
        {
            // Example: 8 rows in the view and 3 at StatusP 100 gives 3/8 = 37.5%, which becomes
            // 37. An empty view, with no tasks, shows 0.
            // The total has to be read before the filter below makes the view smaller.
            double All = dv.Count;
            // attributeID 4 counts finished tasks of attribute 4 and 30 counts every finished task
            // in the view; any other value leaves the filter as is, so the count equals the total
            // and the bar shows 100, or 0 for an empty view.
            if (attributeID == 4)
            {
                dv.RowFilter = "StatusP = 100 and attribute = " + attributeID;
                
            }
            else if (attributeID == 30)
            {
                dv.RowFilter = "StatusP = 100";
            }
            double Completioption = dv.Count;
            double percent = All == 0 ? 0 : Completioption / All;
            percent *= 100;
            // percent stays between 0 and 100, inside a ProgressBar's default range.
            pb.Value = (int)percent;
            // The filter is put back afterwards so the list keeps showing all tasks, not only the
            // finished ones.
            if (attributeID == 4)
            {
                dv.RowFilter = "attribute = " + attributeID;
            }

            if(attributeID == 30)
            {
                dv.RowFilter = null;
            }


        }

        public void ObjectCubefromOpenperpose(ref BaseFormset BS, ref DataView dv, string queryPerpose)
        {

            SeldaVex.SQLDataControlCE.DataRelation rd = new SeldaVex.SQLDataControlCE.DataRelation();
           
            // queryPerpose is a goal SID as a string, for example "-1" from Taskfromcombobox when
            // the combo box has no selection.
            rd.datasetsql(ref BS, "iksql", "ObjectCube", "keywordstable", "iktable", queryPerpose);
            dv.Table = BS.TAIMEIDS.Tables["iksql"];
            // Clears any filter left on the view by dvset or barpercentSet.
            dv.RowFilter = "";
        }

        public void repeatcheck(ref int checkID, DataSet ds, string tablename, string columnname, string sortID)
        {
            // checkID becomes 1 when any row has that value in columnname and 0 otherwise; sortID
            // goes into the filter as it is.
            System.Data.DataRow[] row = ds.Tables[tablename].Select(columnname+ " = "+sortID);
            if (row.Length == 0)
            {
                checkID = 0;
            }
            else
            {
                checkID = 1;
            }
        }

        public void attribute30ListUp(ref BaseFormset BS, ref ListBox lb, ref DataView dv,ref CheckBox cb,ref int cbID)
        {
            // 属性30
            System.Data.DataRow[] row = null;
            attributePerposeList(ref BS.TAIMEIDS, ref row, 30);

            string filterstg = "";
            // Example: attribute-30 goals with SID 1010 and 1012 give "1010 , 1012"; with none the
            // string stays empty.
            for (int i = 0; i < row.Length; i++)
            {
                // SIDs are joined by " , ", as GetAllSIDString joins them.
                filterstg = filterstg == "" ? row[i]["SID"].ToString() : filterstg + " , " + row[i]["SID"];
            }

            CorePointCE.GUILogic.customlistbox cl = new CorePointCE.GUILogic.customlistbox();
            cl.OnObjectCubeWithCheckBox(ref BS, ref lb, ref cb, filterstg);

        }

        // 全部完了か未完了か
        public void TaskOnOff(ref BaseFormset BS, int checktrue,int checkboxID)
        {
            // A checkbox ID of 0 does nothing; checktrue 1 completes the task, 0 reopens it, and
            // any other value changes nothing.
            if (checkboxID != 0)
            {
                RulesOnCorePoint.ObjectCuberule cub = new RulesOnCorePoint.ObjectCuberule();
                if (checktrue == 1)
                {
                    cub.taskComplete(ref BS, checkboxID);

                }
                else
                {
                    if (checktrue == 0)
                    {
                        cub.taskNotComplete(ref BS, checkboxID);
                    }
                }
            }
        }


        public void listboxOnDV(ref ListBox ls, DataView dv)
        {
            // DisplayMember and ValueMember are set before DataSource, and ValueMember SID is what
            // lets SIDgetfromListBox cast SelectedValue to int.
            ls.DisplayMember = "Namae";
            ls.ValueMember = "SID";
            ls.DataSource = dv;
            ls.Refresh();
        }

         //完成
        public void inputmethod(ref Panel pl, ref ComboBox cb, int set)
        {
            // Only set 1 shows the panel and loads the two fixed choices; other values change
            // nothing.
            if (set == 1)
            {
                pl.Visible = true;
                cb.Items.Clear();
                cb.Items.Add("必ずやらなくてはならない作業");
                cb.Items.Add("やらなくても死なない作業");
            }
        }

        public void ObjectCubeCreate(ref BaseFormset BS,string Namae,int attributeID)
        {
            BS.datasetdrop("ObjectCube", "ObjectCube");
            CorePointCE.RulesOnCorePoint.ObjectCuberule cb = new CorePointCE.RulesOnCorePoint.ObjectCuberule();
            // -1 means no attribute was chosen and is stored as 0.
            if (attributeID == -1)
            {
                cb.ObjectCubeCreate(ref BS, Namae,"",0);
            }
            else
            {
                cb.ObjectCubeCreate(ref BS, Namae, "", attributeID);
            }    
        }

        public void propertychange(ref BaseFormset BS,string targetSID,string namae,string details)
        {
            
            CorePointCE.Search.sortRow row = new CorePointCE.Search.sortRow();
            // targetSID must be numeric, otherwise Convert.ToInt32 throws a FormatException.
            System.Data.DataRow[] rows = row.RowsortfromSID(ref BS.TAIMEIDS, "keywordstable", Convert.ToInt32(targetSID));
            if (rows.Length != 0)
            {
                // An empty name leaves both the name and the details unchanged.
                if (namae != "")
                {
                    rows[0]["Namae"] = namae;
                    rows[0]["details"] = details;
                    BS.dataChange("keywordstable", "keywordstable");
                }
            }
        }

        //属性40以上を属性20に戻さないと全部表示の属性リストからそのPerposeが消える。
        public void N0compuletePerpose(ref BaseFormset BS,ref DataRow[] row)
        {
            int perposeattributeID = 0;
            // Reads only the first row, so row must hold at least one; an attribute of 40 becomes
            // 20 while 30 stays.
            perposeattributeID = Convert.ToInt32(row[0]["attribute"].ToString());
           
            if(perposeattributeID >= 40 )
            {
                row[0]["attribute"] = 20;
                BS.dataChange("keywordstable", "keywordstable");
            }

        }
    }
}
