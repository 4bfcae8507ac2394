/*
 * Holds plain flags and coordinates for mouse drag and double-click handling. It has no methods,
 * so the using code sets and reads every field.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SeldaVex.UserControlLogic
{
  internal class mauseMoveManegement
  {
    //移動動作の最中
    public bool mousemove動作チェック;
    //スタート時
    public int moveset;
    //スタート時のマウスX
    public int mouseX;
    //スタート時のマウスY
    public int mouseY;
    //ダブルクリック検知用
    public int doubleclickcheck;

    public int StartX;
    public int StartY;

  }
}
