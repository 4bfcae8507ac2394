/*
 * Helpers that turn a list control's selection or a SID into rows of a DataSet table. sortSID
 * reads the selected SID and returns -1 when there is none, while sortRow and sortEveryColumn look
 * rows up by SID.
 */
using System.Windows.Forms;


namespace CorePointCE.Search
{
    public class defautSearch
    {
       

        //ガワを作るプログラム

        public defautSearch()
        {
        }
         
    }

    /// <summary>
    /// sortSID
    /// </summary>
    public class sortSID : defautSearch
    { 
        /// <summary>
        /// コンボボックスからSIDを取得して返すメソッドです。
        /// </summary>
        /// <param name="cb"> cbはコンボボックス</param>
        /// <returns>コンボボックスから得たSID</returns>
        public int SIDgetfromCombobox(ComboBox cb)
        {
            // コンボボックスでアイテムが選択されてるか。
            if (cb.SelectedItem != null)
            {
                // コンボボックスのValueの型が適合しない場合エラーの原因

                if (cb.SelectedValue.ToString() != "System.Data.DataRowView")
                {
                    // The cast needs SelectedValue to be a boxed int; while no ValueMember is in
                    // effect the value is the DataRowView itself, which is why that case returns
                    // -1.
                    return (int)cb.SelectedValue;
                }
                else
                {
                    return -1;
                }
               
            }
            else
            {
                return -1;
            }
            
        }
        public int SIDgetfromListBox(ListBox ls)
        {
            CorePointCE.basecheck chk = new basecheck();
            // A result of 0 from ListboxSelecterror is taken as a valid selection; anything else
            // gives -1.
            if (chk.ListboxSelecterror(ls) == 0)
            {
                return (int)ls.SelectedValue;
            }
            else
            {
                return -1;
            }
        }
    }

    public class sortRow : defautSearch
    {
        public System.Data.DataRow[] RowsortfromSID(ref System.Data.DataSet ds,string tablename, int SID)
        {
            // An unknown SID gives an empty array, not an exception.
            return ds.Tables[tablename].Select("SID = "+ SID);
        }
    }


    public class sortEveryColumn : defautSearch
    {

        public void GetNamae(ref System.Data.DataSet ds, string tablename, int targetSID, ref string Namae)
        {
            System.Data.DataRow[] rows = ds.Tables[tablename].Select("SID = "+targetSID);
            // targetSID must match a row, otherwise rows[0] throws.
            Namae = rows[0]["Namae"].ToString();
            
        }


        
    }


    // sortSIDはコンボボックス、リストボックスの値SIDを返します。
    //
    // sortRowはDataRow配列が欲しい時、SIDで抜きだしてDataRow配列に入れるクラス。
    // sortEveryColumnは一般名詞抜き出し

    
}
