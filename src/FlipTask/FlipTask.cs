/*
 * Runs a scrollable list of entries as stacked panels, one per row of the ObjectCube view, with
 * menus and buttons that filter and sort it, an editor panel that slides in from the left and a
 * control panel that slides up. Form1_Load reads settings and starts a staged timer that builds
 * the filter, creates one panel per view row and slides the panels in. Panel arrays are indexed by
 * panel number, panelBoxRows maps each screen row to a panel number, and panelSID ties each panel
 * to an entry SID. Every animation runs on its own 10 ms timer, and the flags logic動作check,
 * roundCheck, biidoCheck and kousokuidoCheck make key, mouse and menu handlers wait while one
 * runs. Edits, completion, deletion and priority moves pass SIDs to OR methods, while filter and
 * sort choices go to the matching BV update calls, after which Checkソートフィルター and
 * sortChangeによるDV数変更と並びかえ対応 rebuild the rows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using System.Diagnostics;

using System.Data.SqlServerCe;
using System.IO;
using SeldaVex.SQLDataControlCE;

using System.Drawing.Imaging;

namespace FlipTask
{
    /// <summary>
    /// Holds all list, editor and animation state in fields, so any handler may meet a row map that
    /// another timer is part way through changing. A panel number never changes once made:
    /// rebuilding after a filter change only reassigns rows and hides panels, and each new SID gets
    /// a new panel appended to every parallel array.
    /// </summary>
    public class FlipTask : System.Windows.Forms.Form
    {
        //---------//
        //ディクラ//
        //-------//

        //サイズ表示系
        private int sizeritu = Convert.ToInt16(global::FlipTask.Properties.Resources.sizebairitu);
        /// <summary>
        /// Times sizeritu, gives the row height LocationPoint幅指定 in WMSizeSet; like sizeritu and
        /// detailheight it is parsed with Convert.ToInt16, so the resource text must be a whole
        /// number.
        /// </summary>
        private int corePanelheight = Convert.ToInt16(global::FlipTask.Properties.Resources.LocationPointheight);
        /// <summary>
        /// Unscaled height of each panel's detail label; the panel builders multiply it by
        /// sizeritu.
        /// </summary>
        private int detailheight = Convert.ToInt16(global::FlipTask.Properties.Resources.detailboxheight);
        /// <summary>
        /// The panels' title fonts, open and done, made once and shared by every title.
        /// </summary>
        private System.Drawing.Font titleFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
        /// <summary>
        /// Chosen by PanelTitle打ち消し線とfont設定 only when StatusP is exactly 100; any other progress
        /// value gets titleFont.
        /// </summary>
        private System.Drawing.Font titleFont打ち消し線 = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Strikeout);

        //ステータス状態
        //0は未還元。1は新規登録追加。2は変更加筆

        private int ChangeStatus = 0;
        /// <summary>
        /// Busy flag: set while the editor or control panel slides, while a filter slide-in runs
        /// and during a save, and cleared when that work ends. Key handling, taps and most filter
        /// handlers do nothing while it is true.
        /// </summary>
        public bool logic動作check = false;
        /// <summary>
        /// Set while the slide-in, swipe or gap-closing timers rewrite rows, and during a priority
        /// drop; drag starts, drops and the arrow keys are refused while it is true.
        /// </summary>
        public bool roundCheck = false;
        /// <summary>
        /// One-shot: MYClockDataset stops it on its first tick and calls ObjectCubeDatatableSet, so
        /// the call asked for by a completion toggle or a priority change runs after the current
        /// handler returns.
        /// </summary>
        System.Windows.Forms.Timer timerDataset = new System.Windows.Forms.Timer();
        /// <summary>
        /// SID of the entry loaded in the editor, or -1 for a new entry; set by detail詳細表示ロジックコア
        /// and completeorNotcomplete処理fromSelectPanelnumber, reset by InputPanel初期化.
        /// </summary>
        private int sidlabelText = -1;
        /// <summary>
        /// Starts true, so resize処理 changes the layout on its first run only when the form is
        /// reported as landscape; a portrait start keeps the designer layout.
        /// </summary>
        private bool tateCheck = true;
        /// <summary>
        /// Set when the orientation flips while the editor is open; panel widths are then fixed up
        /// when the editor closes, in mainMenuSet or Input新規登録画面表示.
        /// </summary>
        private bool panelwidthflag = false;
        /// <summary>
        /// Row pitch and panel height in pixels: the panel in row r sits at Y = r *
        /// LocationPoint幅指定 within the scrolled list.
        /// </summary>
        public int LocationPoint幅指定;
        /// <summary>
        /// Scroll offset used in landscape; it equals the row height, so the selected row lands one
        /// row below the top.
        /// </summary>
        private int yokoカーソル位置;
        /// <summary>
        /// Scroll offset used in portrait, 100 * sizeritu.
        /// </summary>
        private int tateカーソル位置修正;
        /// <summary>
        /// Offset TargetCursorPositionSet subtracts from the selected row's top; tatemukiSet and
        /// yokomukiSet switch it, and MyClocktume uses three times it as the band in which gap
        /// closing animates.
        /// </summary>
        private int cursor位置修正;
        /// <summary>
        /// Y the editor is put at whenever it is moved, by the slide timer and by InputPanel初期化
        /// alike.
        /// </summary>
        private int InputPanelY;

        /// <summary>
        /// Panel number of the selected panel, or -1; selectRowsnumber is its row in panelBoxRows,
        /// found with Array.IndexOf.
        /// </summary>
        private int selectpanelnumber = -1;
        /// <summary>
        /// The arrow keys step this row and pass over rows holding -1 or -2.
        /// </summary>
        private int selectRowsnumber = -1;
        /// <summary>
        /// Panel and row captured at mouse down, or by the priority menu items, for a tap, swipe or
        /// drag; mouse動作初期化 puts both back to -1.
        /// </summary>
        private int selectmovepanelnumber = -1;
        private int selectmoveRowsnumber = -1;

        /// <summary>
        /// Slide-in from the left, one row at a time, run by MyClock.
        /// </summary>
        System.Windows.Forms.Timer timerPanelBox = new System.Windows.Forms.Timer();
        /// <summary>
        /// Swipe out to the right, run by MyClockClear.
        /// </summary>
        System.Windows.Forms.Timer timerPanelBoxClear = new System.Windows.Forms.Timer();
        /// <summary>
        /// Gap closing after a swipe or a move, run by MyClocktume.
        /// </summary>
        System.Windows.Forms.Timer timerPanelBoxtume = new System.Windows.Forms.Timer();
        /// <summary>
        /// Waits until the list is idle and then starts a queued swipe, run by MyClock処理待ち.
        /// </summary>
        System.Windows.Forms.Timer timer処理待ち = new System.Windows.Forms.Timer();
        /// <summary>
        /// Panel waiting for a swipe, or -1; at most one waits, since a swipe is queued only while
        /// this is -1.
        /// </summary>
        private int select処理待ちpanelBox = -1;

        /// <summary>
        /// Set when the up arrow wraps to the last row; MyClockカーソルMove then jumps to the target
        /// instead of scrolling through the whole list.
        /// </summary>
        private bool cursor一番下移動 = false;
        /// <summary>
        /// Number of panels in the arrays, not of view rows: it starts as the view count and grows
        /// by one for each new SID met in sortChangeによるDV数変更と並びかえ対応.
        /// </summary>
        private int InfoRowsDVCount;
        /// <summary>
        /// X of the panel now sliding in.
        /// </summary>
        private int Xset;
        /// <summary>
        /// Row whose panel MyClock is sliding in; panelboxCountMove advances it.
        /// </summary>
        private int panelboxRowsPosition;
        /// <summary>
        /// When true, MyClock puts every remaining panel straight at X 0 instead of animating it;
        /// key presses and presses on the list set it, so input ends a slide-in.
        /// </summary>
        private bool InPanel一気に終了Check = false;

        /// <summary>
        /// X of the panel being swiped out; its panel number is in panelboxPositionclearPanelID.
        /// </summary>
        private int XsetClear;
        private int panelboxPositionclearPanelID;

        /// <summary>
        /// Target Y of the panel being moved up by gap closing: the bottom of the nearest occupied
        /// row above, or the top of the view.
        /// </summary>
        private int Ysettume目標地点;
        /// <summary>
        /// X for panels placed by gap closing; it stays 0.
        /// </summary>
        private int Xtume;
        /// <summary>
        /// Once a panel to close up sits above the view, this makes every later one snap into place
        /// without animation; timertume終了ロジック clears it.
        /// </summary>
        private bool allDone = false;
        /// <summary>
        /// Settle timer that eases released or dropped panels into their rows, run by MyClock微移動;
        /// the next timer is the accelerating single-panel move, run by MyClock高速移動.
        /// </summary>
        System.Windows.Forms.Timer timerPanelBoxbiido = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timerPanelBox高速移動 = new System.Windows.Forms.Timer();
        /// <summary>
        /// Parallel arrays for the settle animation, one entry per panel: target Y, target row,
        /// current Y and panel number. They stay null until load step 2 calls biido配列初期化, and the
        /// mouse-up handler reads their Length.
        /// </summary>
        private int[] targetLocationY;
        private int[] targetRowsbiido;
        private int[] nowPositionY;
        private int[] selectpanelbiidonumber;
        /// <summary>
        /// True while the settle timer has work; presses and drops wait for it.
        /// </summary>
        private bool biidoCheck = false;

        /// <summary>
        /// Same state for the single fast move: target Y and row, current Y and panel number.
        /// </summary>
        private int targetLocationYkousoku;
        private int targetRowskousoku;
        private int nowPositionYkousoku;
        private int selectpanelkousokunumber;
        /// <summary>
        /// True while the fast move runs; presses and drops are ignored meanwhile.
        /// </summary>
        private bool kousokuidoCheck = false;
        /// <summary>
        /// Grows each fast-move tick so the step lengthens; reset to 0 on arrival and in
        /// Checkソートフィルター.
        /// </summary>
        private int kosokuバイアス;

        /// <summary>
        /// Row above the gap during gap closing, -1 meaning the top of the view.
        /// </summary>
        private int maePanelBoxRowsID = -1;
        /// <summary>
        /// Panel pushed aside by an insert in tume標準処理core, or -1 when the moved panel goes to the
        /// end of the list.
        /// </summary>
        private int panelboxnowMovePanelID = -1;

        /// <summary>
        /// Scroll animation state: the scrolled distance as a positive number and the distance to
        /// reach; -1 marks no target.
        /// </summary>
        private int ObjectPanelAutoScrollPositionY;
        private int TargetcursorPosition;
        /// <summary>
        /// Scroll animation run by MyClockカーソルMove.
        /// </summary>
        System.Windows.Forms.Timer timercursormove = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timerEnterbtn = new System.Windows.Forms.Timer();

        private int doubletargetPanelID;
        /// <summary>
        /// Row a drag or priority move drops into; the settle and fast-move timers aim at it.
        /// </summary>
        private int nowMoveRowsAgeID = -1;
        System.Windows.Forms.Timer timerPanelBoxAge = new System.Windows.Forms.Timer();

        private int panelboxPositionmindlevelRowsID;
        System.Windows.Forms.Timer timerPanelBoxmindleveltume = new System.Windows.Forms.Timer();
        /// <summary>
        /// Row whose panel gap closing is moving, or -1 when no gap closing runs.
        /// </summary>
        private int panelboxPositiontumeRowsID = -1;

        /// <summary>
        /// X of the editor while it slides in from the left.
        /// </summary>
        private int XsetInputPanelLocation;
        System.Windows.Forms.Timer timerInputBox = new System.Windows.Forms.Timer();
        System.Windows.Forms.Timer timerControlPanel = new System.Windows.Forms.Timer();

        /// <summary>
        /// Y of the control panel while it slides up.
        /// </summary>
        private int YsetcontrolPanel;
        /// <summary>
        /// Step of the staged load run by FormLoad時処理, from 0 to 8 and back to 0.
        /// </summary>
        private int FormLoadPoint;
        System.Windows.Forms.Timer timerFormLoad = new System.Windows.Forms.Timer();

        //列挙変数
        public int panaelBoxwidth;
        /// <summary>
        /// Panels and their parts, all indexed by panel number; InfoRowsDVCount is their length.
        /// </summary>
        public System.Windows.Forms.Panel[] panelBox;
        /// <summary>
        /// Entry SID shown by each panel; 0 until the panel's first build records its entry, which
        /// PanelBoxbuild uses to choose its path.
        /// </summary>
        public int[] panelSID;
        public System.Windows.Forms.Label[] detailPanaelBox;
        public System.Windows.Forms.Label[] titlecheckBox;
        public System.Windows.Forms.Panel[] downLinePanelBox;
        public System.Windows.Forms.Panel[] lightPanel;
        /// <summary>
        /// True once a panel is swiped away; rebuilds leave it out and selection steps past it
        /// until hajikihyoujimenuItem_Click clears every flag.
        /// </summary>
        public bool[] hajikiflag;
        /// <summary>
        /// Row to panel map, one slot longer than the panel count: -1 is an empty row, -2 a row
        /// vacated by a priority move and awaiting gap closing, and the last slot holds a panel
        /// pushed past the end until gap closing moves it into the last row.
        /// </summary>
        public int[] panelBoxRows;

        //mouse用
        private bool mousedowncheck = false;

        /// <summary>
        /// Press state: 0 idle, 1 pressed, 2 dragged (set by panelBox_MouseMove), 3 briefly while a
        /// drag is being dropped; mouse動作初期化 returns it to 0.
        /// </summary>
        public int mousemove動作チェック = 0;
        /// <summary>
        /// 1 when the press started in priority sort, the only case in which panelBox_MouseMove
        /// drags.
        /// </summary>
        public int moveset;
        public int mouseX;
        public int mouseY;
        /// <summary>
        /// 1 when the press landed on the panel that was already selected; only then can a tap open
        /// the editor or a sideways stroke swipe.
        /// </summary>
        public int doubleclickcheck;
        /// <summary>
        /// Press point in the panel's coordinates; panelBox_MouseUp subtracts the release point
        /// from it.
        /// </summary>
        public int StartX;
        public int StartY;
        /// <summary>
        /// Top label text saved before a progress message replaces it, put back when the save or
        /// swipe ends.
        /// </summary>
        private string itijitoplabel = "";

        //dataset系
        SeldaVex.SQLDataControlCE.BaseFormsetDV BV = new SeldaVex.SQLDataControlCE.BaseFormsetDV();
        //Format系
        CorePointCE.RulesOnCorePoint.ObjectCuberule OR = new CorePointCE.RulesOnCorePoint.ObjectCuberule();
        CorePointCE.windowsmobileLogic WML = new CorePointCE.windowsmobileLogic();

        #region Windows フォーム デザイナで生成されたコード
        //--------------//
        // Windows Form Designer support code
        //--------------//
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MainMenu InputMenu1;
        private System.Windows.Forms.MenuItem InputBtnMenu;
        private System.Windows.Forms.MenuItem CancelMenu;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.MenuItem ConfigmenuItem;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem TaskOnlyItem;
        private System.Windows.Forms.MenuItem CompleteTaskItem;
        private System.Windows.Forms.Panel InputPanel;
        private System.Windows.Forms.TextBox NamaeTextBox;
        private System.Windows.Forms.TextBox detailTextBox;
        private System.Windows.Forms.ComboBox attributecombo;
        private System.Windows.Forms.Label attributeLabel;
        private System.Windows.Forms.ComboBox StatusPcombo;
        private System.Windows.Forms.Label StatusPLabel;
        private System.Windows.Forms.ComboBox blogcombo;
        private System.Windows.Forms.Label blogcomboLabel;
        private System.Windows.Forms.Button period1btn;
        private System.Windows.Forms.Panel period1Panel;
        private System.Windows.Forms.DateTimePicker dateTimePickerPeriod1;
        private System.Windows.Forms.MenuItem LeftMenuItem;
        private System.Windows.Forms.MenuItem mindlevelmenuItem;
        private System.Windows.Forms.MenuItem UpdatedatemenuItem;
        private System.Windows.Forms.MenuItem InfoOnlyMenuItem;
        private System.Windows.Forms.Label topLabel;
        private System.Windows.Forms.Panel ControlPanel;
        private System.Windows.Forms.Button enjoybtn;
        private System.Windows.Forms.Button todobtn;
        private System.Windows.Forms.Button infobtn;
        private System.Windows.Forms.Button deletebtn;
        private System.Windows.Forms.Button Allbtn;
        private System.Windows.Forms.Panel controlminipanel;
        private System.Windows.Forms.Button enjoy15btn;
        private System.Windows.Forms.Button enjoyharfdaybtn;
        private System.Windows.Forms.Button enjoy1hbtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button enjoy1daybtn;
        private System.Windows.Forms.MenuItem period1to2menuItem;
        private System.Windows.Forms.Panel zokuseiPanel;
        private System.Windows.Forms.PictureBox toppictureBox1;
        private System.Windows.Forms.MenuItem enjoytaskmenuItem;
        private System.Windows.Forms.MenuItem NotPeriod1menuItem;
        private System.Windows.Forms.MenuItem OnlyCompletemenuItem;
        private System.Windows.Forms.Button outlookSync;
        private System.Windows.Forms.Panel downLinPanel;
        private System.Windows.Forms.PictureBox toppictureBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox toppicpictureBoxperiod;
        private System.Windows.Forms.CheckBox zettaiCheck;
        private System.Windows.Forms.MainMenu controlPanelMenu;
        private System.Windows.Forms.MenuItem settingmenuitem;
        private System.Windows.Forms.MenuItem helpmenuItem;
        private System.Windows.Forms.MenuItem VersionMenutitem;
        private System.Windows.Forms.Panel controlsortPanel;
        private System.Windows.Forms.Panel ObjectPanel;
        private System.Windows.Forms.MenuItem SaveandCloseItemmenu;
        private System.Windows.Forms.MenuItem ZettaiItemmenu;
        private System.Windows.Forms.Button zettaibtn;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.Panel sharePanel;
        private System.Windows.Forms.Label shereLabel;
        private System.Windows.Forms.Button SyncBtn;
        private System.Windows.Forms.MenuItem Inputmenu表示;
        private System.Windows.Forms.ContextMenu ContextMenutoppanel;
        private System.Windows.Forms.MenuItem InputContext;
        private System.Windows.Forms.MenuItem ServerSync;
        private System.Windows.Forms.ContextMenu contextMenuforPanel;
        private System.Windows.Forms.MenuItem menuItemComplete;
        private System.Windows.Forms.MenuItem menuItemDelete;
        private System.Windows.Forms.MenuItem menuItemHajiki;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItemmindlevelTop;
        private System.Windows.Forms.MenuItem menuItemmindlevel0;
        private System.Windows.Forms.MenuItem menuItemdetailView;
        private System.Windows.Forms.MenuItem hajikihyoujimenuItem;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem horyutask;
        private System.Windows.Forms.MenuItem periodcheck;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the menus, the top bar, the editor, the control panel and the list panel. The
        /// editor starts hidden at X -240 and the control panel hidden at Y 400, the points their
        /// slide timers start from. KeyPreview is on, so Form1_KeyDown sees keys before the focused
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlipTask));
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.LeftMenuItem = new System.Windows.Forms.MenuItem();
            this.ConfigmenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.UpdatedatemenuItem = new System.Windows.Forms.MenuItem();
            this.period1to2menuItem = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mindlevelmenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.InfoOnlyMenuItem = new System.Windows.Forms.MenuItem();
            this.TaskOnlyItem = new System.Windows.Forms.MenuItem();
            this.ZettaiItemmenu = new System.Windows.Forms.MenuItem();
            this.enjoytaskmenuItem = new System.Windows.Forms.MenuItem();
            this.NotPeriod1menuItem = new System.Windows.Forms.MenuItem();
            this.CompleteTaskItem = new System.Windows.Forms.MenuItem();
            this.horyutask = new System.Windows.Forms.MenuItem();
            this.OnlyCompletemenuItem = new System.Windows.Forms.MenuItem();
            this.Inputmenu表示 = new System.Windows.Forms.MenuItem();
            this.hajikihyoujimenuItem = new System.Windows.Forms.MenuItem();
            this.periodcheck = new System.Windows.Forms.MenuItem();
            this.SaveandCloseItemmenu = new System.Windows.Forms.MenuItem();
            this.topPanel = new System.Windows.Forms.Panel();
            this.ContextMenutoppanel = new System.Windows.Forms.ContextMenu();
            this.InputContext = new System.Windows.Forms.MenuItem();
            this.ServerSync = new System.Windows.Forms.MenuItem();
            this.downLinPanel = new System.Windows.Forms.Panel();
            this.toppicpictureBoxperiod = new System.Windows.Forms.PictureBox();
            this.toppictureBox2 = new System.Windows.Forms.PictureBox();
            this.toppictureBox1 = new System.Windows.Forms.PictureBox();
            this.topLabel = new System.Windows.Forms.Label();
            this.InputPanel = new System.Windows.Forms.Panel();
            this.zokuseiPanel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.deletebtn = new System.Windows.Forms.Button();
            this.period1btn = new System.Windows.Forms.Button();
            this.blogcombo = new System.Windows.Forms.ComboBox();
            this.StatusPcombo = new System.Windows.Forms.ComboBox();
            this.attributecombo = new System.Windows.Forms.ComboBox();
            this.attributeLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.StatusPLabel = new System.Windows.Forms.Label();
            this.period1Panel = new System.Windows.Forms.Panel();
            this.zettaiCheck = new System.Windows.Forms.CheckBox();
            this.dateTimePickerPeriod1 = new System.Windows.Forms.DateTimePicker();
            this.blogcomboLabel = new System.Windows.Forms.Label();
            this.detailTextBox = new System.Windows.Forms.TextBox();
            this.NamaeTextBox = new System.Windows.Forms.TextBox();
            this.InputMenu1 = new System.Windows.Forms.MainMenu();
            this.CancelMenu = new System.Windows.Forms.MenuItem();
            this.InputBtnMenu = new System.Windows.Forms.MenuItem();
            this.ControlPanel = new System.Windows.Forms.Panel();
            this.sharePanel = new System.Windows.Forms.Panel();
            this.SyncBtn = new System.Windows.Forms.Button();
            this.shereLabel = new System.Windows.Forms.Label();
            this.controlsortPanel = new System.Windows.Forms.Panel();
            this.zettaibtn = new System.Windows.Forms.Button();
            this.todobtn = new System.Windows.Forms.Button();
            this.enjoybtn = new System.Windows.Forms.Button();
            this.Allbtn = new System.Windows.Forms.Button();
            this.infobtn = new System.Windows.Forms.Button();
            this.controlminipanel = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.enjoy1daybtn = new System.Windows.Forms.Button();
            this.enjoyharfdaybtn = new System.Windows.Forms.Button();
            this.enjoy1hbtn = new System.Windows.Forms.Button();
            this.enjoy15btn = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.outlookSync = new System.Windows.Forms.Button();
            this.controlPanelMenu = new System.Windows.Forms.MainMenu();
            this.settingmenuitem = new System.Windows.Forms.MenuItem();
            this.helpmenuItem = new System.Windows.Forms.MenuItem();
            this.VersionMenutitem = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.ObjectPanel = new System.Windows.Forms.Panel();
            this.contextMenuforPanel = new System.Windows.Forms.ContextMenu();
            this.menuItemComplete = new System.Windows.Forms.MenuItem();
            this.menuItemdetailView = new System.Windows.Forms.MenuItem();
            this.menuItemDelete = new System.Windows.Forms.MenuItem();
            this.menuItemHajiki = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItemmindlevelTop = new System.Windows.Forms.MenuItem();
            this.menuItemmindlevel0 = new System.Windows.Forms.MenuItem();
            this.topPanel.SuspendLayout();
            this.InputPanel.SuspendLayout();
            this.zokuseiPanel.SuspendLayout();
            this.period1Panel.SuspendLayout();
            this.ControlPanel.SuspendLayout();
            this.sharePanel.SuspendLayout();
            this.controlsortPanel.SuspendLayout();
            this.controlminipanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.LeftMenuItem);
            this.mainMenu1.MenuItems.Add(this.ConfigmenuItem);
            // 
            // LeftMenuItem
            // 
            this.LeftMenuItem.Text = "完了、作業終了";
            this.LeftMenuItem.Click += new System.EventHandler(this.leftBtnClick);
            // 
            // ConfigmenuItem
            // 
            this.ConfigmenuItem.MenuItems.Add(this.menuItem3);
            this.ConfigmenuItem.MenuItems.Add(this.menuItem4);
            this.ConfigmenuItem.MenuItems.Add(this.Inputmenu表示);
            this.ConfigmenuItem.MenuItems.Add(this.hajikihyoujimenuItem);
            this.ConfigmenuItem.MenuItems.Add(this.periodcheck);
            this.ConfigmenuItem.MenuItems.Add(this.SaveandCloseItemmenu);
            this.ConfigmenuItem.Text = "情報整理";
            // 
            // menuItem3
            // 
            this.menuItem3.MenuItems.Add(this.UpdatedatemenuItem);
            this.menuItem3.MenuItems.Add(this.period1to2menuItem);
            this.menuItem3.MenuItems.Add(this.menuItem1);
            this.menuItem3.MenuItems.Add(this.mindlevelmenuItem);
            this.menuItem3.Text = "並び替え";
            // 
            // UpdatedatemenuItem
            // 
            this.UpdatedatemenuItem.Checked = true;
            this.UpdatedatemenuItem.Text = "新規順";
            this.UpdatedatemenuItem.Click += new System.EventHandler(this.UpdatedatemenuItem_Click);
            // 
            // period1to2menuItem
            // 
            this.period1to2menuItem.Text = "期日順";
            this.period1to2menuItem.Click += new System.EventHandler(this.period1to2menuItem_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "-";
            // 
            // mindlevelmenuItem
            // 
            this.mindlevelmenuItem.Text = "重要度順(ドラッグ&ドロップ可）";
            this.mindlevelmenuItem.Click += new System.EventHandler(this.mindlevelmenuItem_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.MenuItems.Add(this.InfoOnlyMenuItem);
            this.menuItem4.MenuItems.Add(this.TaskOnlyItem);
            this.menuItem4.MenuItems.Add(this.ZettaiItemmenu);
            this.menuItem4.MenuItems.Add(this.enjoytaskmenuItem);
            this.menuItem4.MenuItems.Add(this.NotPeriod1menuItem);
            this.menuItem4.MenuItems.Add(this.CompleteTaskItem);
            this.menuItem4.MenuItems.Add(this.horyutask);
            this.menuItem4.MenuItems.Add(this.OnlyCompletemenuItem);
            this.menuItem4.Text = "フィルター";
            // 
            // InfoOnlyMenuItem
            // 
            this.InfoOnlyMenuItem.Text = "情報のみ";
            this.InfoOnlyMenuItem.Click += new System.EventHandler(this.InfoOnlyMenuItem_Click);
            // 
            // TaskOnlyItem
            // 
            this.TaskOnlyItem.Checked = true;
            this.TaskOnlyItem.Text = "やらなきゃいけないこと(タスク)のみ";
            this.TaskOnlyItem.Click += new System.EventHandler(this.TaskOnlyItem_Click);
            // 
            // ZettaiItemmenu
            // 
            this.ZettaiItemmenu.Checked = true;
            this.ZettaiItemmenu.Text = "絶対にやらないとならないことのみ";
            this.ZettaiItemmenu.Click += new System.EventHandler(this.ZettaiItemmenu_Click);
            // 
            // enjoytaskmenuItem
            // 
            this.enjoytaskmenuItem.Text = "やりたいこと(楽しみなこと）のみ";
            this.enjoytaskmenuItem.Click += new System.EventHandler(this.enjoytaskmenuItem_Click);
            // 
            // NotPeriod1menuItem
            // 
            this.NotPeriod1menuItem.Text = "期日のない項目のみ";
            this.NotPeriod1menuItem.Click += new System.EventHandler(this.NotPeriod1menuItem_Click);
            // 
            // CompleteTaskItem
            // 
            this.CompleteTaskItem.Checked = true;
            this.CompleteTaskItem.Text = "完了したタスク非表示";
            this.CompleteTaskItem.Click += new System.EventHandler(this.CompleteTaskItem_Click);
            // 
            // horyutask
            // 
            this.horyutask.Checked = true;
            this.horyutask.Text = "保留タスク非表示";
            this.horyutask.Click += new System.EventHandler(this.horyutask_Click);
            // 
            // OnlyCompletemenuItem
            // 
            this.OnlyCompletemenuItem.Text = "完了したもののみ確認";
            this.OnlyCompletemenuItem.Click += new System.EventHandler(this.OnlyCompletemenuItem_Click);
            // 
            // Inputmenu表示
            // 
            this.Inputmenu表示.Text = "新規追加";
            this.Inputmenu表示.Click += new System.EventHandler(this.Inputmenu表示_Click);
            // 
            // hajikihyoujimenuItem
            // 
            this.hajikihyoujimenuItem.Text = "はじいたものを再表示";
            this.hajikihyoujimenuItem.Click += new System.EventHandler(this.hajikihyoujimenuItem_Click);
            // 
            // periodcheck
            // 
            this.periodcheck.Checked = true;
            this.periodcheck.Text = "パネル上に期限表示する";
            this.periodcheck.Click += new System.EventHandler(this.periodcheck_Click);
            // 
            // SaveandCloseItemmenu
            // 
            this.SaveandCloseItemmenu.Text = "終了";
            this.SaveandCloseItemmenu.Click += new System.EventHandler(this.SaveandCloseItemmenu_Click);
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.topPanel.ContextMenu = this.ContextMenutoppanel;
            this.topPanel.Controls.Add(this.downLinPanel);
            this.topPanel.Controls.Add(this.toppicpictureBoxperiod);
            this.topPanel.Controls.Add(this.toppictureBox2);
            this.topPanel.Controls.Add(this.toppictureBox1);
            this.topPanel.Controls.Add(this.topLabel);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(240, 30);
            this.topPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topPanel_MouseDown);
            // 
            // ContextMenutoppanel
            // 
            this.ContextMenutoppanel.MenuItems.Add(this.InputContext);
            this.ContextMenutoppanel.MenuItems.Add(this.ServerSync);
            // 
            // InputContext
            // 
            this.InputContext.Text = "新規作成";
            this.InputContext.Click += new System.EventHandler(this.InputContext_Click);
            // 
            // ServerSync
            // 
            this.ServerSync.Enabled = false;
            this.ServerSync.Text = "サーバ同期";
            // 
            // downLinPanel
            // 
            this.downLinPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(80)))), ((int)(((byte)(74)))));
            this.downLinPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.downLinPanel.Location = new System.Drawing.Point(0, 29);
            this.downLinPanel.Name = "downLinPanel";
            this.downLinPanel.Size = new System.Drawing.Size(240, 1);
            // 
            // toppicpictureBoxperiod
            // 
            this.toppicpictureBoxperiod.Image = ((System.Drawing.Image)(resources.GetObject("toppicpictureBoxperiod.Image")));
            this.toppicpictureBoxperiod.Location = new System.Drawing.Point(0, 0);
            this.toppicpictureBoxperiod.Name = "toppicpictureBoxperiod";
            this.toppicpictureBoxperiod.Size = new System.Drawing.Size(20, 20);
            this.toppicpictureBoxperiod.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.toppicpictureBoxperiod.Visible = false;
            // 
            // toppictureBox2
            // 
            this.toppictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("toppictureBox2.Image")));
            this.toppictureBox2.Location = new System.Drawing.Point(0, 0);
            this.toppictureBox2.Name = "toppictureBox2";
            this.toppictureBox2.Size = new System.Drawing.Size(20, 20);
            this.toppictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.toppictureBox2.Visible = false;
            // 
            // toppictureBox1
            // 
            this.toppictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("toppictureBox1.Image")));
            this.toppictureBox1.Location = new System.Drawing.Point(0, 0);
            this.toppictureBox1.Name = "toppictureBox1";
            this.toppictureBox1.Size = new System.Drawing.Size(20, 20);
            this.toppictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // topLabel
            // 
            this.topLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.topLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.topLabel.Location = new System.Drawing.Point(21, 4);
            this.topLabel.Name = "topLabel";
            this.topLabel.Size = new System.Drawing.Size(216, 13);
            this.topLabel.Text = "[タスク]一覧(期日順)";
            this.topLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topLabel_MouseDown);
            // 
            // InputPanel
            // 
            this.InputPanel.AutoScroll = true;
            this.InputPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.InputPanel.Controls.Add(this.zokuseiPanel);
            this.InputPanel.Controls.Add(this.detailTextBox);
            this.InputPanel.Controls.Add(this.NamaeTextBox);
            this.InputPanel.Location = new System.Drawing.Point(-240, 30);
            this.InputPanel.Name = "InputPanel";
            this.InputPanel.Size = new System.Drawing.Size(240, 320);
            this.InputPanel.Visible = false;
            // 
            // zokuseiPanel
            // 
            this.zokuseiPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.zokuseiPanel.Controls.Add(this.panel2);
            this.zokuseiPanel.Controls.Add(this.deletebtn);
            this.zokuseiPanel.Controls.Add(this.period1btn);
            this.zokuseiPanel.Controls.Add(this.blogcombo);
            this.zokuseiPanel.Controls.Add(this.StatusPcombo);
            this.zokuseiPanel.Controls.Add(this.attributecombo);
            this.zokuseiPanel.Controls.Add(this.attributeLabel);
            this.zokuseiPanel.Controls.Add(this.label1);
            this.zokuseiPanel.Controls.Add(this.StatusPLabel);
            this.zokuseiPanel.Controls.Add(this.period1Panel);
            this.zokuseiPanel.Controls.Add(this.blogcomboLabel);
            this.zokuseiPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zokuseiPanel.Location = new System.Drawing.Point(0, 161);
            this.zokuseiPanel.Name = "zokuseiPanel";
            this.zokuseiPanel.Size = new System.Drawing.Size(240, 159);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(213)))), ((int)(((byte)(206)))));
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 154);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(240, 5);
            // 
            // deletebtn
            // 
            this.deletebtn.BackColor = System.Drawing.Color.Salmon;
            this.deletebtn.ForeColor = System.Drawing.Color.LavenderBlush;
            this.deletebtn.Location = new System.Drawing.Point(4, 131);
            this.deletebtn.Name = "deletebtn";
            this.deletebtn.Size = new System.Drawing.Size(110, 20);
            this.deletebtn.TabIndex = 21;
            this.deletebtn.TabStop = false;
            this.deletebtn.Text = "削除";
            this.deletebtn.Visible = false;
            this.deletebtn.Click += new System.EventHandler(this.deletebtn_Click);
            // 
            // period1btn
            // 
            this.period1btn.BackColor = System.Drawing.Color.DarkKhaki;
            this.period1btn.ForeColor = System.Drawing.Color.White;
            this.period1btn.Location = new System.Drawing.Point(6, 80);
            this.period1btn.Name = "period1btn";
            this.period1btn.Size = new System.Drawing.Size(109, 20);
            this.period1btn.TabIndex = 15;
            this.period1btn.TabStop = false;
            this.period1btn.Text = "期限設定";
            this.period1btn.Click += new System.EventHandler(this.period1btn_Click);
            // 
            // blogcombo
            // 
            this.blogcombo.Enabled = false;
            this.blogcombo.Items.Add("ウェブ公開");
            this.blogcombo.Items.Add("非公開");
            this.blogcombo.Location = new System.Drawing.Point(72, 53);
            this.blogcombo.Name = "blogcombo";
            this.blogcombo.Size = new System.Drawing.Size(121, 22);
            this.blogcombo.TabIndex = 14;
            this.blogcombo.TabStop = false;
            // 
            // StatusPcombo
            // 
            this.StatusPcombo.Items.Add("0");
            this.StatusPcombo.Items.Add("25");
            this.StatusPcombo.Items.Add("50");
            this.StatusPcombo.Items.Add("75");
            this.StatusPcombo.Items.Add("100");
            this.StatusPcombo.Location = new System.Drawing.Point(77, 28);
            this.StatusPcombo.Name = "StatusPcombo";
            this.StatusPcombo.Size = new System.Drawing.Size(52, 22);
            this.StatusPcombo.TabIndex = 13;
            this.StatusPcombo.TabStop = false;
            // 
            // attributecombo
            // 
            this.attributecombo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.attributecombo.Items.Add("TODO（タスク）、やらなきゃいけないこと");
            this.attributecombo.Items.Add("情報");
            this.attributecombo.Items.Add("やりたいこと、楽しみなこと");
            this.attributecombo.Items.Add("情報でもあり、TODOでもある");
            this.attributecombo.Items.Add("絶対やらなくてはならない作業");
            this.attributecombo.Items.Add("保留");
            this.attributecombo.Location = new System.Drawing.Point(44, 3);
            this.attributecombo.Name = "attributecombo";
            this.attributecombo.Size = new System.Drawing.Size(189, 20);
            this.attributecombo.TabIndex = 12;
            this.attributecombo.TabStop = false;
            // 
            // attributeLabel
            // 
            this.attributeLabel.Location = new System.Drawing.Point(5, 5);
            this.attributeLabel.Name = "attributeLabel";
            this.attributeLabel.Size = new System.Drawing.Size(45, 20);
            this.attributeLabel.Text = "属性：";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(137, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 20);
            this.label1.Text = "%";
            // 
            // StatusPLabel
            // 
            this.StatusPLabel.Location = new System.Drawing.Point(13, 30);
            this.StatusPLabel.Name = "StatusPLabel";
            this.StatusPLabel.Size = new System.Drawing.Size(61, 20);
            this.StatusPLabel.Text = "進捗率：";
            // 
            // period1Panel
            // 
            this.period1Panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.period1Panel.Controls.Add(this.zettaiCheck);
            this.period1Panel.Controls.Add(this.dateTimePickerPeriod1);
            this.period1Panel.Location = new System.Drawing.Point(118, 80);
            this.period1Panel.Name = "period1Panel";
            this.period1Panel.Size = new System.Drawing.Size(119, 52);
            this.period1Panel.Visible = false;
            // 
            // zettaiCheck
            // 
            this.zettaiCheck.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.zettaiCheck.Location = new System.Drawing.Point(5, 29);
            this.zettaiCheck.Name = "zettaiCheck";
            this.zettaiCheck.Size = new System.Drawing.Size(100, 20);
            this.zettaiCheck.TabIndex = 28;
            this.zettaiCheck.TabStop = false;
            this.zettaiCheck.Text = "絶対にまもる！";
            this.zettaiCheck.CheckStateChanged += new System.EventHandler(this.zettaiCheck_CheckStateChanged);
            // 
            // dateTimePickerPeriod1
            // 
            this.dateTimePickerPeriod1.Location = new System.Drawing.Point(5, 4);
            this.dateTimePickerPeriod1.Name = "dateTimePickerPeriod1";
            this.dateTimePickerPeriod1.Size = new System.Drawing.Size(109, 22);
            this.dateTimePickerPeriod1.TabIndex = 17;
            this.dateTimePickerPeriod1.TabStop = false;
            // 
            // blogcomboLabel
            // 
            this.blogcomboLabel.Location = new System.Drawing.Point(3, 55);
            this.blogcomboLabel.Name = "blogcomboLabel";
            this.blogcomboLabel.Size = new System.Drawing.Size(83, 20);
            this.blogcomboLabel.Text = "ウェブ共有：";
            // 
            // detailTextBox
            // 
            this.detailTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.detailTextBox.Location = new System.Drawing.Point(0, 21);
            this.detailTextBox.Multiline = true;
            this.detailTextBox.Name = "detailTextBox";
            this.detailTextBox.Size = new System.Drawing.Size(240, 140);
            this.detailTextBox.TabIndex = 11;
            this.detailTextBox.TabStop = false;
            this.detailTextBox.GotFocus += new System.EventHandler(this.detailTextBox_GotFocus);
            this.detailTextBox.LostFocus += new System.EventHandler(this.detailTextBox_LostFocus);
            // 
            // NamaeTextBox
            // 
            this.NamaeTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.NamaeTextBox.Location = new System.Drawing.Point(0, 0);
            this.NamaeTextBox.Name = "NamaeTextBox";
            this.NamaeTextBox.Size = new System.Drawing.Size(240, 21);
            this.NamaeTextBox.TabIndex = 10;
            this.NamaeTextBox.TabStop = false;
            // 
            // InputMenu1
            // 
            this.InputMenu1.MenuItems.Add(this.CancelMenu);
            this.InputMenu1.MenuItems.Add(this.InputBtnMenu);
            // 
            // CancelMenu
            // 
            this.CancelMenu.Text = "閉じる";
            this.CancelMenu.Click += new System.EventHandler(this.CancelMenu_Click);
            // 
            // InputBtnMenu
            // 
            this.InputBtnMenu.Text = "登録";
            this.InputBtnMenu.Click += new System.EventHandler(this.Inputbtn_Click);
            // 
            // ControlPanel
            // 
            this.ControlPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ControlPanel.Controls.Add(this.sharePanel);
            this.ControlPanel.Controls.Add(this.controlsortPanel);
            this.ControlPanel.Controls.Add(this.controlminipanel);
            this.ControlPanel.Controls.Add(this.outlookSync);
            this.ControlPanel.Location = new System.Drawing.Point(0, 400);
            this.ControlPanel.Name = "ControlPanel";
            this.ControlPanel.Size = new System.Drawing.Size(240, 350);
            this.ControlPanel.Visible = false;
            // 
            // sharePanel
            // 
            this.sharePanel.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.sharePanel.Controls.Add(this.SyncBtn);
            this.sharePanel.Controls.Add(this.shereLabel);
            this.sharePanel.Location = new System.Drawing.Point(5, 185);
            this.sharePanel.Name = "sharePanel";
            this.sharePanel.Size = new System.Drawing.Size(120, 42);
            // 
            // SyncBtn
            // 
            this.SyncBtn.BackColor = System.Drawing.Color.CadetBlue;
            this.SyncBtn.Enabled = false;
            this.SyncBtn.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.SyncBtn.Location = new System.Drawing.Point(3, 19);
            this.SyncBtn.Name = "SyncBtn";
            this.SyncBtn.Size = new System.Drawing.Size(102, 20);
            this.SyncBtn.TabIndex = 1;
            this.SyncBtn.Text = "タスク共有";
            // 
            // shereLabel
            // 
            this.shereLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.shereLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shereLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            this.shereLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.shereLabel.Location = new System.Drawing.Point(0, 0);
            this.shereLabel.Name = "shereLabel";
            this.shereLabel.Size = new System.Drawing.Size(120, 42);
            this.shereLabel.Text = "共有ポイント：\u30000/5";
            // 
            // controlsortPanel
            // 
            this.controlsortPanel.BackColor = System.Drawing.SystemColors.Control;
            this.controlsortPanel.Controls.Add(this.zettaibtn);
            this.controlsortPanel.Controls.Add(this.todobtn);
            this.controlsortPanel.Controls.Add(this.enjoybtn);
            this.controlsortPanel.Controls.Add(this.Allbtn);
            this.controlsortPanel.Controls.Add(this.infobtn);
            this.controlsortPanel.Location = new System.Drawing.Point(19, 7);
            this.controlsortPanel.Name = "controlsortPanel";
            this.controlsortPanel.Size = new System.Drawing.Size(190, 131);
            // 
            // zettaibtn
            // 
            this.zettaibtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.zettaibtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.zettaibtn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.zettaibtn.ForeColor = System.Drawing.Color.Olive;
            this.zettaibtn.Location = new System.Drawing.Point(0, 75);
            this.zettaibtn.Name = "zettaibtn";
            this.zettaibtn.Size = new System.Drawing.Size(190, 25);
            this.zettaibtn.TabIndex = 51;
            this.zettaibtn.TabStop = false;
            this.zettaibtn.Text = "絶対やらなきゃならないこと";
            this.zettaibtn.Click += new System.EventHandler(this.zettaibtn_Click);
            // 
            // todobtn
            // 
            this.todobtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.todobtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.todobtn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.todobtn.ForeColor = System.Drawing.Color.Olive;
            this.todobtn.Location = new System.Drawing.Point(0, 50);
            this.todobtn.Name = "todobtn";
            this.todobtn.Size = new System.Drawing.Size(190, 25);
            this.todobtn.TabIndex = 50;
            this.todobtn.TabStop = false;
            this.todobtn.Text = "やらなきゃいけないこと(タスク）";
            this.todobtn.Click += new System.EventHandler(this.todobtn_Click);
            // 
            // enjoybtn
            // 
            this.enjoybtn.BackColor = System.Drawing.Color.MistyRose;
            this.enjoybtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.enjoybtn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.enjoybtn.ForeColor = System.Drawing.Color.LightCoral;
            this.enjoybtn.Location = new System.Drawing.Point(0, 25);
            this.enjoybtn.Name = "enjoybtn";
            this.enjoybtn.Size = new System.Drawing.Size(190, 25);
            this.enjoybtn.TabIndex = 50;
            this.enjoybtn.TabStop = false;
            this.enjoybtn.Text = "やりたいこと(楽しいこと)";
            this.enjoybtn.Click += new System.EventHandler(this.enjoybtn_Click);
            // 
            // Allbtn
            // 
            this.Allbtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.Allbtn.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.Allbtn.ForeColor = System.Drawing.Color.Olive;
            this.Allbtn.Location = new System.Drawing.Point(0, 105);
            this.Allbtn.Name = "Allbtn";
            this.Allbtn.Size = new System.Drawing.Size(190, 25);
            this.Allbtn.TabIndex = 50;
            this.Allbtn.TabStop = false;
            this.Allbtn.Text = "すべての情報";
            this.Allbtn.Click += new System.EventHandler(this.Allbtn_Click);
            // 
            // infobtn
            // 
            this.infobtn.BackColor = System.Drawing.Color.SkyBlue;
            this.infobtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.infobtn.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.infobtn.ForeColor = System.Drawing.Color.SteelBlue;
            this.infobtn.Location = new System.Drawing.Point(0, 0);
            this.infobtn.Name = "infobtn";
            this.infobtn.Size = new System.Drawing.Size(190, 25);
            this.infobtn.TabIndex = 50;
            this.infobtn.TabStop = false;
            this.infobtn.Text = "情報";
            this.infobtn.Click += new System.EventHandler(this.infobtn_Click);
            // 
            // controlminipanel
            // 
            this.controlminipanel.BackColor = System.Drawing.Color.DarkOliveGreen;
            this.controlminipanel.Controls.Add(this.button1);
            this.controlminipanel.Controls.Add(this.enjoy1daybtn);
            this.controlminipanel.Controls.Add(this.enjoyharfdaybtn);
            this.controlminipanel.Controls.Add(this.enjoy1hbtn);
            this.controlminipanel.Controls.Add(this.enjoy15btn);
            this.controlminipanel.Controls.Add(this.label2);
            this.controlminipanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlminipanel.Location = new System.Drawing.Point(0, 230);
            this.controlminipanel.Name = "controlminipanel";
            this.controlminipanel.Size = new System.Drawing.Size(240, 120);
            this.controlminipanel.Visible = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.button1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.button1.Location = new System.Drawing.Point(0, 100);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(240, 20);
            this.button1.TabIndex = 2;
            this.button1.TabStop = false;
            this.button1.Text = "1週間余ってる";
            // 
            // enjoy1daybtn
            // 
            this.enjoy1daybtn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.enjoy1daybtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.enjoy1daybtn.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.enjoy1daybtn.Location = new System.Drawing.Point(0, 80);
            this.enjoy1daybtn.Name = "enjoy1daybtn";
            this.enjoy1daybtn.Size = new System.Drawing.Size(240, 20);
            this.enjoy1daybtn.TabIndex = 2;
            this.enjoy1daybtn.TabStop = false;
            this.enjoy1daybtn.Text = "1日余ってる";
            // 
            // enjoyharfdaybtn
            // 
            this.enjoyharfdaybtn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.enjoyharfdaybtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.enjoyharfdaybtn.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.enjoyharfdaybtn.Location = new System.Drawing.Point(0, 60);
            this.enjoyharfdaybtn.Name = "enjoyharfdaybtn";
            this.enjoyharfdaybtn.Size = new System.Drawing.Size(240, 20);
            this.enjoyharfdaybtn.TabIndex = 2;
            this.enjoyharfdaybtn.TabStop = false;
            this.enjoyharfdaybtn.Text = "半日余ってる";
            // 
            // enjoy1hbtn
            // 
            this.enjoy1hbtn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.enjoy1hbtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.enjoy1hbtn.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.enjoy1hbtn.Location = new System.Drawing.Point(0, 40);
            this.enjoy1hbtn.Name = "enjoy1hbtn";
            this.enjoy1hbtn.Size = new System.Drawing.Size(240, 20);
            this.enjoy1hbtn.TabIndex = 2;
            this.enjoy1hbtn.TabStop = false;
            this.enjoy1hbtn.Text = "1時間余ってる";
            // 
            // enjoy15btn
            // 
            this.enjoy15btn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.enjoy15btn.Dock = System.Windows.Forms.DockStyle.Top;
            this.enjoy15btn.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.enjoy15btn.Location = new System.Drawing.Point(0, 20);
            this.enjoy15btn.Name = "enjoy15btn";
            this.enjoy15btn.Size = new System.Drawing.Size(240, 20);
            this.enjoy15btn.TabIndex = 0;
            this.enjoy15btn.TabStop = false;
            this.enjoy15btn.Text = "15分余ってる";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(240, 20);
            this.label2.Text = "ひまだなぁ・・・。";
            // 
            // outlookSync
            // 
            this.outlookSync.BackColor = System.Drawing.Color.DarkKhaki;
            this.outlookSync.Enabled = false;
            this.outlookSync.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.outlookSync.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.outlookSync.Location = new System.Drawing.Point(36, 144);
            this.outlookSync.Name = "outlookSync";
            this.outlookSync.Size = new System.Drawing.Size(158, 24);
            this.outlookSync.TabIndex = 50;
            this.outlookSync.TabStop = false;
            this.outlookSync.Text = "Outlook同期";
            // 
            // controlPanelMenu
            // 
            this.controlPanelMenu.MenuItems.Add(this.settingmenuitem);
            this.controlPanelMenu.MenuItems.Add(this.helpmenuItem);
            // 
            // settingmenuitem
            // 
            this.settingmenuitem.Enabled = false;
            this.settingmenuitem.Text = "設定";
            // 
            // helpmenuItem
            // 
            this.helpmenuItem.MenuItems.Add(this.VersionMenutitem);
            this.helpmenuItem.MenuItems.Add(this.menuItem5);
            this.helpmenuItem.Text = "ヘルプ";
            // 
            // VersionMenutitem
            // 
            this.VersionMenutitem.Text = "Version0.87ベータ版";
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "ウェブサイトへ";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // ObjectPanel
            // 
            this.ObjectPanel.AutoScroll = true;
            this.ObjectPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.ObjectPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ObjectPanel.Location = new System.Drawing.Point(0, 30);
            this.ObjectPanel.Name = "ObjectPanel";
            this.ObjectPanel.Size = new System.Drawing.Size(240, 320);
            this.ObjectPanel.Click += new System.EventHandler(this.ObjectPanel_Click);
            // 
            // contextMenuforPanel
            // 
            this.contextMenuforPanel.MenuItems.Add(this.menuItemComplete);
            this.contextMenuforPanel.MenuItems.Add(this.menuItemdetailView);
            this.contextMenuforPanel.MenuItems.Add(this.menuItemDelete);
            this.contextMenuforPanel.MenuItems.Add(this.menuItemHajiki);
            this.contextMenuforPanel.MenuItems.Add(this.menuItem2);
            this.contextMenuforPanel.MenuItems.Add(this.menuItemmindlevelTop);
            this.contextMenuforPanel.MenuItems.Add(this.menuItemmindlevel0);
            // 
            // menuItemComplete
            // 
            this.menuItemComplete.Text = "\u007F完了、作業終了";
            this.menuItemComplete.Click += new System.EventHandler(this.menuItemComplete_Click);
            // 
            // menuItemdetailView
            // 
            this.menuItemdetailView.Text = "詳細表示";
            this.menuItemdetailView.Click += new System.EventHandler(this.menuItemdetailView_Click);
            // 
            // menuItemDelete
            // 
            this.menuItemDelete.Text = "削除";
            this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
            // 
            // menuItemHajiki
            // 
            this.menuItemHajiki.Text = "はじく";
            this.menuItemHajiki.Click += new System.EventHandler(this.menuItemHajiki_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "-";
            // 
            // menuItemmindlevelTop
            // 
            this.menuItemmindlevelTop.Text = "最優先にする";
            this.menuItemmindlevelTop.Click += new System.EventHandler(this.menuItemmindlevelTop_Click);
            // 
            // menuItemmindlevel0
            // 
            this.menuItemmindlevel0.Text = "最低優先度にする";
            this.menuItemmindlevel0.Click += new System.EventHandler(this.menuItemmindlevel0_Click);
            // 
            // FlipTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(240, 350);
            this.Controls.Add(this.InputPanel);
            this.Controls.Add(this.ControlPanel);
            this.Controls.Add(this.ObjectPanel);
            this.Controls.Add(this.topPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "FlipTask";
            this.Text = "FlipTask";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.InfoBoxPanelForm_Closing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.InputPanel.ResumeLayout(false);
            this.zokuseiPanel.ResumeLayout(false);
            this.period1Panel.ResumeLayout(false);
            this.ControlPanel.ResumeLayout(false);
            this.sharePanel.ResumeLayout(false);
            this.controlsortPanel.ResumeLayout(false);
            this.controlminipanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion


        /// <summary>
        /// Only builds the controls; sizing and data loading wait for the Load event.
        /// </summary>
        public FlipTask()
        {
            //
            // Windows フォーム デザイナ サポートに必要です
            //
            InitializeComponent();
        }

        /// <summary>
        /// Load order: derive sizes, make sure the database exists, copy settingtable values into
        /// the menu marks, wire the timers, then hand the rest to the staged load timer, which
        /// builds the list over several ticks.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            //ウィンドウズモバイル用のサイズ設定を上書きする。

            WMSizeSet();

            string dbpath;
            // Fixed database path on the device.
            dbpath = @"\My Documents\CorePoint.sdf";
            DBStartUp(dbpath);//DBファイルが見つからない場合実行
            SettingRead();//setting情報読み取り

            timerAllset();//タイマーのセット
            // Starts FormLoad時処理, which does one load step per tick.
            timerFormLoad.Enabled = true;

        }

        /// <summary>
        /// Derives the scaled sizes once. With corePanelheight 30 and sizeritu 2, rows are 60 px
        /// apart, the landscape offset is 60, the portrait offset 200 and the editor's Y 60.
        /// </summary>
        private void WMSizeSet()
        {

            LocationPoint幅指定 = corePanelheight * sizeritu;
            yokoカーソル位置 = corePanelheight * sizeritu;
            tateカーソル位置修正 = 100 * sizeritu;
            cursor位置修正 = tateカーソル位置修正;
            InputPanelY = 30 * sizeritu;//toppanelの高さ

        }

        /// <summary>
        /// Copies the first settingtable row into the menu check marks, so that row must exist and
        /// each column must hold a value of the cast type. fcomplete 0 clears both completion
        /// items, 1 checks hide-completed, 2 checks only-completed, and any other value leaves the
        /// designer's marks. vdetail 0 clears periodcheck and any other value sets it.
        /// </summary>
        private void SettingRead()
        {

            BV.datasetdrop("settingtable", "settingtable");
            if ((bool)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["finfo"] == false)
            {
                InfoOnlyMenuItem.Checked = false;
            }
            else
            {
                InfoOnlyMenuItem.Checked = true;
            }
            if ((bool)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["ftask"] == false)
            {
                TaskOnlyItem.Checked = false;
            }
            else
            {
                TaskOnlyItem.Checked = true;
            }

            if ((bool)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["fzettai"] == false)
            {
                ZettaiItemmenu.Checked = false;
            }
            else
            {
                ZettaiItemmenu.Checked = true;
            }

            if ((bool)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["fenjoy"] == false)
            {
                enjoytaskmenuItem.Checked = false;
            }
            else
            {
                enjoytaskmenuItem.Checked = true;
            }

            if ((bool)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["fperiod"] == false)
            {
                NotPeriod1menuItem.Checked = false;
            }
            else
            {
                NotPeriod1menuItem.Checked = true;
            }

            if ((int)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["fcomplete"] == 0)
            {
                CompleteTaskItem.Checked = false;
                OnlyCompletemenuItem.Checked = false;
            }
            else if ((int)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["fcomplete"] == 1)
            {
                CompleteTaskItem.Checked = true;
                OnlyCompletemenuItem.Checked = false;
            }
            else if ((int)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["fcomplete"] == 2)
            {
                CompleteTaskItem.Checked = false;
                OnlyCompletemenuItem.Checked = true;
            }

            if ((bool)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["fhoryu"] == false)
            {
                horyutask.Checked = false;
            }
            else
            {
                horyutask.Checked = true;
            }

            // Same codes the sort handlers pass to BV.sort順DBUpdate: 1 update date, 2 deadline,
            // and any other value, 3 there, priority.
            int sortno = (int)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["sort"];
            if (sortno == 1)
            {
                this.UpdatedatemenuItem.Checked = true;
                this.period1to2menuItem.Checked = false;
                this.mindlevelmenuItem.Checked = false;
            }
            else if (sortno == 2)
            {
                this.UpdatedatemenuItem.Checked = false;
                this.period1to2menuItem.Checked = true;
                this.mindlevelmenuItem.Checked = false;
            }
            else
            {
                this.UpdatedatemenuItem.Checked = false;
                this.period1to2menuItem.Checked = false;
                this.mindlevelmenuItem.Checked = true;
            }
            if ((int)BV.TAIMEIDS.Tables["settingtable"].Rows[0]["vdetail"] == 0)
            {
                this.periodcheck.Checked = false;
            }
            else
            {
                this.periodcheck.Checked = true;
            }

        }
        /// <summary>
        /// Stops and disposes its timer before the call, so each enable gives exactly one
        /// ObjectCubeDatatableSet.
        /// </summary>
        private void MYClockDataset(Object source, System.EventArgs e)
        {
            timerDataset.Enabled = false;
            timerDataset.Dispose();
            ObjectCubeDatatableSet();
        }
        /// <summary>
        /// Each tick does one step and returns, so the form can paint between steps: two idle
        /// ticks, settle arrays, resize hook and layout, data, filter, panel creation, slide-in,
        /// then selection of the first row.
        /// </summary>
        private void FormLoad時処理(Object source, System.EventArgs e)
        {


            if (FormLoadPoint == 0)
            {
                FormLoadPoint++;
                return;
            }
            else if (FormLoadPoint == 1)
            {
                FormLoadPoint++;
                return;
            }
            else if (FormLoadPoint == 2)
            {
                // The settle arrays must exist before any mouse handler reads their Length.
                biido配列初期化();
                FormLoadPoint++;
                return;

            }
            else if (FormLoadPoint == 3)
            {
           
                // Hooked only here, so resizes during the earlier steps are not handled; resize処理
                // is then run once by hand.
                this.Resize += new System.EventHandler(this.MyForm_Resize);
                resize処理();
                // Held busy until the slide-in started at step 7 finishes.
                logic動作check = true;

                FormLoadPoint++;
                return;
            }
            else if (FormLoadPoint == 4)
            {
                // Data first, then the filter, then the panels built from the filtered view, one
                // step each.
                ObjectCubeDatatableSet();

                FormLoadPoint++;
                return;
            }
            else if (FormLoadPoint == 5)
            {
                Checkソートフィルター();
                FormLoadPoint++;
                return;
            }
            else if (FormLoadPoint == 6)
            {
                panelboxコントロール追加メソッド();
                FormLoadPoint++;
                return;
            }
            else if (FormLoadPoint == 7)
            {
                // Step 7 starts the slide-in; the selection at step 8 is made while panels are
                // still arriving.
                timerPanelBox入ってくるロジック();
                FormLoadPoint++;
            }
            else if (FormLoadPoint == 8)
            {

                // With an empty view nothing is selected and the timer simply stops.
                if (errorチェックPanel0件データじゃないかチェック() == true)
                {

                    selectRowsnumber = 0;
                    // A step of 0 from row 0 selects row 0 if it holds a panel; otherwise the loop
                    // runs its course without moving and nothing is selected.
                    selectPanel設定panelRowsから導くバージョン(0);
                    selectpanelBoxSet総合版();
                    TargetCursorPositionSet(selectRowsnumber);
                    ObjectPanel.AutoScrollPosition = new System.Drawing.Point(0, TargetcursorPosition);


                }
                timerFormLoad.Enabled = false;
                timerFormLoad.Dispose();

                // Back to 0 once the last step has run.
                FormLoadPoint = 0;
            }

        }

        /// <summary>
        /// Restarts the slide-in from row 0; a slide-in already running is left alone. With a
        /// selection, its look is reapplied and the list scrolls to it; if that scroll is at least
        /// one view height down, the panels snap in at once rather than animate out of sight.
        /// </summary>
        private void timerPanelBox入ってくるロジック()
        {
            if (timerPanelBox.Enabled == true)
            {

                return;
            }
            if (selectpanelnumber != -1)
            {
                selectPanelnumberSet(selectpanelnumber);
                selectpanelBoxSet総合版();
                TargetcursorPosition = TargetCursorPositionSet(selectRowsnumber);
                ObjectPanel.AutoScrollPosition = new System.Drawing.Point(0, TargetcursorPosition);

                if (TargetcursorPosition >= ObjectPanel.Height)
                {
                    InPanel一気に終了Check = true;
                }
            }

            // MyClock works down from row 0, finishing each panel before the next.
            panelboxRowsPosition = 0;
            timerPanelBox.Enabled = true;
        }

        //Big Access処理

        private void ObjectCubeDatatableSet()
        {
            // Called at load step 4, by the one-shot timerDataset, from mainMenuSet after a save
            // and after LookUpSet.
            BV.datasetdropDV("ObjectCube", "ObjectCube");
        }
        //CorePoint用のメソッド


        private void DBStartUp(string dbpath)
        {
            // Runs on first use of the path: if the file is missing the user is asked, and Yes
            // runs DBStartUpforInfoBox and then VersionUp086. No only shows a message and loading
            // carries on. An existing file gets VersionUp086 alone.
            bool check = File.Exists(dbpath);
            if (!check)
            {
                string messeage = "データベースを新規作成します。いいですかぁ？";
                string title = "★初めての方★";
                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                DialogResult result;
                result = MessageBox.Show(messeage, title, buttons, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    SeldaVex.SQLDataControlCE.DBSetting DBSM = new SeldaVex.SQLDataControlCE.DBSetting();
                    DBSM.DBStartUpforInfoBox(dbpath);
                    VersionUp086(dbpath);



                    string messeage2 = "完了できました！これからはじまります！";
                    string title2 = "★データベース作成完了★";
                    MessageBoxButtons buttons2 = MessageBoxButtons.OK;
                    DialogResult result2;
                    result2 = MessageBox.Show(messeage2, title2, buttons2, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    string messeage3 = "何もはじまれませーん";
                    string title3 = "★データベースがないです(>_<)★";
                    MessageBoxButtons buttons3 = MessageBoxButtons.OK;
                    DialogResult result3;
                    result3 = MessageBox.Show(messeage3, title3, buttons3, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }

            }
            else
            {
                VersionUp086(dbpath);
            }


        }
        /// <summary>
        /// Brings the settings tables to the 086 layout. A missing or empty Statustable gets
        /// DBSettingtablemake086; a stored SoftwareVersion of 86 or more only raises LoadCount by
        /// one, say 4 to 5, through an update on SID 1000; a lower version does nothing.
        /// </summary>
        private void VersionUp086(string dbpath)
        {

            BV.datasetdropDV("Statustable", "Statustable");
            if (BV.TAIMEIDS.Tables["Statustable"] != null)
            {

                if (BV.TAIMEIDS.Tables["Statustable"].Rows.Count == 0)
                {

                    SeldaVex.SQLDataControlCE.DBSetting DBSM = new SeldaVex.SQLDataControlCE.DBSetting();
                    DBSM.DBSettingtablemake086(dbpath);
                }
                else
                {

                    int ver = (int)BV.TAIMEIDS.Tables["Statustable"].Rows[0]["SoftwareVersion"];

                    if (ver >= 86)
                    {
                        int loadcount = (int)BV.TAIMEIDS.Tables["Statustable"].Rows[0]["LoadCount"];
                        loadcount++;
                        BV.InsertSQL2("Update Statustable set LoadCount =" + loadcount + " where SID = 1000");
                        return;
                    }
                }
            }
            else
            {
                SeldaVex.SQLDataControlCE.DBSetting DBSM = new SeldaVex.SQLDataControlCE.DBSetting();
                DBSM.DBSettingtablemake086(dbpath);

            }
        }


        //--------------//
        //　タイマー機動//
        //-------------//

        private void timerAllset()
        {
            // Wires all fourteen timers to their tick handlers at 10 ms. It runs once at load; a
            // second call would attach every handler twice and double each tick's work.
            timerPanelBox.Tick += new System.EventHandler(MyClock);
            timerPanelBox.Interval = 10;
            timerPanelBoxClear.Tick += new System.EventHandler(MyClockClear);
            timerPanelBoxClear.Interval = 10;
            timerPanelBoxtume.Tick += new System.EventHandler(MyClocktume);
            timerPanelBoxtume.Interval = 10;
            timerControlPanel.Tick += new System.EventHandler(MyClockControlPanel);
            timerControlPanel.Interval = 10;
            timerInputBox.Tick += new System.EventHandler(MyClockInputPanel);
            timerInputBox.Interval = 10;
            timerPanelBoxAge.Tick += new System.EventHandler(MyClockAge);
            timerPanelBoxAge.Interval = 10;
            timerPanelBoxmindleveltume.Tick += new System.EventHandler(MyClockmindleveltume);
            timerPanelBoxmindleveltume.Interval = 10;
            timerPanelBoxbiido.Tick += new System.EventHandler(MyClock微移動);
            timerPanelBoxbiido.Interval = 10;
            timerPanelBox高速移動.Tick += new System.EventHandler(MyClock高速移動);
            timerPanelBox高速移動.Interval = 10;
            timer処理待ち.Tick += new System.EventHandler(MyClock処理待ち);
            timer処理待ち.Interval = 10;
            timerEnterbtn.Tick += new System.EventHandler(MyClockEnterbtn);
            timerEnterbtn.Interval = 10;
            timercursormove.Tick += new System.EventHandler(MyClockカーソルMove);
            timercursormove.Interval = 10;
            timerFormLoad.Tick += new System.EventHandler(FormLoad時処理);
            timerFormLoad.Interval = 10;
            timerDataset.Tick += new System.EventHandler(MYClockDataset);
            timerDataset.Interval = 10;

        }
        //--------------//
        //resize処理//
        //-------------//


        private void resize処理()
        {
            // Acts only when the orientation reported by WML.縦横チェッカー differs from the last one.
            // Layout changes apply at once, but panel widths change at once only with the editor
            // hidden; otherwise panelwidthflag defers them until it closes.
            if (tateCheck != WML.縦横チェッカー(this.Size.Height, this.Size.Width))
            {
                tateCheck = WML.縦横チェッカー(this.Size.Height, this.Size.Width);
                if (tateCheck)
                {
                    tatemukiSet();
                }
                else
                {
                    yokomukiSet();
                }
                if (this.InputPanel.Visible == true)
                {
                    panelwidthflag = true;
                }
                else
                {
                    PanelBoxSize自動変更縦横非変更();
                    panelwidthflag = false;
                }
            }

        }
        /// <summary>
        /// Sets every visible placed panel to the form width, once per width change: the first
        /// comparison makes a second call at the same width do nothing. Hidden panels keep the old
        /// width.
        /// </summary>
        private void PanelBoxSize自動変更縦横非変更()
        {
            if (panaelBoxwidth != this.Size.Width)
            {
                panaelBoxwidth = this.Size.Width;
                if (panelBox != null)
                {
                    // Walks the view rows only; the slot past the end is not resized.
                    for (int i = 0; i < BV.TAIMEIDV.Count; i++)
                    {
                        if (panelBoxRows[i] != -1)
                        {
                            if (panelBox[panelBoxRows[i]].Visible)
                            {
                                panelBox[panelBoxRows[i]].Size = new System.Drawing.Size(panaelBoxwidth, LocationPoint幅指定);
                            }
                        }
                    }
                }
            }
        }


        //---------------
        //　ビルダー系
        //---------------
        private void PanelBoxbuild(int panelnum)
        {

            // Only the selected panel carries the context menu; selectpanelBoxSet総合版 puts it back,
            // so a rebuild always takes it off first.
            if (panelnum != -1)
            {
                if (panelBox[panelnum].ContextMenu != null)
                {
                    panelBox[panelnum].ContextMenu = null;
                }
            }


            // A panel with no row and no SID yet is built from the view row whose index equals its
            // panel number. That holds during the first build, where panelBoxRows[i] = i is set
            // only after the panel is built. Any other panel, one that has a row or one swiped
            // away or filtered out, is refreshed from the rows looked up by its SID. Any result
            // other than exactly one row leaves it unchanged.
            int rows = Array.IndexOf<int>(panelBoxRows, panelnum);

            if (rows == -1 && panelSID[panelnum] == 0)
            {

                rows = panelnum;

                panelBoxCoreBuilr(panelnum, rows);
            }
            else
            {
                System.Data.DataRow[] rowget = null;
                rowget = OR.SelectDatarow(ref BV, panelSID[panelnum]);
                if (rowget.Length == 1)
                {

                    panelSID[panelnum] = (int)rowget[0]["SID"];
                    titlecheckBox[panelnum].Text = rowget[0]["Namae"].ToString();
                    // The second line follows periodcheck: details or deadline.
                    detailPanaelBox[panelnum].Text = detailpanelに詳細or期限セット(rowget, 0);

                    // Colours and font only; the title text was set just above.
                    PanelBoxテキスト背景のみ表現変更(panelnum, rowget);
                }
            }

        }

        /// <summary>
        /// Text for a panel's second line. With periodcheck off it is the trimmed details: 18
        /// characters or fewer are shown whole, and anything longer is cut to its first 19 with
        /// "..." added, so 25 characters become 19 plus the dots. With periodcheck on it is period1
        /// as year, month and day with a weekday character, or "期限なし" when period1 is empty.
        /// </summary>
        private string detailpanelに詳細or期限セット(DataRow[] rows, int setno)
        {
            if (periodcheck.Checked == false)
            {
                // A null column gives "" from ToString, which the test below treats as no details.
                string detailString = rows[setno]["details"].ToString().Trim();
                if (detailString != "")
                {
                    if (detailString.Length > 18)
                    {
                        return detailString.Substring(0, 19) + "...";
                    }
                    else
                    {
                        return detailString;
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                if (rows[setno]["period1"].ToString() != "")
                {
                    // DayOfWeek runs from Sunday at 0 to Saturday at 6 and picks one character of
                    // the seven-character string below.
                    System.DateTime period1can = (System.DateTime)rows[setno]["period1"];
                    //曜日の算出
                    string youbi = "日月火水木金土".Substring((int)period1can.DayOfWeek, 1);
                    string perioddate = "期限：" + period1can.Year + "年" + period1can.Month + "月" + period1can.Day + "日(" + youbi + ")";

                    return perioddate;
                }
                else
                {
                    return "期限なし";
                }
            }

        }

        /// <summary>
        /// Same text as the DataRow overload, read from a DataView row by index; panelBoxCoreBuilr
        /// uses this form on a first build.
        /// </summary>
        private string detailpanelに詳細or期限セット(int panelnum, DataView rows, int setno)
        {
            if (periodcheck.Checked == false)
            {
                string detailString = rows[setno]["details"].ToString().Trim();
                if (detailString != "")
                {
                    if (detailString.Length > 18)
                    {
                        return detailString.Substring(0, 19) + "...";
                    }
                    else
                    {
                        return detailString;
                    }
                }
                else
                {
                    return "";
                }
            }
            else
            {
                if (rows[setno]["period1"].ToString() != "")
                {
                    System.DateTime period1can = (System.DateTime)rows[setno]["period1"];
                    //曜日の算出
                    string youbi = "日月火水木金土".Substring((int)period1can.DayOfWeek, 1);
                    string perioddate = "期限：" + period1can.Year + "年" + period1can.Month + "月" + period1can.Day + "日(" + youbi + ")";
                    return perioddate;

                }
                else
                {
                    return "期限なし";
                }
            }

        }

        /// <summary>
        /// Styles a panel from its data row: strikeout title and completion labels from StatusP,
        /// background and title colour from attribute ("7" rose, "1" blue, anything else cream with
        /// an olive title), and a red title when period2 is today or earlier, overriding the
        /// attribute colour. rows must hold at least one row; only the first is read.
        /// </summary>
        private void PanelBoxテキスト背景のみ表現変更(int panelnumber, System.Data.DataRow[] rows)
        {
            PanelTitle打ち消し線とfont設定(panelnumber, (int)rows[0]["StatusP"]);
            if (rows[0]["attribute"].ToString() == "7")
            {
                panelBox[panelnumber].BackColor = System.Drawing.Color.MistyRose;
                titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.LightCoral;
            }
            else if (rows[0]["attribute"].ToString() == "1")
            {
                panelBox[panelnumber].BackColor = System.Drawing.Color.LightSkyBlue;
                titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.SteelBlue;
            }
            else
            {
                titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.Olive;
                panelBox[panelnumber].BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            }
            if (rows[0]["period2"].ToString() != "")
            {
                System.DateTime limits = System.Convert.ToDateTime(rows[0]["period2"]);
                if (limits.Date <= System.DateTime.Today.Date)
                {
                    titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.Red;
                }
            }
            // Refresh repaints both controls before the handler returns.
            panelBox[panelnumber].Refresh();
            titlecheckBox[panelnumber].Refresh();

        }
        /// <summary>
        /// First-build form of PanelBoxbuild: reads view row rowsID directly, records its SID in
        /// panelSID and applies the same text, colour and deadline rules. A rowsID at or past the
        /// view count leaves the panel blank with SID 0.
        /// </summary>
        private void panelBoxCoreBuilr(int panelnum, int rowsID)
        {
            if (rowsID < BV.TAIMEIDV.Count)
            {
                panelSID[panelnum] = (int)BV.TAIMEIDV[rowsID]["SID"];
                titlecheckBox[panelnum].Text = BV.TAIMEIDV[rowsID]["Namae"].ToString();
                detailPanaelBox[panelnum].Text = detailpanelに詳細or期限セット(panelnum, BV.TAIMEIDV, rowsID);

                PanelTitle打ち消し線とfont設定(panelnum, (int)BV.TAIMEIDV[rowsID]["StatusP"]);
                if (BV.TAIMEIDV[rowsID]["attribute"].ToString() == "7")
                {
                    panelBox[panelnum].BackColor = System.Drawing.Color.MistyRose;
                    titlecheckBox[panelnum].ForeColor = System.Drawing.Color.LightCoral;


                }
                else if (BV.TAIMEIDV[rowsID]["attribute"].ToString() == "1")
                {
                    panelBox[panelnum].BackColor = System.Drawing.Color.LightSkyBlue;
                    titlecheckBox[panelnum].ForeColor = System.Drawing.Color.SteelBlue;

                }
                else
                {

                    titlecheckBox[panelnum].ForeColor = System.Drawing.Color.Olive;
                    panelBox[panelnum].BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                }

                if (BV.TAIMEIDV[rowsID]["period2"].ToString() != "")
                {
                    System.DateTime limits = System.Convert.ToDateTime(BV.TAIMEIDV[rowsID]["period2"]);
                    if (limits.Date <= System.DateTime.Today.Date)
                    {
                        titlecheckBox[panelnum].ForeColor = System.Drawing.Color.Red;
                    }
                }
            }

        }
        private void PanelBoxbuildchangeVersion(int panelnumber, string namaetitle, string detail, int StatusP, int attribute, System.DateTime period2)
        {
            if (panelSID[panelnumber] == sidlabelText)
            {
                titlecheckBox[panelnumber].Text = namaetitle;
                detailPanaelBox[panelnumber].Text = detail;
               
                PanelTitle打ち消し線とfont設定(panelnumber, StatusP);
                if (attribute == 7)
                {
                    panelBox[panelnumber].BackColor = System.Drawing.Color.MistyRose;
                    titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.LightCoral;


                }
                else if (attribute == 1)
                {
                    panelBox[panelnumber].BackColor = System.Drawing.Color.LightSkyBlue;
                    titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.SteelBlue;

                }
                else
                {
                    panelBox[panelnumber].BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
                }

                if (period2.ToString() != "")
                {
                    if (period2.Date <= System.DateTime.Today.Date)
                    {
                        titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.Red;
                    }
                }


            }
        }
        private void PanelBoxbuildchangeVersion(int panelnumber, string namaetitle, string detail, int StatusP, int attribute)
        {
            if (panelSID[panelnumber] == sidlabelText)
            {
                titlecheckBox[panelnumber].Text = namaetitle;
                detailPanaelBox[panelnumber].Text = detail;
                PanelTitle打ち消し線とfont設定(panelnumber, StatusP);
                if (attribute == 7)
                {
                    panelBox[panelnumber].BackColor = System.Drawing.Color.MistyRose;
                    titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.LightCoral;


                }
                else if (attribute == 1)
                {
                    panelBox[panelnumber].BackColor = System.Drawing.Color.LightSkyBlue;
                    titlecheckBox[panelnumber].ForeColor = System.Drawing.Color.SteelBlue;

                }
                else
                {
                    panelBox[panelnumber].BackColor = System.Drawing.Color.FromArgb(255, 255, 192);

                }

            }
        }

        /// <summary>
        /// Picks the title font from StatusP and also sets the completion labels of the main menu
        /// and the panel context menu. The labels follow whichever panel was styled last, and
        /// completeorNotcomplete処理fromSelectPanelnumber reads them to decide, so selection styling
        /// must run this for the selected panel last, as selectしたPanelデザイン変更 does.
        /// </summary>
        private void PanelTitle打ち消し線とfont設定(int panelnumber, int StatusP)
        {
            if (StatusP == 100)
            {
                titlecheckBox[panelnumber].Font = titleFont打ち消し線;
                LeftMenuItem.Text = "未了に戻す";
                menuItemComplete.Text = "未了に戻す";
            }
            else
            {
                titlecheckBox[panelnumber].Font = titleFont;
                LeftMenuItem.Text = "完了、作業終了";
                menuItemComplete.Text = "完了、作業終了";
            }

        }



        /// <summary>
        /// Allocates every per-panel array at the view's row count and creates one panel per view
        /// row, row i holding panel i. panelBoxRows gets one extra slot and starts all -1, so with
        /// 3 rows the map ends as {0, 1, 2, -1}. It is called once, at load step 6.
        /// </summary>
        private void panelboxコントロール追加メソッド()
        {
            this.InfoRowsDVCount = BV.TAIMEIDV.Count;
            panelBox = new System.Windows.Forms.Panel[InfoRowsDVCount];
            panelSID = new int[InfoRowsDVCount];
            detailPanaelBox = new System.Windows.Forms.Label[InfoRowsDVCount];
            titlecheckBox = new System.Windows.Forms.Label[InfoRowsDVCount];
            downLinePanelBox = new System.Windows.Forms.Panel[InfoRowsDVCount];
            lightPanel = new System.Windows.Forms.Panel[InfoRowsDVCount];
            hajikiflag = new bool[InfoRowsDVCount];

            panelBoxRows = new int[InfoRowsDVCount + 1];
            for (int rowsinit = 0; rowsinit <= InfoRowsDVCount; rowsinit++)
            {
                panelBoxRows[rowsinit] = -1;
            }

            // New panels take the list panel's width, not the form's.
            panaelBoxwidth = this.ObjectPanel.Width;

            for (int i = 0; i < InfoRowsDVCount; i++)
            {
                PanelBox個体全体生成ロジック(i);
                panelBoxRows[i] = i;

            }
        }

        /// <summary>
        /// Creates panel i's controls, parks it off-screen left at row i, hooks mouse handling on
        /// the panel and both labels, fills it through PanelBoxbuild and only then adds it to the
        /// list, so it first appears already styled.
        /// </summary>
        private void PanelBox個体全体生成ロジック(int i)
        {
            this.panelBox[i] = new System.Windows.Forms.Panel();
            this.detailPanaelBox[i] = new System.Windows.Forms.Label();
            this.titlecheckBox[i] = new System.Windows.Forms.Label();
            this.downLinePanelBox[i] = new System.Windows.Forms.Panel();
            this.lightPanel[i] = new System.Windows.Forms.Panel();
            this.hajikiflag[i] = false;
            // Row i's top: with 30 px rows, panel 3 starts at Y 90.
            int yset = LocationPoint幅指定 * i;
            // 
            // panelBox[i]
            //
            panelBox[i].Location = new System.Drawing.Point(-240 * sizeritu,
                yset);
            // panelBox_MouseDown parses the panel number back out of this Name, so the "panelBox"
            // prefix and index must stay as they are.
            panelBox[i].Name = "panelBox" + i.ToString();
            panelBox[i].Size = new System.Drawing.Size(panaelBoxwidth, LocationPoint幅指定);
            //
            // titlecheckBox [i]
            // 
            titlecheckBox[i].Dock = System.Windows.Forms.DockStyle.Top;

            titlecheckBox[i].Location = new System.Drawing.Point(0, 0);
            titlecheckBox[i].Name = "titlecheckBox" + i.ToString();
            titlecheckBox[i].Size = new System.Drawing.Size(240 * sizeritu, 13 * sizeritu);


            panelBox[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBox_MouseDown);
            panelBox[i].MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelBox_MouseUp);
            panelBox[i].MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBox_MouseMove);
            ラベルのマウスをパネルへ(titlecheckBox[i]);
            ラベルのマウスをパネルへ(detailPanaelBox[i]);

            panelBox[i].Controls.Add(this.lightPanel[i]);
            panelBox[i].Controls.Add(this.detailPanaelBox[i]);
            panelBox[i].Controls.Add(this.titlecheckBox[i]);
            panelBox[i].Controls.Add(this.downLinePanelBox[i]);

            // 
            // lightPanel[i]
            // 
            this.lightPanel[i].BackColor = System.Drawing.Color.RosyBrown;
            this.lightPanel[i].Location = new System.Drawing.Point(0, 0);
            this.lightPanel[i].Name = "downLinPanel" + i.ToString();
            // Thin left strip: MistyRose marks the selection, RosyBrown the resting state.
            this.lightPanel[i].Size = new System.Drawing.Size(3, 58 * sizeritu);
            // 
            // downLinPanelBox[i]
            // 
            this.downLinePanelBox[i].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(80)))), ((int)(((byte)(74)))));
            this.downLinePanelBox[i].Dock = System.Windows.Forms.DockStyle.Bottom;
            this.downLinePanelBox[i].Location = new System.Drawing.Point(0, 26 *sizeritu);
            this.downLinePanelBox[i].Name = "downLinPanel" + i.ToString();
            this.downLinePanelBox[i].Size = new System.Drawing.Size(240 * sizeritu, 2);
            // 
            // detailPanelBox[i]
            // 
            this.detailPanaelBox[i].Dock = System.Windows.Forms.DockStyle.Top;
            this.detailPanaelBox[i].Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.detailPanaelBox[i].ForeColor = System.Drawing.Color.DimGray;
            this.detailPanaelBox[i].Location = new System.Drawing.Point(0, 30 * sizeritu + 30 * sizeritu);
            this.detailPanaelBox[i].Name = "detailPnaelBox" + i.ToString();
            this.detailPanaelBox[i].Size = new System.Drawing.Size(240 * sizeritu, detailheight * sizeritu);

            // Built before being added to ObjectPanel.
            PanelBoxbuild(i);

            // 
            // panelBox[i]
            // 

            ObjectPanel.Controls.Add(this.panelBox[i]);

        }

        /// <summary>
        /// On the device a Label passes the stylus on to the panel under it; desktop WinForms gives
        /// the mouse to the Label, so its events are handed on here, with the panel as sender and
        /// the point in the panel's own coordinates. Only the left button stands for the stylus;
        /// a right click is left to the context menu, as tap-and-hold on the device.
        /// </summary>
        private void ラベルのマウスをパネルへ(Label label)
        {
            label.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelLabel_MouseDown);
            label.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelLabel_MouseMove);
            label.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelLabel_MouseUp);
        }

        private void panelLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Parent is the panelBox, whose Name panelBox_MouseDown reads to find the panel
                // number.
                panelBox_MouseDown(((Label)sender).Parent, パネルへ渡す((Label)sender, e));
            }
        }

        private void panelLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                panelBox_MouseMove(((Label)sender).Parent, パネルへ渡す((Label)sender, e));
            }
        }

        private void panelLabel_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                panelBox_MouseUp(((Label)sender).Parent, パネルへ渡す((Label)sender, e));
            }
        }

        private void topLabel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // topLabel covers most of the top bar, so its presses go to the bar's handler.
                topPanel_MouseDown(topPanel, パネルへ渡す(topLabel, e));
            }
        }

        /// <summary>
        /// Moves a point from the label's coordinates into its parent's by adding the label's
        /// offset: a press at Y 5 on a label whose Top is 13 reaches the panel as Y 18. Button,
        /// click count and wheel delta pass through unchanged.
        /// </summary>
        private MouseEventArgs パネルへ渡す(Label label, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + label.Left, e.Y + label.Top, e.Delta);
        }

        /// <summary>
        /// Creates a panel for an SID first met after a filter change. Row and SID are recorded
        /// before PanelBoxbuild runs. The Y here comes from the panel number; PanelLocationSet
        /// later moves the panel to its row. Its hajikiflag slot is the grown array's default
        /// false.
        /// </summary>
        private void PanelBox個体全体生成ロジック(int i,int setSID,int retu)
        {
            this.panelBox[i] = new System.Windows.Forms.Panel();
            this.detailPanaelBox[i] = new System.Windows.Forms.Label();
            this.titlecheckBox[i] = new System.Windows.Forms.Label();
            this.downLinePanelBox[i] = new System.Windows.Forms.Panel();
            this.lightPanel[i] = new System.Windows.Forms.Panel();

            panelBoxRows[retu] = i;
            panelSID[i] = setSID;

            int yset = LocationPoint幅指定 * i;
            // 
            // panelBox[i]
            //
            panelBox[i].Location = new System.Drawing.Point(-240 * sizeritu,
                yset);
            panelBox[i].Name = "panelBox" + i.ToString();
            panelBox[i].Size = new System.Drawing.Size(panaelBoxwidth, LocationPoint幅指定);
            //
            // titlecheckBox [i]
            // 
            titlecheckBox[i].Dock = System.Windows.Forms.DockStyle.Top;

            titlecheckBox[i].Location = new System.Drawing.Point(0, 0);
            titlecheckBox[i].Name = "titlecheckBox" + i.ToString();

            titlecheckBox[i].Size = new System.Drawing.Size(240 * sizeritu, 13 * sizeritu);

            panelBox[i].MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelBox_MouseDown);
            panelBox[i].MouseUp += new System.Windows.Forms.MouseEventHandler(this.panelBox_MouseUp);
            panelBox[i].MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelBox_MouseMove);
            ラベルのマウスをパネルへ(titlecheckBox[i]);
            ラベルのマウスをパネルへ(detailPanaelBox[i]);

            panelBox[i].Controls.Add(this.lightPanel[i]);
            panelBox[i].Controls.Add(this.detailPanaelBox[i]);
            panelBox[i].Controls.Add(this.titlecheckBox[i]);
            panelBox[i].Controls.Add(this.downLinePanelBox[i]);

            // 
            // lightPanel[i]
            // 
            this.lightPanel[i].BackColor = System.Drawing.Color.RosyBrown;
            this.lightPanel[i].Location = new System.Drawing.Point(0, 0);
            this.lightPanel[i].Name = "downLinPanel" + i.ToString();
            this.lightPanel[i].Size = new System.Drawing.Size(3, 58 * sizeritu);
            // 
            // downLinePanelBox[i]
            // 
            this.downLinePanelBox[i].BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(54)))), ((int)(((byte)(80)))), ((int)(((byte)(74)))));
            this.downLinePanelBox[i].Dock = System.Windows.Forms.DockStyle.Bottom;
            this.downLinePanelBox[i].Location = new System.Drawing.Point(0, 26 *sizeritu);
            this.downLinePanelBox[i].Name = "downLinPanel" + i.ToString();
            this.downLinePanelBox[i].Size = new System.Drawing.Size(240 * sizeritu, 2);
            // 
            // detailPanelBox[i]
            // 
            this.detailPanaelBox[i].Dock = System.Windows.Forms.DockStyle.Top;
            this.detailPanaelBox[i].Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.detailPanaelBox[i].ForeColor = System.Drawing.SystemColors.ControlDark;
            this.detailPanaelBox[i].Location = new System.Drawing.Point(0, 30 * sizeritu + 30 * sizeritu);
            this.detailPanaelBox[i].Name = "detailPnaelBox" + i.ToString();
            this.detailPanaelBox[i].Size = new System.Drawing.Size(240 * sizeritu, detailheight * sizeritu);
  
            PanelBoxbuild(i);

            // 
            // panelBox[i]
            // 

            ObjectPanel.Controls.Add(this.panelBox[i]);

        }


        //--------------------
        //表示コントロール系
        //--------------------
        private void PanelLocationSet(int RowsID)
        {
            //位置指定の初期化。
            int YSet = LocationPoint幅指定 * RowsID;
            // Parks a row's panel off-screen left at that row's height and shows it, ready for the
            // slide-in; the row must hold a panel number, not -1 or -2.
            panelBox[panelBoxRows[RowsID]].Location = new System.Drawing.Point(-240 * sizeritu,
                YSet);
            panelBox[panelBoxRows[RowsID]].Visible = true;
        }
        /// <summary>
        /// Advances gap closing to the next row holding a visible panel and starts
        /// timerPanelBoxtume for it, after setting maePanelBoxRowsID to a row above from which
        /// MyClocktume searches upward. Empty (-1 or -2) and hidden rows are skipped by calling
        /// itself again, and passing the last slot ends the pass through timertume終了ロジック. While a
        /// tick is armed it returns at once.
        /// </summary>
        private void panelboxCountMove詰める()
        {
            if (timerPanelBoxtume.Enabled == true)
            {
                return;
            }
            // Pre-increment: callers leave the row before the first one to check, as MyClockClear
            // does with the swiped row.
            panelboxPositiontumeRowsID++;
            if (panelboxPositiontumeRowsID > InfoRowsDVCount)
            {
                timertume終了ロジック();
                return;
            }
            else if (panelBoxRows[panelboxPositiontumeRowsID] == -1 || panelBoxRows[panelboxPositiontumeRowsID] == -2)//表示されていない場合
            {
                if (panelboxPositiontumeRowsID == InfoRowsDVCount)
                {
                    timertume終了ロジック();
                    return;
                }

                panelboxCountMove詰める();
                return;
            }
            else if (panelBox[panelBoxRows[panelboxPositiontumeRowsID]].Visible)
            {

                //panelBoxPositiontumerowsIDが０及び１の場合１行目に対してのみの対応
                if (panelboxPositiontumeRowsID <= 1)
                {
                    // Rows 0 and 1 close up to the top of the view.
                    maePanelBoxRowsID = -1;
                    timerPanelBoxtume.Enabled = true;

                }
                else
                {
                    // The search starts two rows up and stops at the first occupied row or at row
                    // 0, an empty row 0 giving -1, the top of the view; MyClocktume then walks up
                    // from this row itself.
                    for (int i = 2; i <= panelboxPositiontumeRowsID; i++)
                    {
                        //マイナスの値にならない（途中で１からはじめて０が存在するまで繰り返す調整）
                        maePanelBoxRowsID = panelboxPositiontumeRowsID - i;
                        if (maePanelBoxRowsID <= 0)
                        {
                            maePanelBoxRowsID = 0;
                            if (panelBoxRows[maePanelBoxRowsID] == -1 || panelBoxRows[maePanelBoxRowsID] == -2)
                            {
                                //ソートをとおりごしている最初の要素は繰り上げの必要がない。

                                maePanelBoxRowsID = -1;

                                timerPanelBoxtume.Enabled = true;
                            }
                            else
                            {
                                maePanelBoxRowsID = 0;
                                timerPanelBoxtume.Enabled = true;
                            }
                            break;
                        }
                        else if (panelBoxRows[maePanelBoxRowsID] != -1 && panelBoxRows[maePanelBoxRowsID] != -2)
                        {
                            timerPanelBoxtume.Enabled = true;
                            break;
                        }
                    }

                }

            }
            else
            {
                panelboxCountMove詰める();
            }

        }


        /// <summary>
        /// Ends a gap-closing pass: stops the timer, marks no row in progress, clears the busy, row
        /// and snap flags, and recomputes the scroll target for the selection without starting a
        /// scroll.
        /// </summary>
        private void timertume終了ロジック()
        {
            timerPanelBoxtume.Enabled = false;
            timerPanelBoxtume.Dispose();
            panelboxPositiontumeRowsID = -1;
            logic動作check = false;
            roundCheck = false;
            allDone = false;

            TargetcursorPosition = TargetCursorPositionSet(selectRowsnumber);
            

           
        }

        //---------------------
        //カーソルmove制御系
        //---------------------
        private int TargetCursorPositionSet(int targetrows)
        {
            // Scroll distance that puts a row cursor位置修正 pixels below the top, never below 0. With
            // 30 px rows and an offset of 100, row 5 gives 50 and row 2 gives 0 instead of -40. It
            // only returns the value; callers store it in TargetcursorPosition.
            int newTargetcursorPosition;
            if ((targetrows) * LocationPoint幅指定 - cursor位置修正 >= 0)
            {
                newTargetcursorPosition = targetrows * LocationPoint幅指定 - cursor位置修正;
            }
            else
            {
                newTargetcursorPosition = 0;

            }
            return newTargetcursorPosition;
        }


        private void panelboxCountMove詰めるminvlevl対応()
        {
            if (timerPanelBoxtume.Enabled == true)
            {
                return;
            }
            panelboxPositionmindlevelRowsID++;
            if (panelboxPositionmindlevelRowsID >= InfoRowsDVCount)
            {
                timerPanelBoxmindleveltume.Enabled = false;
                timerPanelBoxmindleveltume.Dispose();

                panelboxPositiontumeRowsID = -1;
                return;
            }
            else if (panelBoxRows[panelboxPositionmindlevelRowsID] == -1)
            {
                panelboxCountMove詰めるminvlevl対応();
                return;
            }
            else if (panelBox[panelBoxRows[panelboxPositionmindlevelRowsID]].Visible)
            {
                timerPanelBoxmindleveltume.Enabled = true;
            }
            else
            {
                panelboxCountMove詰めるminvlevl対応();
            }

        }

        /// <summary>
        /// Moves the slide-in to the next row and re-arms its timer; past the last view row it
        /// stops the timer and clears the busy, row and snap flags. It refuses to run while the
        /// timer is enabled, which is why MyClock disables it first.
        /// </summary>
        private void panelboxCountMove()
        {
            if (timerPanelBox.Enabled == true)
            {
                return;
            }
            panelboxRowsPosition++;
            if (panelboxRowsPosition >= InfoRowsDVCount)
            {

                timerPanelBox.Enabled = false;
                timerPanelBox.Dispose();

                panelboxRowsPosition = 0;
                logic動作check = false;
                roundCheck = false;
                InPanel一気に終了Check = false;
                return;

            }
            timerPanelBox.Enabled = true;
        }



        //---------------------
        //Menu・画面変更系
        //---------------------
        public void MyClockControlPanel(Object source, System.EventArgs e)
        {
            // Slides the control panel up to just under the top bar: 45 px a tick while its Y is
            // above 160, then 20, snapping at 30 * sizeritu. From 400 with sizeritu 1 it goes 355,
            // 310, 265, 220, 175, 130, 110, 90, 70, 50 and 30, then stops and clears the busy flag
            // set by topPanel_MouseDown.
            int Xset;


            Point Cur進捗ポイント = new Point(ControlPanel.Location.X, ControlPanel.Location.Y);

            Xset = Cur進捗ポイント.X;
            YsetcontrolPanel = this.ControlPanel.Location.Y;

            if (YsetcontrolPanel != 30*sizeritu)
            {
                ////移動速度
                if (YsetcontrolPanel <= 160)
                {
                    YsetcontrolPanel = YsetcontrolPanel - 20;
                }
                else
                {
                    YsetcontrolPanel = YsetcontrolPanel - 45;
                }
                if (YsetcontrolPanel <= 30*sizeritu)
                {
                    YsetcontrolPanel = 30*sizeritu;
                    timerControlPanel.Enabled = false;
                    timerControlPanel.Dispose();
                    this.ControlPanel.Location = new System.Drawing.Point(Xset, YsetcontrolPanel);

                    logic動作check = false;
                }
                else
                {
                    this.ControlPanel.Location = new System.Drawing.Point(Xset, YsetcontrolPanel);
                }

            }
            else
            {
                timerControlPanel.Enabled = false;
                timerControlPanel.Dispose();

            }
        }

        /// <summary>
        /// Slides the editor from its off-screen X to 0 in shrinking steps: 65 while at or left of
        /// -80, then 20 while at or left of -40, then 10. From -240 that is -175, -110, -45, -25,
        /// -15, -5 and a clamp to 0, after which the editor's scroll returns to the top and the
        /// busy flag clears.
        /// </summary>
        public void MyClockInputPanel(Object source, System.EventArgs e)
        {
            if (XsetInputPanelLocation != 0)
            {

                ////移動速度
                if (XsetInputPanelLocation <= -80)
                {
                    XsetInputPanelLocation = XsetInputPanelLocation + 65;
                }
                else if (XsetInputPanelLocation <= -40)
                {
                    XsetInputPanelLocation = XsetInputPanelLocation + 20;
                }
                else
                {
                    XsetInputPanelLocation = XsetInputPanelLocation + 10;
                }

                if (XsetInputPanelLocation >= 0)
                {
                    XsetInputPanelLocation = 0;
                    timerInputBox.Enabled = false;
                    timerInputBox.Dispose();
                    this.InputPanel.Location = new System.Drawing.Point(XsetInputPanelLocation, InputPanelY);
                    this.InputPanel.AutoScrollPosition = new System.Drawing.Point(0, 0);
                    logic動作check = false;
                }
                else
                {
                    this.InputPanel.Location = new System.Drawing.Point(XsetInputPanelLocation, InputPanelY);
                }
            }
            else
            {
                //移動完了。
                timerInputBox.Enabled = false;
                timerInputBox.Dispose();

            }
        }

        /// <summary>
        /// Eases the list's scroll toward TargetcursorPosition; AutoScrollPosition reports the
        /// scrolled distance as a negative Y, hence the sign flip. The step shrinks as the gap
        /// closes: from 0 to 150 with sizeritu 1 it moves 20 a tick to 140, then 10 to 150. A
        /// target of 0 or a wrap to the last row jumps straight there, and -1, left after arrival,
        /// matches no branch, so such a tick changes nothing.
        /// </summary>
        public void MyClockカーソルMove(Object source, System.EventArgs e)
        {
            if (cursor一番下移動 == true)
            {
                MyClockカーソル到着終了処理();
            }
            else
            {
                if (TargetcursorPosition > 0)
                {
                    ObjectPanelAutoScrollPositionY = ObjectPanel.AutoScrollPosition.Y;
                    ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY * -1;
                    if (ObjectPanelAutoScrollPositionY >= TargetcursorPosition)
                    {
                        //移動速度
                        if (ObjectPanelAutoScrollPositionY - 10*sizeritu <= TargetcursorPosition)
                        {
                            ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY - 10*sizeritu;
                        }
                        else if (ObjectPanelAutoScrollPositionY - 200 <= TargetcursorPosition)
                        {
                            ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY - 20*sizeritu;
                        }
                        else if (ObjectPanelAutoScrollPositionY - 200*sizeritu <= TargetcursorPosition)
                        {
                            ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY - 50*sizeritu;
                        }
                        else
                        {
                            ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY - 400*sizeritu;
                        }
                        if (ObjectPanelAutoScrollPositionY <= TargetcursorPosition)
                        {
                            ObjectPanelAutoScrollPositionY = TargetcursorPosition;
                        }
                    }
                    else
                    {
                        //移動速度
                        if (ObjectPanelAutoScrollPositionY + 20 >= TargetcursorPosition)
                        {
                            ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY + 10*sizeritu;
                        }
                        else if (ObjectPanelAutoScrollPositionY + 200 >= TargetcursorPosition)
                        {
                            ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY + 20*sizeritu;
                        }
                        else if (ObjectPanelAutoScrollPositionY + 400 >= TargetcursorPosition)
                        {
                            ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY + 50*sizeritu;
                        }
                        else
                        {
                            ObjectPanelAutoScrollPositionY = ObjectPanelAutoScrollPositionY + 400*sizeritu;
                        }
                        if (ObjectPanelAutoScrollPositionY >= TargetcursorPosition)
                        {
                            ObjectPanelAutoScrollPositionY = TargetcursorPosition;
                        }
                    }
                    // Arrival goes through MyClockカーソル到着終了処理, which also sets the exact final
                    // position.
                    if (TargetcursorPosition == ObjectPanelAutoScrollPositionY)
                    {
                        MyClockカーソル到着終了処理();
                    }
                    else
                    {
                        this.ObjectPanel.AutoScrollPosition = new Point(0, ObjectPanelAutoScrollPositionY);
                    }
                }
                else if (TargetcursorPosition == 0)
                {
                    MyClockカーソル到着終了処理();
                }
            }
        }
        /// <summary>
        /// Stops the scroll animation, sets the exact target and marks both values -1 so no old
        /// target is reused.
        /// </summary>
        private void MyClockカーソル到着終了処理()
        {
            timerCursor停止処理();
            this.ObjectPanel.AutoScrollPosition = new Point(0, TargetcursorPosition);
            TargetcursorPosition = -1;
            ObjectPanelAutoScrollPositionY = -1;
        }
        /// <summary>
        /// Stops any scroll animation and clears the wrap flag; drags, swipes and moves call it
        /// first so the scroll does not shift under a moving panel.
        /// </summary>
        private void timerCursor停止処理()
        {
            timercursormove.Enabled = false;
            timercursormove.Dispose();
            cursor一番下移動 = false;
        }
        //---------------------
        //a_final系
        //---------------------

        public void MyClock(Object source, System.EventArgs e)
        {
            // Slide-in tick for the panel in row panelboxRowsPosition: 65 px a tick while it is
            // left of -100, then 20, snapping to X 0, so from -240 it goes -175, -110, -45, -25,
            // -5 and 0. When a panel lands, panelboxCountMove moves to the next row, so panels
            // arrive one after another from the top. Empty rows are skipped, and past the last
            // view row the selection look is reapplied.
            if (panelboxRowsPosition < BV.TAIMEIDV.Count)
            {
                roundCheck = true;
                if (panelBoxRows[panelboxRowsPosition] != -1)
                {
                    int Yset;
                    Point nowPoint = panelBox[panelBoxRows[panelboxRowsPosition]].Location;
                    Yset = nowPoint.Y;

                    // Panels 500 px or more down, and every panel while the editor is open or a
                    // snap was asked for, go to X 0 at once.
                    if (Yset >= 500 || InputPanel.Visible || InPanel一気に終了Check)
                    {
                        Xset = 0;
                        timerPanelBox.Enabled = false;
                        timerPanelBox.Dispose();
                        panelBox[panelBoxRows[panelboxRowsPosition]].Location = new System.Drawing.Point(0, Yset);
                        panelboxCountMove();
                        return;
                    }

                    Xset = panelBox[panelBoxRows[panelboxRowsPosition]].Location.X;
                    if (timerPanelBox.Enabled == true)
                    {
                        //移動速度
                        if (Xset >= -100)
                        {
                            Xset = Xset + 20;
                        }
                        else
                        {
                            Xset = Xset + 65;
                        }

                        if (Xset >= 0)
                        {
                            Xset = 0;
                            timerPanelBox.Enabled = false;
                            timerPanelBox.Dispose();
                            panelBox[panelBoxRows[panelboxRowsPosition]].Location = new System.Drawing.Point(0, Yset);
                            panelboxCountMove();
                            return;
                        }
                        else
                        {
                            panelBox[panelBoxRows[panelboxRowsPosition]].Location = new System.Drawing.Point(Xset, Yset);
                            return;
                        }
                    }
                }
                else
                {
                    Xset = 0;
                    timerPanelBox.Enabled = false;
                    timerPanelBox.Dispose();
                    panelboxCountMove();
                    return;
                }
            }
            else
            {
                timerPanelBox.Enabled = false;
                timerPanelBox.Dispose();
                logic動作check = false;
                roundCheck = false;
                panelboxRowsPosition = 0;
                InPanel一気に終了Check = false;
                selectpanelBoxSet総合版();
            }
        }

        /// <summary>
        /// Settle tick: moves each listed panel toward Y = row * LocationPoint幅指定 plus the negative
        /// scroll offset. A single panel moves 2 * sizeritu a tick and clamps, so with sizeritu 1 a
        /// panel at 37 heading for 30 goes 35, 33, 31 and 30. With several, every earlier one snaps
        /// at once and only the last animates; entries below 0 are skipped. Arrival of the last
        /// clears the arrays and, when no gap closing runs, the mouse state.
        /// </summary>
        public void MyClock微移動(Object source, System.EventArgs e)
        {

            biidoCheck = true;
            bool checkb = false;
            // An empty list stops the timer.
            if (selectpanelbiidonumber.Length != 0)
            {
                checkb = false;
                if (selectpanelbiidonumber.Length == 1)
                {

                    // The target is recomputed every tick, so a scroll during the settle is
                    // followed.
                    targetLocationY[0] = LocationPoint幅指定 * targetRowsbiido[0] + this.ObjectPanel.AutoScrollPosition.Y;
                    nowPositionY[0] = panelBox[selectpanelbiidonumber[0]].Location.Y;


                    if (targetLocationY[0] >= nowPositionY[0])
                    {

                        nowPositionY[0] = nowPositionY[0] + 2*sizeritu;
                        if (targetLocationY[0] <= nowPositionY[0])
                        {

                            nowPositionY[0] = targetLocationY[0];

                        }
                    }
                    else
                    {


                        nowPositionY[0] = nowPositionY[0] - 2*sizeritu;
                        if (targetLocationY[0] >= nowPositionY[0])
                        {


                            nowPositionY[0] = targetLocationY[0];
                        }

                    }
                    if (targetLocationY[0] == nowPositionY[0])
                    {
                        panelBox[selectpanelbiidonumber[0]].Location = new System.Drawing.Point(0, targetLocationY[0]);
                        if (selectpanelbiidonumber.Length == 1)
                        {
                            checkb = false;
                            checkb = biido初期化biido配列初期化入り(checkb);
                        }

                    }
                    else
                    {

                        checkb = true;
                        panelBox[selectpanelbiidonumber[0]].Location =
                         new System.Drawing.Point(0, nowPositionY[0]);

                    }


                }
                else
                {

                    for (int i = 0; i < selectpanelbiidonumber.Length; i++)
                    {
                        if (selectpanelbiidonumber.Length - 1 == i)
                        {

                            if (selectpanelbiidonumber[i] >= 0)
                            {
                                targetLocationY[i] = LocationPoint幅指定 * targetRowsbiido[i] + this.ObjectPanel.AutoScrollPosition.Y;
                                nowPositionY[i] = panelBox[selectpanelbiidonumber[i]].Location.Y;

                                if (targetLocationY[i] >= nowPositionY[i])
                                {

                                    nowPositionY[i] = nowPositionY[i] + 2*sizeritu;
                                    if (targetLocationY[i] <= nowPositionY[i])
                                    {

                                        nowPositionY[i] = targetLocationY[i];

                                    }
                                }
                                else
                                {


                                    nowPositionY[i] = nowPositionY[i] - 2*sizeritu;
                                    if (targetLocationY[i] >= nowPositionY[i])
                                    {


                                        nowPositionY[i] = targetLocationY[i];
                                    }

                                }
                                if (targetLocationY[i] == nowPositionY[i])
                                {
                                    panelBox[selectpanelbiidonumber[i]].Location = new System.Drawing.Point(0, targetLocationY[i]);
                                    checkb = biido初期化biido配列初期化入り(checkb);
                                }
                                else
                                {

                                    checkb = true;
                                    panelBox[selectpanelbiidonumber[i]].Location =
                                     new System.Drawing.Point(0, nowPositionY[i]);

                                }
                            }
                        }
                        else
                        {

                            if (selectpanelbiidonumber[i] >= 0)
                            {

                                targetLocationY[i] = LocationPoint幅指定 * targetRowsbiido[i] + this.ObjectPanel.AutoScrollPosition.Y;
                                nowPositionY[i] = panelBox[selectpanelbiidonumber[i]].Location.Y;

                                panelBox[selectpanelbiidonumber[i]].Location =
                                 new System.Drawing.Point(0, targetLocationY[i]);

                            }
                        }
                    }
                }

            }
            else
            {
                timerPanelBoxbiido.Enabled = false;
                timerPanelBoxbiido.Dispose();
                bool checkbret = false;
                checkbret = biido初期化biido配列初期化入り(checkbret);

            }

        }



        /// <summary>
        /// Fast single-panel move whose step grows each tick: 2 * kosokuバイアス, with the bias raised
        /// by one and then multiplied by sizeritu. With sizeritu 1 the steps are 2, 4, 6, so after
        /// n ticks the panel has moved n(n+1) px and 100 px takes 10 ticks.
        /// </summary>
        public void MyClock高速移動(Object source, System.EventArgs e)
        {
            kousokuidoCheck = true;
            kosokuバイアス++;
            kosokuバイアス *= sizeritu;
            targetLocationYkousoku = LocationPoint幅指定 * targetRowskousoku + this.ObjectPanel.AutoScrollPosition.Y;
            nowPositionYkousoku = panelBox[selectpanelkousokunumber].Location.Y;


            if (targetLocationYkousoku >= nowPositionYkousoku)
            {

                nowPositionYkousoku = nowPositionYkousoku + 2 * kosokuバイアス;
                if (targetLocationYkousoku <= nowPositionYkousoku)
                {

                    nowPositionYkousoku = targetLocationYkousoku;

                }
            }
            else
            {
                nowPositionYkousoku = nowPositionYkousoku - 2 * kosokuバイアス;
                if (targetLocationYkousoku >= nowPositionYkousoku)
                {
                    nowPositionYkousoku = targetLocationYkousoku;
                }

            }

            if (targetLocationYkousoku == nowPositionYkousoku)
            {
                // Only when no other row animation runs and the target is below row 0 is the final
                // row looked up again.
                if ((roundCheck == false) && (targetRowskousoku > 0))
                {

                    // The panel goes to the row that holds it, or to the last row while it still
                    // sits in the slot past the end, which gap closing empties.
                    targetRowskousoku = Array.IndexOf<int>(panelBoxRows, selectpanelkousokunumber);
                    if (targetRowskousoku == BV.TAIMEIDV.Count)
                    {
                        targetRowskousoku--;
                    }
                    targetLocationYkousoku = LocationPoint幅指定 * targetRowskousoku + this.ObjectPanel.AutoScrollPosition.Y;
                    panelBox[selectpanelkousokunumber].Location = new System.Drawing.Point(0, targetLocationYkousoku);

                }
                else
                {
                    panelBox[selectpanelkousokunumber].Location = new System.Drawing.Point(0, targetLocationYkousoku);
                }
                timerPanelBox高速移動.Enabled = false;
                timerPanelBox高速移動.Dispose();
                kosokuバイアス = 0;
                kousokuidoCheck = false;

            }
            else
            {


                panelBox[selectpanelkousokunumber].Location =
                 new System.Drawing.Point(0, nowPositionYkousoku);
            }
        }

        /// <summary>
        /// Ends the settle when given false: stops the timer, clears the arrays, and clears the
        /// mouse state unless gap closing is running. The value passed in is returned unchanged.
        /// </summary>
        private bool biido初期化biido配列初期化入り(bool setcheck)
        {
            if (setcheck == false)
            {
                timerPanelBoxbiido.Enabled = false;
                timerPanelBoxbiido.Dispose();
                biido配列初期化();
                if (timerPanelBoxtume.Enabled == false)
                {
                    mouse動作初期化();
                }


            }
            return setcheck;
        }
        /// <summary>
        /// Empties the three arrays the settle tick walks and clears biidoCheck; targetRowsbiido is
        /// left as it is and is made anew when the next settle starts from an empty list.
        /// </summary>
        private void biido配列初期化()
        {
            selectpanelbiidonumber = new int[0];
            targetLocationY = new int[0];
            nowPositionY = new int[0];
            biidoCheck = false;
        }
        /// <summary>
        /// Gap-closing tick for row panelboxPositiontumeRowsID. It waits while a settle runs, then
        /// stops its own timer so each move is re-armed explicitly. The target is the bottom of the
        /// nearest occupied row at or above maePanelBoxRowsID, or the view's top for -1. A panel
        /// above the view, or with its bottom more than three scroll offsets down, snaps there; one
        /// near the view climbs 15 * sizeritu a tick, so at 90 under a row ending at 60 it goes 75,
        /// 60 and lands.
        /// </summary>
        public void MyClocktume(Object source, System.EventArgs e)
        {
            if (timerPanelBoxbiido.Enabled == false)
            {

                timerPanelBoxtume.Enabled = false;
                timerPanelBoxtume.Dispose();
                // Marks rows as being rewritten for the drag and key guards.
                roundCheck = true;

                if (panelboxPositiontumeRowsID <= BV.TAIMEIDV.Count)
                {

                    int i;
                    //前面のpanelBoxの高さを入手して造成するものしないもの

                    if (maePanelBoxRowsID <= -1)
                    {

                        Ysettume目標地点 = this.ObjectPanel.AutoScrollPosition.Y;
                    }
                    else if (panelBoxRows[panelboxPositiontumeRowsID] > -1)
                    {

                        for (i = 0; i < BV.TAIMEIDV.Count; i++)
                        {
                            // The row itself first, then one row further up each time.
                            maePanelBoxRowsID = maePanelBoxRowsID - Math.Min(i, 1);
                            if (panelBoxRows[maePanelBoxRowsID] >= 0)
                            {
                                break;
                            }
                        }


                        Ysettume目標地点 = panelBox[panelBoxRows[maePanelBoxRowsID]].
                            Location.Y + panelBox[panelBoxRows[maePanelBoxRowsID]].Size.Height;

                    }
                    //前面のpanelBoxの高さを入手して造成しないものを取得

                    int MYScroll;
                    if (maePanelBoxRowsID <= 0)
                    {
                        MYScroll = 0;
                    }
                    else
                    {

                        MYScroll = panelBox[panelBoxRows[panelboxPositiontumeRowsID]]
                        .Location.Y + panelBox[panelBoxRows[panelboxPositiontumeRowsID]].Size.Height;
                    }
                    if (allDone == true)
                        panelBoxtume完了();

                    else if (MYScroll < 0)
                    {
                        allDone = true;
                        panelBoxtume完了();
                    }

                    else if (MYScroll <= cursor位置修正 * 3)  // if the control needs to be brought into view
                    {

                        if (Ysettume目標地点 >= panelBox[panelBoxRows[panelboxPositiontumeRowsID]].Location.Y)
                        {

                            panelBoxtume完了();
                        }
                        else
                        {

                            //　移動速度
                            int Ytume = panelBox[panelBoxRows[panelboxPositiontumeRowsID]].Location.Y - 15*sizeritu;
                            panelBox[panelBoxRows[panelboxPositiontumeRowsID]].Location = new System.Drawing.Point(Xtume, Ytume);
                            timerPanelBoxtume.Enabled = true;
                        }
                    }
                    else
                    {
                        panelBoxtume完了();
                    }
                }
                else
                {
                    // Past the last slot: a panel parked in the extra slot moves into the last
                    // row, the slot returns to -1, and the pass ends.
                    if (panelBoxRows[InfoRowsDVCount].ToString() != "" && panelBoxRows[InfoRowsDVCount] != -1)
                    {
                        panelBoxRows[InfoRowsDVCount - 1] = panelBoxRows[InfoRowsDVCount];
                        panelBoxRows[InfoRowsDVCount] = -1;
                    }

                    timerPanelBoxtume.Enabled = false;
                    timerPanelBoxtume.Dispose();

                    panelboxPositiontumeRowsID = -1;
                    logic動作check = false;
                    roundCheck = false;
                }

            }
        }
        /// <summary>
        /// Puts the closing panel at its target and rewrites the row map to match: target 0 means
        /// row 0, otherwise the row just below maePanelBoxRowsID, and the old row becomes -1. With
        /// rows {4, -1, 7, -1} and row 2 closing under row 0, panel 7 moves up and the map becomes
        /// {4, 7, -1, -1}. maePanelBoxRowsID then becomes the row before the one just handled, and
        /// the next row is taken up.
        /// </summary>
        private void panelBoxtume完了()
        {

            panelBox[panelBoxRows[panelboxPositiontumeRowsID]].Location = new System.Drawing.Point(Xtume, Ysettume目標地点);

            if (Ysettume目標地点 == 0)
            {
                panelBoxRows[0] = panelBoxRows[panelboxPositiontumeRowsID];
                panelBoxRows[panelboxPositiontumeRowsID] = -1;

            }
            else
            {
                //特にこの場合ではないが同類が生じたら行を一つ後ろに追加まわし
                if (panelBoxRows[panelboxPositiontumeRowsID] > -1)
                {
                    panelBoxRows[maePanelBoxRowsID + 1] = panelBoxRows[panelboxPositiontumeRowsID];
                    panelBoxRows[panelboxPositiontumeRowsID] = -1;
                }
            }
            if (panelboxPositiontumeRowsID > 0)
            {
                maePanelBoxRowsID = panelboxPositiontumeRowsID - 1;
            }
            else
            {
                maePanelBoxRowsID = 0;
            }
            panelboxCountMove詰める();
        }

        public void MyClockmindleveltume(Object source, System.EventArgs e)
        {

            if (maePanelBoxRowsID == -1)
            {

                Ysettume目標地点 = this.ObjectPanel.AutoScrollPosition.Y;
            }
            else
            {
                Ysettume目標地点 = panelBox[panelBoxRows[maePanelBoxRowsID]].
                    Location.Y + 30*sizeritu + 30*sizeritu;
            }

            int Ytume;

            if (panelboxPositionmindlevelRowsID < InfoRowsDVCount)
            {
                Xtume = 0;
                if (Ysettume目標地点 >= panelBox[panelBoxRows[panelboxPositionmindlevelRowsID]].Location.Y)
                {
                    panelBox[panelBoxRows[panelboxPositionmindlevelRowsID]].Location = new System.Drawing.Point(Xtume, Ysettume目標地点);
                    timerPanelBoxtume.Enabled = false;
                    timerPanelBoxtume.Dispose();
                    if (Ysettume目標地点 == 0)
                    {
                        panelBoxRows[0] = panelBoxRows[panelboxPositionmindlevelRowsID];
                    }
                    else
                    {
                        panelBoxRows[maePanelBoxRowsID + 1] = panelBoxRows[panelboxPositionmindlevelRowsID];
                    }

                    panelBoxRows[panelboxPositionmindlevelRowsID] = -1;

                    if (panelboxPositionmindlevelRowsID < InfoRowsDVCount)
                    {
                        maePanelBoxRowsID++;

                        panelboxCountMove詰めるminvlevl対応();
                        return;
                    }
                }
                else
                {
                    Ytume = panelBox[panelBoxRows[panelboxPositionmindlevelRowsID]].Location.Y - 10*sizeritu;
                    panelBox[panelBoxRows[panelboxPositionmindlevelRowsID]].Location = new System.Drawing.Point(Xtume, Ytume);
                    return;
                }
            }
            else
            {
                timerPanelBoxtume.Enabled = false;
                timerPanelBoxtume.Dispose();

                panelboxPositiontumeRowsID = -1;
            }

        }
        //クリック処理待ち対策
        public void MyClock処理待ち(Object source, System.EventArgs e)
        {
            // Starts the queued swipe only when no busy flag, row rewrite, swipe or gap closing is
            // active, then stops itself and empties the queue; until then each tick only checks
            // again.
            if (logic動作check == false && roundCheck == false && !timerPanelBoxClear.Enabled && !timerPanelBoxtume.Enabled)
            {

                if (select処理待ちpanelBox != -1)
                {
                    panelboxPositionclearPanelID = select処理待ちpanelBox;
                    timerPanelBoxClear.Enabled = true;
                    timer処理待ち.Enabled = false;
                    timer処理待ち.Dispose();
                    select処理待ちpanelBox = -1;
                }
            }
        }

        public void MyClockAge(Object source, System.EventArgs e)
        {
            if (timerPanelBoxAge.Enabled == false)
            {
                return;
            }
            if (nowMoveRowsAgeID < InfoRowsDVCount)
            {
                if (panelBoxRows[nowMoveRowsAgeID] <= -1)
                {
                    panelBoxRows[nowMoveRowsAgeID] = panelboxnowMovePanelID;
                    panelBox[panelboxnowMovePanelID].Location = new System.Drawing.Point(0, LocationPoint幅指定 * (nowMoveRowsAgeID + 1) + 30 * sizeritu + 30 * sizeritu);
                    timerPanelBoxAge.Enabled = false;
                    timerPanelBoxAge.Dispose();
                    return;
                }
                else
                {
                    int temp = panelBoxRows[nowMoveRowsAgeID + 1];
                    panelBoxRows[nowMoveRowsAgeID + 1] = panelboxnowMovePanelID;
                    panelBox[panelboxnowMovePanelID].Location = new System.Drawing.Point(0, LocationPoint幅指定 * (nowMoveRowsAgeID + 1) + 30 * sizeritu + 30 * sizeritu);
                    timerPanelBoxAge.Enabled = false;
                    timerPanelBoxAge.Dispose();
                    panelboxnowMovePanelID = temp;
                    MyClockAge2nd();
                    return;
                }
            }
            else
            {
                timerPanelBoxAge.Enabled = false;
                timerPanelBoxAge.Dispose();
            }
        }

        public void MyClockAge2nd()
        {
            if (timerPanelBoxAge.Enabled == true)
            {
                return;
            }
            nowMoveRowsAgeID++;
            timerPanelBoxAge.Enabled = true;
        }

        /// <summary>
        /// Row just after the last occupied one, where a panel sent to the end goes; if the extra
        /// slot past the end holds a panel, the view count. With a view of 4 and rows {2, 0, -1,
        /// -1, -1} it scans back from the slot, finds row 1 and returns 2; with every row empty it
        /// returns 0.
        /// </summary>
        private int finalRows取得()
        {
            int returnno = 0;
            if (panelBoxRows[BV.TAIMEIDV.Count] < 0)
            {
                for (int i = 0; i <= BV.TAIMEIDV.Count; i++)
                {
                    if (panelBoxRows[BV.TAIMEIDV.Count - i] > -1)
                    {
                        returnno = BV.TAIMEIDV.Count - i + 1;                        
                        if (returnno <= BV.TAIMEIDV.Count)
                        {
                            break;
                        }
                        else
                        {
                            returnno = BV.TAIMEIDV.Count;
                             break;
                        }

                    }
                }
            }
            else
            {
                returnno = BV.TAIMEIDV.Count;
            }
            return returnno;
        }

        private void mindlevel0にする()
        {
            int SID = panelSID[selectmovepanelnumber];
            OR.mindlevelset(ref BV, 0, SID);

        }

        /// <summary>
        /// Common start of a priority move. With panelboxnowMovePanelID below 0 the moved entry
        /// goes to the end: its mindlevel becomes 0 and the target row comes from finalRows取得.
        /// Otherwise it takes the row of the panel it displaces and that entry's mindlevel plus
        /// one, so a displaced level of 5 gives 6, which sorts above it under mindlevel DESC.
        /// timerDataset is then armed. idopoint 0, a drag, settles the panel; idopoint 1, a menu
        /// item, runs the fast move in priority sort.
        /// </summary>
        private int tume標準処理全体包含(int akiari,int idopoint)
        {
            if (panelboxnowMovePanelID < 0)
            {
                int SID = panelSID[selectmovepanelnumber];
                OR.mindlevelset(ref BV, 0, SID);
                timerDataset.Enabled = true;
                nowMoveRowsAgeID = finalRows取得();
            }
            else
            {
                nowMoveRowsAgeID = Array.IndexOf<int>(panelBoxRows, panelboxnowMovePanelID);
                int SIDDB = panelSID[panelboxnowMovePanelID];
                int SID = panelSID[selectmovepanelnumber];
                int pointget = (int)OR.mindlevelPointGet(ref BV, SIDDB);
                OR.mindlevelset(ref BV, pointget + 1, SID);
                timerDataset.Enabled = true;
            }

            if (idopoint == 0)
            {
                timerPanelBoxbiido実行();
                return tume標準処理core包含(akiari);
            }
            else
            {
                if (mindlevelmenuItem.Checked == true)
                {
                    timerPanelBox高速移動準備();
                    return tume標準処理core包含(akiari);
                }
                else
                {
                    // Outside priority sort the stored level has already changed, but no panel
                    // moves and 1 is returned.
                    return 1;
                }

                
            }

            

        }


        /// <summary>
        /// Marks the moved panel's old row -2 before the shift, so the shift can fill it and gap
        /// closing can find it if it stays open.
        /// </summary>
        private int tume標準処理core包含(int akiari)
        {
            if (selectmoveRowsnumber < 0)
            {
                selectmoveRowsnumber = Array.IndexOf<int>(panelBoxRows, selectmovepanelnumber);

            }
            
            panelBoxRows[selectmoveRowsnumber] = -2;

            return tume標準処理core(akiari);

        }

        /// <summary>
        /// Shifts panels down from row nowMoveRowsAgeID: the moved panel goes into that row, its
        /// occupant into the next, and so on. A -1 or -2 row inside the list taking the last panel
        /// gives 2, no gap left; ending at the slot past the end gives 1, leaving the -2 row for
        /// gap closing. The akiari passed in is overwritten. Moving D from row 3 to row 1 in {A, B,
        /// C, D} gives {A, D, B, C} and returns 2.
        /// </summary>
        private int tume標準処理core(int akiari)
        {
            int temp = 0;
            panelboxnowMovePanelID = selectmovepanelnumber;
            akiari = 1;
         


            for (int i = 0; i < BV.TAIMEIDV.Count; i++)
            {
                if (nowMoveRowsAgeID + i > BV.TAIMEIDV.Count)
                {
                    if (akiari == 2)
                    {
                        akiari = 1;
                    }
                    break;
                      
                  

                }
                else if (akiari == 2)
                {
                    if (panelBoxRows[nowMoveRowsAgeID + i] > 0)
                    {
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                else if (panelBoxRows[nowMoveRowsAgeID + i] > -1)
                {

                    if (panelboxnowMovePanelID > -1)
                    {
                        if (i != 0)
                        {

                            // The first panel is already where the drag or the fast move puts it;
                            // only panels pushed down are moved here.
                            panelBox[panelboxnowMovePanelID].Location = new System.Drawing.Point(0, LocationPoint幅指定 * (nowMoveRowsAgeID + i) + this.ObjectPanel.AutoScrollPosition.Y);
                        }

                        temp = panelBoxRows[nowMoveRowsAgeID + i];
                        panelBoxRows[nowMoveRowsAgeID + i] = panelboxnowMovePanelID;
                        panelboxnowMovePanelID = temp;

                    }


                }
                else if (panelboxnowMovePanelID < 0)
                {
                    panelboxnowMovePanelID = panelBoxRows[nowMoveRowsAgeID + i];


                }
                else
                {
                    if (nowMoveRowsAgeID + i == BV.TAIMEIDV.Count)
                    {
                        if (i != 0)
                        {
                            panelBox[panelboxnowMovePanelID].Location =
                            new System.Drawing.Point(0, LocationPoint幅指定 * (nowMoveRowsAgeID + i) + this.ObjectPanel.AutoScrollPosition.Y);
                        }
                        temp = panelBoxRows[nowMoveRowsAgeID + i];
                        panelBoxRows[nowMoveRowsAgeID + i] = panelboxnowMovePanelID;
                        panelboxnowMovePanelID = temp;

                        break;
                    }
                    else
                    {
                        if (i != 0)
                        {
                            panelBox[panelboxnowMovePanelID].Location =
                            new System.Drawing.Point(0, LocationPoint幅指定 * (nowMoveRowsAgeID + i) + this.ObjectPanel.AutoScrollPosition.Y);
                        }

                        temp = panelBoxRows[nowMoveRowsAgeID + i];
                        panelBoxRows[nowMoveRowsAgeID + i] = panelboxnowMovePanelID;
                        panelboxnowMovePanelID = temp;
                        akiari = 2;
                    }


                }


            }

            akiariチェックでtimertume実行(akiari);
            return akiari;
        }

        /// <summary>
        /// Adds the moved panel to the settle list, aimed at nowMoveRowsAgeID, and starts the
        /// settle timer; outside priority sort nothing happens. The arrays grow by one through
        /// copies each time, so panels released in quick succession all finish. Without a valid
        /// panel and row, an empty list is just reset.
        /// </summary>
        private void timerPanelBoxbiido実行()
        {
            if (mindlevelmenuItem.Checked == true)
            {
                biidoCheck = true;
                timerCursor停止処理();
                if (selectmovepanelnumber >= 0 && nowMoveRowsAgeID >= 0)
                {



                    if (selectpanelbiidonumber.Length == 0)
                    {
                        selectpanelbiidonumber = new int[1];
                        targetLocationY = new int[1];
                        nowPositionY = new int[1];
                        targetRowsbiido = new int[1];

                        nowPositionY[0] = panelBox[selectmovepanelnumber].Location.Y;

                        selectpanelbiidonumber[0] = selectmovepanelnumber;
                        targetRowsbiido[0] = nowMoveRowsAgeID;

                        // Initial target from the old row; the tick recomputes it from
                        // targetRowsbiido, so it only matters before the first tick.
                        targetLocationY[0] = LocationPoint幅指定 * selectmoveRowsnumber + this.ObjectPanel.AutoScrollPosition.Y;

                        //biido発動
                        timerPanelBoxbiido.Enabled = true;

                    }
                    else
                    {

                        int setpanelno;
                        setpanelno = selectpanelbiidonumber.Length + 1;

                        int[] newtargetLocationY = new int[setpanelno];
                        Array.Copy(targetLocationY, newtargetLocationY, targetLocationY.Length);
                        targetLocationY = newtargetLocationY;

                        int[] newnowPositionY = new int[setpanelno];
                        Array.Copy(nowPositionY, newnowPositionY, nowPositionY.Length);
                        nowPositionY = newnowPositionY;

                        int[] newselectpanelbiidonumber = new int[setpanelno];
                        Array.Copy(selectpanelbiidonumber, newselectpanelbiidonumber, selectpanelbiidonumber.Length);
                        selectpanelbiidonumber = newselectpanelbiidonumber;

                        int[] newtargetRowsbiido = new int[setpanelno];
                        Array.Copy(targetRowsbiido, newtargetRowsbiido, targetRowsbiido.Length);
                        targetRowsbiido = newtargetRowsbiido;

                        nowPositionY[setpanelno - 1] = panelBox[selectmovepanelnumber].Location.Y;
                        targetLocationY[setpanelno - 1] = LocationPoint幅指定 * selectmoveRowsnumber + this.ObjectPanel.AutoScrollPosition.Y;

                        selectpanelbiidonumber[setpanelno - 1] = selectmovepanelnumber;
                        targetRowsbiido[setpanelno - 1] = nowMoveRowsAgeID;
                        timerPanelBoxbiido.Enabled = true;
                    }
                }
                else
                {
                    if (selectpanelbiidonumber.Length == 0)
                    {
                        biido配列初期化();
                    }
                }

            }
        }

        /// <summary>
        /// Aims the fast move at nowMoveRowsAgeID for the moved panel, stopping the scroll first so
        /// the two do not move together.
        /// </summary>
        private void timerPanelBox高速移動準備()
        {
            //カーソル処理と合わせる。
            timerCursor停止処理();

            nowPositionYkousoku = panelBox[selectmovepanelnumber].Location.Y;


            selectpanelkousokunumber = selectmovepanelnumber;

            targetRowskousoku = nowMoveRowsAgeID;
 
            timerPanelBox高速移動.Enabled = true;
           
        }
        /// <summary>
        /// After a shift: result 1 finds the -2 row, the moved panel's old row or any other, and
        /// starts gap closing at the row below it with the row above as anchor; with none it only
        /// clears roundCheck. Result 2 means no gap, so it clears roundCheck and re-checks the
        /// selection. The mouse state is cleared in every case.
        /// </summary>
        private void akiariチェックでtimertume実行(int akiari)
        {
            if (akiari == 1)
            {
                if (selectmoveRowsnumber <= -1)
                {
                    selectmoveRowsnumber = Array.IndexOf<int>(panelBoxRows, selectmovepanelnumber);
                }
                if (panelBoxRows[selectmoveRowsnumber] == -2)
                {
                    maePanelBoxRowsID = selectmoveRowsnumber - 1;
                    // MyClocktume reads this row directly, unlike panelboxCountMove詰める, which
                    // increments first.
                    panelboxPositiontumeRowsID = selectmoveRowsnumber + 1;
                    timerPanelBoxtume.Enabled = true;
                }
                else
                {
                    int picktume = Array.IndexOf<int>(panelBoxRows, -2);
                    if (picktume != -1)
                    {

                        maePanelBoxRowsID = picktume - 1;
                        panelboxPositiontumeRowsID = picktume + 1;
                        timerPanelBoxtume.Enabled = true;
                    }
                    else
                    {
                        roundCheck = false;

                    }
                }
            }
            else
            {
                roundCheck = false;//くりかえすために処理動作をオンにしていたためオフにする。
                selectPanelnumberSetVisiblePanelCheck(selectpanelnumber);

            }

            mouse動作初期化();
        }

        /// <summary>
        /// Forgets the press: no move panel or row, state 0.
        /// </summary>
        private void mouse動作初期化()
        {
            selectmovepanelnumber = -1;
            selectmoveRowsnumber = -1;
            mousemove動作チェック = 0;
        }
        //---------------------
        //視覚効果系
        //---------------------
        public void MyClockClear(Object source, System.EventArgs e)
        {

            // Swipe tick: moves the panel right 65 px a tick until its X reaches the form width,
            // so at width 240 it takes four ticks (65, 130, 195, 260). Then it restores the
            // resting look, marks the panel swiped and hides it, lowers its mindlevel by one
            // unless a delete set the top label to "削除中", empties its row, selects the next
            // visible panel below, starts gap closing and puts back the saved top label.
            if (timerPanelBoxClear.Enabled == true)
            {

                roundCheck = true;
                logic動作check = true;
                // Scrolling stops so it cannot move the list under the swipe.
                timerCursor停止処理();
                int Yset;
                Point nowPoint = panelBox[panelboxPositionclearPanelID].Location;

                Yset = nowPoint.Y;

                XsetClear = panelBox[panelboxPositionclearPanelID].Location.X;

                XsetClear = XsetClear + 65;
                if (XsetClear >= (this.Size.Width))
                {

                    selectLostしたのでデザイン元に戻す処理(panelboxPositionclearPanelID);
                    timerPanelBoxClear.Enabled = false;
                    timerPanelBoxClear.Dispose();
                    // Set before hiding, so selection and rebuilds pass over it from now on.
                    this.hajikiflag[panelboxPositionclearPanelID] = true;
                    panelBox[panelboxPositionclearPanelID].Visible = false;

                    if (topLabel.Text != "削除中")
                    {
                        mindlevelはじくので１マイナス();
                    }

                    // -1 when the panel held no row; the search below then starts at row 0.
                    panelboxPositiontumeRowsID = Array.IndexOf<int>(panelBoxRows, panelboxPositionclearPanelID);
 

                    if (panelboxPositiontumeRowsID != -1)
                    {
                        panelBoxRows[panelboxPositiontumeRowsID] = -1;

                    }

                    // Only rows below are searched; swiping the last visible panel selects nothing
                    // new here.
                    for (int i = 1; i < InfoRowsDVCount; i++)
                    {
                        if (panelboxPositiontumeRowsID + i >= InfoRowsDVCount)
                        {
                            break;
                        }
                        else if (panelBoxRows[panelboxPositiontumeRowsID + i] >= 0)

                        {
                            if (panelBox[panelBoxRows[panelboxPositiontumeRowsID + i]].Visible)
                            {
                                selectPanelnumberSet(panelBoxRows[panelboxPositiontumeRowsID + i]);

                                selectpanelBoxSet総合版();
                                break;
                            }
                        }

                    }

                    // panelboxPositiontumeRowsID is the emptied row; panelboxCountMove詰める starts
                    // at the next one.
                    panelboxCountMove詰める();

                    topLabel.Text = itijitoplabel;

                    topLabel.Refresh();

                    //ここまでが削除後の移動処理　あと上
                    return;

                }
                else
                {
                    panelBox[panelboxPositionclearPanelID].Location = new System.Drawing.Point(XsetClear, Yset);

                }

            }
        }

        /// <summary>
        /// Moves the selection to panel selectnumber, restoring the previous panel's look first; a
        /// negative number clears the selection. A swiped panel is not selected: the selection
        /// steps on to the next row instead. The new look is applied separately by
        /// selectpanelBoxSet総合版.
        /// </summary>
        public void selectPanelnumberSet(int selectnumber)
        {
            if (selectnumber >= 0)
            {
                if (selectpanelnumber != -1)
                {

                    selectLostしたのでデザイン元に戻す処理();
                    selectPanelnumberSetVisiblePanelCheck(selectnumber);
                }
                else
                {
                    selectPanelnumberSetVisiblePanelCheck(selectnumber);
                }
            }
            else
            {
                selectLostしたのでデザイン元に戻す処理();
                selectPanelnumberReset();
            }
        }

        private void selectPanelnumberSetVisiblePanelCheck(int selectnumber)
        {

            if (selectnumber >= 0)
            {


                if (this.hajikiflag[selectnumber] == false)
                {
                    selectpanelnumber = selectnumber;
                    // Row found by search, -1 if the panel holds no row.
                    selectRowsnumber = Array.IndexOf<int>(panelBoxRows, selectpanelnumber);

                }
                else
                {
                    // Steps forward one row from the current selectRowsnumber.
                    selectPanel設定panelRowsから導くバージョン(1);
                }
            }

        }



        public void MyClockEnterbtn(Object source, System.EventArgs e)
        {
            detail詳細表示ロジック();
            timerEnterbtn.Enabled = false;
            NamaeTextBox.Focus();
        }

        /// <summary>
        /// Uses the panel being swiped, not the selection.
        /// </summary>
        private void mindlevelはじくので１マイナス()
        {

            int SID = panelSID[panelboxPositionclearPanelID];

            OR.mindlevelset差分指定(ref BV, -1, SID);


        }

        private void MyForm_Resize(object sender, System.EventArgs e)
        {
            resize処理();
        }

        /// <summary>
        /// Portrait layout: portrait scroll offset and fixed positions and sizes scaled by
        /// sizeritu, with the editor and control panel as wide as the form.
        /// </summary>
        private void tatemukiSet()
        {

            //位置情報を調整する
            cursor位置修正 = tateカーソル位置修正;



            sharePanel.Location = new System.Drawing.Point(5*sizeritu, 185*sizeritu);
            outlookSync.Location = new System.Drawing.Point(36*sizeritu, 158 *sizeritu);
            detailTextBox.Size = new System.Drawing.Size(this.Size.Width, 140*sizeritu);
            ControlPanel.Size = new System.Drawing.Size(this.Size.Width, 320*sizeritu);
            InputPanel.Size = new System.Drawing.Size(this.Size.Width, 320*sizeritu);
            zokuseiPanel.Size = new System.Drawing.Size(240*sizeritu, 161*sizeritu);
            period1btn.Location = new System.Drawing.Point(6*sizeritu, 80*sizeritu);
            period1Panel.Location = new System.Drawing.Point(118*sizeritu, 80*sizeritu);
            deletebtn.Location = new System.Drawing.Point(4*sizeritu, 131*sizeritu);
        }
        /// <summary>
        /// Landscape layout: a scroll offset of one row, the share and sync controls to the right
        /// of the sort panel with 10 px gaps, editor and control panel filling the form below the
        /// top bar, a 30 * sizeritu details box and the deadline controls moved to X 210 *
        /// sizeritu.
        /// </summary>
        private void yokomukiSet()
        {
            cursor位置修正 = yokoカーソル位置;
            sharePanel.Location = new System.Drawing.Point(this.controlsortPanel.Location.X + this.controlsortPanel.Width + 10, this.controlsortPanel.Location.Y);
            outlookSync.Location = new System.Drawing.Point(this.controlsortPanel.Location.X + this.controlsortPanel.Width + 10, sharePanel.Location.Y + sharePanel.Height + 10);
            ControlPanel.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - (30*sizeritu));
            InputPanel.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height - (30*sizeritu));
            zokuseiPanel.Size = new System.Drawing.Size(this.Size.Width, 150*sizeritu);
            detailTextBox.Size = new System.Drawing.Size(this.Size.Width, 30*sizeritu);
            period1btn.Location = new System.Drawing.Point(210*sizeritu, 26*sizeritu);
            period1Panel.Location = new System.Drawing.Point(210*sizeritu, 48*sizeritu);
            deletebtn.Location = new System.Drawing.Point(6*sizeritu, 82*sizeritu);
        }
        /// <summary>
        /// Brings the selected panel to the front, gives it the context menu that PanelBoxbuild
        /// strips from the others, and applies the selected look.
        /// </summary>
        private void selectpanelBoxSet総合版()
        {

            if (selectpanelnumber > -1)
            {
                panelBox[selectpanelnumber].BringToFront();
                panelBox[selectpanelnumber].ContextMenu = contextMenuforPanel;

                selectしたPanelデザイン変更();
            }

        }
        /// <summary>
        /// Up and Down step the selection with wrap and scroll to it; Return opens the editor on
        /// the selection. All need the editor and control panel hidden, no busy flag and no row
        /// rewrite, and the arrows also need a panel. Each arrow press ends a running slide-in at
        /// once. F23, ProcessKey, Left, Right and key value 229 with F23 are ignored.
        /// </summary>
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyValue == 229 && e.KeyCode == Keys.F23)
            {
                return;
            }
            else if (e.KeyCode == Keys.Up)
            { 
                timerInpanel中の処理なのでInPaneltrueに();
                if (InputPanel.Visible == false)
                {
                    if (ControlPanel.Visible == false)
                    {
                        if (logic動作check == false)
                        {

                            if (errorチェックPanel0件データじゃないかチェック() == true && roundCheck == false)
                            {

                                selectPanel設定panelRowsから導くバージョン(-1);
                                selectpanelBoxSet総合版();
                                TargetcursorPosition = TargetCursorPositionSet(selectRowsnumber);
                                timercursormove.Enabled = true;
                            }
                        }
                    }


                }
            }
            else if (e.KeyCode == Keys.Down)
            {

                timerInpanel中の処理なのでInPaneltrueに();
                if (InputPanel.Visible == false)
                {
                    if (ControlPanel.Visible == false)
                    {
                        if (logic動作check == false)
                        {
                            if (errorチェックPanel0件データじゃないかチェック() == true && roundCheck == false)
                            {

                                selectPanel設定panelRowsから導くバージョン(1);
                                selectpanelBoxSet総合版();
                                TargetcursorPosition = TargetCursorPositionSet(selectRowsnumber);
                                timercursormove.Enabled = true;
                            }
                        }
                    }


                }
            }
            else if (e.KeyCode == Keys.Left)
            {
                return;
            }
            else if (e.KeyCode == Keys.Right)
            {
                return;
            }
            else if (e.KeyCode == Keys.Return || e.KeyValue == 13)
            {

                if (InputPanel.Visible == false)
                {
                    if (ControlPanel.Visible == false)
                    {
                        if (logic動作check == false)
                        {
                            // Return typed in the name box is left to the box.
                            if (NamaeTextBox.Focused == true)
                            {
                                return;
                            }
                            else
                            {
                                if (roundCheck == false)
                                {
                                    detail詳細表示ロジック();
                                    e.Handled = true;
                                    NamaeTextBox.Focus();
                                }
                            }
                        }
                    }


                }
            }
            else if (e.KeyCode == Keys.F23)
            {
                return;
            }
            else if(e.KeyCode == Keys.ProcessKey)
            {
                return;
            }
        }

        /// <summary>
        /// While the slide-in runs, makes MyClock finish the remaining panels at once.
        /// </summary>
        private void timerInpanel中の処理なのでInPaneltrueに()
        {
            if (this.timerPanelBox.Enabled == true)
            {
                InPanel一気に終了Check = true;
            }
        }

        /// <summary>
        /// Steps selectRowsnumber by movePoint (-1, 0 or 1), passing rows holding -1 or -2, and
        /// selects the first occupied row found, trying at most InfoRowsDVCount rows. Stepping past
        /// either end wraps: from row 4 of 5 down lands on row 0, and from row 0 up lands on row 4
        /// and sets the jump-scroll flag. If the row wrapped to is empty the search carries on from
        /// there.
        /// </summary>
        private void selectPanel設定panelRowsから導くバージョン(int movePoint)
        {
            for (int i = 0; i < InfoRowsDVCount; i++)
            {

                selectRowsnumber += movePoint;

                if (selectRowsnumber < 0)
                {
                    selectRowsnumber = InfoRowsDVCount - 1;
                    if (panelBoxRows[selectRowsnumber] > -1)
                    {
                        cursor一番下移動 = true;
                        selectPanelnumberSet(panelBoxRows[selectRowsnumber]);
                        break;
                    }
                }
                else if (selectRowsnumber >= InfoRowsDVCount)
                {
                    selectRowsnumber = 0;
                    if (panelBoxRows[selectRowsnumber] > -1)
                    {
                        selectPanelnumberSet(panelBoxRows[selectRowsnumber]);
                        break;
                    }
                }
                else if (panelBoxRows[selectRowsnumber] > -1)
                {
                    selectPanelnumberSet(panelBoxRows[selectRowsnumber]);
                    break;
                }
            }
        }

        private void TopCombo_GotFocus(object sender, System.EventArgs e)
        {


        }


        private void titlecheckBox_GotFocus(object sender, System.EventArgs e)
        {


        }




        private void TopCombo_LostFocus(object sender, System.EventArgs e)
        {

        }
        private void titlecheckBox_LostFocus(object sender, System.EventArgs e)
        {


        }

        /// <summary>
        /// Dragging works only in priority sort (moveset 1) and only while no animation runs. The
        /// panel follows the mouse Y in the form, offset by InputPanel's Y and by the press point
        /// StartY. nowMoveRowsAgeID is the row under the panel's top edge: scrolled 60, panel Y 45
        /// and row height 30 give (60 + 45) / 30 = 3. State 2 tells MouseUp that this was a drag.
        /// </summary>
        private void panelBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (mousemove動作チェック >= 1 && mousemove動作チェック <= 2)//動作させたのみチェック先にかぶせ初期化。
            {
                if (roundCheck == false)
                {
                    if (kousokuidoCheck == false)
                    {
                        if (biidoCheck == false)
                        {
                            if (moveset == 1)
                            {
                                panelBox[selectmovepanelnumber].Location =
                                    new Point(0, this.PointToClient(Control.MousePosition).Y - this.InputPanel.Location.Y - this.StartY);

                                nowMoveRowsAgeID = (this.ObjectPanel.AutoScrollPosition.Y * -1 + panelBox[selectmovepanelnumber].Location.Y)
                                                    / LocationPoint幅指定;

                                // The scroll target follows the row under the panel, so the list
                                // scrolls to keep the hovered row in view.
                                TargetcursorPosition = TargetCursorPositionSet(nowMoveRowsAgeID);

                                this.timercursormove.Enabled = true;
                                mousemove動作チェック = 2;
                            }
                        }

                    }
                }
            }
        }
        /// <summary>
        /// True when at least one panel exists; guards handlers that index the row map.
        /// </summary>
        public bool errorチェックPanel0件データじゃないかチェック()
        {
            if (InfoRowsDVCount <= 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Starts a press when no earlier press is in progress and no fast move runs. The panel
        /// number comes from the sender's Name. A press on the already selected panel marks a
        /// second tap; on another panel it selects that panel. In priority sort the move panel is
        /// captured only when nothing moves; in other sorts it is always captured, with moveset 0
        /// so no drag follows.
        /// </summary>
        private void panelBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            
            if (mousedowncheck == false)
            {
                mousedowncheck = true;
                timerInpanel中の処理なのでInPaneltrueに();
                string clickpanelBox;
                if (mousemove動作チェック == 0)
                {
                    if (kousokuidoCheck == false)
                    {

                        if (roundCheck == false)
                        {
                            // Left at 0 while rows are being rewritten, so the release goes to
                            // MouseUp's last branch.
                            mousemove動作チェック = 1;
        
                        }

                        timerCursor停止処理();

                        StartX = e.X;
                        StartY = e.Y;

                        if (errorチェックPanel0件データじゃないかチェック() == true)
                        {
                            clickpanelBox = ((Control)sender).Name;
                            // Name is "panelBox" plus the index, set when the panel was made.
                            int getPanelnumber = Convert.ToInt16(clickpanelBox.Replace("panelBox", ""));
                            if (getPanelnumber > -1)
                            {
                                if (selectpanelnumber == getPanelnumber)
                                {

                                    doubleclickcheck = 1;

                                }
                                else
                                {

                                    selectPanelnumberSet(getPanelnumber);
                                    selectpanelBoxSet総合版();   //今選んだpanelNumber

                                    doubleclickcheck = 0;

                                }
                            }
                        }

                        //移動準備：どのファイルを移動するのか選択する。        
                        if (mindlevelmenuItem.Checked == true)
                        {
                            moveset = 1;
                            if ((roundCheck == false) && (biidoCheck == false) && (kousokuidoCheck == false))
                            {
                                selectmovepanelnumber = selectpanelnumber;
                                selectmoveRowsnumber = selectRowsnumber;
                            }
                        }
                        else
                        {
                            selectmovepanelnumber = selectpanelnumber;
                            selectmoveRowsnumber = selectRowsnumber;
                            moveset = 0;
                        }

                    }
                }
                mousedowncheck = false;
            }
        }

        /// <summary>
        /// Selected look: brings the panel up, turns its strip MistyRose, paints it olive with a
        /// white title, or red when period2 is today or earlier, and sets the strikeout and
        /// completion labels. An SID no longer found leaves background and title untouched.
        /// </summary>
        private void selectしたPanelデザイン変更()
        {
            if (selectpanelnumber != -1)
            {
                panelBox[selectpanelnumber].BringToFront();

                lightPanel[selectpanelnumber].BackColor = System.Drawing.Color.MistyRose;
                lightPanel[selectpanelnumber].Refresh();
                //panelBox背景を古く
                System.Data.DataRow[] rows = null;
                rows = OR.SelectDatarow(ref BV, panelSID[selectpanelnumber]);
                if (rows.Length != 0)
                {
                    panelBox[selectpanelnumber].BackColor = System.Drawing.Color.Olive;
                    panelBox[selectpanelnumber].Refresh();


                    if (rows[0]["period2"].ToString() != "")
                    {
                        if (System.Convert.ToDateTime(rows[0]["period2"]) <= System.DateTime.Today)
                        {
                            titlecheckBox[selectpanelnumber].ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            titlecheckBox[selectpanelnumber].ForeColor = System.Drawing.Color.White;
                        }
                    }
                    else
                    {
                        titlecheckBox[selectpanelnumber].ForeColor = System.Drawing.Color.White;
                    }
                    PanelTitle打ち消し線とfont設定(selectpanelnumber, (int)rows[0]["StatusP"]);

                    titlecheckBox[selectpanelnumber].Refresh();
                }
            }
        }

        /// <summary>
        /// Resting look for the selected panel: strip back to RosyBrown, and PanelBoxbuild restores
        /// text and colours and takes off the context menu.
        /// </summary>
        private void selectLostしたのでデザイン元に戻す処理()
        {
            if (selectpanelnumber > -1)
            {
                //selectしたものを表面化する。
                lightPanel[selectpanelnumber].BackColor = System.Drawing.Color.RosyBrown;
                lightPanel[selectpanelnumber].Refresh();

                PanelBoxbuild(selectpanelnumber);
            }
        }
        /// <summary>
        /// Same for any panel number; MyClockClear uses it for the panel being swiped.
        /// </summary>
        private void selectLostしたのでデザイン元に戻す処理(int setpanelID)
        {
            if (setpanelID > -1)
            {
                //selectしたものを表面化する。
                lightPanel[setpanelID].BackColor = System.Drawing.Color.RosyBrown;
                lightPanel[setpanelID].Refresh();

                PanelBoxbuild(setpanelID);
            }
        }



        private void selectPanelnumberReset()
        {
            selectpanelnumber = -1;
            selectRowsnumber = -1;
        }




        /// <summary>
        /// Toggles the control panel when the editor is hidden and nothing is busy. Showing it
        /// swaps in its menu and starts the slide-up, which clears the busy flag on arrival; hiding
        /// goes through ControlPanel非表示処理, which clears it at once.
        /// </summary>
        private void topPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            timerInpanel中の処理なのでInPaneltrueに();
            if (this.InputPanel.Visible == false)
            {

                if (logic動作check == false)
                {
                    logic動作check = true;

                    if (this.ControlPanel.Visible)
                    {
                        ControlPanel非表示処理();
                    }
                    else //表示
                    {
                        this.Menu = controlPanelMenu;
                        this.ControlPanel.Visible = true;

                        if (timerControlPanel.Enabled)
                            return;
                        timerControlPanel.Enabled = true;

                    }
                }
            }
        }

        /// <summary>
        /// Hides the control panel and parks it at Y 400 * sizeritu, the slide's start point,
        /// restores the main menu and clears the busy flag.
        /// </summary>
        private void ControlPanel非表示処理()
        {
            ControlPanel.Visible = false;
            ControlPanel.Location = new System.Drawing.Point(0, 400*sizeritu);
            timerControlPanel.Enabled = false;
            this.Menu = this.mainMenu1;

            logic動作check = false;
        }



        /// <summary>
        /// Toggles the task filter; turning it on also turns off the information, enjoyment and
        /// must-do filters and passes each new state to its BV update call. The filter is rebuilt
        /// before the rows, since sortChangeによるDV数変更と並びかえ対応 reads the new view, and the slide-in
        /// comes last. The label set here survives only if Checkソートフィルター sets no category label of
        /// its own.
        /// </summary>
        private void TaskOnlyItem_Click(object sender, System.EventArgs e)
        {



            if (this.TaskOnlyItem.Checked)
            {
                topLabel.Text = "あなたの情報一覧";
                this.TaskOnlyItem.Checked = false;
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
                timerPanelBox入ってくるロジック();
                BV.ftaskDBUpdate(0);
            }
            else
            {
                topLabel.Text = "やらなきゃいけないこと一覧";
                this.TaskOnlyItem.Checked = true;
                this.InfoOnlyMenuItem.Checked = false;
                BV.finfoDBUpdate(0);
                this.enjoytaskmenuItem.Checked = false;
                BV.fenjoyDBUpdate(0);
                this.ZettaiItemmenu.Checked = false;
                BV.fzettaiDBUpdate(0);
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
                timerPanelBox入ってくるロジック();
                BV.ftaskDBUpdate(1);
            }
        }

        /// <summary>
        /// Rebuilds the view filter and sort from the menu marks, first stopping every row
        /// animation and clearing move and settle state, since the row map is about to be rebuilt.
        /// Checked categories are joined with or; hold, completion, no-deadline and deadline-order
        /// clauses are then joined with and, wrapping what came before in parentheses. Writing T,
        /// I, H and N for TaskOnly, InfoOnly, horyutaskhihyouji and NotCompleteTask, task,
        /// information, hide-held and hide-completed give ((T or I) and H) and N.
        /// </summary>
        private void Checkソートフィルター()
        {

            timerCursor停止処理();
            timerPanelBoxbiido.Enabled = false;
            timerPanelBoxbiido.Dispose();
            timerPanelBox.Enabled = false;
            timerPanelBox.Dispose();
            mouse動作初期化();
            biido配列初期化();
            mousemove動作チェック = 0;
            timerPanelBoxtume.Enabled = false;
            timerPanelBoxtume.Dispose();
            panelboxPositiontumeRowsID = -1;
            roundCheck = false;
            kousokuidoCheck = false;
            kosokuバイアス = 0;
            int sortselectno = 0;
            // An empty filter means none; each clause below tests for it before joining.
            BV.dvfilter = "";
            if (TaskOnlyItem.Checked == true)
            {
                sortselectno++;
                topLabel.Text = "[タスク]一覧";

                attributecombo.SelectedIndex = 1;
                BV.dvfilter = OR.ObjectCubeSQL.TaskOnly;
            }
            if (this.InfoOnlyMenuItem.Checked == true)
            {

                sortselectno++;
                topLabel.Text = "[情報]一覧";

                attributecombo.SelectedIndex = 0;
                if (BV.dvfilter == "")
                {
                    BV.dvfilter = OR.ObjectCubeSQL.InfoOnly;
                }
                else
                {
                    BV.dvfilter = BV.dvfilter + " or " + OR.ObjectCubeSQL.InfoOnly;
                }
            }
            if (this.enjoytaskmenuItem.Checked == true)
            {
                sortselectno++;
                topLabel.Text = "[楽しみなこと]一覧";

                attributecombo.SelectedIndex = 2;
                if (BV.dvfilter == "")
                {
                    BV.dvfilter = OR.ObjectCubeSQL.enjoyTaskOnly;
                }
                else
                {
                    BV.dvfilter = BV.dvfilter + " or " + OR.ObjectCubeSQL.enjoyTaskOnly;
                }
            }
            if (this.ZettaiItemmenu.Checked == true)
            {
                // attributecombo takes the index of the last matching category or of hold, and the
                // must-do label is set only when no earlier category matched.
                sortselectno++;

                attributecombo.SelectedIndex = 4;
                if (BV.dvfilter == "")
                {
                    topLabel.Text = "[絶対やらなきゃならないこと]一覧";
                    BV.dvfilter = OR.ObjectCubeSQL.ZettaiTaskOnly;
                }
                else
                {
                    BV.dvfilter = BV.dvfilter + " or " + OR.ObjectCubeSQL.ZettaiTaskOnly;
                }
            }

            if (horyutask.Checked == true)
            {
                attributecombo.SelectedIndex = 5;
                if (BV.dvfilter == "")
                {
                    BV.dvfilter = OR.ObjectCubeSQL.horyutaskhihyouji;
                }
                else
                {
                    BV.dvfilter = "(" + BV.dvfilter + ") and " + OR.ObjectCubeSQL.horyutaskhihyouji;
                }
            }

            if (sortselectno >= 4)
            {

                topLabel.Text = "[全ての情報]一覧";
            }

            if (CompleteTaskItem.Checked == true)
            {

                if (BV.dvfilter == "")
                {
                    BV.dvfilter = OR.ObjectCubeSQL.NotCompleteTask;
                }
                else
                {
                    BV.dvfilter = "(" + BV.dvfilter + ") and " + OR.ObjectCubeSQL.NotCompleteTask;
                }
            }
            else if (OnlyCompletemenuItem.Checked == true)
            {
                topLabel.Text += "[体験、完了したこと]";
                if (BV.dvfilter == "")
                {
                    BV.dvfilter = OR.ObjectCubeSQL.CompleteTask;
                }
                else
                {
                    BV.dvfilter = "(" + BV.dvfilter + ") and " + OR.ObjectCubeSQL.CompleteTask;
                }
            }


            if (NotPeriod1menuItem.Checked == true)
            {

                topLabel.Text += "(期限無しのみ)";
                if (BV.dvfilter == "")
                {
                    BV.dvfilter = OR.ObjectCubeSQL.Period1Null;
                }
                else
                {
                    BV.dvfilter = "(" + BV.dvfilter + ") and " + OR.ObjectCubeSQL.Period1Null;
                }
            }

            // update date DESC, mindlevel DESC or period1 ASC; the last also adds the
            // Period1OtherNull clause.
            if (UpdatedatemenuItem.Checked == true)
            {

                topLabel.Text += "：新規順";
                BV.dvSort = "Updatedate DESC";
            }
            else if (mindlevelmenuItem.Checked == true)
            {
                topLabel.Text += "：優先順位順";
                BV.dvSort = "mindlevel DESC";
            }
            else if (period1to2menuItem.Checked == true)
            {
                topLabel.Text += "：期日順";
                BV.dvSort = "period1 ASC";
                topLabel.Text += "(期限無し非表示)";
                if (BV.dvfilter == "")
                {
                    BV.dvfilter = OR.ObjectCubeSQL.Period1OtherNull;
                }
                else
                {
                    BV.dvfilter = "(" + BV.dvfilter + ") and " + OR.ObjectCubeSQL.Period1OtherNull;
                }
            }


            BV.Dvset("ObjectCube");
        }


        /// <summary>
        /// Rebuilds the row map from the filtered view without destroying panels. Every placed
        /// panel is hidden and its row cleared; each view row in order then reuses the panel
        /// already holding its SID, unless that panel was swiped, or gets a new panel appended to
        /// every per-panel array. Each placed panel is finally parked off-screen at its row. With
        /// panels for SIDs {10, 11, 12} and a new view {12, 13}, the map becomes {2, 3} with a new
        /// panel 3, and panels 0 and 1 stay hidden.
        /// </summary>
        private void sortChangeによるDV数変更と並びかえ対応()
        {
            //ビルダー
            //サイズの確認
            if (panelBoxRows != null)
            {

                int DV_TAIME = BV.TAIMEIDV.Count;
                int setSID = -1;
                int Arraypoint = -1;

                for (int i = 0; i < panelBoxRows.Length; i++)
                {
                    if (panelBoxRows[i] > -1)
                    {
                        panelBox[panelBoxRows[i]].Visible = false;
                        panelBoxRows[i] = -1;
                    }
                }
                int newRows = 0;
                for (int i = 0; i < DV_TAIME; i++)
                {
                    setSID = (int)BV.TAIMEIDV[i]["SID"];
                    Arraypoint = Array.IndexOf(panelSID, setSID);
                    // Unknown SID: all eight per-panel arrays grow by one through copies,
                    // panelBoxRows keeping its extra slot.
                    if (Arraypoint == -1)
                    {
                        InfoRowsDVCount++;

                        Panel[] newpanelBox = new Panel[InfoRowsDVCount];
                        Array.Copy(panelBox, newpanelBox, panelBox.Length);
                        panelBox = newpanelBox;

                        int[] newpanelSID = new int[InfoRowsDVCount];
                        Array.Copy(panelSID, newpanelSID, panelSID.Length);
                        panelSID = newpanelSID;

                        Label[] newdetailPanaelBox = new Label[InfoRowsDVCount];
                        Array.Copy(detailPanaelBox, newdetailPanaelBox, detailPanaelBox.Length);
                        detailPanaelBox = newdetailPanaelBox;

                        Label[] newtitlecheckBox = new Label[InfoRowsDVCount];
                        Array.Copy(titlecheckBox, newtitlecheckBox, titlecheckBox.Length);
                        titlecheckBox = newtitlecheckBox;

                        Panel[] newdownLinePanelBox = new Panel[InfoRowsDVCount];
                        Array.Copy(downLinePanelBox, newdownLinePanelBox, downLinePanelBox.Length);
                        downLinePanelBox = newdownLinePanelBox;

                        Panel[] newlightPanel = new Panel[InfoRowsDVCount];
                        Array.Copy(lightPanel, newlightPanel, lightPanel.Length);
                        lightPanel = newlightPanel;

                        int[] newpanelBoxRows = new int[InfoRowsDVCount + 1];
                        Array.Copy(panelBoxRows, newpanelBoxRows, panelBoxRows.Length);
                        panelBoxRows = newpanelBoxRows;

                        bool[] newhajikiflag = new bool[InfoRowsDVCount];
                        Array.Copy(hajikiflag, newhajikiflag, hajikiflag.Length);
                        hajikiflag = newhajikiflag;

                        PanelBox個体全体生成ロジック(InfoRowsDVCount - 1, setSID, newRows);
                        newRows++;

                    }
                    else
                    {
                        // A swiped panel takes no row, so later entries move up one.
                        if (this.hajikiflag[Arraypoint] == false)
                        {

                            panelBoxRows[newRows] = Arraypoint;
                            newRows++;
                        }

                    }
                }


                // Clears the slot just past the view's last row.
                panelBoxRows[DV_TAIME] = -1;
                for (int i = 0; i < DV_TAIME; i++)
                {
                    if (panelBoxRows[i] != -1)
                    {
                        PanelLocationSet(i);
                    }

                }

            }
        }
        /// <summary>
        /// Rewrites every panel's detail line by SID lookup after periodcheck changes, hidden
        /// panels included; a panel whose SID is not found keeps its text.
        /// </summary>
        private void detail表示を期限か詳細一斉変更()
        {
            if (panelBoxRows != null)
            {

                int DV_TAIME = BV.TAIMEIDV.Count;
                for (int i = 0; i < panelBoxRows.Length; i++)
                {
                    if (panelSID.Length > i)
                    {
                        System.Data.DataRow[] rowget = null;
                        rowget = OR.SelectDatarow(ref BV, panelSID[i]);
                        if (rowget.Length == 1)
                        {
                            detailPanaelBox[i].Text = detailpanelに詳細or期限セット(rowget, 0);
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Toggles hide-completed; turning it on clears only-completed. The codes 0 and 1, with 2
        /// from OnlyCompletemenuItem_Click, are the fcomplete values SettingRead reads back.
        /// </summary>
        private void CompleteTaskItem_Click(object sender, System.EventArgs e)
        {

            if (this.CompleteTaskItem.Checked)
            {

                this.CompleteTaskItem.Checked = false;
                BV.fcompleteDBUpdate(0);
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
            }
            else
            {

                OnlyCompletemenuItem.Checked = false;
                this.CompleteTaskItem.Checked = true;
                BV.fcompleteDBUpdate(1);
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
            }
            timerPanelBox入ってくるロジック();

        }

        /// <summary>
        /// Shows or hides the deadline controls.
        /// </summary>
        private void period1btn_Click(object sender, System.EventArgs e)
        {
            periodpanel1VisibleChenge();
        }
        /// <summary>
        /// Starts the editor slide from wherever it sits, shows it and swaps in the editor menu; a
        /// call during the slide is ignored.
        /// </summary>
        private void InputMenuSet()
        {

            if (timerInputBox.Enabled)
            {
                return;
            }
            XsetInputPanelLocation = InputPanel.Location.X;
            timerInputBox.Enabled = true;

            InputPanel.Visible = true;
            Menu = InputMenu1;



        }

        /// <summary>
        /// Closes the input panel. ChangeStatus 1 (new entry) reloads, rebuilds the rows and
        /// selects the panel whose SID equals BV.MAXSID("ObjectCube"). ChangeStatus 2 (edit)
        /// rebuilds the selected panel's text, reapplies the selected look and scrolls to it. The status is then reset to 0, so
        /// repeated closes do nothing extra. A width change deferred by resize処理 is applied here.
        /// </summary>
        private void mainMenuSet()
        {
            // Any pending change first runs ObjectCubeDatatableSet, so both branches read current
            // data.
            if (ChangeStatus != 0)
            {
                ObjectCubeDatatableSet();
                if (ChangeStatus == 1)
                {
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                    // The new entry is taken to be the one with the largest SID.
                    int newsetSID = BV.MAXSID("ObjectCube");
                    // -1 when the filter hides the new entry; selectPanelnumberSet(-1) then clears
                    // the selection.
                    int selectnumber = Array.IndexOf<int>(panelSID, newsetSID);
                    selectPanelnumberSet(selectnumber);
                    timerPanelBox入ってくるロジック();
                    Cursor位置SetfromSelectRows();
                }
                else if (ChangeStatus == 2)
                {
                    // Text and colours from the edited row, then the selected look on top.
                    PanelBoxbuild(selectpanelnumber);
                    selectpanelBoxSet総合版();
                    TargetcursorPosition = TargetCursorPositionSet(selectRowsnumber);
                    timercursormove.Enabled = true;
                }
                ChangeStatus = 0;
            }

            // Both branches close the editor the same way; the selected case also resets the
            // completion labels.
            if (selectpanelnumber != -1)
            {
                LeftMenuItem.Text = "完了、作業終了";
                menuItemComplete.Text = "完了、作業終了";
                Inputpanelvisiblefalse();
                this.Menu = this.mainMenu1;
                if (panelwidthflag)
                {
                    PanelBoxSize自動変更縦横非変更();
                    panelwidthflag = false;
                }

            }
            else
            {
                Inputpanelvisiblefalse();
                this.Menu = this.mainMenu1;
                if (panelwidthflag)
                {
                    PanelBoxSize自動変更縦横非変更();
                    panelwidthflag = false;
                }
            }


        }

        private void Cursor位置SetfromSelectRows()
        {
            TargetCursorPositionSet(selectRowsnumber);
            ObjectPanel.AutoScrollPosition = new System.Drawing.Point(0, TargetcursorPosition);
        }

        /// <summary>
        /// Resets the editor to a blank new entry parked off-screen left. "登録" on the save button
        /// is what Inputbtn_Click and CancelMenu_Click test to tell a new entry from an edit, and
        /// sidlabelText -1 marks no entry loaded.
        /// </summary>
        private void InputPanel初期化()
        {
            this.InputPanel.Location = new System.Drawing.Point(-240 * sizeritu,
               InputPanelY);
            InputBtnMenu.Text = "登録";
            sidlabelText = -1;
            NamaeTextBox.Text = "";
            detailTextBox.Text = "";
            combobox初期表示();
            period1Panel.Visible = false;
            period1btn.Text = "期限設定";
            dateTimePickerPeriod1.Value = DateTime.Today;
            zettaiCheck.Checked = false;
            deletebtn.Visible = false;
        }

        /// <summary>
        /// Defaults the editor's choices: attribute from the first checked category in the order
        /// task, information, enjoyment, must-do, or unchanged when none is checked; publication
        /// index 1 and progress 0. BeginUpdate and EndUpdate hold repainting until all three are
        /// set.
        /// </summary>
        private void combobox初期表示()
        {

            attributecombo.BeginUpdate();
            blogcombo.BeginUpdate();
            StatusPcombo.BeginUpdate();

            if (this.TaskOnlyItem.Checked)
            {
                this.attributecombo.SelectedIndex = 0;
            }
            else if (this.InfoOnlyMenuItem.Checked)
            {
                this.attributecombo.SelectedIndex = 1;
            }
            else if (this.enjoytaskmenuItem.Checked)
            {
                this.attributecombo.SelectedIndex = 2;
            }
            else if (this.ZettaiItemmenu.Checked)
            {
                this.attributecombo.SelectedIndex = 4;
            }
            blogcombo.SelectedIndex = 1;
            StatusPcombo.SelectedIndex = 0;

            attributecombo.EndUpdate();
            blogcombo.EndUpdate();
            StatusPcombo.EndUpdate();
        }

        /// <summary>
        /// Saves the editor. In edit mode ("変更保存") it updates the loaded SID, with the deadline as
        /// year/month/day without zero padding and the same date as second deadline when
        /// zettaiCheck is on, then closes and refreshes through mainMenuSet with ChangeStatus 2 and
        /// clears the form; an entry set to hold while the hold filter is on is then swiped off. In
        /// new mode it inserts and keeps the editor open; the list refreshes when the editor
        /// closes.
        /// </summary>
        private void Inputbtn_Click(object sender, System.EventArgs e)
        {


            if (logic動作check == false)
            {
                logic動作check = true;
                itijitoplabel = topLabel.Text;
                InputPanel.SuspendLayout();
                if (InputBtnMenu.Text == "変更保存")
                {
                    bool isHoryu = false;
                    topLabel.Text = "変更中";
                    topLabel.Refresh();
                    // Read before the form is cleared below.
                    if (attributecombo.Text == "保留")
                    {
                        isHoryu = true;
                    }

                    if (sidlabelText.ToString() != "" || sidlabelText != -1)
                    {
                        if (period1Panel.Visible == true)
                        {
                            string periodsetbuf = dateTimePickerPeriod1.Value.Year + "/" + dateTimePickerPeriod1.Value.Month + "/" + dateTimePickerPeriod1.Value.Day;
                            if (zettaiCheck.Checked)
                            {
                                OR.ObjectCubeCreateOnUpdate(ref BV, this.sidlabelText, this.NamaeTextBox.Text, this.detailTextBox.Text,
                                    OR.ObjectCubeattributeSet(this.attributecombo.Text), Convert.ToInt16(StatusPcombo.Text), periodsetbuf, periodsetbuf);
                            }
                            else
                            {
                                OR.ObjectCubeCreateOnUpdate(ref BV, this.sidlabelText, this.NamaeTextBox.Text, this.detailTextBox.Text,
                             OR.ObjectCubeattributeSet(this.attributecombo.Text), Convert.ToInt16(StatusPcombo.Text), periodsetbuf, "");
                            }
                        }
                        else
                        {
                            OR.ObjectCubeCreateOnUpdate(ref BV, this.sidlabelText, this.NamaeTextBox.Text, this.detailTextBox.Text,
                              OR.ObjectCubeattributeSet(this.attributecombo.Text), Convert.ToInt16(StatusPcombo.Text), "", "");
                        }
                        // ChangeStatus 2 makes mainMenuSet rebuild and reselect the edited panel.
                        ChangeStatus = 2;
                        mainMenuSet();


                        InputPanel初期化();
                    }
                    combobox初期表示();
                    period1Panel.Visible = false;
                    period1btn.Text = "期限設定";
                    dateTimePickerPeriod1.Value = DateTime.Today;
                    zettaiCheck.Checked = false;
                    NamaeTextBox.Text = "";
                    detailTextBox.Text = "";

                    logic動作check = false;
                    if (this.horyutask.Checked == true)
                    {
                        if (isHoryu)
                        {
                            panelboxPositionclearPanelID = selectpanelnumber;
                            // The selection is still the edited panel, so that one is swiped.
                            timerPanelBoxClear.Enabled = true;
                        }
                    }
                }
                else
                {

                    topLabel.Text = "新規追加中";
                    topLabel.Refresh();
                    int noSet = 0;
                    if (attributecombo.Text != "")
                    {
                        noSet = OR.ObjectCubeattributeSet(attributecombo.Text);
                    }
                    int StatusPcombotext = 0;
                    if (StatusPcombo.Text != "")
                    {
                        // The progress text must parse as a whole number, or Convert.ToInt16
                        // throws.
                        StatusPcombotext = Convert.ToInt16(StatusPcombo.Text);
                    }


                    if (period1Panel.Visible == true)
                    {
                        if (zettaiCheck.Checked)
                        {
                            OR.ObjectCubeCreateOnInsert(ref BV, NamaeTextBox.Text.Trim(), detailTextBox.Text,
                             noSet, StatusPcombotext, dateTimePickerPeriod1.Value, dateTimePickerPeriod1.Value);
                        }
                        else
                        {
                            OR.ObjectCubeCreateOnInsert(ref BV, NamaeTextBox.Text.Trim(), detailTextBox.Text,
                             noSet, StatusPcombotext, dateTimePickerPeriod1.Value);
                        }

                    }
                    else
                    {
                        OR.ObjectCubeCreateOnInsert(ref BV, NamaeTextBox.Text.Trim(), detailTextBox.Text,
                                noSet, StatusPcombotext);
                    }
                    // Only a named entry marks the list for refresh on close.
                    if (NamaeTextBox.Text != "")
                    {
                        ChangeStatus = 1;
                    }

                    NamaeTextBox.Text = "";
                    detailTextBox.Text = "";
                    NamaeTextBox.Focus();
                    logic動作check = false;
                }
                topLabel.Text = itijitoplabel;
                InputPanel.ResumeLayout();
            }
        }

        /// <summary>
        /// Closes the editor: a new entry with any text typed asks first, an edit closes at once.
        /// mainMenuSet applies a pending refresh, so several entries added in a row refresh the
        /// list once, on close.
        /// </summary>
        private void CancelMenu_Click(object sender, System.EventArgs e)
        {
            if (InputBtnMenu.Text == "登録")
            {
                if (NamaeTextBox.Text != "" || detailTextBox.Text != "")
                {
                    if (MessageBox.Show("何か文字入力中のようです。本当に閉じて良いですか?",
                        "キャンセルの確認",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {

                        mainMenuSet();
                        InputPanel初期化();
                    }

                }
                else
                {

                    mainMenuSet();
                    InputPanel初期化();
                }
            }
            else
            {
                mainMenuSet();
                InputPanel初期化();

            }
        }

        /// <summary>
        /// Main menu's left item; the context menu's completion item runs the same method.
        /// </summary>
        private void leftBtnClick(object sender, System.EventArgs e)
        {
            completeorNotcomplete処理fromSelectPanelnumber();
        }

        /// <summary>
        /// Chooses between completing and reopening from LeftMenuItem.Text, which
        /// PanelTitle打ち消し線とfont設定 keeps matching the selected entry's StatusP. The reload
        /// runs on the next tick through timerDataset.
        /// </summary>
        private void completeorNotcomplete処理fromSelectPanelnumber()
        {
            if (selectpanelnumber > -1)
            {

                sidlabelText = panelSID[selectpanelnumber];

                if (LeftMenuItem.Text == "完了、作業終了")
                {
                    // The strikeout shows at once, ahead of the timerDataset call.
                    OR.taskComplete(ref BV, sidlabelText);
                    PanelTitle打ち消し線とfont設定(selectpanelnumber, 100);
                }
                else if (LeftMenuItem.Text == "未了に戻す")
                {
                    OR.taskNotComplete(ref BV, sidlabelText);
                    PanelTitle打ち消し線とfont設定(selectpanelnumber, 0);
                }
                timerDataset.Enabled = true;

            }
        }

        /// <summary>
        /// Toggles the editor: an open one is closed and cleared, a closed one is shown with the
        /// busy flag held until its slide ends. Opening does not clear the fields itself.
        /// </summary>
        private void Input新規登録画面表示()
        {
            if (InputPanel.Visible == true)
            {
                InputPanel.SuspendLayout();
                Inputpanelvisiblefalse();
                InputPanel初期化();
                InputPanel.ResumeLayout();
                if (panelwidthflag)
                {
                    PanelBoxSize自動変更縦横非変更();
                    panelwidthflag = false;
                }
                mainMenuSet();

            }
            else
            {
                InputPanel.BringToFront();
                InputPanel.SuspendLayout();
                logic動作check = true;
                combobox初期表示();
                InputMenuSet();
                InputPanel.ResumeLayout();
                NamaeTextBox.Focus();

            }

        }
        /// <summary>
        /// Hides the editor and moves focus to the list, since Return is ignored while NamaeTextBox
        /// has focus.
        /// </summary>
        private void Inputpanelvisiblefalse()
        {
            InputPanel.SuspendLayout();
            InputPanel.Visible = false;
            ObjectPanel.Focus();
            InputPanel.ResumeLayout();
        }
        private void detailmenuItem_Click(object sender, System.EventArgs e)
        {
            detail詳細表示ロジック();
            NamaeTextBox.Focus();
        }

        /// <summary>
        /// Opens the editor on the selected entry, or closes it if open. It does nothing while the
        /// editor slides, while busy or with nothing selected. Any exception while loading closes
        /// and resets the editor, stops the slide, clears the busy flag and shows a message.
        /// </summary>
        private void detail詳細表示ロジック()
        {
            //timerpanelrun中に行われた場合はreturn;
            if (timerInputBox.Enabled == false)
            {
                if (logic動作check == false)
                {
                    if (selectpanelnumber != -1)
                    {
                        InputPanel.SuspendLayout();
                        if (InputPanel.Visible == true)
                        {

                            mainMenuSet();
                        }
                        else
                        {
                            try
                            {
                                detail詳細表示ロジックコア();
                            }
                            catch
                            {

                                mainMenuSet();
                                InputPanel初期化();
                                timerInputBox.Enabled = false;
                                timerInputBox.Dispose();
                                logic動作check = false;

                                DialogBoxOpen("原因不明エラー", "問題があるエラーではありません。再度実行してみてください。");
                            }
                        }
                        InputPanel.ResumeLayout();
                    }
                }
            }
        }
        /// <summary>
        /// Shows an OK box with an exclamation icon; the result is not used.
        /// </summary>
        public void DialogBoxOpen(string title, string details)
        {
        
            MessageBoxButtons buttons4 = MessageBoxButtons.OK;
            DialogResult result4;
            result4 = MessageBox.Show(details, title, buttons4, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            
        }

        /// <summary>
        /// Loads the selected entry into the editor and slides it in. Stored attribute codes map to
        /// combo positions 0 to 0, 1 to 1, 2 to 3, 4 to 4, 7 to 2 and 9 to 5, any other to 0;
        /// progress 25, 50, 75 and 100 map to 1 to 4, any other to 0. A period2 value checks
        /// zettaiCheck and replaces period1 in the picker. The editor is still hidden while
        /// zettaiCheck changes, so its handler leaves the attribute alone.
        /// </summary>
        private void detail詳細表示ロジックコア()
        {
            InputPanel.Location = new System.Drawing.Point(-240 * sizeritu,
                InputPanelY);
            System.Data.DataRow[] rows = null;
            rows = OR.SelectDatarow(ref BV, panelSID[selectpanelnumber]);
            if (rows.Length != 0)
            {
                sidlabelText = (int)rows[0]["SID"];
                NamaeTextBox.Text = rows[0]["Namae"].ToString();
                detailTextBox.Text = rows[0]["details"].ToString();
                int attribute = 0;
                if (rows[0]["attribute"].ToString() != "")
                {
                    attribute = Convert.ToInt16(rows[0]["attribute"]);
                }

                int iselect = 0;
                if (attribute == 0)
                {
                    iselect = 0;
                }
                else if (attribute == 1)
                {
                    iselect = 1;
                }
                else if (attribute == 2)
                {
                    iselect = 3;
                }
                else if (attribute == 4)
                {
                    iselect = 4;
                }
                else if (attribute == 7)
                {
                    iselect = 2;
                }
                else if (attribute == 9)
                {
                    iselect = 5;
                }
                attributecombo.SelectedIndex = iselect;
                int statusPget = 0;
                if (rows[0]["StatusP"].ToString() != "")
                {
                    statusPget = Convert.ToInt16(rows[0]["StatusP"].ToString());
                }
                int pickstatusp = 0;
                if (statusPget == 25)
                {
                    pickstatusp = 1;
                }
                else if (statusPget == 50)
                {
                    pickstatusp = 2;
                }
                else if (statusPget == 75)
                {
                    pickstatusp = 3;
                }
                else if (statusPget == 100)
                {
                    pickstatusp = 4;
                }

                StatusPcombo.SelectedIndex = pickstatusp;
                if (rows[0]["period1"].ToString() != "")
                {
                    period1Panel.Visible = true;
                    period1btn.Text = "期限なし";
                    dateTimePickerPeriod1.Value = (System.DateTime)rows[0]["period1"];
                    if (rows[0]["period2"].ToString() != "")
                    {
                        zettaiCheck.Checked = true;
                        dateTimePickerPeriod1.Value = (System.DateTime)rows[0]["period2"];
                    }
                    else
                    {
                        zettaiCheck.Checked = false;
                    }
                }
                else
                {
                    period1Panel.Visible = false;
                    period1btn.Text = "期限設定";
                    zettaiCheck.Checked = false;
                    dateTimePickerPeriod1.Value = System.DateTime.Today.Date;
                }
                InputBtnMenu.Text = "変更保存";
                deletebtn.Visible = true;
                if (sidlabelText.ToString() != "" || sidlabelText != -1)
                {
                    OR.LookUpSet(ref BV, sidlabelText);
                    // LookUpSet writes through SQL only; reload so that a delete or a drag that
                    // saves the cached rows next does not meet a stale row.
                    ObjectCubeDatatableSet();
                }
                InputMenuSet();
            }

        }



        /// <summary>
        /// Toggles the deadline controls. Hiding clears zettaiCheck and resets the date to today;
        /// with the editor shown, clearing zettaiCheck also sets the attribute to index 0 through
        /// its handler.
        /// </summary>
        private void periodpanel1VisibleChenge()
        {
            if (period1Panel.Visible == true)
            {
                period1Panel.Visible = false;
                this.period1btn.Text = "期限設定";
                this.zettaiCheck.Checked = false;
                this.dateTimePickerPeriod1.Value = System.DateTime.Today.Date;

            }
            else
            {
                period1Panel.Visible = true;
                //入力
                this.period1btn.Text = "期限なし";

            }
        }


        /// <summary>
        /// Decides what a release means. After a plain press on the already selected panel, a
        /// release within 20 px both ways opens the editor, and a stroke 100 px or more to the
        /// right within 60 px vertically swipes the panel away, or queues it while a swipe or gap
        /// closing runs. After a drag it works out the drop row and settles the panel back, swipes
        /// it, or in priority sort inserts it there. moveset always ends at 0.
        /// </summary>
        private void panelBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int result1, result2;
            result1 = 0;
            result2 = 0;
            // Found again here, since rows may have moved since the press.
            selectmoveRowsnumber = Array.IndexOf<int>(panelBoxRows, selectmovepanelnumber);
            if (mousemove動作チェック == 1 && roundCheck == false && kousokuidoCheck == false && biidoCheck == false)//通常の下付け指定
            {
                if (selectmovepanelnumber > -1 && selectmoveRowsnumber > -1)
                {
                    timerCursor停止処理();
                    // StartX - e.X is negative for a stroke to the right: press at 20 and release
                    // at 140 give -120. result2 is made positive below.
                    result1 = StartX - e.X;
                    result2 = StartY - e.Y;
                    if (result2 < 0)
                    {
                        result2 = result2 * -1;
                    }

                    if (logic動作check == false)
                    {

                        if (((-20 <= result1 && result1 <= 20) &&
                            (-20 <= result2 && result2 <= 20)) &&
                            (doubleclickcheck == 1))
                        {

                            if ((InputPanel.Visible == false) && (timerInputBox.Enabled == false))
                            {
                                detail詳細表示ロジック();
                                NamaeTextBox.Focus();
                            }
                            mouse動作初期化();
                        }
                        else if ((result1 <= -100 && result2 <= 60)
                            && (doubleclickcheck == 1)
                            && (selectpanelbiidonumber.Length == 0))
                        {
                            itijitoplabel = topLabel.Text;

                            if (timerPanelBoxClear.Enabled || timerPanelBoxtume.Enabled)
                            {
                                
                                if (panelBox[selectmovepanelnumber].Visible == true && select処理待ちpanelBox == -1)
                                {
                                    select処理待ちpanelBox = selectmovepanelnumber;

                                    timer処理待ち.Enabled = true;
                                }
                                mouse動作初期化();
                            }
                            else
                            {
                                if (panelBox[selectmovepanelnumber].Visible == true)
                                {

                                    panelboxPositionclearPanelID = selectmovepanelnumber;
                                    timerPanelBoxClear.Enabled = true;

                                }

                                mouse動作初期化();
                            }

                        }

                        else
                        {
                            mouse動作初期化();
                        }
                    }
                    else
                    {
                        // While busy, a swipe only re-arms a swipe already queued.
                        if (result1 <= -100 && result2 <= 60)
                        {

                            if (select処理待ちpanelBox != -1)
                            {
                                if (panelBox[select処理待ちpanelBox].Visible == true)
                                {

                                    timer処理待ち.Enabled = true;

                                }
                            }
                        }
                        mouse動作初期化();
                    }
                }
                else
                {

                    mouse動作初期化();
                }
            }
            //下付け指定終了

            else if (mousemove動作チェック == 2 && roundCheck == false && kousokuidoCheck == false && biidoCheck == false)//微移動の場合
            {

                mousemove動作チェック = 3;//バグチェック点
                if (selectmovepanelnumber > -1 && selectmoveRowsnumber > -1)
                {
                    timerCursor停止処理();
                    result1 = StartX - e.X;
                    result2 = StartY - e.Y;

                    if (result2 < 0)
                    {
                        result2 = result2 * -1;
                    }
                    //panelpanelBoxRows[selectmovepanelRows]の高さを測定 
                    if (!logic動作check && selectpanelbiidonumber.Length == 0)
                    {
                        int emergencyflag = 1;
                        // Drop row from the panel's top in list coordinates, rounded down; the
                        // remainder closeForward rounds it up when over half a row, unless the
                        // result is the row the panel started in. With 30 px rows, a top at 50
                        // gives row 1 and remainder 20, so row 2.
                        nowMoveRowsAgeID = (this.ObjectPanel.AutoScrollPosition.Y * -1 + panelBox[selectmovepanelnumber].Location.Y)
                                            / LocationPoint幅指定;
                        
                        int closeForward = this.ObjectPanel.AutoScrollPosition.Y * -1 + panelBox[selectmovepanelnumber].Location.Y
                                            - LocationPoint幅指定 * nowMoveRowsAgeID;
                        if (nowMoveRowsAgeID > -1)
                        {
                            if (nowMoveRowsAgeID != selectmoveRowsnumber)
                            {
                                if (closeForward > LocationPoint幅指定 / 2)
                                {
                                    nowMoveRowsAgeID++;
                                }
                            }
                        }
                        else
                        {
                            // A top above the list drops into row 0.
                            nowMoveRowsAgeID = 0;
                        }
                        // A second-tap drag that ends in its own row can still be a swipe, with a
                        // vertical limit of 30 * sizeritu.
                        if (doubleclickcheck == 1 && nowMoveRowsAgeID == selectmoveRowsnumber)
                        {
                            if ((result1 <= -100 && result2 <= 30 * sizeritu)
                                 && (selectpanelbiidonumber.Length == 0))
                            {

                                itijitoplabel = topLabel.Text;

                                if (timerPanelBoxClear.Enabled || timerPanelBoxtume.Enabled)
                                {
                                    
                                    if (panelBox[selectmovepanelnumber].Visible == true && select処理待ちpanelBox == -1)
                                    {
                                        select処理待ちpanelBox = selectmovepanelnumber;

                                        timer処理待ち.Enabled = true;
                                    }

                                    mouse動作初期化();

                                }
                                else
                                {
                                    if (panelBox[selectmovepanelnumber].Visible == true)
                                    {
                                        panelboxPositionclearPanelID = selectmovepanelnumber;
                                        timerPanelBoxClear.Enabled = true;

                                    }

                                    mouse動作初期化();

                                }
                            }
                            else
                            {
                                timerPanelBoxbiido実行();
                                mouse動作初期化();

                            }
                        }

                        else if (mindlevelmenuItem.Checked == true)
                        {
                                // Held during the shift; the same-row branch,
                                // akiariチェックでtimertume実行 or the end of gap closing clears it.
                                roundCheck = true;
                                if (nowMoveRowsAgeID == selectmoveRowsnumber)
                                {
                                    timerPanelBoxbiido実行();
                                    roundCheck = false;
                                    mouse動作初期化();


                                }
                                else if (nowMoveRowsAgeID <= -1)
                                {
                                    mouse動作初期化();
                                }
                                else if (nowMoveRowsAgeID >= BV.TAIMEIDV.Count)
                                {
                                    // Dropped below the last row: sent to the end with mindlevel
                                    // 0.
                                    panelboxnowMovePanelID = -1;
                                    emergencyflag = tume標準処理全体包含(emergencyflag, 0);
                                }
                                else
                                {

                                    // The row's occupant is displaced and the dragged entry takes
                                    // its place.
                                    panelboxnowMovePanelID = panelBoxRows[nowMoveRowsAgeID];
                                    emergencyflag = tume標準処理全体包含(emergencyflag, 0);


                                }

                        }

                        else
                        {
                            // Other sorts have no drop: the panel settles back into its row.
                            nowMoveRowsAgeID = selectmoveRowsnumber;
                            timerPanelBoxbiido実行();
                            mouse動作初期化();

                        }
                        emergencyflag = 1;
                    }
                    else
                    {

                        //panelBox biidoは完了か処理待ちのときのみ移動するように変更。
                        if (result1 <= -100 && result2 <= 30 * sizeritu)
                        {

                            if (select処理待ちpanelBox != -1)
                            {
                                if (panelBox[select処理待ちpanelBox].Visible == true)
                                {

                                    timer処理待ち.Enabled = true;
                                }
                                else
                                {
                                    timerPanelBoxbiido実行();
                                }
                            }
                            else
                            {
                                timerPanelBoxbiido実行();
                            }
                        }
                        else
                        {
                            timerPanelBoxbiido実行();
                        }
                        mouse動作初期化();
                    }
                }
                else
                {
                    mouse動作初期化();
                }
            }
            //微移動閉まり

            else
            {
                // Releases without a press state: roundCheck is cleared only when no gap closing
                // or settle runs, and any listed panel settles.
                if (!(timerPanelBoxtume.Enabled) && !(timerPanelBoxbiido.Enabled))
                {
                    roundCheck = false;
                }
                timerPanelBoxbiido実行();
                mouse動作初期化();
            }
            moveset = 0;

        }

        private void topPanel_DoubleClick(object sender, System.EventArgs e)
        {
            if (this.ControlPanel.Visible)
            {
                this.ControlPanel.Visible = false;
                if (this.InputPanel.Visible)
                    return;
            }
            else
            {
                this.ControlPanel.Visible = true;
            }
        }



        /// <summary>
        /// Deletes the entry loaded in the editor after confirming by name. The "削除中" label tells
        /// MyClockClear to skip the mindlevel decrement; the selected panel is swiped off and the
        /// editor closed.
        /// </summary>
        private void deletebtn_Click(object sender, System.EventArgs e)
        {
            if (sidlabelText.ToString() != "" || sidlabelText != -1)
            {

                if (MessageBox.Show(("『" + NamaeTextBox.Text + "』を削除します。"),
                    ("情報の削除"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    itijitoplabel = topLabel.Text;
                    topLabel.Text = "削除中";
                    topLabel.Refresh();
                    OR.DeletefromDataset(ref BV, sidlabelText);

                    panelboxPositionclearPanelID = selectpanelnumber;
                    timerPanelBoxClear.Enabled = true;
                    mainMenuSet();
                    InputPanel初期化();
                }
            }
        }

        private void Allbtn_Click(object sender, System.EventArgs e)
        {
            if (logic動作check == false)
            {

                if (roundCheck == false)
                {
                    this.TaskOnlyItem.Checked = true;
                    BV.ftaskDBUpdate(1);
                    this.enjoytaskmenuItem.Checked = true;
                    BV.fenjoyDBUpdate(1);
                    this.InfoOnlyMenuItem.Checked = true;
                    BV.finfoDBUpdate(1);
                    this.ZettaiItemmenu.Checked = true;
                    BV.fzettaiDBUpdate(1);
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                    ControlPanel非表示処理();
                    timerPanelBox入ってくるロジック();
                }
            }
        }

        /// <summary>
        /// The enjoyment category alone.
        /// </summary>
        private void enjoybtn_Click(object sender, System.EventArgs e)
        {
            if (logic動作check == false)
            {

                if (roundCheck == false)
                {

                    enjoytaskmenuItem.Checked = true;
                    BV.fenjoyDBUpdate(1);
                    InfoOnlyMenuItem.Checked = false;
                    BV.finfoDBUpdate(0);
                    TaskOnlyItem.Checked = false;
                    BV.ftaskDBUpdate(0);
                    ZettaiItemmenu.Checked = false;
                    BV.fzettaiDBUpdate(0);
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                    ControlPanel非表示処理();
                    timerPanelBox入ってくるロジック();
                }
            }
        }

        /// <summary>
        /// Update-date sort. Choosing it while checked only re-filters; otherwise it unchecks the
        /// other two and passes 1 to BV.sort順DBUpdate, the code SettingRead reads back.
        /// </summary>
        private void UpdatedatemenuItem_Click(object sender, System.EventArgs e)
        {
            if (UpdatedatemenuItem.Checked == true)
            {

                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
                toppictureBox1.Visible = true;
                toppictureBox2.Visible = false;
            }
            else
            {
                toppictureBox1.Visible = true;
                toppictureBox2.Visible = false;
                toppicpictureBoxperiod.Visible = false;
                this.period1to2menuItem.Checked = false;
                this.UpdatedatemenuItem.Checked = true;
                this.mindlevelmenuItem.Checked = false;
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
                BV.sort順DBUpdate(1);
            }
            timerPanelBox入ってくるロジック();
        }

        /// <summary>
        /// Priority sort, code 3, the only sort in which panels can be dragged.
        /// </summary>
        private void mindlevelmenuItem_Click(object sender, System.EventArgs e)
        {
            if (mindlevelmenuItem.Checked == true)
            {

                Checkソートフィルター();
                toppictureBox1.Visible = true;
                toppictureBox2.Visible = false;
                sortChangeによるDV数変更と並びかえ対応();
            }
            else
            {
                this.period1to2menuItem.Checked = false;
                this.UpdatedatemenuItem.Checked = false;
                this.mindlevelmenuItem.Checked = true;
                BV.sort順DBUpdate(3);
                toppictureBox1.Visible = false;
                toppictureBox2.Visible = true;
                toppicpictureBoxperiod.Visible = false;
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
            }
            timerPanelBox入ってくるロジック();

        }

        /// <summary>
        /// Deadline sort, code 2; it also clears the no-deadline filter, passing 0 for it.
        /// </summary>
        private void period1to2menuItem_Click(object sender, System.EventArgs e)
        {
            if (period1to2menuItem.Checked == true)
            {
                toppictureBox1.Visible = true;
                toppictureBox2.Visible = false;
                NotPeriod1menuItem.Checked = false;
                BV.fperiodDBUpdate(0);
                this.period1to2menuItem.Checked = true;
                this.UpdatedatemenuItem.Checked = false;
                this.mindlevelmenuItem.Checked = false;
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
            }
            else
            {
                toppictureBox1.Visible = false;
                toppictureBox2.Visible = false;
                toppicpictureBoxperiod.Visible = true;
                NotPeriod1menuItem.Checked = false;
                this.period1to2menuItem.Checked = true;
                BV.sort順DBUpdate(2);
                this.UpdatedatemenuItem.Checked = false;
                this.mindlevelmenuItem.Checked = false;
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
            }
            timerPanelBox入ってくるロジック();

        }

        /// <summary>
        /// While the details box has focus the attribute panel is hidden and the box takes the
        /// editor's height less the name box: a 320 px editor and a 21 px name box give 299.
        /// </summary>
        private void detailTextBox_GotFocus(object sender, System.EventArgs e)
        {
            zokuseiPanel.Visible = false;
            int s = this.InputPanel.Size.Height;

            detailTextBox.Height = s - NamaeTextBox.Height;
        }

        /// <summary>
        /// Back to the orientation's height, with the attribute panel shown again.
        /// </summary>
        private void detailTextBox_LostFocus(object sender, System.EventArgs e)
        {
            if (tateCheck)
            {
                detailTextBox.Height = 140 * sizeritu;
            }
            else
            {
                detailTextBox.Size = new System.Drawing.Size(this.Size.Width, 30 * sizeritu);
            }
            zokuseiPanel.Visible = true;
        }

        /// <summary>
        /// Toggles the information filter; turning it on clears the other three categories.
        /// </summary>
        private void InfoOnlyMenuItem_Click(object sender, System.EventArgs e)
        {
            if (InfoOnlyMenuItem.Checked)
            {
                InfoOnlyMenuItem.Checked = false;
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
                BV.finfoDBUpdate(0);

            }
            else
            {
                this.ZettaiItemmenu.Checked = false;
                BV.fzettaiDBUpdate(0);
                TaskOnlyItem.Checked = false;
                BV.ftaskDBUpdate(0);
                InfoOnlyMenuItem.Checked = true;
                this.enjoytaskmenuItem.Checked = false;
                BV.fenjoyDBUpdate(0);
                BV.finfoDBUpdate(1);
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
            }
            timerPanelBox入ってくるロジック();

        }

        private void panel1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mouseX = e.X;
            mouseY = e.Y;
        }

        /// <summary>
        /// The busy flag set here is cleared when the slide-in started at the end finishes, at once
        /// for an empty view.
        /// </summary>
        private void enjoytaskmenuItem_Click(object sender, System.EventArgs e)
        {

            if (logic動作check == false)
            {
                logic動作check = true;
                if (enjoytaskmenuItem.Checked == true)
                {
                    this.enjoytaskmenuItem.Checked = false;
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                    BV.fenjoyDBUpdate(0);
                }
                else
                {

                    InfoOnlyMenuItem.Checked = false;
                    BV.finfoDBUpdate(0);
                    TaskOnlyItem.Checked = false;
                    BV.ftaskDBUpdate(0);
                    enjoytaskmenuItem.Checked = true;
                    ZettaiItemmenu.Checked = false;
                    BV.fzettaiDBUpdate(0);
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                    BV.fenjoyDBUpdate(1);
                }
                timerPanelBox入ってくるロジック();
            }

        }

        /// <summary>
        /// Toggles the no-deadline filter, passing 0 or 1, with the same busy handling as
        /// enjoytaskmenuItem_Click.
        /// </summary>
        private void NotPeriod1menuItem_Click(object sender, System.EventArgs e)
        {
            if (logic動作check == false)
            {
                logic動作check = true;
                if (NotPeriod1menuItem.Checked == true)
                {
                    NotPeriod1menuItem.Checked = false;
                    BV.fperiodDBUpdate(0);
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                }
                else
                {
                    NotPeriod1menuItem.Checked = true;
                    BV.fperiodDBUpdate(1);
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                }
                timerPanelBox入ってくるロジック();
            }

        }

        /// <summary>
        /// Only-completed: on clears hide-completed and passes 2, off passes 0.
        /// </summary>
        private void OnlyCompletemenuItem_Click(object sender, System.EventArgs e)
        {
            if (OnlyCompletemenuItem.Checked)
            {
                OnlyCompletemenuItem.Checked = false;
                BV.fcompleteDBUpdate(0);

            }
            else
            {
                OnlyCompletemenuItem.Checked = true;
                CompleteTaskItem.Checked = false;
                BV.fcompleteDBUpdate(2);
            }

            Checkソートフィルター();
            sortChangeによるDV数変更と並びかえ対応();
            timerPanelBox入ってくるロジック();
        }


        /// <summary>
        /// Tasks and must-do items together; it also runs BV.datasetdropDV on ObjectCube before
        /// filtering.
        /// </summary>
        private void todobtn_Click(object sender, System.EventArgs e)
        {
            if (logic動作check == false)
            {

                if (roundCheck == false)
                {
                    enjoytaskmenuItem.Checked = false;
                    BV.fenjoyDBUpdate(0);
                    InfoOnlyMenuItem.Checked = false;
                    BV.finfoDBUpdate(0);
                    TaskOnlyItem.Checked = true;
                    BV.ftaskDBUpdate(1);
                    ZettaiItemmenu.Checked = true;
                    BV.fzettaiDBUpdate(1);
                    BV.datasetdropDV("ObjectCube", "ObjectCube");
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                    ControlPanel非表示処理();
                    timerPanelBox入ってくるロジック();
                }
            }

        }

        /// <summary>
        /// The information category alone; it sets the busy flag, which ControlPanel非表示処理 clears.
        /// </summary>
        private void infobtn_Click(object sender, System.EventArgs e)
        {
            if (logic動作check == false)
            {
                if (roundCheck == false)
                {
                    logic動作check = true;

                    enjoytaskmenuItem.Checked = false;
                    BV.fenjoyDBUpdate(0);
                    InfoOnlyMenuItem.Checked = true;
                    BV.finfoDBUpdate(1);
                    TaskOnlyItem.Checked = false;
                    BV.ftaskDBUpdate(0);
                    ZettaiItemmenu.Checked = false;
                    BV.fzettaiDBUpdate(0);
                    Checkソートフィルター();
                    sortChangeによるDV数変更と並びかえ対応();
                    ControlPanel非表示処理();
                    timerPanelBox入ってくるロジック();
                }
            }
        }

        private void toppictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (logic動作check == false)
            {

                logic動作check = true;
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
                timerPanelBox入ってくるロジック();
                ControlPanel非表示処理();
            }

        }

        /// <summary>
        /// While the editor is shown, checking the must-do deadline sets the attribute to index 4
        /// and unchecking sets it to 0.
        /// </summary>
        private void zettaiCheck_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (InputPanel.Visible == true)
            {

                if (zettaiCheck.Checked)
                {
                    attributecombo.SelectedIndex = 4;
                }
                else
                {
                    attributecombo.SelectedIndex = 0;
                }
            }

        }

        /// <summary>
        /// Runs BV.dataChange on ObjectCube as the form closes, including through the "終了" menu
        /// item.
        /// </summary>
        private void InfoBoxPanelForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            BV.dataChange("ObjectCube", "ObjectCube");
        }

        private void SaveMenuItem_Click(object sender, System.EventArgs e)
        {
            BV.dataChange("ObjectCube", "ObjectCube");
        }

        /// <summary>
        /// A tap on the list background stops the scroll animation.
        /// </summary>
        private void ObjectPanel_Click(object sender, System.EventArgs e)
        {
            timerCursor停止処理();
        }

        /// <summary>
        /// Close raises Closing, which runs InfoBoxPanelForm_Closing.
        /// </summary>
        private void SaveandCloseItemmenu_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Toggles the must-do filter; turning it on clears the other three categories.
        /// </summary>
        private void ZettaiItemmenu_Click(object sender, System.EventArgs e)
        {

            if (this.ZettaiItemmenu.Checked)
            {
                this.ZettaiItemmenu.Checked = false;
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
                timerPanelBox入ってくるロジック();
                BV.fzettaiDBUpdate(0);

            }
            else
            {
                ZettaiItemmenu.Checked = true;
                InfoOnlyMenuItem.Checked = false;
                BV.finfoDBUpdate(0);
                enjoytaskmenuItem.Checked = false;
                BV.fenjoyDBUpdate(0);
                TaskOnlyItem.Checked = false;
                BV.ftaskDBUpdate(0);
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
                timerPanelBox入ってくるロジック();
                BV.fzettaiDBUpdate(1);
            }
        }

        /// <summary>
        /// Shows the must-do category alone and hides the control panel.
        /// </summary>
        private void zettaibtn_Click(object sender, System.EventArgs e)
        {
            ZettaiItemmenu.Checked = true;
            BV.fzettaiDBUpdate(1);
            InfoOnlyMenuItem.Checked = false;
            BV.finfoDBUpdate(0);
            enjoytaskmenuItem.Checked = false;
            BV.fenjoyDBUpdate(0);
            TaskOnlyItem.Checked = false;
            BV.ftaskDBUpdate(0);
            Checkソートフィルター();
            sortChangeによるDV数変更と並びかえ対応();
            ControlPanel非表示処理();
            timerPanelBox入ってくるロジック();
        }

        private void Inputmenu表示_Click(object sender, System.EventArgs e)
        {
            Input新規登録画面表示();
        }

        private void InputContext_Click(object sender, System.EventArgs e)
        {
            Input新規登録画面表示();
        }

       private void menuItemComplete_Click(object sender, System.EventArgs e)
        {
            completeorNotcomplete処理fromSelectPanelnumber();
        }

        /// <summary>
        /// Deletes the selected entry from the context menu after confirming by its stored name,
        /// then swipes its panel away; "削除中" keeps MyClockClear from lowering its mindlevel.
        /// </summary>
        private void menuItemDelete_Click(object sender, System.EventArgs e)
        {
            if (selectpanelnumber != -1)
            {
                System.Data.DataRow[] rows = null;
                rows = OR.SelectDatarow(ref BV, panelSID[selectpanelnumber]);
                if (rows.Length != 0)
                {

                    if (MessageBox.Show(("『" + rows[0]["Namae"].ToString() + "』を削除します。"),
                        ("情報の削除"),
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        itijitoplabel = topLabel.Text;

                        topLabel.Text = "削除中";
                        topLabel.Refresh();
                        int selected = panelSID[selectpanelnumber];
                        OR.DeletefromDataset(ref BV, selected);

                        panelboxPositionclearPanelID = selectpanelnumber;
                        timerPanelBoxClear.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Swipes the selected panel away unless rows are being rewritten; it returns only through
        /// hajikihyoujimenuItem_Click.
        /// </summary>
        private void menuItemHajiki_Click(object sender, System.EventArgs e)
        {
            if (roundCheck == false)
            {
                panelboxPositionclearPanelID = selectpanelnumber;
                timerPanelBoxClear.Enabled = true;
            }

        }

        /// <summary>
        /// Makes the selected entry top priority: it displaces row 0's panel, takes that entry's
        /// mindlevel plus one, and in priority sort moves fast to row 0. The 0 passed is
        /// overwritten in tume標準処理core.
        /// </summary>
        private void menuItemmindlevelTop_Click(object sender, System.EventArgs e)
        {
            if (selectpanelnumber >= 0)
            {
                panelboxnowMovePanelID = panelBoxRows[0];
                selectmovepanelnumber = selectpanelnumber;
                selectmoveRowsnumber = Array.IndexOf<int>(panelBoxRows, selectmovepanelnumber);
                int emergencyflag = 0;
                emergencyflag = tume標準処理全体包含(emergencyflag, 1);

            }
        }

        private void menuItemdetailView_Click(object sender, System.EventArgs e)
        {
            detail詳細表示ロジック();
            NamaeTextBox.Focus();
        }

        /// <summary>
        /// Sends the selected entry to the end with mindlevel 0; -1 as the displaced panel selects
        /// that path.
        /// </summary>
        private void menuItemmindlevel0_Click(object sender, System.EventArgs e)
        {
            if (selectpanelnumber >= 0)
            {
                panelboxnowMovePanelID = -1;
                selectmovepanelnumber = selectpanelnumber;
                selectmoveRowsnumber = Array.IndexOf<int>(panelBoxRows, selectmovepanelnumber);
                int emergencyflag = 1;
                emergencyflag = tume標準処理全体包含(emergencyflag, 1);
            }
        }

        /// <summary>
        /// Filter first, since it stops the animations; then every swipe flag is cleared so the
        /// rebuild places those panels again.
        /// </summary>
        private void hajikihyoujimenuItem_Click(object sender, System.EventArgs e)
        {
            Checkソートフィルター();
            for (int i = 0; i < hajikiflag.Length; i++)
            {
                hajikiflag[i] = false;
            }
            sortChangeによるDV数変更と並びかえ対応();
            timerPanelBox入ってくるロジック();
        }

        /// <summary>
        /// Toggles hiding held entries, passing 0 or 1.
        /// </summary>
        private void horyutask_Click(object sender, System.EventArgs e)
        {
            if (horyutask.Checked == true)
            {
                horyutask.Checked = false;
                BV.fhoryueDBUpdate(0);
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
            }
            else
            {
                horyutask.Checked = true;
                BV.fhoryueDBUpdate(1);
                Checkソートフィルター();
                sortChangeによるDV数変更と並びかえ対応();
            }
            timerPanelBox入ってくるロジック();
        }

        /// <summary>
        /// Toggles the panels' second line between details and deadline, passing 0 or 1, the
        /// vdetail value SettingRead reads, and rewrites every panel.
        /// </summary>
        private void periodcheck_Click(object sender, System.EventArgs e)
        {
            if (periodcheck.Checked == true)
            {
                periodcheck.Checked = false;
                BV.vdetailDBUpdate(0);
                detail表示を期限か詳細一斉変更();
            }
            else
            {
                periodcheck.Checked = true;
                BV.vdetailDBUpdate(1);
                detail表示を期限か詳細一斉変更();
            }
        }

        /// <summary>
        /// Process.Start with an address asks the shell to open it.
        /// </summary>
        private void menuItem5_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("http://www.taskapp.example/2008/", null);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono on Linux has no shell handler for an address with a path: hand it to the
                // desktop's URL opener.
                Process.Start("xdg-open", "http://www.taskapp.example/2008/");
            }
        }


    }
}
