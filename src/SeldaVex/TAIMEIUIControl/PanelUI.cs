/*
 * Holds the horizontal panel count plus arrays of Windows Forms panels, labels and integers used
 * to lay out figure panels. It has no methods, so callers create and fill every array.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SeldaVex.TAIMEIUIControl
{
  internal class PanelUI
  {
    //パネルの横方向カウント数
    public int panaelBoxwidth;
    //図形表示のパネル
    public System.Windows.Forms.Panel[] panelBox;
    //図形表示のパネルの対応するSIDを格納しておく
    public int[] panelSID;

    //図形表示の詳細表示パネル
    public System.Windows.Forms.Label[] detailPanaelBox;

    //図形表示のタイトル（チェックボックスからLabelに変更）
    public System.Windows.Forms.Label[] titlecheckBox;

    //下線表示用のパネル
    public System.Windows.Forms.Panel[] downLinePanelBox;

    public System.Windows.Forms.Panel[] lightPanel;

    public int[] panelBoxRows;

  }
}
