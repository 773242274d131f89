/*
 * Runs a tray-resident launcher window: on Load it reads commands and two option files from XML
 * beside the executable, then filters the commands as the user types in filterListBox1 and runs
 * the single selected one with default, most recent or freshly entered arguments. The commands
 * collection is the shared state behind the list: its Updated event resets the list box source,
 * and the selected Command feeds the name label and the information panel. Closing, minimizing and
 * losing focus only hide the window, while the enabledChangeMainWindowVisible flag keeps it
 * visible during dialogs. Commands and options are written back only when the user exits or the
 * session ends.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Velnelia.Collections.Generic;
using Velnelia.Collections.Specialized;
using Velnelia.Diagnostics;
using Velnelia.Windows.Forms;
using Velnelia.Xml.Serialization;
using Yaowi.Common.Serialization;

namespace CommandTagLauncher
{
    /// <summary>
    /// メインフォーム
    /// </summary>
    public partial class FormMain : Form
    {
        /// <summary>
        /// 共通オプションファイル名
        /// </summary>
        private readonly string commonOptionsFileName = Path.Combine(Application.StartupPath, "CommonOptions.xml");

        /// <summary>
        /// 表示オプションファイル名
        /// </summary>
        private readonly string viewOptionsFileName = Path.Combine(Application.StartupPath, "ViewOptions.xml");

        /// <summary>
        /// コマンドファイル名
        /// </summary>
        private readonly string commandsFileName = Path.Combine(Application.StartupPath, "Commands.xml");

        /// <summary>
        /// ヘルパー
        /// </summary>
        private Helper helper;

        /// <summary>
        /// 引数入力フォーム
        /// </summary>
        private InputArgumentsForm inputArgumentsForm;

        /// <summary>
        /// ロードされたときに非表示にするかどうか
        /// </summary>
        private bool hideWhenLoaded;

        /// <summary>
        /// アイテムを削除する前に確認するかどうか
        /// </summary>
        private bool confirmWhenRemovingItems;

        /// <summary>
        /// 引数履歴をクリアする前に確認するかどうか
        /// </summary>
        private bool confirmWhenClearArgumentsHistory;

        /// <summary>
        /// 実行キー
        /// </summary>
        private Keys executeKey;

        /// <summary>
        /// 引数を入力して実行するキー
        /// </summary>
        private Keys executeWithInputArgumentsKey;

        /// <summary>
        /// 最新使用の引数を使用して実行するキー
        /// </summary>
        private Keys executeWithMostRecentUsedArgumentsKey;

        /// <summary>
        /// 最後の式を削除するキー
        /// </summary>
        private Keys removeLastExpressionKey = Keys.Back | Keys.Shift;

        /// <summary>
        /// メインウィンドウの表示を切り替えることができるかどうか
        /// </summary>
        private bool enabledChangeMainWindowVisible = true;

        /// <summary>
        /// 改行文字列
        /// </summary>
        private string newLine = "\r\n";

        /// <summary>
        /// ディープシリアライザ
        /// </summary>
        private Yaowi.Common.Serialization.XmlSerializer deepSerializer = new Yaowi.Common.Serialization.XmlSerializer();

        /// <summary>
        /// コマンド集合
        /// </summary>
        private Commands commands;

        /// <summary>
        /// フィルタリストボックスにフォーカスするキー
        /// </summary>
        private Keys focusToFilterListBox1Key = Keys.F | Keys.Control;

        /// <summary>
        /// アプリケーションを終了したかどうか
        /// </summary>
        private bool exitFromUser;

        /// <summary>
        /// システムがシャットダウンされるかどうか
        /// </summary>
        private bool systemShutDown;

        /// <summary>
        /// 編集対象コマンド
        /// </summary>
        private Command editTarget;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FormMain()
        {
            // All file loading is deferred to FormMain_Load through Initialize, so the constructor
            // only builds controls and fields such as commands and helper stay null until Load
            // runs.
            InitializeComponent();
        }

        /// <summary>
        /// FormMainがロードされるときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void FormMain_Load(object sender, EventArgs e)
        {
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Order matters: helper and inputArgumentsForm must exist before LoadOptions, because
            // ApplyFromViewOptions calls inputArgumentsForm.SetView, and a search checkbox changed
            // there re-runs matching, which raises MatchedItemsUpdating into helper.
            helper = new Helper();
            inputArgumentsForm = new InputArgumentsForm();

            // LoadCommands must precede LoadOptions and InitializeFilterListBox1:
            // ApplyFromCommonOptions calls commands.SetArgumentsHistoryMaxCount and
            // UpdateFilterListBoxSource calls commands.ToArray, and both fail with a
            // NullReferenceException while commands is still null.
            LoadCommands();
            LoadOptions();
            InitializeFilterListBox1();
        }

        /// <summary>
        /// フィルタリストボックス1を初期化
        /// </summary>
        private void InitializeFilterListBox1()
        {
            UpdateFilterListBoxSource();
            // ItemComparer decides the order of matched items, and the first of them is the one
            // MatchedItemsUpdated selects and the execute keys act on while typing.
            filterListBox1.SetMatchedItemsSorter(new ItemComparer());
            // The predicate is attached only here, after options were applied; the designer leaves
            // IsMatchedItem null until then.
            filterListBox1.IsMatchedItem = IsMatchedItem;
        }

        /// <summary>
        /// フィルタリストボックスソースを更新
        /// </summary>
        private void UpdateFilterListBoxSource()
        {
            // Passes an array snapshot, so later changes to commands appear only after this method
            // runs again, which Commands_Updated does on every update.
            filterListBox1.SetSource(commands.ToArray());
        }

        /// <summary>
        /// コマンド集合を取得または設定
        /// </summary>
        public Commands Commands
        {
            get
            {
                return commands;
            }
            set
            {
                // Assigning here replaces the field only; it neither subscribes Commands_Updated
                // nor resets the list box source, both of which LoadCommands and
                // UpdateFilterListBoxSource take care of.
                commands = value;
            }
        }

        /// <summary>
        /// オプションを読み込む
        /// </summary>
        private void LoadOptions()
        {
            // Common options are applied before view options; they come from separate files, and a
            // missing file yields defaults for its own part only.
            LoadCommonOptions();
            LoadViewOptions();
        }

        /// <summary>
        /// 共通オプションを読み込む
        /// </summary>
        private void LoadCommonOptions()
        {
            CommonOptions commonOptions = LoadCommonOptionsFromFile(commonOptionsFileName);
            ApplyFromCommonOptions(commonOptions);
        }

        /// <summary>
        /// 指定した共通オプションを反映
        /// </summary>
        /// <param name="options">反映する共通オプション</param>
        private void ApplyFromCommonOptions(CommonOptions options)
        {
            // Both hot key components have RegisterHotKeyFailed wired to the shared
            // RegisterHotKeyFailed handler below, and the toggle key's HotKeyChanged refreshes the
            // tray tooltip text.
            systemHotKeyToggleMainWindowVisible.HotKey = options.ToggleMainWindowVisibleKey;
            systemHotKeyCaptureCurrentProgram.HotKey = options.CaptureCurrentProgramKey;
            // These three keys are compared with the full KeyData in KeysCheckAndExecute, so each
            // value includes its modifier flags; Keys.Enter and Keys.Enter | Keys.Shift count as
            // different keys.
            executeKey = options.ExecuteKey;
            executeWithInputArgumentsKey = options.ExecuteWithInputArgumentsKey;
            executeWithMostRecentUsedArgumentsKey = options.ExecuteWithMostRecentUsedArgumentsKey;
            hideWhenLoaded = options.HideWhenLoaded;
            confirmWhenRemovingItems = options.ConfirmWhenRemovingItems;
            confirmWhenClearArgumentsHistory = options.ConfirmWhenClearArgumentsHistory;
            // Needs commands to be loaded already; the limit is read back through
            // GetArgumentsHistoryMaxCount whenever options are saved or opened for editing.
            commands.SetArgumentsHistoryMaxCount(options.CommandsArgumentsHistoryMaxCount);
            // Setting Checked raises CheckedChanged only when the value differs, and the handler
            // then refocuses the filter box and re-runs matching under the new setting.
            checkBoxInitialSearch.Checked = options.InitialSearch;
            checkBoxRomajiMatching.Checked = options.RomajiMatching;
            // TopMost is kept on the form itself; the View menu check mark reads it back when the
            // menu paints.
            this.TopMost = options.TopMost;
            filterListBox1.MaxShowItemsCount = options.MaxShowItemsCount;
        }

        /// <summary>
        /// 指定したファイルから共通オプションを読み込む
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>共通オプション</returns>
        private CommonOptions LoadCommonOptionsFromFile(string fileName)
        {
            // A missing file yields default options, but deserialization errors are not caught
            // here and propagate out of FormMain_Load. Reading uses SimpleXmlSerializer with UTF-8
            // while SaveCommonOptions writes through CommonOptionsSerializer, so a change to the
            // file layout has to be made on both sides.
            if (File.Exists(fileName))
            {
                return SimpleXmlSerializer.Deserialize<CommonOptions>(fileName, Encoding.UTF8);
            }
            else
            {
                return new CommonOptions();
            }
        }

        /// <summary>
        /// 表示オプションを読み込む
        /// </summary>
        private void LoadViewOptions()
        {
            ViewOptions viewOptions = LoadViewOptionsFromFile();
            ApplyFromViewOptions(viewOptions);
        }

        /// <summary>
        /// 指定した表示オプションを反映
        /// </summary>
        /// <param name="viewOptions">反映する表示オプション</param>
        private void ApplyFromViewOptions(ViewOptions viewOptions)
        {
            // One font is shared by the list, the label, the information box and the arguments
            // dialog, and the list colours double as the information box colours;
            // CreateViewOptions reads only filterListBox1 back, so that control is the reference
            // for these values.
            filterListBox1.Font = viewOptions.Font;
            labelSelectedItemName.Font = viewOptions.Font;
            textBoxInformation.Font = viewOptions.Font;
            filterListBox1.TextBackColor = viewOptions.TextBackColor;
            filterListBox1.TextForeColor = viewOptions.TextForeColor;
            textBoxInformation.BackColor = viewOptions.TextBackColor;
            textBoxInformation.ForeColor = viewOptions.TextForeColor;
            inputArgumentsForm.SetView(viewOptions.Font, viewOptions.TextBackColor, viewOptions.TextForeColor);
            // Panel2 holds the information text box; collapsing it gives the whole width to the
            // filter list.
            splitContainer1.Panel2Collapsed = viewOptions.InformationPanelCollapsed;
        }

        /// <summary>
        /// ファイルから表示オプションを読み込む
        /// </summary>
        /// <returns>表示オプション</returns>
        private ViewOptions LoadViewOptionsFromFile()
        {
            // Unlike common options, a file that exists but fails to load falls back to defaults
            // inside DoLoadViewOptionsFromFile instead of propagating.
            if (File.Exists(viewOptionsFileName))
            {
                return DoLoadViewOptionsFromFile(viewOptionsFileName);
            }
            else
            {
                return new ViewOptions();
            }
        }

        /// <summary>
        /// ファイルから表示オプションを読み込む
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <returns>表示オプション</returns>
        private ViewOptions DoLoadViewOptionsFromFile(string fileName)
        {
            try
            {
                XmlDeserializer xmlDeserializer = new XmlDeserializer();
                // The file is written by deepSerializer in SaveViewOptions and read back here with
                // XmlDeserializer; the cast expects a ViewOptions root object, and any exception,
                // a failed cast included, yields default view options.
                return (ViewOptions)xmlDeserializer.Deserialize(fileName);
            }
            catch (Exception)
            {
                return new ViewOptions();
            }
        }

        /// <summary>
        /// コマンドを読み込む
        /// </summary>
        private void LoadCommands()
        {
            // A missing Commands.xml starts an empty collection; a load error is not caught and
            // propagates out of FormMain_Load.
            if (File.Exists(commandsFileName))
            {
                commands = CommandsSerializer.Load(commandsFileName);
            }
            else
            {
                commands = new Commands();
            }

            // This subscription is the only path by which later additions, removals and edits
            // reach the list box, so any Commands instance held in the field needs it.
            commands.Updated += Commands_Updated;
        }

        /// <summary>
        /// コマンドが更新されるときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void Commands_Updated(object sender, UpdatedEventArgs e)
        {
            // Rebuilds the list box source from the whole collection on every update rather than
            // patching single items.
            UpdateFilterListBoxSource();
        }

        /// <summary>
        /// ファイルを保存
        /// </summary>
        private void SaveFiles()
        {
            // Called only from TearDown, so commands, options edited in dialogs and view state
            // reach disk only when the application really exits.
            SaveCommands();
            SaveOptions();
        }

        /// <summary>
        /// コマンドを保存
        /// </summary>
        private void SaveCommands()
        {
            CommandsSerializer.Save(commands, commandsFileName);
        }

        /// <summary>
        /// オプションを保存
        /// </summary>
        private void SaveOptions()
        {
            SaveCommonOptions();
            SaveViewOptions();
        }

        /// <summary>
        /// 表示オプションを保存
        /// </summary>
        private void SaveViewOptions()
        {
            ViewOptions viewOptions = CreateViewOptions();
            deepSerializer.Serialize(viewOptions, viewOptionsFileName);
        }

        /// <summary>
        /// 表示オプションを生成
        /// </summary>
        /// <returns>表示オプション</returns>
        private ViewOptions CreateViewOptions()
        {
            // Built from live controls rather than a stored copy, so state changed through the
            // menus, such as the information panel and top-most, is included; filterListBox1's
            // font and colours stand for every control styled in ApplyFromViewOptions.
            ViewOptions viewOptions = new ViewOptions();
            viewOptions.Font = filterListBox1.Font;
            viewOptions.TextBackColor = filterListBox1.TextBackColor;
            viewOptions.TextForeColor = filterListBox1.TextForeColor;
            viewOptions.InformationPanelCollapsed = splitContainer1.Panel2Collapsed;

            return viewOptions;
        }

        /// <summary>
        /// 共通オプションを保存
        /// </summary>
        private void SaveCommonOptions()
        {
            CommonOptions commonOptions = CreateCommonOptions();
            CommonOptionsSerializer.Save(commonOptions, commonOptionsFileName);
        }

        /// <summary>
        /// 共通オプションを生成
        /// </summary>
        /// <returns>共通オプション</returns>
        private CommonOptions CreateCommonOptions()
        {
            // Snapshots the settings in effect now; used both for saving at exit and as the
            // starting values of the options dialog, so the dialog opens with the live settings,
            // not with what is on disk.
            CommonOptions options = new CommonOptions();
            options.ToggleMainWindowVisibleKey = systemHotKeyToggleMainWindowVisible.HotKey;
            options.CaptureCurrentProgramKey = systemHotKeyCaptureCurrentProgram.HotKey;
            options.ExecuteKey = executeKey;
            options.ExecuteWithInputArgumentsKey = executeWithInputArgumentsKey;
            options.ExecuteWithMostRecentUsedArgumentsKey = executeWithMostRecentUsedArgumentsKey;
            options.HideWhenLoaded = hideWhenLoaded;
            options.CommandsArgumentsHistoryMaxCount = commands.GetArgumentsHistoryMaxCount();
            options.ConfirmWhenRemovingItems = confirmWhenRemovingItems;
            options.ConfirmWhenClearArgumentsHistory = confirmWhenClearArgumentsHistory;
            options.InitialSearch = checkBoxInitialSearch.Checked;
            options.RomajiMatching = checkBoxRomajiMatching.Checked;
            options.TopMost = this.TopMost;
            options.MaxShowItemsCount = filterListBox1.MaxShowItemsCount;

            return options;
        }

        /// <summary>
        /// フィルタリストボックス1のアイテムを更新するときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void filterListBox1_MatchedItemsUpdating(object sender, EventArgs e)
        {
            // Runs before the list box evaluates items, handing the current filter text and both
            // search modes to helper once per update so that IsMatchedItem can test each item
            // against them.
            helper.PrepareIsMatchedItemArguments(filterListBox1.FilterText, checkBoxInitialSearch.Checked, checkBoxRomajiMatching.Checked);
        }

        /// <summary>
        /// マッチしたアイテムであるかどうかを取得
        /// </summary>
        /// <param name="item">アイテム</param>
        /// <returns>表示対象かどうか</returns>
        private bool IsMatchedItem(object item)
        {
            // With an empty filter every item is rejected, so an empty filter matches no item at
            // all.
            if (filterListBox1.FilterText == string.Empty)
            {
                return false;
            }

            // The cast relies on the source set in UpdateFilterListBoxSource holding only Command
            // objects.
            Command target = (Command)item;
            return helper.IsMatchedItem(target);
        }

        /// <summary>
        /// フィルタテキストボックス1のキーが押されたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void filterListBox1_TextBoxKeyDown(object sender, KeyEventArgs e)
        {
            // 特定のキーが押された際の処理でフォームが非表示になるとKeyEventArgsのスコープがなくなりe.KeyDataの値が不定になるので退避して使用
            Keys keyData = e.KeyData;

            // Configured execution keys are checked first, so if one of them is set to Down or
            // Escape it takes precedence over the navigation below.
            if (KeysCheckAndExecute(e))
            {
                return;
            }
            else if (keyData == Keys.Down)
            {
                // Down jumps from the filter text into the matched list; suppressing the key stops
                // the text box from handling it as well.
                DoActionWithSuppressKeyPress(e, FocusToMatchedItemsListBox);
                return;
            }
            else if (keyData == Keys.Escape)
            {
                // Escape empties the filter text, which by IsMatchedItem leaves nothing matched.
                DoActionWithSuppressKeyPress(e, filterListBox1.ClearFilterText);
                return;
            }
        }

        /// <summary>
        /// フィルタ済みアイテムリストボックスのキーが押されたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void filterListBox1_ListBoxKeyDown(object sender, KeyEventArgs e)
        {
            // The same execution keys as in the text box, so they work wherever focus sits inside
            // the filter list box.
            if (KeysCheckAndExecute(e))
            {
                return;
            }
            else if (e.KeyData == Keys.Up)
            {
                // Up is not suppressed: MoveToUp moves focus to the text box only when the
                // selection is on the first item, otherwise the list box handles Up as usual.
                MoveToUp();
            }
        }

        /// <summary>
        /// 最後の式を削除
        /// </summary>
        private void RemoveLastExpression()
        {
        }

        /// <summary>
        /// キーが押された時の動作でキー押下イベントが連携されないようにして指定した動作を実行
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        /// <param name="action">実行する動作</param>
        private void DoActionWithSuppressKeyPress(KeyEventArgs e, Action action)
        {
            // Setting SuppressKeyPress also sets Handled, so the key is not passed on to the
            // underlying control and no KeyPress follows, even when the action hides the form or
            // opens a modal dialog.
            e.SuppressKeyPress = true;
            action();
        }

        /// <summary>
        /// キーのチェックを行い条件を満たしていれば機能を実行
        /// </summary>
        /// <param name="e">KeyEventArgs</param>
        /// <returns>機能を実行したかどうか</returns>
        private bool KeysCheckAndExecute(KeyEventArgs e)
        {
            // The order settles conflicts: if two options hold the same key, input arguments wins
            // over most recent, which wins over plain execute. Example: ExecuteKey and
            // ExecuteWithInputArgumentsKey both set to Enter make Enter open the arguments dialog.
            if (e.KeyData == executeWithInputArgumentsKey)
            {
                DoActionWithSuppressKeyPress(e, ExecuteSelectedItemWithInputArguments);
            }
            else if (e.KeyData == executeWithMostRecentUsedArgumentsKey)
            {
                DoActionWithSuppressKeyPress(e, ExecuteSelectedItemWithMostRecentUsedArguments);
            }
            else if (e.KeyData == executeKey)
            {
                DoActionWithSuppressKeyPress(e, ExecuteSelectedItemWithDefaultArguments);
            }
            else
            {
                return false;
            }

            // Returns true whenever a key matched, even if nothing ran because zero or several
            // items were selected, so callers skip their own handling of that key.
            return true;
        }

        /// <summary>
        /// コマンドを指定した引数を使用して実行
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <param name="arguments">引数</param>
        private void Execute(Command command, string arguments)
        {
            // Hiding after each execution sends the launcher back to the tray; if Execute throws,
            // the exception propagates to the key handler and Hide is not reached.
            command.Execute(arguments);
            this.Hide();
        }

        /// <summary>
        /// 選択したアイテムを最新使用の引数を使用して実行
        /// </summary>
        private void ExecuteSelectedItemWithMostRecentUsedArguments()
        {
            // GetOnlyOneSelectedItem returns null for zero or several selections, so nothing runs
            // then.
            Command target = GetOnlyOneSelectedItem();

            if (target != null)
            {
                string arguments = target.DefaultArguments;
                // Index 0 of ArgumentsHistory is taken as the most recent entry, as GetInformation
                // also does. Example: history ["b", "a"] runs with "b"; an empty history runs with
                // DefaultArguments.
                if (0 < target.ArgumentsHistory.Count)
                {
                    arguments = target.ArgumentsHistory[0];
                }

                Execute(target, arguments);
            }
        }

        /// <summary>
        /// 選択したアイテムをデフォルトの引数を使用して実行を実行
        /// </summary>
        private void ExecuteSelectedItemWithDefaultArguments()
        {
            Command target = GetOnlyOneSelectedItem();

            if (target != null)
            {
                Execute(target, target.DefaultArguments);
            }
        }

        /// <summary>
        /// 選択したアイテムを引数を入力して実行
        /// </summary>
        private void ExecuteSelectedItemWithInputArguments()
        {
            // Wrapped so the modal arguments dialog taking focus does not let FormMain_Deactivate
            // hide the main window, and the hot key and tray icon can't toggle it meanwhile.
            DoActionWithFirmedWindowVisible(DoExecuteSelectedItemWithInputArguments);
        }

        /// <summary>
        /// 選択したアイテムを引数を入力して実行。処理の本体。
        /// </summary>
        private void DoExecuteSelectedItemWithInputArguments()
        {
            Command target = GetOnlyOneSelectedItem();

            if (target != null)
            {
                // The same dialog instance is reused for every command and is disposed only in
                // TearDown; Cancel or closing the dialog runs nothing and leaves the window
                // visible.
                inputArgumentsForm.SetCommand(target);
                if (inputArgumentsForm.ShowDialog() == DialogResult.OK)
                {
                    Execute(target, inputArgumentsForm.Arguments);
                }
            }
        }

        /// <summary>
        /// 上に移動
        /// </summary>
        private void MoveToUp()
        {
            if (IsOnTheFirstItemOfMatchedItemsListBox())
            {
                filterListBox1.FocusToTextBox();
            }
        }

        /// <summary>
        /// フィルタ済みアイテムリストボックスの先頭アイテムであるかを返す
        /// </summary>
        /// <returns>フィルタ済みアイテムリストボックスの先頭アイテムであるかどうか</returns>
        private bool IsOnTheFirstItemOfMatchedItemsListBox()
        {
            // Reference comparison of the selected item with the first item, since both are typed
            // as object; true means Up has nowhere left to go within the list.
            return filterListBox1.GetSelectedItem<object>() == filterListBox1.GetFirstItem<object>();
        }

        /// <summary>
        /// フィルタ済みアイテムリストボックスにフォーカスを移動
        /// </summary>
        private void FocusToMatchedItemsListBox()
        {
            // Clears any previous multi-selection first. With two or more matches the second item
            // is selected, because the first is already the selected item while typing; with one
            // match the first is selected; with none focus stays in the text box. Example: 5
            // matches select index 1, 1 match selects index 0.
            filterListBox1.ClearSelected();

            if (2 <= filterListBox1.GetMatchedItemsCount())
            {
                filterListBox1.SetSelected(1, true);
                filterListBox1.FocusToListBox();
            }
            else if (filterListBox1.HasMatchedItems())
            {
                filterListBox1.SelectFirstItem();
                filterListBox1.FocusToListBox();
            }
        }

        /// <summary>
        /// メインウィンドウの表示を切り替えるころキーが押されたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void systemHotKeyToggleMainWindowVisible_Pressed(object sender, EventArgs e)
        {
            // Cleared by DoActionWithFirmedWindowVisible while a dialog is open, so the hot key
            // does nothing then.
            if (enabledChangeMainWindowVisible)
            {
                ToggleMainWindowVisible();
            }
        }

        /// <summary>
        /// メインウィンドウの表示を切り替える
        /// </summary>
        private void ToggleMainWindowVisible()
        {
            // Switches between hiding to the tray and ShowAndActivate, which also resets the
            // filter when it shows a hidden window.
            if (this.Visible)
            {
                this.Hide();
            }
            else
            {
                ShowAndActivate();
            }
        }

        /// <summary>
        /// フォームを閉じるときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close path other than Exit and session end is turned into hiding, including
            // the window's close button and Alt+F4; only the two flags lead to TearDown and thus
            // to saving files. WndProc sets systemShutDown on WM_QUERYENDSESSION, so a session end
            // closes for real.
            if (systemShutDown || exitFromUser)
            {
                TearDown();
            }
            else
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// 終了メニューがクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// 終了
        /// </summary>
        private void Exit()
        {
            // The flag must be set before Close, since FormMain_FormClosing reads it to choose
            // between TearDown and cancelling into Hide.
            exitFromUser = true;
            this.Close();
        }

        /// <summary>
        /// 後始末
        /// </summary>
        private void TearDown()
        {
            // The tray icon is removed first, then commands and options are saved, then the reused
            // arguments dialog is disposed; an error while saving is not caught here.
            HideNotifyIcon();
            SaveFiles();
            inputArgumentsForm.Dispose();
        }

        /// <summary>
        /// 通知アイコンを非表示
        /// </summary>
        private void HideNotifyIcon()
        {
            // Setting Visible to false removes the icon from the notification area.
            notifyIcon1.Visible = false;
        }

        /// <summary>
        /// 表示してアクティブ化
        /// </summary>
        private void ShowAndActivate()
        {
            // Filter reset and focus happen only when coming from hidden, so showing an already
            // visible window keeps its filter text; activation runs in both cases to bring the
            // window to the front.
            if (!this.Visible)
            {
                this.Show();
                filterListBox1.ClearFilterText();
                FocusToFilterListBox1();
            }

            Utility.ActivateWindow(Process.GetCurrentProcess());
        }

        /// <summary>
        /// 通知アイコンがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            // Only the left button shows the window, and a left click never hides it; the right
            // button opens contextMenuStripForNotifyIcon1 with the Exit item set in the designer.
            if (enabledChangeMainWindowVisible && e.Button == MouseButtons.Left)
            {
                ShowAndActivate();
            }
        }

        /// <summary>
        /// フィルタリストボックス1にフォーカスを移動
        /// </summary>
        private void FocusToFilterListBox1()
        {
            // The control is focused first and then its inner text box, so typed keys go straight
            // into the filter.
            filterListBox1.Focus();
            filterListBox1.FocusToTextBox();
        }

        /// <summary>
        /// フィルタリストボックス1にフォーカスを移動してマッチしたアイテムを更新
        /// </summary>
        private void FocusToFilterListBox1AndUpdateMatchedItems()
        {
            FocusToFilterListBox1();
            // Re-running matching applies the changed search option to the text already typed.
            filterListBox1.UpdateMatchedItems();
        }

        /// <summary>
        /// 頭文字検索チェックのチェック状態が変化したときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void checkBoxInitialSearch_CheckedChanged(object sender, EventArgs e)
        {
            FocusToFilterListBox1AndUpdateMatchedItems();
        }

        /// <summary>
        /// ローマ字マッチングチェックのチェック状態が変化したときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void checkBoxRomajiMatching_CheckedChanged(object sender, EventArgs e)
        {
            FocusToFilterListBox1AndUpdateMatchedItems();
        }

        /// <summary>
        /// ウインドウメッセージごとの処理
        /// </summary>
        /// <param name="m">ウィンドウメッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // A WM_SYSCOMMAND carrying SC_MINIMIZE hides the window and returns without calling
            // base, so no minimize takes place.
            const int WM_SYSCOMMAND = 0x112;
            const int SC_MINIMIZE = 0xF020;

            // The low four bits of the WM_SYSCOMMAND wParam are used by the system, so they are
            // masked off before comparing; any value from 0xF020 to 0xF02F counts as minimize.
            if (m.Msg == WM_SYSCOMMAND && ((int)m.WParam & 0xFFF0) == SC_MINIMIZE)
            {
                // ウインドウを最小化するメッセージが送られてきた場合は最小化せずに非表示にする
                this.Hide();
                return;
            }
            else if (m.Msg == 0x11) // WM_QUERYENDSESSION
            {
                // WM_QUERYENDSESSION はシャットダウンなどでセッションが終了しようとする時に送られる
                // このときはフォームを閉じる際に非表示にせず終了する
                systemShutDown = true;
            }

            // Every other message, WM_QUERYENDSESSION included after its flag is set, reaches the
            // base handler for normal processing.
            base.WndProc(ref m);
        }

        /// <summary>
        /// フォームが初回表示された直後に発生するイベント
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // With hideWhenLoaded the window is shown once and hidden at once, leaving only the
            // tray icon that the designer makes visible; otherwise focus goes to the filter text
            // box.
            if (hideWhenLoaded)
            {
                this.Hide();
                return;
            }
            else
            {
                FocusToFilterListBox1();
            }
        }

        /// <summary>
        /// 閉じるメニューがクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Exit();
        }

        /// <summary>
        /// すべてのタグを表示メニューがクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemDisplayAllTags_Click(object sender, EventArgs e)
        {
            DisplayAllTags();
        }

        /// <summary>
        /// フィルタリストボックス1のアイテムが更新されたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void filterListBox1_MatchedItemsUpdated(object sender, EventArgs e)
        {
            // After each re-filter the first matched item is selected, and that is the item the
            // execute keys act on from the text box; the label and information panel then follow
            // that selection.
            filterListBox1.SelectFirstItem();
            UpdateSelectedItemInformations();
        }

        /// <summary>
        /// フィルタリストボックス1の選択状態が変わったときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void filterListBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSelectedItemInformations();
        }

        /// <summary>
        /// 選択中のアイテムの情報を更新
        /// </summary>
        private void UpdateSelectedItemInformations()
        {
            // Both read the selection through GetOnlyOneSelectedItem, so with several items
            // selected the label reads "No Match" and the information panel is empty.
            UpdateLabelSelectedItemName();
            UpdateInformation();
        }

        /// <summary>
        /// 情報を更新
        /// </summary>
        private void UpdateInformation()
        {
            Command selectedItem = GetOnlyOneSelectedItem();

            if (selectedItem == null)
            {
                textBoxInformation.Text = string.Empty;
                return;
            }

            textBoxInformation.Text = GetInformation(selectedItem);
        }

        /// <summary>
        /// 情報を取得
        /// </summary>
        /// <param name="selectedItem">選択したアイテム</param>
        /// <returns>情報</returns>
        private string GetInformation(Command selectedItem)
        {
            // Builds the description, one tag per line, and the latest argument when history
            // exists, using newLine ("\r\n") so the multiline text box breaks lines. Example:
            // description "d", tags "a" and "b", empty history give
            // "説明:\r\nd\r\n\r\nタグ:\r\na\r\nb\r\n\r\n".
            StringBuilder informationBuilder = new StringBuilder();
            informationBuilder.Append("説明:");
            informationBuilder.Append(newLine);
            informationBuilder.Append(selectedItem.Description);
            informationBuilder.Append(newLine + newLine);
            informationBuilder.Append("タグ:");
            informationBuilder.Append(newLine);
            foreach (string tag in selectedItem.Tags)
            {
                informationBuilder.Append(tag + newLine);
            }

            informationBuilder.Append(newLine);
            // The history section appears only with at least one entry and shows only entry 0, the
            // most recent one.
            if (1 <= selectedItem.ArgumentsHistory.Count)
            {
                informationBuilder.Append("最新の引数履歴:");
                informationBuilder.Append(newLine);
                informationBuilder.Append(selectedItem.ArgumentsHistory[0]);
            }

            return informationBuilder.ToString();
        }

        /// <summary>
        /// ラベル選択アイテム名を更新
        /// </summary>
        private void UpdateLabelSelectedItemName()
        {
            Command selectedItem = GetOnlyOneSelectedItem();

            if (selectedItem == null)
            {
                ClearLabelSelectedItemName();
                return;
            }

            labelSelectedItemName.Text = selectedItem.Name;
        }

        /// <summary>
        /// ただ1つの選択されたアイテムを取得
        /// </summary>
        /// <returns>コマンド</returns>
        private Command GetOnlyOneSelectedItem()
        {
            // Returns null for zero or more than one selected item; execution, the label and the
            // information panel therefore need exactly one selection, while removal and history
            // clearing use GetSelectedItems and work on several.
            if (filterListBox1.GetSelectedItemsCount() == 1)
            {
                return filterListBox1.GetSelectedItem<Command>();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// ラベル選択アイテム名をクリア
        /// </summary>
        private void ClearLabelSelectedItemName()
        {
            labelSelectedItemName.Text = "No Match";
        }

        /// <summary>
        /// 情報メニューがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemInformation_Click(object sender, EventArgs e)
        {
            ToggleInformationPanelCollapsed();
        }

        /// <summary>
        /// 情報パネルの表示状態を切り替える
        /// </summary>
        private void ToggleInformationPanelCollapsed()
        {
            // The collapsed state is saved with view options as InformationPanelCollapsed.
            splitContainer1.Panel2Collapsed = !splitContainer1.Panel2Collapsed;
        }

        /// <summary>
        /// 表示サブメニューが再描画されるときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemView_Paint(object sender, PaintEventArgs e)
        {
            // Refreshing the check marks on each paint keeps them in step with changes made
            // elsewhere, such as the options dialog or the menu items themselves, without tracking
            // those changes.
            UpdateViewSubMenuItemsChecked();
        }

        private void UpdateViewSubMenuItemsChecked()
        {
            // Information is checked while the panel is shown, the inverse of Panel2Collapsed.
            toolStripMenuItemInformation.Checked = !splitContainer1.Panel2Collapsed;
            toolStripMenuItemTopMost.Checked = this.TopMost;
        }

        private void toolStripMenuItemTopMost_Click(object sender, EventArgs e)
        {
            // The check mark follows on the next paint of the View menu, and the value is saved
            // through CreateCommonOptions.
            this.TopMost = !this.TopMost;
        }

        /// <summary>
        /// バージョン情報メニューがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemVersion_Click(object sender, EventArgs e)
        {
            // Wrapped so the message box taking focus does not hide the window through
            // FormMain_Deactivate.
            DoActionWithFirmedWindowVisible(ShowVersion);
        }

        /// <summary>
        /// バージョン情報を表示
        /// </summary>
        private void ShowVersion()
        {
            MessageBox.Show("1.05");
        }

        /// <summary>
        /// アイテムを削除メニューがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuRemoveItems_Click(object sender, EventArgs e)
        {
            RemoveItems();
        }

        /// <summary>
        /// 選択したアイテムを削除
        /// </summary>
        private void RemoveItems()
        {
            // Wrapped so the confirmation box does not hide the window through
            // FormMain_Deactivate.
            DoActionWithFirmedWindowVisible(DoRemoveItems);
        }

        /// <summary>
        /// 選択したアイテムを削除。処理の本体。
        /// </summary>
        private void DoRemoveItems()
        {
            // All selected items are targeted; an empty selection does nothing and shows no
            // confirmation.
            List<Command> removeTargets = filterListBox1.GetSelectedItems<Command>();

            if (0 < removeTargets.Count)
            {
                if (confirmWhenRemovingItems)
                {
                    if (ShowConfirmBox("選択したアイテムを削除してよろしいですか？"))
                    {
                        DoRemoveItems(removeTargets);
                    }
                }
                else
                {
                    DoRemoveItems(removeTargets);
                }
            }
        }

        /// <summary>
        /// 確認ボックス表示
        /// </summary>
        /// <param name="message">メッセージ</param>
        /// <returns>確認したかどうか</returns>
        private bool ShowConfirmBox(string message)
        {
            // The box is owned by this form with OK as default button; only OK returns true, so
            // Cancel or closing the box counts as refusal.
            DialogResult r = MessageBox.Show(this, message, "確認", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            return r == DialogResult.OK;
        }

        /// <summary>
        /// 指定したアイテムを削除
        /// </summary>
        /// <param name="removeTargets">削除対象</param>
        private void DoRemoveItems(List<Command> removeTargets)
        {
            // The loop runs over the list from GetSelectedItems, not over commands, so removing
            // from commands does not disturb it; the list box picks up the removals only through
            // Commands_Updated.
            foreach (Command target in removeTargets)
            {
                commands.Remove(target);
            }
        }

        /// <summary>
        /// 設定メニューがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemOptions_Click(object sender, EventArgs e)
        {
            EditOptions();
        }

        /// <summary>
        /// オプションを編集
        /// </summary>
        private void EditOptions()
        {
            DoActionWithFirmedWindowVisible(DoEditOptions);
        }

        /// <summary>
        /// オプションを表示。処理の本体。
        /// </summary>
        private void DoEditOptions()
        {
            // The dialog starts from the settings in effect now; its results are applied only on
            // OK and reach disk only at exit through SaveFiles.
            CommonOptions commonOptions = CreateCommonOptions();
            ViewOptions viewOptions = CreateViewOptions();
            OptionsForm form = new OptionsForm(commonOptions, viewOptions);

            try
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Applying assigns the hot keys again and, when a search checkbox changes,
                    // re-runs matching.
                    ApplyFromCommonOptions(form.CommonOptions);
                    ApplyFromViewOptions(form.ViewOptions);
                }
            }
            finally
            {
                // Forms shown with ShowDialog are not disposed when they close, so Dispose runs
                // here even if applying throws.
                form.Dispose();
            }
        }

        /// <summary>
        /// ウィンドウの表示が前面に保持されている状態で指定した動作を実行。
        /// 表示切り替えを不可にしてから、指定した動作を実行し、表示切り替えを再度可能にする。
        /// </summary>
        /// <param name="action">実行する動作</param>
        private void DoActionWithFirmedWindowVisible(Action action)
        {
            // While false, FormMain_Deactivate, the toggle hot key and tray clicks leave the
            // window as it is, so a modal dialog opened by action does not make the main window
            // hide behind it.
            enabledChangeMainWindowVisible = false;
            try
            {
                action();
            }
            finally
            {
                // Restored in finally so an exception in action can't leave the window unable to
                // hide or toggle.
                enabledChangeMainWindowVisible = true;
            }
        }

        /// <summary>
        /// すべてのタグを表示
        /// </summary>
        private void DisplayAllTags()
        {
            DoActionWithFirmedWindowVisible(DoDisplayAllTags);
        }

        /// <summary>
        /// すべてのタグを表示。処理の本体。
        /// </summary>
        private void DoDisplayAllTags()
        {
            List<string> allTags = GetAllTags();

            StringBuilder sb = new StringBuilder();
            foreach (string tag in allTags)
            {
                // Each tag is followed by "\n"; with no tags the message box is empty.
                sb.Append(tag + "\n");
            }

            MessageBox.Show(sb.ToString());
        }

        /// <summary>
        /// すべてのタグを取得
        /// </summary>
        /// <returns>すべて全タグ</returns>
        private List<string> GetAllTags()
        {
            // Collects distinct tags with List.Contains, which compares exactly and
            // case-sensitively, then sorts with the default string comparer. Example: tags ["b",
            // "a"] and ["a", "c"] give ["a", "b", "c"]; "A" and "a" would both stay.
            List<string> allTags = new List<string>();

            foreach (Command command in commands)
            {
                foreach (string tag in command.Tags)
                {
                    if (!allTags.Contains(tag))
                    {
                        allTags.Add(tag);
                    }
                }
            }

            allTags.Sort();

            return allTags;
        }

        /// <summary>
        /// 新規ファイルコマンドを作成
        /// </summary>
        private void NewFileCommand()
        {
            // The new command joins commands only if the edit dialog returns OK.
            EditAndAddCommand(new FileCommand());
        }

        /// <summary>
        /// 新規グループコマンドを作成
        /// </summary>
        private void NewGroupCommand()
        {
            EditAndAddCommand(new GroupCommand());
        }

        /// <summary>
        /// 指定したコマンドを編集して追加
        /// </summary>
        /// <param name="command">コマンド</param>
        private void EditAndAddCommand(Command command)
        {
            // Passed through the editTarget field because DoActionWithFirmedWindowVisible accepts
            // only a parameterless Action.
            editTarget = command;
            DoActionWithFirmedWindowVisible(DoEditAndAddCommand);
        }

        /// <summary>
        /// 指定したコマンドを編集して追加。処理の本体。
        /// </summary>
        private void DoEditAndAddCommand()
        {
            // Only non-group commands, filtered by IsNotGroupCommand, are handed to the dialog as
            // the source for resolving child command references.
            List<Command> enableChildCommands = Velnelia.Collections.Generic.IListUtility.ExtractToList(this.commands, IsNotGroupCommand);

            CommandEditForm form = new CommandEditForm();
            form.SetChildCommandsReferencesResolveSource(enableChildCommands);
            form.SetCommand(editTarget);
            try
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Added only on OK; on cancel the new object is dropped. The list box picks up
                    // the addition only through Commands_Updated.
                    commands.Add(editTarget);
                }
            }
            finally
            {
                form.Dispose();
            }
        }

        /// <summary>
        /// 指定したコマンドがグループコマンド以外かどうかを取得
        /// </summary>
        /// <param name="command">コマンド</param>
        /// <returns>グループコマンド以外かどうか</returns>
        private bool IsNotGroupCommand(Command command)
        {
            return !(command is GroupCommand);
        }

        /// <summary>
        /// 新規ファイルコマンドメニューがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemNewFileCommand_Click(object sender, EventArgs e)
        {
            NewFileCommand();
        }

        /// <summary>
        /// 新規グループコマンドメニューがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemNewGroupCommand_Click(object sender, EventArgs e)
        {
            NewGroupCommand();
        }

        /// <summary>
        /// 編集があクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemEditItem_Click(object sender, EventArgs e)
        {
            EditItem();
        }

        /// <summary>
        /// アイテムを編集
        /// </summary>
        private void EditItem()
        {
            DoActionWithFirmedWindowVisible(DoEditItem);
        }

        /// <summary>
        /// アイテムを編集。処理の本体。
        /// </summary>
        private void DoEditItem()
        {
            // Exactly one selection is required; the local editTarget shadows the field used by
            // EditAndAddCommand. The dialog result is ignored and nothing is re-added, as the
            // command already sits in commands.
            if (filterListBox1.GetSelectedItemsCount() == 1)
            {
                Command editTarget = filterListBox1.GetSelectedItem<Command>();

                CommandEditForm form = new CommandEditForm();
                form.SetCommand(editTarget);
                List<Command> enableChildCommands = Velnelia.Collections.Generic.IListUtility.ExtractToList(this.commands, IsNotGroupCommand);
                form.SetChildCommandsReferencesResolveSource(enableChildCommands);
                try
                {
                    form.ShowDialog();
                }
                finally
                {
                    form.Dispose();
                }
            }
            
            // Refreshes the information panel after the dialog so it reflects the edited command.
            UpdateInformation();
        }

        /// <summary>
        /// キーが変化したときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void systemHotKeyToggleMainWindowVisible_HotKeyChanged(object sender, EventArgs e)
        {
            // Keeps the tray tooltip showing the current toggle key in the text form of
            // Keys.ToString.
            notifyIcon1.Text = "CommandTagLauncher\r\n" + "表示・非表示キー: " + systemHotKeyToggleMainWindowVisible.HotKey.ToString();
        }

        /// <summary>
        /// キーが押されたときの処理
        /// キー押下イベントはフォーム、フォーム内のコントロールの順で呼ばれるのでフォームでキーを処理するとコントロールのキー押下イベントは呼ばれない。
        /// またフォームのPreviewがtrueなのでコントロールから先に処理されることはない。
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview makes this run before the focused control's handler; SuppressKeyPress
            // then keeps Ctrl+F from reaching that control.
            if (e.KeyData == focusToFilterListBox1Key)
            {
                FocusToFilterListBox1();
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// フォームがアクティブではなくなった時の処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void FormMain_Deactivate(object sender, EventArgs e)
        {
            // Hides the window whenever another window takes focus, unless a dialog opened through
            // DoActionWithFirmedWindowVisible is active.
            if (enabledChangeMainWindowVisible)
            {
                this.Hide();
            }
        }

        /// <summary>
        /// 最前面のプログラムを記録キーが押されたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void systemHotKeyCaptureCurrentProgram_HotKeyPressed(object sender, EventArgs e)
        {
            CaptureCurrentProgram();
        }

        /// <summary>
        /// 最前面のプログラムを記録
        /// </summary>
        private void CaptureCurrentProgram()
        {
            // Does nothing while the launcher window is visible; any exception from capturing,
            // editing or adding is shown in a message box instead of escaping the hot key handler.
            if (this.Visible)
            {
                return;
            }

            try
            {
                DoCaptureCurrentProgram();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 最前面のプログラムを記録。処理の本体。
        /// </summary>
        private void DoCaptureCurrentProgram()
        {
            // The foreground process is read before ShowAndActivate, while the other program still
            // owns the foreground window; showing first would bring this form to the front.
            FileCommand target = CreateForegroundWindowFileCommand();

            if (target != null)
            {
                // The window is shown for the edit dialog and hidden again afterwards, whether or
                // not the command was added.
                ShowAndActivate();
                EditAndAddCommand(target);
                this.Hide();
            }
        }

        /// <summary>
        /// 最前面のプロセスのためのファイルコマンドを生成
        /// </summary>
        /// <returns>ファイルコマンド</returns>
        private FileCommand CreateForegroundWindowFileCommand()
        {
            FileCommand fileCommand = new FileCommand();

            try
            {
                // Process.MainModule can throw, for example a Win32Exception when the process
                // can't be inspected; any exception shows its message and returns null, which
                // DoCaptureCurrentProgram treats as nothing to add.
                Process foregroundProcess = Utility.GetForegroundWindowProcess();

                fileCommand.Name = CreateName(foregroundProcess);
                fileCommand.FileName = foregroundProcess.MainModule.FileName;

                return fileCommand;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
        }

        /// <summary>
        ///  指定したプロセスのためのコマンド名を生成
        /// </summary>
        /// <param name="process">プロセス</param>
        /// <returns>コマンド名</returns>
        private string CreateName(Process process)
        {
            // Uses the executable's product name when set, otherwise its file name. Example: no
            // ProductName and a module path ending in tool.exe give the name "tool.exe".
            if (!string.IsNullOrEmpty(process.MainModule.FileVersionInfo.ProductName))
            {
                return process.MainModule.FileVersionInfo.ProductName;
            }
            else
            {
                return Path.GetFileName(process.MainModule.FileName);
            }
        }

        /// <summary>
        /// ホットキーの登録に失敗した時の処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void RegisterHotKeyFailed(object sender, RegisterHotKeyFailedEventArgs e)
        {
            // Shared by both system hot keys; the message names the key that failed and asks for
            // another one.
            StringBuilder informationBuilder = new StringBuilder();
            informationBuilder.Append("ホットキー [ " + e.FailedKey.ToString() + " ] の登録中にエラーが発生しました。\n");
            informationBuilder.Append("システムの他のホットキーと競合しているのかもしれません。\n");
            informationBuilder.Append("他のキーに変更してください。");

            MessageBox.Show(informationBuilder.ToString());
        }

        /// <summary>
        /// タグリストファイルを作成メニューがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemCreateTagsFileFromAllTags_Click(object sender, EventArgs e)
        {
            CreateTagsFileFromAllTags();
        }

        /// <summary>
        /// すべてのタグからタグリストファイルを作成
        /// </summary>
        private void CreateTagsFileFromAllTags()
        {
            // The using block disposes the dialog; DefaultExt appends ".txt" when the user types a
            // name without extension.
            using (SaveFileDialog d = new SaveFileDialog())
            {
                d.DefaultExt = ".txt";
                d.Filter = "Text files (*.txt)|*.txt";

                if (d.ShowDialog(this) == DialogResult.OK)
                {
                    // The same distinct, sorted tags as the tag list view, written through
                    // StringList in UTF-8; cancelling the dialog writes nothing.
                    List<string> allTags = GetAllTags();
                    StringList tagsList = new StringList();
                    tagsList.AddRange(allTags);
                    tagsList.SaveToFile(d.FileName, Encoding.UTF8);
                }
            }
        }

        /// <summary>
        /// 引数履歴をクリアメニューがクリックされたときの処理
        /// </summary>
        /// <param name="sender">イベントの送信元</param>
        /// <param name="e">イベントデータ</param>
        private void toolStripMenuItemClearArgumentsHistory_Click(object sender, EventArgs e)
        {
            ClearArgumentsHistory();
        }

        /// <summary>
        /// 引数履歴をクリア
        /// </summary>
        private void ClearArgumentsHistory()
        {
            DoActionWithFirmedWindowVisible(DoClearArgumentsHistory);
        }

        /// <summary>
        /// 引数履歴をクリア。処理の本体。
        /// </summary>
        private void DoClearArgumentsHistory()
        {
            // All selected commands are targeted; with none selected nothing happens and no
            // confirmation is shown.
            List<Command> targets = filterListBox1.GetSelectedItems<Command>();

            if (0 < targets.Count)
            {
                if (confirmWhenClearArgumentsHistory)
                {
                    if (ShowConfirmBox("選択したアイテムの引数履歴をクリアしてよろしいですか？"))
                    {
                        DoClearArgumentsHistory(targets);
                    }
                }
                else
                {
                    DoClearArgumentsHistory(targets);
                }
            }
        }

        /// <summary>
        /// 引数履歴をクリア。処理の本体。
        /// </summary>
        /// <param name="targets">対象</param>
        private void DoClearArgumentsHistory(List<Command> targets)
        {
            foreach (Command target in targets)
            {
                target.ClearArgumentsHistory();
            }

            // The information panel shows the latest argument, so it is refreshed after clearing.
            UpdateInformation();
        }
    }
}
