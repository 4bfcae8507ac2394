/*
 * Binds list and combo boxes to filtered, sorted views of tables in the BaseFormset dataset, and
 * edits the rows behind the selection. customlistbox reuses one DataView, which ListboxSet points
 * at a named table, filters, sorts and binds with Namae shown and SID as the value; most listing
 * methods pass through it. Reordering moves the selection to a neighbour, writes that neighbour's
 * mindlevel plus or minus one onto the selected row, calls dataChange and then restores the index.
 * TaskcustomlistBox chooses its query by TaskMode and reselects SIDValue after rebinding;
 * customCombbox fills combo boxes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SeldaVex.SQLDataControlCE;
using System.Data;
using CorePointCE.Search;
using CorePointCE.RulesOnCorePoint;
using CorePointCE;

namespace CorePointCE.GUILogic{
    /// <summary>
    /// A ListBox that owns one DataView and rebinds it to whichever dataset table a caller names;
    /// dvfilter and dvSort keep the last filter and sort handed to ListboxSet.
    /// </summary>
    public class customlistbox : ListBox {
        string dvfilter = "";
        string dvSort = "";
        
        /// <summary>
        /// Filter text applied by ObjectCubeOnFilterSetAnd統合並びかえSet; it starts empty, so until a
        /// caller sets it no row is filtered out.
        /// </summary>
        public string tumikasaneFilterString;
        /// <summary>
        /// Sort text for the same method; no value is given here, so callers set it before that
        /// method runs.
        /// </summary>
        public string tougounarabikaeString;
        /// <summary>
        /// The one view bound as DataSource; ListboxSet re-targets it, and todaytaskListUp clears
        /// its table when there is nothing to show.
        /// </summary>
        public DataView customlistDV = new DataView();
        /// <summary>
        /// Holds the SID found by OnObjectCubeWithCheckBox.
        /// </summary>
        private int ObjectCubeCheckboxID;
        /// <summary>
        /// SID remembered by SelectListSIDGet; refreshtaskList reselects it after rebinding, and 0
        /// means there is nothing to reselect.
        /// </summary>
        public int SIDValue;

        public customlistbox() {
            SIDValue = 0;
            tumikasaneFilterString = "";
        }

        /// <summary>
        /// Returns 0 when an item is selected and its SelectedValue is a real value, otherwise 1; a
        /// value whose text is the DataRowView type name is the row object itself, as it is when no
        /// value member applies, so it is not taken as a SID.
        /// </summary>
        private int ListboxSelecterror() {
            if (this.SelectedItem != null) {
                if (this.SelectedValue.ToString() != "System.Data.DataRowView" || this.SelectedValue.ToString() == "") {
                    return 0;
                }
                return 1;
            }
            return 1;
        }
        
        /// <summary>
        /// Gives the selected SID, or -1 when ListboxSelecterror reports no usable selection; the
        /// cast assumes the SID column holds int values.
        /// </summary>
        public int SIDgetfromListBox(){
            if (ListboxSelecterror() == 0){
                return (int)this.SelectedValue;
            }
            return -1;
        }

        /// <summary>
        /// Copies the selected SID into SIDValue without the DataRowView check, so refreshtaskList
        /// can put the selection back on the same row after the list is rebuilt.
        /// </summary>
        public void SelectListSIDGet() {
            if (this.SelectedValue != null) {
                SIDValue = (int)this.SelectedValue;
            }
        }

        /// <summary>
        /// Shared rebinding step: points customlistDV at ds.TAIMEIDS.Tables[tablename], applies the
        /// filter and sort, then binds it. Example: keywordstable with sort "mindlevel DESC" lists
        /// keywords with the highest mindlevel first.
        /// </summary>
        public void ListboxSet(ref BaseFormset ds, string tablename, string filterstr, string sortstr) {
            dvfilter = filterstr;
            dvSort = sortstr;
            // Detaches the view from its previous table before pointing it at the new one, since
            // the same view is reused for every table.
            customlistDV.Table = null;
            customlistDV.Table = ds.TAIMEIDS.Tables[tablename];
            customlistDV.RowFilter = dvfilter;
            customlistDV.Sort = dvSort;
            listboxOnDV(customlistDV);
        }

        /// <summary>
        /// Appends the LinkSID of every row in the named table to SortSID, separated by " , ".
        /// Example: rows with LinkSID 3 and 7 and an empty SortSID give "3 , 7". Text already in
        /// SortSID is kept and extended, and a table with no rows leaves it untouched.
        /// </summary>
        public void GetAllSIDString(ref BaseFormset ds, string tablename, string columnname, ref string SortSID) {
            int DRCount = ds.TAIMEIDS.Tables[tablename].Rows.Count;
            string str = "";
            for (int i = 0; i < DRCount; i++) {
                str = ds.TAIMEIDS.Tables[tablename].Rows[i]["LinkSID"].ToString();
                if (SortSID == "") {
                    SortSID = str;
                }
                else {
                    SortSID = SortSID + " , " + str;
                }
            }
        }

        /// <summary>
        /// Sets the display and value members before the data source, so the first binding already
        /// shows Namae and returns SID as SelectedValue.
        /// </summary>
        private void listboxOnDV(DataView dv) {
            this.DisplayMember = "Namae";
            this.ValueMember = "SID";
            this.DataSource = dv;
            this.Refresh();
        }

        /// <summary>
        /// Lists the keywordstable rows that pass the filter keywordstablerule builds from the
        /// dataset, highest mindlevel first; the next two methods follow the same pattern with
        /// other filters.
        /// </summary>
        public void OnPerposeAll(ref BaseFormset BS) {
            keywordstablerule kr = new keywordstablerule();
            dvfilter = kr.dvfilterPerposeAll(BS.TAIMEIDS);
            ListboxSet(ref BS, "keywordstable", dvfilter, "mindlevel DESC");
        }

        public void OnPerposeListUpComplete(ref BaseFormset BS) {
            keywordstablerule kr = new keywordstablerule();
            dvfilter = kr.dvfilterOpenPerposeListUpComplete(BS.TAIMEIDS);
            ListboxSet(ref BS, "keywordstable", dvfilter, "mindlevel DESC");
        }

        public void OnPerposeComplete(ref BaseFormset BS) {
            keywordstablerule kr = new keywordstablerule();
            // dvfilter is passed by reference, so the filter applied next is whatever
            // OpenPerposeComplete leaves in it.
            kr.OpenPerposeComplete(ref BS.TAIMEIDS, ref dvfilter);
            ListboxSet(ref BS, "keywordstable", dvfilter, "mindlevel DESC");
        }

        /// <summary>
        /// selectSID enters as a single parent SID; Getk2kAllChildSIDString turns it into the list
        /// of child SIDs from k2ktable, which datasetsql receives before the k2ksql table is
        /// listed.
        /// </summary>
        public void OnPerposefromParentPerpose(ref BaseFormset BS, string selectSID) {
            Getk2kAllChildSIDString(ref BS, "keywordstable", "k2ktable", ref selectSID);
            SeldaVex.SQLDataControlCE.DataRelation dr = new SeldaVex.SQLDataControlCE.DataRelation();
            dr.datasetsql(ref BS, "k2ksql", "keywordstable", "keywordstable", "k2ktable", selectSID);

            keywordstablerule kr = new keywordstablerule();
            string strquery = kr.dvfilterPerposeAll(BS.TAIMEIDS);
            ListboxSet(ref BS, "k2ksql", strquery, "mindlevel DESC");
        }

        /// <summary>
        /// Rewrites SortSID from one parent SID into the comma list of CID values from the rows of
        /// the table named by columnname whose PID equals it. Example: "5" with rows (PID 5, CID 8)
        /// and (PID 5, CID 12) becomes "8 , 12"; with no such rows it becomes empty. SortSID must
        /// hold a number, because it is pasted into the Select expression.
        /// </summary>
        private void Getk2kAllChildSIDString(ref BaseFormset ds, string tablename, string columnname, ref string SortSID) {
            DataRow[] dr = ds.TAIMEIDS.Tables[columnname].Select("PID = " + SortSID);
            int DRCount = dr.Length;
            // Cleared only after the Select has used the parent SID.
            SortSID = "";
            string str = "";
            for (int i = 0; i < DRCount; i++) {
                str = dr[i]["CID"].ToString();
                if (SortSID == "") {
                    SortSID = str;
                }
                else {
                    SortSID = SortSID + " , " + str;
                }
            }
        }

        /// <summary>
        /// Mirrors the selected item onto a check box: the caption becomes the list text, CheckID
        /// the SID, and Checked follows whether the ObjectCube row's StatusP is 100. Selections
        /// valued 1008 or below are ignored, and when no ObjectCube row matches, the box keeps its
        /// previous checked state.
        /// </summary>
        public void CheckfromcustomList(ref BaseFormset BS, ListBox ls, ref CheckBox cb, ref int CheckID) {
            if (ls.SelectedValue != null) {
                if (Convert.ToInt32(ls.SelectedValue.ToString()) > 1008) {

                    string str = ls.Text.ToString();
                    int id = Convert.ToInt32(ls.SelectedValue.ToString());
                    cb.Text = str;
                    CheckID = id;
                    sortRow sr = new sortRow();
                    DataRow[] dr = sr.RowsortfromSID(ref BS.TAIMEIDS, "ObjectCube", CheckID);
                    if (dr.Length != 0) {
                        int Status = 0;
                        // An empty StatusP counts as 0, so such a row shows unchecked.
                        if (dr[0]["StatusP"].ToString() != "") {
                            Status = (int)dr[0]["StatusP"];
                        }

                        if (Status == 100) {
                            cb.Checked = true;
                        }
                        else {
                            cb.Checked = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when queryPerpose is non-empty; the SID found is stored in
        /// ObjectCubeCheckboxID.
        /// </summary>
        public void OnObjectCubeWithCheckBox(ref BaseFormset ds, ref ListBox lb, ref CheckBox cb, string queryPerpose) {
            if (queryPerpose != "") {
                CheckfromcustomList(ref ds, lb, ref cb, ref ObjectCubeCheckboxID);
            }
        }
        
        /// <summary>
        /// Raises the selected keyword above its upper neighbour by writing the neighbour's
        /// mindlevel plus one, so under a mindlevel DESC sort it moves ahead. Example: a neighbour
        /// at 4 puts the selected row at 5. On the first item there is no neighbour, the lookup for
        /// SID -1 finds nothing, and the row gets 1.
        /// </summary>
        public void mindlebelUpOnkeywordstable(ref BaseFormset BS) {
            if (ListboxSelecterror() == 0) {
                int lbindex = this.SelectedIndex;
                int SelectedSID = (int)this.SelectedValue;
                int keyUpSID = -1;
                // Moves the selection up one as a side effect; the saved lbindex restores it at
                // the end.
                keyUpSID = DatarowUpperListUp();
                DataRow[] dr = BS.TAIMEIDS.Tables["keywordstable"].Select("SID = " + keyUpSID);
                int lbIndex = 0;
                // A missing neighbour row or an empty mindlevel counts as 0.
                if (dr.Length == 0) {
                    lbIndex = 0;
                }
                else {
                    if (dr[0]["mindlevel"].ToString() == "") {
                        lbIndex = 0;
                    }
                    else {
                        lbIndex = (int)dr[0]["mindlevel"];
                    }
                }
                // The selected row is found by the SID saved before the selection moved; a match
                // is assumed.
                DataRow[] dr1 = BS.TAIMEIDS.Tables["keywordstable"].Select("SID = " + SelectedSID);
                lbIndex++;
                dr1[0]["mindlevel"] = lbIndex;
                BS.dataChange("keywordstable", "keywordstable");
                // Restores the original index position, not the row itself, after dataChange.
                this.SelectedIndex = lbindex;
            }
        }

        /// <summary>
        /// Same steps as mindlebelUpOnkeywordstable, applied to ObjectCube rows.
        /// </summary>
        public void mindlebelUpOnObjectCUBE(ref BaseFormset BS) {
            if (ListboxSelecterror() == 0) {
                int lbindex = this.SelectedIndex;
                int SelectedSID = (int)this.SelectedValue;
                int keyUpSID = -1;
                keyUpSID = DatarowUpperListUp();
                DataRow[] dr = BS.TAIMEIDS.Tables["ObjectCube"].Select("SID = " + keyUpSID);
                int lbIndex = 0;
                
                if (dr.Length == 0) {
                    lbIndex = 0;
                }
                else {
                    if (dr[0]["mindlevel"].ToString() == "") {
                        lbIndex = 0;
                    }
                    else {
                        lbIndex = (int)dr[0]["mindlevel"];
                    }
                }
                DataRow[] dr1 = BS.TAIMEIDS.Tables["ObjectCube"].Select("SID = " + SelectedSID);
                lbIndex++;
                dr1[0]["mindlevel"] = lbIndex;
                BS.dataChange("ObjectCube", "ObjectCube");
                this.SelectedIndex = lbindex;
            }
        }

        /// <summary>
        /// Moves the selection one item up and returns the SID now selected, or -1 when there is
        /// none; the caller must put the selection back.
        /// </summary>
        private int DatarowUpperListUp() {
            int keyUpSID = -1;
            if (ListboxSelecterror() == 0) {
                int lbIndex = this.SelectedIndex;
                lbIndex--;
                this.SelectedIndex = lbIndex;
                if (this.SelectedValue != null) {
                    keyUpSID = (int)this.SelectedValue;
                }
                return keyUpSID;
            }
            return keyUpSID;
        }

        /// <summary>
        /// Lowers the selected keyword below its lower neighbour by writing the neighbour's
        /// mindlevel minus one. Example: a neighbour at 4 gives 3; on the last item there is no
        /// neighbour, so the row gets -1.
        /// </summary>
        public void mindlebelDownOnkeywordstable(ref BaseFormset BS) {
            if (ListboxSelecterror() == 0) {
                int lbindex = this.SelectedIndex;
                int SelectedSID = (int)this.SelectedValue;
                int keyUpSID = -1;
                keyUpSID = DatarowDownListUp();
                DataRow[] dr = BS.TAIMEIDS.Tables["keywordstable"].Select("SID = " + keyUpSID);
                int lbIndex = 0;
                if (dr.Length == 0) {
                    lbIndex = 0;
                }
                else {
                    if (dr[0]["mindlevel"].ToString() == "") {
                        lbIndex = 0;
                    }
                    else {
                        lbIndex = (int)dr[0]["mindlevel"];
                    }
                }
                DataRow[] dr1 = BS.TAIMEIDS.Tables["keywordstable"].Select("SID = " + SelectedSID);
                lbIndex--;
                dr1[0]["mindlevel"] = lbIndex;
                BS.dataChange("keywordstable", "keywordstable");
                this.SelectedIndex = lbindex;
            }
        }

        /// <summary>
        /// Same steps as mindlebelDownOnkeywordstable, applied to ObjectCube rows.
        /// </summary>
        public void mindlebelDownOnObjectCUBE(ref BaseFormset BS) {
            if (ListboxSelecterror() == 0) {
                int lbindex = this.SelectedIndex;
                int SelectedSID = (int)this.SelectedValue;
                int keyUpSID = -1;
                keyUpSID = DatarowDownListUp();
                DataRow[] dr = BS.TAIMEIDS.Tables["ObjectCube"].Select("SID = " + keyUpSID);
                int lbIndex = 0;
                if (dr.Length == 0) {
                    lbIndex = 0;
                }
                else {
                    if (dr[0]["mindlevel"].ToString() == "") {
                        lbIndex = 0;
                    }
                    else {
                        lbIndex = (int)dr[0]["mindlevel"];
                    }
                }
                DataRow[] dr1 = BS.TAIMEIDS.Tables["ObjectCube"].Select("SID = " + SelectedSID);
                lbIndex--;
                dr1[0]["mindlevel"] = lbIndex;
                BS.dataChange("ObjectCube", "ObjectCube");
                this.SelectedIndex = lbindex;
            }
        }

        /// <summary>
        /// Moves the selection one item down and returns that SID, or -1; on the last item it
        /// leaves the selection where it is.
        /// </summary>
        private int DatarowDownListUp() {
            int keyUpSID = -1;
            if (ListboxSelecterror() == 0) {
                int lbIndex = this.SelectedIndex;
                lbIndex++;
                // Past the last item there is none below.
                if (lbIndex >= this.Items.Count) {
                    return keyUpSID;
                }
                this.SelectedIndex = lbIndex;
                if (this.SelectedValue != null) {
                    keyUpSID = (int)this.SelectedValue;
                }
                return keyUpSID;
            }
            return keyUpSID;
        }
    }

    /// <summary>
    /// Task list over ObjectCube rows; TaskMode decides what refreshtaskList shows and which
    /// actions keyLogic and todayOnTask carry out.
    /// </summary>
    public class TaskcustomlistBox : customlistbox {
        
        CorePointCE.RulesOnCorePoint.ObjectCuberule CR = new ObjectCuberule();
        public int TaskMode;
        public TaskcustomlistBox() {
            TaskMode = 0;
        }

        /// <summary>
        /// Rebuilds the list for the current TaskMode: 1 applies no filter, 5 the CompleteTask
        /// filter, 10 lists today's picks, and any other value applies the NotCompleteTask filter.
        /// It then reselects SIDValue when that is non-zero and gives the list focus.
        /// </summary>
        public void refreshtaskList(ref BaseFormset BS) {
            this.BeginUpdate();
            if (TaskMode == 1) {
                TaskListupOnObjectCubeWithComplete(ref BS);
            }
            else {
                if (TaskMode == 5) {
                    TaskListupOnCompleteObjectCube(ref BS);
                }
                else {
                    if (TaskMode == 10) {
                        todaytaskListUp(ref BS);
                    }
                    else {
                        TaskListupOnObjectCube(ref BS);
                    }
                }
            }
            // Reselects by value rather than by index, since the rebuilt list may be in a
            // different order.
            if (SIDValue != 0) {
                this.SelectedValue = SIDValue;
            }

            this.Focus();
            this.EndUpdate();
        }

        /// <summary>
        /// Only in TaskMode 2, while the list has focus and an item is selected, adds the selected
        /// task through PickupTodayTask and rebuilds the list.
        /// </summary>
        public void todayOnTask(ref BaseFormset BS) {
            this.BeginUpdate();
            if (TaskMode == 2) {
                if (this.Focused) {
                    if (this.SelectedItem != null) {
                        int SID = SIDgetfromListBox();
                        int repeatID = 0;
                        tempGUILogic tg = new tempGUILogic();
                        tg.repeatcheck(ref repeatID, BS.TAIMEIDS, "Pickuptable", "LinkSID", SID.ToString());
                        // repeatcheck is given Pickuptable, its LinkSID column and the SID; only a
                        // repeatID still at 0 lets the pick go ahead.
                        if (repeatID == 0) {
                            CR.PickupTodayTask(ref BS, SID);
                            refreshtaskList(ref BS);
                        }
                    }
                }
            }
            this.EndUpdate();
        }

        /// <summary>
        /// Gathers every LinkSID in Pickuptable, passes them with ObjectCube to datasetsql, and
        /// shows the resulting Pickupsql table with the NotCompleteTask filter.
        /// </summary>
        public void todaytaskListUp(ref BaseFormset BS){
            this.BeginUpdate();
            string Pickupkeystr = "";
            GetAllSIDString(ref BS, "Pickuptable", "LinkSID", ref Pickupkeystr);
            // With no picks the key list is empty, so the list is unbound instead of queried with
            // an empty SID list.
            if (Pickupkeystr != "") {
                SeldaVex.SQLDataControlCE.DataRelation dr = new SeldaVex.SQLDataControlCE.DataRelation();
                dr.datasetsql(ref BS, "Pickupsql", "ObjectCube", "", "Pickuptable", Pickupkeystr);
                ListboxSet(ref BS, "Pickupsql", CR.ObjectCubeSQL.NotCompleteTask, CR.ObjectCubeSQL.MindlevelDESC);
            } else {
                this.customlistDV.Table = null;
                this.DataSource = null;
                this.Refresh();
            }
            this.EndUpdate();
        }

        /// <summary>
        /// Applies the caller-set tumikasaneFilterString and tougounarabikaeString to ObjectCube.
        /// </summary>
        public void ObjectCubeOnFilterSetAnd統合並びかえSet(ref BaseFormset BS) {
            this.BeginUpdate();
            ListboxSet(ref BS, "ObjectCube", tumikasaneFilterString, tougounarabikaeString);
            this.EndUpdate();
        }

        public void TaskListupOnObjectCube(ref BaseFormset BS) {
            this.BeginUpdate();
            ListboxSet(ref BS, "ObjectCube", CR.ObjectCubeSQL.NotCompleteTask, CR.ObjectCubeSQL.MindlevelDESC);
            this.EndUpdate();
        }

        /// <summary>
        /// PerposeSortSID is the SID list handed to datasetsql with keywordstable and iktable; the
        /// resulting iksql table is shown with the NotCompleteTask filter.
        /// </summary>
        public void TaskListupfromPerpose(ref BaseFormset BS, string PerposeSortSID) {
            this.BeginUpdate();
            SeldaVex.SQLDataControlCE.DataRelation dr = new SeldaVex.SQLDataControlCE.DataRelation();
            dr.datasetsql(ref BS, "iksql", "ObjectCube", "keywordstable", "iktable", PerposeSortSID);
            ListboxSet(ref BS, "iksql", CR.ObjectCubeSQL.NotCompleteTask, CR.ObjectCubeSQL.MindlevelDESC);
            this.EndUpdate();
        }
        
        public void TaskListupOnObjectCubeWithComplete(ref BaseFormset BS) {
            this.BeginUpdate();
            ListboxSet(ref BS, "ObjectCube", "", CR.ObjectCubeSQL.MindlevelDESC);
            this.EndUpdate();
        }

        public void TaskListupOnCompleteObjectCube(ref BaseFormset BS) {
            this.BeginUpdate();
            ListboxSet(ref BS, "ObjectCube", CR.ObjectCubeSQL.CompleteTask, CR.ObjectCubeSQL.MindlevelDESC);
            this.EndUpdate();
        }

        /// <summary>
        /// Only TaskMode 3 reorders: Up or Down first stores the selected SID in SIDValue, so
        /// refreshtaskList can reselect the moved task, then changes its mindlevel. In TaskMode 2,
        /// Enter only records the SID.
        /// </summary>
        public void keyLogic(KeyEventArgs e,ref BaseFormset BS) {
            if (e.KeyCode == Keys.Up) {
                if (TaskMode != 0) {
                   if (TaskMode == 3) {
                        SelectListSIDGet();
                        mindlebelUpOnObjectCUBE(ref BS);
                        refreshtaskList(ref BS);
                    }
                }
            }
            if (e.KeyCode == Keys.Down) {
                if (TaskMode == 3) {
                    SelectListSIDGet();
                    mindlebelDownOnObjectCUBE(ref BS);
                    refreshtaskList(ref BS);
                }
            }
            if (e.KeyCode == Keys.Enter) {
                if (TaskMode == 2) {
                    SelectListSIDGet();
                }
            }
        }

        /// <summary>
        /// Requires a selection, because SelectedValue is cast straight to int; CR.Delete does the
        /// removal.
        /// </summary>
        public void DeleteObjectCUBE(ref BaseFormset BS) {
            int SelectedSID = (int)this.SelectedValue;
            CR.Delete(ref BS, SelectedSID);
        }
        
        /// <summary>
        /// Same listing as TaskListupOnObjectCube.
        /// </summary>
        public void taskonly積み重ね対応バージョン(ref BaseFormset BS) {
            this.BeginUpdate();
            ListboxSet(ref BS, "ObjectCube", CR.ObjectCubeSQL.NotCompleteTask, CR.ObjectCubeSQL.MindlevelDESC);
            this.EndUpdate();
        }
    }

    /// <summary>
    /// Fills combo boxes with fixed choices or with the keyword rows of one attribute;
    /// customcomboDV is the single view reused for the latter.
    /// </summary>
    public class customCombbox {
        DataView customcomboDV = new DataView();

        /// <summary>
        /// Appends the five task-mode labels without clearing, so calling it twice duplicates them.
        /// </summary>
        public void OnTaskModeView(ref ComboBox CB) {
            CB.Items.AddRange(new object[] { "タスク確認(完了済み含む)" ,"今日やるタスクを選択する" ,"タスクの順位を変える", "タスクを完了にかえる", "完了したタスクを見直す" });
        }

        /// <summary>
        /// Clears the box, then adds three fixed labels in order.
        /// </summary>
        public void biorhythmcombo(ref ComboBox CB) {
            string[] pong = {"気持ちが不安定",
            "よくもなく悪くもない精神状態",
            "モチベーション高く積極的な状態"
            };
            CB.Items.Clear();
            for (int i = 0; i <= pong.Length - 1; i++) {
                CB.Items.Add(pong[i]);
            }
        }

        /// <summary>
        /// Index 0 holds the unset placeholder and indexes 1 to 13 hold the amounts as boxed ints,
        /// which cbselectedChange relies on when it searches with an int.
        /// </summary>
        public void costSet(ref ComboBox cb) {
            int[] pong = { 1000, 3000, 5000, 10000, 15000, 20000, 30000, 50000, 70000, 100000, 1000000, 10000000, 100000000 };
            cb.Items.Clear();
            cb.Items.Add("未設定");
            for (int i = 0; i <= pong.Length - 1; i++) {
                cb.Items.Add(pong[i]);
            }
        }

        /// <summary>
        /// Lists the keywordstable rows whose attribute equals targetattribute, with Namae shown
        /// and SID as the value.
        /// </summary>
        public void ComboboxDropfromOpenList(ref BaseFormset ds, int targetattribute, ref ComboBox cb) {
            attributeList(ref ds, "keywordstable", targetattribute);
            ComboboxOnDatarow(ref cb, customcomboDV);
        }

        public void attributeList(ref BaseFormset ds, string targettablename, int targetattribute) {
                customcomboDV.Table = ds.TAIMEIDS.Tables[targettablename];
                customcomboDV.RowFilter = "attribute = " + targetattribute;
        }

        /// <summary>
        /// Selects in cdcost the entry that matches the cost of the keyword chosen in cb; nothing
        /// changes when no SID can be read from cb, and a keywordstable row with that SID is
        /// assumed.
        /// </summary>
        public void cbselectedChange(ref BaseFormset ds , ref ComboBox cb , ref ComboBox cdcost) {
            sortSID ss = new sortSID();
            int SID = ss.SIDgetfromCombobox(cb);
            if (SID != -1) {
                DataRow[] dr = ds.TAIMEIDS.Tables["keywordstable"].Select("SID = " + SID);//选择数据行
                int Cost = 0;
                if (dr[0]["cost"].ToString() != "") {
                    Cost = (int)dr[0]["cost"];
                }
                // Example: cost 5000 is found at index 3; an empty cost (0), or an amount such as
                // 2500 that is not listed, selects the placeholder at index 0.
                int index = cdcost.Items.IndexOf(Cost);
                if (index != -1) {
                    cdcost.SelectedIndex = index;
                }
                else {
                    cdcost.SelectedIndex = 0;
                }
            }
        }

        private void ComboboxOnDatarow(ref ComboBox CB, DataView dv) {
            CB.DataSource = dv;
            CB.DisplayMember = "Namae";
            CB.ValueMember = "SID";
            CB.Refresh();
        }
    }
}
