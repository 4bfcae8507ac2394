/*
 * Supplies row operations on one dataset table, chosen by targettable, which each subclass sets in
 * its constructor or through advisertableset. The editing methods select rows with "SID = n" and
 * change only the first match: counting lookups, adding one to a counter, stamping the current
 * time or deleting. Methods taking a BaseFormset end with dataChange on that table;
 * LookUpSetNoCommit skips it, and Delete2 sends a delete statement through InsertSQL2 instead.
 * Delete also removes the item's iktable links and its ObjectCube entry in Pickuptable.
 */
using System;
using SeldaVex.SQLDataControlCE;
using System.Data;
using System.Windows.Forms;
using CorePointCE.Search;

namespace CorePointCE.RulesOnCorePoint{
    public class defaultrules{
        public CeConnection objCon = new CeConnection();
        /// <summary>
        /// Row shared between situationCreate and situationtableMainrule; only situationCreate
        /// fills it.
        /// </summary>
        public DataRow dr;
        /// <summary>
        /// Name of the table every method indexes; empty until a subclass or advisertableset sets
        /// it.
        /// </summary>
        public string targettable = "";

        public DataRow[] SelectDatarow(ref BaseFormsetDV BV, int selectSID) {
            return BV.TAIMEIDS.Tables[targettable].Select("SID = " + selectSID);
        }

        public DataRow[] SelectDatarow(ref BaseFormset BS, int selectSID) {
            return BS.TAIMEIDS.Tables[targettable].Select("SID = " + selectSID);
        }

        /// <summary>
        /// Example: Lookupcount 4 becomes 5 and an empty count becomes 1, and Lookupdate is set to
        /// now; unlike LookUpSet, no dataChange follows.
        /// </summary>
        public void LookUpSetNoCommit(ref BaseFormsetDV BV, int TagSID) {
            DataRow[] dr = BV.TAIMEIDS.Tables[targettable].Select("SID = " + TagSID);
            if (dr.Length != 0) {
                int Lkc = 0;
                if (dr[0]["Lookupcount"].ToString() != ""){
                    Lkc = 1 + (int)dr[0]["Lookupcount"];
                }else{
                    Lkc = 1;
                }
                dr[0]["Lookupcount"] = Lkc;
                dr[0]["Lookupdate"] = DateTime.Now;
            }
        } 

        public void LookUpSet(ref BaseFormset BS, int TagSID){
            DataRow[] dr = BS.TAIMEIDS.Tables[targettable].Select("SID = " + TagSID);
            if (dr.Length != 0) {
                int Lkc = 0;
                if (dr[0]["Lookupcount"].ToString() != ""){
                    Lkc = 1 + (int)dr[0]["Lookupcount"];
                }else{
                    Lkc = 1;
                }
                dr[0]["Lookupcount"] = Lkc;
                dr[0]["Lookupdate"] = DateTime.Now;
                BS.dataChange(targettable, targettable);
            }
        }

        /// <summary>
        /// The same increment as LookUpSet, on any int column, without touching the date.
        /// </summary>
        public void Count1PlusSet(ref BaseFormset BS, string columnName, int TagSID) {
            DataRow[] dr = BS.TAIMEIDS.Tables[targettable].Select("SID = " + TagSID);
            if (dr.Length != 0) {
                int Lkc = 0;
                if (dr[0][columnName].ToString() != "") {
                    Lkc = 1 + (int)dr[0][columnName];
                } else {
                    Lkc = 1;
                }
                dr[0][columnName] = Lkc;
                BS.dataChange(targettable, targettable);
            }
        }

        public void TodaySet(ref BaseFormset BS, string columnName, int TagSID) {
            DataRow[] dr = BS.TAIMEIDS.Tables[targettable].Select("SID = " + TagSID);
            if (dr.Length != 0) {
                dr[0][columnName] = DateTime.Now;
                BS.dataChange(targettable, targettable);
            }
        }

        public void DialogBoxOpen(string title, string details){
            MessageBoxButtons message = MessageBoxButtons.OK;
            MessageBox.Show(details, title, message, MessageBoxIcon.Warning
                , MessageBoxDefaultButton.Button1);
        }

        public void DeletefromDataset(ref BaseFormsetDV BV, int deleteSID) {
            DataRow[] dr = BV.TAIMEIDS.Tables[targettable].Select("SID = " + deleteSID);
            if (dr.Length != 0) {
                dr[0].Delete();
                BV.dataChange(targettable, targettable);
            }
        }

        /// <summary>
        /// Deletes through a SQL statement rather than the in-memory table, so no dataset row is
        /// marked deleted here.
        /// </summary>
        public void Delete2(ref BaseFormsetDV DV, int selectSID) {
            string strSQL = "delete from " + targettable + " where SID = " + selectSID;
            DV.InsertSQL2(strSQL);
        }

        /// <summary>
        /// After the row is deleted, removes its iktable connections and the first Pickuptable row
        /// whose LinkSID is the SID and whose tablename is 'ObjectCube', whatever targettable is;
        /// each table gets its own dataChange. Nothing happens when no row has the SID.
        /// </summary>
        public void Delete(ref BaseFormset BS, int deleteSID) {
            DataRow[] dr = BS.TAIMEIDS.Tables[targettable].Select("SID = " + deleteSID);
            if (dr.Length != 0) {
                dr[0].Delete();
                BS.dataChange(targettable, targettable);
                rtablerule rr = new rtablerule();
                rr.DeleteConnect(ref BS, "iktable", deleteSID.ToString());
                string pickup = "Pickuptable";
                DataRow[] drp = BS.TAIMEIDS.Tables[pickup].Select("LinkSID = " + deleteSID + " and tablename = 'ObjectCube'");
                if(drp.Length != 0){
                    drp[0].Delete();
                    BS.dataChange(pickup, pickup);
                }
            }
        }
    }

    public class adviserClass : defaultrules {
        public adviserClass() {
        }
        
        /// <summary>
        /// Must be called before the inherited methods, which index Tables by targettable.
        /// </summary>
        public void advisertableset(string advtablename) {
            targettable = advtablename;
        }
    }

    public class StatustableRule : defaultrules {
        public StatustableRule() {
            targettable = "Statustable";
        }
    }

    public class situationtable : defaultrules {
        public situationtable() {
            targettable = "situationtable";
        }

        /// <summary>
        /// Fills the row made by situationCreate; an empty Namae shows a warning, and the row is
        /// never added.
        /// </summary>
        private void situationtableMainrule(ref BaseFormset BS, string Namae, int Parent) {
            if (Namae == "") {
                DialogBoxOpen("登録エラー", "表題は入れないと登録できません。");
            } else {
                dr["Namae"] = Namae;
                dr["Parent"] = Parent;
                BS.TAIMEIDS.Tables[targettable].Rows.Add(dr);
                BS.dataChange(targettable, targettable);
            }
        }

        /// <summary>
        /// Order matters: the new row must be in dr before situationtableMainrule fills it, and
        /// dataclear runs whether or not the row was added.
        /// </summary>
        public void situationCreate(ref BaseFormset BS, string Namae, int Parent) {
            dr = BS.TAIMEIDS.Tables[targettable].NewRow();
            situationtableMainrule(ref BS, Namae, Parent);
            BS.dataclear(targettable);
        }
    }
}
