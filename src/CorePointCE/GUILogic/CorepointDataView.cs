/*
 * Declares CorepointDataView, a DataView subclass that adds no members of its own.
 */
namespace CorePointCE.GUILogic{
   public class CorepointDataView : System.Data.DataView {
   }
}
