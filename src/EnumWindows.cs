/*
 * Collects top-level windows through the Win32 EnumWindows API into a list of per-window records
 * holding title, class name, handle, root owner, restored rectangle and show state. RunEnumWindows
 * passes EnumWindowsProc as the callback, and the callback runs once per window handle. For each
 * handle it filters by visibility and by an optional class-name allow list, reads the window's
 * details and appends a record through Add. Add and RemoveLast change the record list and the
 * parallel validity-flag list together. Failures are caught and stored in ErrorMessage rather than
 * thrown. Each run appends to the existing list, so callers set the filters and usually call
 * ClearData before enumerating.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Text;

namespace nsCyriVel
{
    /// <summary>ウインドウを列挙するクラスです。</summary>
    public class EnumWindows
    {
        /// <summary>
        /// Holds only the most recent message passed to SetError; each new failure overwrites it,
        /// successful calls leave it unchanged, and ClearError resets it.
        /// </summary>
        private string m_szErrorMessage = "";                                           //エラー情報
        /// <summary>
        /// Record i in this list pairs with flag i in m_ablValidData; Add appends to both and
        /// RemoveLast removes from both.
        /// </summary>
        private List<EnumWindowsOneData> m_aDataList = new List<EnumWindowsOneData>();  //アクセスして受け取るときのデータの配列
        private List<bool> m_ablValidData = new List<bool>();                           //データが有効かの配列
        /// <summary>
        /// Allow list of window class names; when it is empty, CheckValidClassName accepts every
        /// class.
        /// </summary>
        private List<string> m_aszValidClassNameList = new List<string>();              //使用可能なクラス名の配列
        private bool m_blIgnoreInvisibleWindow = true;                                  //非表示ウインドウを除外するか
        /// <summary>
        /// Keeps the name being matched in a field so the FindIndex delegate in CheckValidClassName
        /// can read it.
        /// </summary>
        private string m_szNowCheckingClassName = "";                                   //メンバ関数内で使う比較中のクラス名

        /// <summary>コンストラクタ</summary>
        public EnumWindows()
        {

        }

        /// <summary>アクセスして受け取るときのエラー情報</summary>
        public string ErrorMessage
        {
            get { return m_szErrorMessage; }
        }

        /// <summary>アクセスして受け取るときのデータの配列</summary>
        public List<EnumWindowsOneData> Data
        {
            get { return m_aDataList; }
            set { m_aDataList = value; }
        }

        /// <summary>アクセスして受け取るときのデータの配列</summary>
        public EnumWindowsOneData this[int iIndex]
        {
            get
            {
                // An out-of-range index does not throw; the getter returns a new empty record
                // instead.
                if (0 <= iIndex && iIndex < m_aDataList.Count)
                {
                    return m_aDataList[iIndex];
                }
                else
                {
                    return new EnumWindowsOneData();
                }
            }
            set
            {
                // Writes to an out-of-range index are ignored without any error.
                if (0 <= iIndex && iIndex < m_aDataList.Count)
                {
                    m_aDataList[iIndex] = value;
                }
            }
        }

        /// <summary>アクセスして受け取るときのデータの件数</summary>
        public int DataCount
        {
            get { return m_aDataList.Count; }
        }

        /// <summary>アクセスして受け取るときのデータが有効かの配列</summary>
        public List<bool> ValidData
        {
            get { return m_ablValidData; }
            set { m_ablValidData = value; }
        }

        /// <summary>アクセスして受け取るときの使用可能なクラスの配列</summary>
        public List<string> ValidClassNameList
        {
            get { return m_aszValidClassNameList; }
            set { m_aszValidClassNameList = value; }
        }

        /// <summary>アクセスして受け取るときの非表示ウインドウを除外するかの判断</summary>
        public bool IgnoreInvisibleWindow
        {
            get { return m_blIgnoreInvisibleWindow; }
            set { m_blIgnoreInvisibleWindow = value; }
        }

        /// <summary>メンバに保存しているエラー情報をクリアするメソッドです。</summary>
        public void ClearError()
        {
            SetError("");
        }

        /// <summary>メンバに保存しているエラー情報をセットするメソッドです。</summary>
        /// <param name="szMessage">設定するエラー情報</param>
        private void SetError(string szMessage)
        {
            m_szErrorMessage = szMessage;
        }

        /// <summary>クラスの初期化メソッドです。</summary>
        public void AllClear()
        {
            //それぞれの変数内のデータがなくなり、まっさらな状態にする
            m_aDataList.Clear();
            // TrimExcess after Clear also releases the lists' spare capacity. AllClear empties the
            // class-name allow list as well, so the next enumeration accepts every class.
            m_aDataList.TrimExcess();
            m_ablValidData.Clear();
            m_ablValidData.TrimExcess();
            m_aszValidClassNameList.Clear();
            m_aszValidClassNameList.TrimExcess();
        }

        /// <summary>クラスのデータ初期化メソッドです。</summary>
        public void ClearData()
        {
            //それぞれの変数内のデータがなくなり、まっさらな状態にする(使用可能なクラス名の配列は残す)
            m_aDataList.Clear();
            // Unlike AllClear, this keeps the class-name allow list, so the same filter applies to
            // the next enumeration.
            m_aDataList.TrimExcess();
            m_ablValidData.Clear();
            m_ablValidData.TrimExcess();
        }

        /// <summary>行追加メソッドです。</summary>
        /// <param name="tyEnumWindowsOne">要素に入れるウインドウの情報</param>
        /// <returns>-1=新規作成に失敗  それ以外=追加後の件数</returns>
        public int Add(EnumWindowsOneData tyEnumWindowsOne)
        {
            int iReturn = -1;                     //関数を抜ける前に代入する値

            try
            {
                m_aDataList.Add(tyEnumWindowsOne);
                m_ablValidData.Add(true);

                // Returns the count after adding, e.g. 3 when two records were already present. On
                // an exception it returns -1 and stores the message prefixed with "Add:".
                iReturn = m_aDataList.Count;
            }
            catch (Exception ex)
            {
                SetError("Add:" + ex.Message);
                iReturn = -1;          //新規作成に失敗
            }

            return iReturn;
        }
        /// <summary>最後の行を削除するメソッドです。</summary>
        /// <returns>-1=削除に失敗  それ以外=削除後の件数</returns>
        public int RemoveLast()
        {
            int iReturn = -1;                     //関数を抜ける前に代入する値
            int iSetIndex = -1;                   //変更する領域

            try
            {
                iSetIndex = m_aDataList.Count - 1;   //最後の要素の番目を求める
                // On an empty list iSetIndex is -1, so nothing is removed and the method returns 0
                // rather than -1.
                if (0 <= iSetIndex)
                {
                    m_aDataList.RemoveAt(iSetIndex);
                    // Removing the flag at the same index keeps flag i aligned with record i.
                    m_ablValidData.RemoveAt(iSetIndex);
                }

                iReturn = m_aDataList.Count;
            }
            catch (Exception ex)
            {
                SetError("RemoveLast:" + ex.Message);
                iReturn = -1;          //削除に失敗
            }

            return iReturn;
        }

        /// <summary>ウインドウ列挙メソッドです。</summary>
        /// <returns>true=列挙完了  false=列挙が途中で終了</returns>
        public bool RunEnumWindows()
        {
            bool blReturn = true;                       //関数を抜ける前に代入する値

            //EnumWindowsにコールバック関数を指定します。
            bool blResult = USER32.EnumWindows(
                      new USER32.EnumerateWindowsCallback(EnumWindowsProc),
                      0);

            // A false result means enumeration stopped early. EnumWindowsProc returns false only
            // after catching an exception, and any records added before that point remain in Data.
            if (blResult)
            {
                blReturn = true;
            }
            else//EnumWindows が FALSE を返すときは、
            {//スレッドに割り当てられたウィンドウの列挙の終了前にコールバック関数が FALSE を返した
                blReturn = false;
            }

            return blReturn;
        }

        /// <summary>コールバック関数です。</summary>
        public bool EnumWindowsProc(IntPtr hwnd, int lParam)    //enumerate ウインドウに渡すコールバック関数
        {
            bool blReturn = true;                       //関数を抜ける前に代入する値
            bool blResult = false;                      //APIの結果代入
            int iResult = 0;                            //APIの結果代入
            StringBuilder sb = new StringBuilder();     //APIの結果代入
            IntPtr hOwnerWindow = IntPtr.Zero;          //ルートオーナーのウインドウハンドル
            string szWindowName = "";                   //ウインドウネーム
            string szWindowClassName = "";              //ウインドウクラス名
            // Acts as a gate: once any step rejects the window, every later block is skipped. The
            // callback still returns true, so enumeration continues with the next window.
            bool blNow = true;                          //取得済み確認変数
            EnumWindowsOneData tyEnumWindowsOne = new EnumWindowsOneData(); //引数に設定を渡すための変数
            int iTop = 0;                               //引数に設定を渡すための変数
            int iLeft = 0;                              //引数に設定を渡すための変数
            int iWidth = 0;                             //引数に設定を渡すための変数
            int iHeight = 0;                            //引数に設定を渡すための変数
            eShowWindowCommands eShowCommand = eShowWindowCommands.SW_SHOWNORMAL;   //表示状態

            try
            {
                ///////////////////////////////////////////////////////////////////////////
                // 非表示のウインドウを無視する
                if ( blNow && m_blIgnoreInvisibleWindow )
                {
                    // This check runs only when IgnoreInvisibleWindow is true; otherwise hidden
                    // windows go on to the class-name filter.
                    blResult = USER32.IsWindowVisible(hwnd);
                    if (blResult == false)
                    {
                        blNow = false;     //後続処理しない
                    }
                }

                ///////////////////////////////////////////////////////////////////////////
                // クラス名を取得し使用しているクラスに定義されていればメモ
                if (blNow)
                {
                    sb = new StringBuilder(1024);//1024文字分のメモリ確保
                    // Reads the class name into a 1024-character buffer. If GetClassName returns
                    // 0, the name stays empty, and an empty name still passes when the allow list
                    // is empty.
                    iResult = USER32.GetClassName(hwnd, sb, 1024);
                    if (0 < iResult)
                    {
                        szWindowClassName = sb.ToString();
                    }
                    else
                    {
                        szWindowClassName = "";
                    }
                }

                ///////////////////////////////////////////////////////////////////////////
                //ウインドウのクラス名で意味がある情報かどうか確認する
                if (blNow && (!CheckValidClassName(szWindowClassName)) )
                {//ウインドウのクラス名で意味がない情報として扱う
                    blNow = false;     //後続処理しない
                }

                ///////////////////////////////////////////////////////////////////////////
                //ウインドウテキストを取得しメモ
                if (blNow)
                {
                    // Checking the length first lets windows with no text skip GetWindowText. The
                    // text is read into a 261-character buffer, so longer titles are cut off.
                    iResult = USER32.GetWindowTextLength(hwnd);//ウインドウテキストの長さを取得します。
                    if (0 < iResult)
                    {
                        sb = new StringBuilder(260 + 1);//#define対応のため+1
                        iResult = USER32.GetWindowText(hwnd, sb, 260 + 1);//ウインドウテキストを取得する
                        if (0 < iResult)
                        {
                            szWindowName = sb.ToString();
                        }
                        else
                        {
                            szWindowName = "";
                        }
                    }
                    else
                    {
                        szWindowName = "";
                    }

                    //ルートオーナーのウインドウを取得
                    hOwnerWindow = USER32.GetAncestor(hwnd, eAncestor.GA_ROOTOWNER);
                }

                ///////////////////////////////////////////////////////////////////////////
                //ウインドウの画面表示位置のデータを取得する
                if (blNow)
                {
                    WINDOWPLACEMENT tyPlacement;
                    tyPlacement = new WINDOWPLACEMENT();
                    // GetWindowPlacement requires length to be set to the structure size before
                    // the call, so this line must come first.
                    tyPlacement.length = (uint)Marshal.SizeOf(tyPlacement);
                    blResult = USER32.GetWindowPlacement(hwnd, ref tyPlacement);//ウインドウの通常位置データ
                    if (blResult)
                    {
                        iTop = tyPlacement.rcNormalPosition.top;
                        iLeft = tyPlacement.rcNormalPosition.left;
                        // Width and height come from the restored rectangle, e.g. left 50 and
                        // right 850 give a width of 800. This holds even for a minimized or
                        // maximized window, whose state is kept separately in showCmd.
                        iWidth = tyPlacement.rcNormalPosition.right - tyPlacement.rcNormalPosition.left;
                        iHeight = tyPlacement.rcNormalPosition.bottom - tyPlacement.rcNormalPosition.top;
                        eShowCommand = tyPlacement.showCmd;
                    }
                    else
                    {//初期位置不明な場合はデフォルトの100,100の位置へ持ってくる
                        // When the placement cannot be read, the record gets a 100 by 100
                        // rectangle at (100,100) with the normal show state.
                        iTop = 100;
                        iLeft = 100;
                        iWidth = 100;
                        iHeight = 100;
                        eShowCommand = eShowWindowCommands.SW_SHOWNORMAL;
                    }
                }

                ///////////////////////////////////////////////////////////////////////////
                //要素を保存する
                if (blNow)
                {
                    //列挙構造体の設定
                    tyEnumWindowsOne.Name = szWindowName;
                    tyEnumWindowsOne.ClassName = szWindowClassName;
                    tyEnumWindowsOne.WindowHandle = hwnd;
                    tyEnumWindowsOne.ParentWindowHandle = hOwnerWindow;
                    tyEnumWindowsOne.Top = iTop;
                    tyEnumWindowsOne.Left = iLeft;
                    tyEnumWindowsOne.Width = iWidth;
                    tyEnumWindowsOne.Height = iHeight;
                    tyEnumWindowsOne.ShowCmd = eShowCommand;

                    //リストに追加する
                    iResult = Add(tyEnumWindowsOne);
                }

            }
            catch (Exception ex)
            {
                // Unlike Add and RemoveLast, this stores the message without a method-name prefix.
                SetError(ex.Message);
                blReturn = false;          //処理中止
            }

            return blReturn;
        }

        /// <summary>使用しているクラスを判断する</summary>
        private bool CheckValidClassName(string szClassName)
        {
            bool blReturn = false;                       //関数を抜ける前に代入する値
            int iFindIndex = 0;                   //見つかったクラス名の番目
            int iValidCount = 0;                   //検査データの件数

            iValidCount = m_aszValidClassNameList.Count;
            // An empty allow list means no filtering, so every class name is accepted.
            if (0 < iValidCount)
            {
                m_szNowCheckingClassName = szClassName;
                iFindIndex = m_aszValidClassNameList.FindIndex(
                                delegate(string szString)
                                {
                                    // C# string == is an ordinal, case-sensitive comparison, so an
                                    // entry "Notepad" does not match a window class "notepad".
                                    return (szString == m_szNowCheckingClassName);
                                });
                if (0 <= iFindIndex)
                {
                    blReturn = true;    //使用可能
                }
            }
            else
            {//保存しているクラス数が0なら比較しない
                blReturn = true;    //使用可能
            }

            return blReturn;
        }


        /// <summary>ソートするメソッドです。</summary>
        /// <returns>true=成功  false=失敗</returns>
        public bool Sort()
        {
            bool blReturn = true;               //関数を抜ける前に代入する値

            try
            {
                // Sorts with the default comparer for EnumWindowsOneData. If that comparison
                // throws, the catch returns false. Only the record list is reordered; ValidData
                // keeps its previous order.
                m_aDataList.Sort();
            }
            catch
            {
                blReturn = false;
            }

            return blReturn;
        }
    }
}
