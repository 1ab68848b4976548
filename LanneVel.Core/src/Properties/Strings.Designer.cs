namespace LanneVel.Core.Properties {
    using System;
    
    
    /// <summary>
    ///   データのローカライズなどに使用する、厳密に型指定された文字列リソースなど。
    /// </summary>
    internal static class Strings {
        
        /// <summary>
        ///   指定した名前のリソース文字列を、現在のスレッドの CurrentUICulture で取得します。
        /// </summary>
        private static string Get(string name) {
            return ResourceManager.GetString(name, global::System.Globalization.CultureInfo.CurrentUICulture);
        }
        

        /// <summary>
        ///   Visual Basic環境でのキャリッジリターン制御文字
        /// </summary>
        public static string Const_vbCr_Description => Get("Const_vbCr_Description");

        /// <summary>
        ///   Visual Basic環境でのラインフィード制御文字
        /// </summary>
        public static string Const_vbLf_Description => Get("Const_vbLf_Description");

        /// <summary>
        ///   行区切り文字の組み合わせ
        /// </summary>
        public static string Const_vbCrLf_Description => Get("Const_vbCrLf_Description");

        /// <summary>
        ///   環境に依存しない改行文字
        /// </summary>
        public static string Const_vbNewLine_Description => Get("Const_vbNewLine_Description");

        /// <summary>
        ///   タブ制御文字
        /// </summary>
        public static string Const_vbTab_Description => Get("Const_vbTab_Description");

        /// <summary>
        ///   バックスペース制御文字
        /// </summary>
        public static string Const_vbBack_Description => Get("Const_vbBack_Description");

        /// <summary>
        ///   フォームフィード制御文字
        /// </summary>
        public static string Const_vbFormFeed_Description => Get("Const_vbFormFeed_Description");

        /// <summary>
        ///   垂直タブ制御文字
        /// </summary>
        public static string Const_vbVerticalTab_Description => Get("Const_vbVerticalTab_Description");

        /// <summary>
        ///   Null文字を含む文字列
        /// </summary>
        public static string Const_vbNullChar_Description => Get("Const_vbNullChar_Description");

        /// <summary>
        ///   長さがゼロのNull文字列
        /// </summary>
        public static string Const_vbNullString_Description => Get("Const_vbNullString_Description");

        /// <summary>
        ///   黒色（RGB値0）
        /// </summary>
        public static string Const_vbBlack_Description => Get("Const_vbBlack_Description");

        /// <summary>
        ///   赤色（RGB値255）
        /// </summary>
        public static string Const_vbRed_Description => Get("Const_vbRed_Description");

        /// <summary>
        ///   緑色（RGB値65280）
        /// </summary>
        public static string Const_vbGreen_Description => Get("Const_vbGreen_Description");

        /// <summary>
        ///   黄色（RGB値65535）
        /// </summary>
        public static string Const_vbYellow_Description => Get("Const_vbYellow_Description");

        /// <summary>
        ///   青色（RGB値16711680）
        /// </summary>
        public static string Const_vbBlue_Description => Get("Const_vbBlue_Description");

        /// <summary>
        ///   マゼンタ色（RGB値16711935）
        /// </summary>
        public static string Const_vbMagenta_Description => Get("Const_vbMagenta_Description");

        /// <summary>
        ///   シアン色（RGB値16776960）
        /// </summary>
        public static string Const_vbCyan_Description => Get("Const_vbCyan_Description");

        /// <summary>
        ///   白色（RGB値16777215）
        /// </summary>
        public static string Const_vbWhite_Description => Get("Const_vbWhite_Description");

        /// <summary>
        ///   バイナリ比較
        /// </summary>
        public static string Const_vbBinaryCompare_Description => Get("Const_vbBinaryCompare_Description");

        /// <summary>
        ///   テキスト比較
        /// </summary>
        public static string Const_vbTextCompare_Description => Get("Const_vbTextCompare_Description");

        /// <summary>
        ///   データベース内比較
        /// </summary>
        public static string Const_vbDatabaseCompare_Description => Get("Const_vbDatabaseCompare_Description");

        /// <summary>
        ///   一般的な日付表示形式
        /// </summary>
        public static string Const_vbGeneralDate_Description => Get("Const_vbGeneralDate_Description");

        /// <summary>
        ///   長い日付形式
        /// </summary>
        public static string Const_vbLongDate_Description => Get("Const_vbLongDate_Description");

        /// <summary>
        ///   短い日付形式
        /// </summary>
        public static string Const_vbShortDate_Description => Get("Const_vbShortDate_Description");

        /// <summary>
        ///   長い時刻形式
        /// </summary>
        public static string Const_vbLongTime_Description => Get("Const_vbLongTime_Description");

        /// <summary>
        ///   短い時刻形式
        /// </summary>
        public static string Const_vbShortTime_Description => Get("Const_vbShortTime_Description");

        /// <summary>
        ///   標準ファイル属性
        /// </summary>
        public static string Const_vbNormal_Description => Get("Const_vbNormal_Description");

        /// <summary>
        ///   読み取り専用ファイル属性
        /// </summary>
        public static string Const_vbReadOnly_Description => Get("Const_vbReadOnly_Description");

        /// <summary>
        ///   隠しファイル属性
        /// </summary>
        public static string Const_vbHidden_Description => Get("Const_vbHidden_Description");

        /// <summary>
        ///   システムファイル属性
        /// </summary>
        public static string Const_vbSystem_Description => Get("Const_vbSystem_Description");

        /// <summary>
        ///   ボリュームファイル属性
        /// </summary>
        public static string Const_vbVolume_Description => Get("Const_vbVolume_Description");

        /// <summary>
        ///   ディレクトリファイル属性
        /// </summary>
        public static string Const_vbDirectory_Description => Get("Const_vbDirectory_Description");

        /// <summary>
        ///   アーカイブファイル属性
        /// </summary>
        public static string Const_vbArchive_Description => Get("Const_vbArchive_Description");

        /// <summary>
        ///   エイリアスファイル属性
        /// </summary>
        public static string Const_vbAlias_Description => Get("Const_vbAlias_Description");

        /// <summary>
        ///   Empty値（未初期化）
        /// </summary>
        public static string Const_vbEmpty_Description => Get("Const_vbEmpty_Description");

        /// <summary>
        ///   Null値（無効な値）
        /// </summary>
        public static string Const_vbNull_Description => Get("Const_vbNull_Description");

        /// <summary>
        ///   整数型（16ビット符号付き）
        /// </summary>
        public static string Const_vbInteger_Description => Get("Const_vbInteger_Description");

        /// <summary>
        ///   長整数型（32ビット符号付き）
        /// </summary>
        public static string Const_vbLong_Description => Get("Const_vbLong_Description");

        /// <summary>
        ///   単精度浮動小数点数型
        /// </summary>
        public static string Const_vbSingle_Description => Get("Const_vbSingle_Description");

        /// <summary>
        ///   倍精度浮動小数点数型
        /// </summary>
        public static string Const_vbDouble_Description => Get("Const_vbDouble_Description");

        /// <summary>
        ///   通貨型
        /// </summary>
        public static string Const_vbCurrency_Description => Get("Const_vbCurrency_Description");

        /// <summary>
        ///   日付型
        /// </summary>
        public static string Const_vbDate_Description => Get("Const_vbDate_Description");

        /// <summary>
        ///   文字列型
        /// </summary>
        public static string Const_vbString_Description => Get("Const_vbString_Description");

        /// <summary>
        ///   オブジェクト型
        /// </summary>
        public static string Const_vbObject_Description => Get("Const_vbObject_Description");

        /// <summary>
        ///   エラー型
        /// </summary>
        public static string Const_vbError_Description => Get("Const_vbError_Description");

        /// <summary>
        ///   Boolean型（True/False）
        /// </summary>
        public static string Const_vbBoolean_Description => Get("Const_vbBoolean_Description");

        /// <summary>
        ///   Variant型（任意の型）
        /// </summary>
        public static string Const_vbVariant_Description => Get("Const_vbVariant_Description");

        /// <summary>
        ///   DataObject型
        /// </summary>
        public static string Const_vbDataObject_Description => Get("Const_vbDataObject_Description");

        /// <summary>
        ///   小数点数型
        /// </summary>
        public static string Const_vbDecimal_Description => Get("Const_vbDecimal_Description");

        /// <summary>
        ///   バイト型（8ビット符号なし）
        /// </summary>
        public static string Const_vbByte_Description => Get("Const_vbByte_Description");

        /// <summary>
        ///   配列型
        /// </summary>
        public static string Const_vbArray_Description => Get("Const_vbArray_Description");

        /// <summary>
        ///   ユーザー定義エラー型
        /// </summary>
        public static string Const_vbObjectError_Description => Get("Const_vbObjectError_Description");

        /// <summary>
        ///   真を表すBoolean値
        /// </summary>
        public static string Const_vbTrue_Description => Get("Const_vbTrue_Description");

        /// <summary>
        ///   偽を表すBoolean値
        /// </summary>
        public static string Const_vbFalse_Description => Get("Const_vbFalse_Description");

        /// <summary>
        ///   グレゴリオ暦
        /// </summary>
        public static string Const_vbCalGreg_Description => Get("Const_vbCalGreg_Description");

        /// <summary>
        ///   回教暦
        /// </summary>
        public static string Const_vbCalHijri_Description => Get("Const_vbCalHijri_Description");

        /// <summary>
        ///   モーダル表示
        /// </summary>
        public static string Const_vbModal_Description => Get("Const_vbModal_Description");

        /// <summary>
        ///   モードレス表示
        /// </summary>
        public static string Const_vbModeless_Description => Get("Const_vbModeless_Description");

        /// <summary>
        ///   変数を宣言し、メモリを割り当てる
        /// </summary>
        public static string Stmt_Dim_Description => Get("Stmt_Dim_Description");

        /// <summary>
        ///   配列のサイズを再設定する
        /// </summary>
        public static string Stmt_ReDim_Description => Get("Stmt_ReDim_Description");

        /// <summary>
        ///   定数を宣言する
        /// </summary>
        public static string Stmt_Const_Description => Get("Stmt_Const_Description");

        /// <summary>
        ///   公開変数または配列を宣言する
        /// </summary>
        public static string Stmt_Public_Description => Get("Stmt_Public_Description");

        /// <summary>
        ///   非公開変数または配列を宣言する
        /// </summary>
        public static string Stmt_Private_Description => Get("Stmt_Private_Description");

        /// <summary>
        ///   静的変数を宣言する
        /// </summary>
        public static string Stmt_Static_Description => Get("Stmt_Static_Description");

        /// <summary>
        ///   ユーザー定義型を宣言する
        /// </summary>
        public static string Stmt_Type_Description => Get("Stmt_Type_Description");

        /// <summary>
        ///   列挙型を宣言する
        /// </summary>
        public static string Stmt_Enum_Description => Get("Stmt_Enum_Description");

        /// <summary>
        ///   フレンド変数または配列を宣言する
        /// </summary>
        public static string Stmt_Friend_Description => Get("Stmt_Friend_Description");

        /// <summary>
        ///   外部プロシージャを宣言する
        /// </summary>
        public static string Stmt_Declare_Description => Get("Stmt_Declare_Description");

        /// <summary>
        ///   プロパティを定義する
        /// </summary>
        public static string Stmt_Property_Description => Get("Stmt_Property_Description");

        /// <summary>
        ///   属性を宣言する
        /// </summary>
        public static string Stmt_Attribute_Description => Get("Stmt_Attribute_Description");

        /// <summary>
        ///   条件に応じて文を実行する
        /// </summary>
        public static string Stmt_If_Description => Get("Stmt_If_Description");

        /// <summary>
        ///   値に基づいて複数の文から1つを選択する
        /// </summary>
        public static string Stmt_SelectCase_Description => Get("Stmt_SelectCase_Description");

        /// <summary>
        ///   指定した回数だけ文を繰り返し実行する
        /// </summary>
        public static string Stmt_For_Description => Get("Stmt_For_Description");

        /// <summary>
        ///   コレクション内の各要素に対して文を実行する
        /// </summary>
        public static string Stmt_ForEach_Description => Get("Stmt_ForEach_Description");

        /// <summary>
        ///   条件が真である間文を実行する
        /// </summary>
        public static string Stmt_While_Description => Get("Stmt_While_Description");

        /// <summary>
        ///   条件が真になるまで文を繰り返し実行する
        /// </summary>
        public static string Stmt_Do_Description => Get("Stmt_Do_Description");

        /// <summary>
        ///   指定した行に制御を移動する
        /// </summary>
        public static string Stmt_GoTo_Description => Get("Stmt_GoTo_Description");

        /// <summary>
        ///   指定したループまたはブロックを終了する
        /// </summary>
        public static string Stmt_Exit_Description => Get("Stmt_Exit_Description");

        /// <summary>
        ///   エラーハンドリングの設定を行う
        /// </summary>
        public static string Stmt_OnError_Description => Get("Stmt_OnError_Description");

        /// <summary>
        ///   エラーハンドラーからエラーのルーチンへの復帰を行う
        /// </summary>
        public static string Stmt_Resume_Description => Get("Stmt_Resume_Description");

        /// <summary>
        ///   演習時のエラーを生成する
        /// </summary>
        public static string Stmt_Error_Description => Get("Stmt_Error_Description");

        /// <summary>
        ///   ファイルIO処理のためのファイルを開く
        /// </summary>
        public static string Stmt_Open_Description => Get("Stmt_Open_Description");

        /// <summary>
        ///   ファイルIO処理のためのファイルを閉じる
        /// </summary>
        public static string Stmt_Close_Description => Get("Stmt_Close_Description");

        /// <summary>
        ///   リストおよびタブ位置指定でデータをファイルに書き込む
        /// </summary>
        public static string Stmt_Print_Description => Get("Stmt_Print_Description");

        /// <summary>
        ///   点と順位別のデータをファイルに書き込む
        /// </summary>
        public static string Stmt_Write_Description => Get("Stmt_Write_Description");

        /// <summary>
        ///   文字列変数に値を入力させる
        /// </summary>
        public static string Stmt_Input_Description => Get("Stmt_Input_Description");

        /// <summary>
        ///   行範囲の文字をファイルから文字列変数に読み取る
        /// </summary>
        public static string Stmt_LineInput_Description => Get("Stmt_LineInput_Description");

        /// <summary>
        ///   ランダムアクセスファイルからデータを取得する
        /// </summary>
        public static string Stmt_Get_Description => Get("Stmt_Get_Description");

        /// <summary>
        ///   ランダムアクセスファイルにデータを挿入する
        /// </summary>
        public static string Stmt_Put_Description => Get("Stmt_Put_Description");

        /// <summary>
        ///   ファイルの読み取りまたは書き込みの位置を設定する
        /// </summary>
        public static string Stmt_Seek_Description => Get("Stmt_Seek_Description");

        /// <summary>
        ///   オブジェクト変数に参照を割り当てる
        /// </summary>
        public static string Stmt_Set_Description => Get("Stmt_Set_Description");

        /// <summary>
        ///   指定したオブジェクトに対して一連の文を実行する
        /// </summary>
        public static string Stmt_With_Description => Get("Stmt_With_Description");

        /// <summary>
        ///   新しいオブジェクトを作成し、参照を割り当てる
        /// </summary>
        public static string Stmt_New_Description => Get("Stmt_New_Description");

        /// <summary>
        ///   オブジェクト変数から参照を削除する
        /// </summary>
        public static string Stmt_Nothing_Description => Get("Stmt_Nothing_Description");

        /// <summary>
        ///   OLEオブジェクトを作成する
        /// </summary>
        public static string Stmt_CreateObject_Description => Get("Stmt_CreateObject_Description");

        /// <summary>
        ///   ファイルからOLEオブジェクトを取得する
        /// </summary>
        public static string Stmt_GetObject_Description => Get("Stmt_GetObject_Description");

        /// <summary>
        ///   フォームをメモリにロードする
        /// </summary>
        public static string Stmt_Load_Description => Get("Stmt_Load_Description");

        /// <summary>
        ///   フォームをメモリからアンロードする
        /// </summary>
        public static string Stmt_Unload_Description => Get("Stmt_Unload_Description");

        /// <summary>
        ///   左揃えで文字列を設定する
        /// </summary>
        public static string Stmt_LSet_Description => Get("Stmt_LSet_Description");

        /// <summary>
        ///   右揃えで文字列を設定する
        /// </summary>
        public static string Stmt_RSet_Description => Get("Stmt_RSet_Description");

        /// <summary>
        ///   配列の各要素を再初期化する
        /// </summary>
        public static string Stmt_Erase_Description => Get("Stmt_Erase_Description");

        /// <summary>
        ///   Sub、Function、またはLibプロシージャを呼び出す
        /// </summary>
        public static string Stmt_Call_Description => Get("Stmt_Call_Description");

        /// <summary>
        ///   コードを実行して、すべてのデータを閉じ、メモリから変数を削除して、実行を停止します
        /// </summary>
        public static string Stmt_End_Description => Get("Stmt_End_Description");

        /// <summary>
        ///   Gosub呼び出しから戻り、プロシージャから戻る
        /// </summary>
        public static string Stmt_Return_Description => Get("Stmt_Return_Description");

        /// <summary>
        ///   変数の明示的な宣言を要求する
        /// </summary>
        public static string Stmt_OptionExplicit_Description => Get("Stmt_OptionExplicit_Description");

        /// <summary>
        ///   比較方法を変更する
        /// </summary>
        public static string Stmt_OptionCompare_Description => Get("Stmt_OptionCompare_Description");

        /// <summary>
        ///   配列添字の既定の最小値を変更する
        /// </summary>
        public static string Stmt_OptionBase_Description => Get("Stmt_OptionBase_Description");

        /// <summary>
        ///   プロシージャをプライベートとして宣言する
        /// </summary>
        public static string Stmt_OptionPrivateModule_Description => Get("Stmt_OptionPrivateModule_Description");

        /// <summary>
        ///   イベントキューからすべてのイベント要求を取得する
        /// </summary>
        public static string Stmt_DoEvents_Description => Get("Stmt_DoEvents_Description");

        /// <summary>
        ///   ブレークポイントを設定する
        /// </summary>
        public static string Stmt_Stop_Description => Get("Stmt_Stop_Description");

        /// <summary>
        ///   イミディエイトウィンドウに出力する
        /// </summary>
        public static string Stmt_DebugPrint_Description => Get("Stmt_DebugPrint_Description");

        /// <summary>
        ///   特定の条件が保持されているかどうかをテストする
        /// </summary>
        public static string Stmt_DebugAssert_Description => Get("Stmt_DebugAssert_Description");

        /// <summary>
        ///   明示的な値割り当てを行う
        /// </summary>
        public static string Stmt_Let_Description => Get("Stmt_Let_Description");

        /// <summary>
        ///   乱数ジェネレーターの新しいシード値を初期化する
        /// </summary>
        public static string Stmt_Randomize_Description => Get("Stmt_Randomize_Description");

        /// <summary>
        ///   サウンドをシステムスピーカーで再生する
        /// </summary>
        public static string Stmt_Beep_Description => Get("Stmt_Beep_Description");

        /// <summary>
        ///   ウィンドウにテキスト文字列を送信する
        /// </summary>
        public static string Stmt_SendKeys_Description => Get("Stmt_SendKeys_Description");

        /// <summary>
        ///   別のウィンドウをアクティベートして、システムメニューの閉じるコマンドをエミュレートします
        /// </summary>
        public static string Stmt_AppActivate_Description => Get("Stmt_AppActivate_Description");

        /// <summary>
        ///   既存のディレクトリを変更する
        /// </summary>
        public static string Stmt_ChDir_Description => Get("Stmt_ChDir_Description");

        /// <summary>
        ///   既存のドライブを変更する
        /// </summary>
        public static string Stmt_ChDrive_Description => Get("Stmt_ChDrive_Description");

        /// <summary>
        ///   新しいディレクトリを作成する
        /// </summary>
        public static string Stmt_MkDir_Description => Get("Stmt_MkDir_Description");

        /// <summary>
        ///   空のディレクトリを削除する
        /// </summary>
        public static string Stmt_RmDir_Description => Get("Stmt_RmDir_Description");

        /// <summary>
        ///   ファイルを削除する
        /// </summary>
        public static string Stmt_Kill_Description => Get("Stmt_Kill_Description");

        /// <summary>
        ///   ファイルまたはディレクトリの名前を変更する
        /// </summary>
        public static string Stmt_Name_Description => Get("Stmt_Name_Description");

        /// <summary>
        ///   ファイルをコピーする
        /// </summary>
        public static string Stmt_FileCopy_Description => Get("Stmt_FileCopy_Description");

        /// <summary>
        ///   ファイルの属性を設定する
        /// </summary>
        public static string Stmt_SetAttr_Description => Get("Stmt_SetAttr_Description");

        /// <summary>
        ///   出力ファイルの行幅を指定する
        /// </summary>
        public static string Stmt_Width_Description => Get("Stmt_Width_Description");

        /// <summary>
        ///   オープンファイルまたはファイルの指定された部分へのアクセスを制御する
        /// </summary>
        public static string Stmt_Lock_Description => Get("Stmt_Lock_Description");

        /// <summary>
        ///   オープンファイルまたはファイルの指定された部分へのアクセスを制御する
        /// </summary>
        public static string Stmt_Unlock_Description => Get("Stmt_Unlock_Description");

        /// <summary>
        ///   ユーザー定義イベントを定義する
        /// </summary>
        public static string Stmt_Event_Description => Get("Stmt_Event_Description");

        /// <summary>
        ///   ユーザー定義イベントを発生させる
        /// </summary>
        public static string Stmt_RaiseEvent_Description => Get("Stmt_RaiseEvent_Description");

        /// <summary>
        ///   オブジェクト変数を宣言し、そのオブジェクトが発生させるイベントを指定するためのキーワード
        /// </summary>
        public static string Stmt_WithEvents_Description => Get("Stmt_WithEvents_Description");

        /// <summary>
        ///   クラスがインターフェイスとして動作することを指定するためのキーワード
        /// </summary>
        public static string Stmt_Implements_Description => Get("Stmt_Implements_Description");

        /// <summary>
        ///   式をBoolean型に変換します
        /// </summary>
        public static string Func_CBool_Description => Get("Func_CBool_Description");

        /// <summary>
        ///   式をInteger型に変換します
        /// </summary>
        public static string Func_CInt_Description => Get("Func_CInt_Description");

        /// <summary>
        ///   式をLong型に変換します
        /// </summary>
        public static string Func_CLng_Description => Get("Func_CLng_Description");

        /// <summary>
        ///   式をDouble型に変換します
        /// </summary>
        public static string Func_CDbl_Description => Get("Func_CDbl_Description");

        /// <summary>
        ///   式をSingle型に変換します
        /// </summary>
        public static string Func_CSng_Description => Get("Func_CSng_Description");

        /// <summary>
        ///   式を文字列に変換します
        /// </summary>
        public static string Func_CStr_Description => Get("Func_CStr_Description");

        /// <summary>
        ///   式を日付型に変換します
        /// </summary>
        public static string Func_CDate_Description => Get("Func_CDate_Description");

        /// <summary>
        ///   式をVariant型に変換します
        /// </summary>
        public static string Func_CVar_Description => Get("Func_CVar_Description");

        /// <summary>
        ///   式をByte型に変換します
        /// </summary>
        public static string Func_CByte_Description => Get("Func_CByte_Description");

        /// <summary>
        ///   式を通貨型に変換します
        /// </summary>
        public static string Func_CCur_Description => Get("Func_CCur_Description");

        /// <summary>
        ///   変数を表示形式に基づいて文字列に変換します
        /// </summary>
        public static string Func_Format_Description => Get("Func_Format_Description");

        /// <summary>
        ///   文字列の左端から指定した文字数を返します
        /// </summary>
        public static string Func_Left_Description => Get("Func_Left_Description");

        /// <summary>
        ///   文字列の右端から指定した文字数を返します
        /// </summary>
        public static string Func_Right_Description => Get("Func_Right_Description");

        /// <summary>
        ///   指定した位置から文字列の一部を返します
        /// </summary>
        public static string Func_Mid_Description => Get("Func_Mid_Description");

        /// <summary>
        ///   文字列の長さを返します
        /// </summary>
        public static string Func_Len_Description => Get("Func_Len_Description");

        /// <summary>
        ///   文字列の左端と右端から空白を削除します
        /// </summary>
        public static string Func_Trim_Description => Get("Func_Trim_Description");

        /// <summary>
        ///   文字列の左側から空白を削除します
        /// </summary>
        public static string Func_LTrim_Description => Get("Func_LTrim_Description");

        /// <summary>
        ///   文字列の右側から空白を削除します
        /// </summary>
        public static string Func_RTrim_Description => Get("Func_RTrim_Description");

        /// <summary>
        ///   文字列を大文字に変換します
        /// </summary>
        public static string Func_UCase_Description => Get("Func_UCase_Description");

        /// <summary>
        ///   文字列を小文字に変換します
        /// </summary>
        public static string Func_LCase_Description => Get("Func_LCase_Description");

        /// <summary>
        ///   文字列の中から指定した部分文字列が最初に現れる位置を返します
        /// </summary>
        public static string Func_InStr_Description => Get("Func_InStr_Description");

        /// <summary>
        ///   文字列の中から指定した部分を別の文字列に置き換えます
        /// </summary>
        public static string Func_Replace_Description => Get("Func_Replace_Description");

        /// <summary>
        ///   2つの文字列を比較します
        /// </summary>
        public static string Func_StrComp_Description => Get("Func_StrComp_Description");

        /// <summary>
        ///   指定した数の空白を含む文字列を返します
        /// </summary>
        public static string Func_Space_Description => Get("Func_Space_Description");

        /// <summary>
        ///   指定した文字を繰り返して構成される文字列を返します
        /// </summary>
        public static string Func_String_Description => Get("Func_String_Description");

        /// <summary>
        ///   数値の絶対値を返します
        /// </summary>
        public static string Func_Abs_Description => Get("Func_Abs_Description");

        /// <summary>
        ///   数値の平方根を返します
        /// </summary>
        public static string Func_Sqr_Description => Get("Func_Sqr_Description");

        /// <summary>
        ///   数値の小数部分を切り捨てて整数部分を返します
        /// </summary>
        public static string Func_Int_Description => Get("Func_Int_Description");

        /// <summary>
        ///   切り捨てた結果 ( 0 へ丸める ) をデータ型 Double で返します
        /// </summary>
        public static string Func_Fix_Description => Get("Func_Fix_Description");

        /// <summary>
        ///   数値を四捨五入して指定した小数点以下の桁までの値を返します
        /// </summary>
        public static string Func_Round_Description => Get("Func_Round_Description");

        /// <summary>
        ///   0から1未満のランダムな単精度浮動小数点数を返します
        /// </summary>
        public static string Func_Rnd_Description => Get("Func_Rnd_Description");

        /// <summary>
        ///   数値の符号を返します（正負、ゼロを表す）
        /// </summary>
        public static string Func_Sgn_Description => Get("Func_Sgn_Description");

        /// <summary>
        ///   正弦（サイン）を返します。値の範囲は -1 から 1 で、角度を引数に受け取ります。
        /// </summary>
        public static string Func_Sin_Description => Get("Func_Sin_Description");

        /// <summary>
        ///   余弦（コサイン）を返します。値の範囲は -1 から 1 で、角度を引数に受け取ります。
        /// </summary>
        public static string Func_Cos_Description => Get("Func_Cos_Description");

        /// <summary>
        ///   正接（タンジェント）を返します。角度を引数に受け取ります。
        /// </summary>
        public static string Func_Tan_Description => Get("Func_Tan_Description");

        /// <summary>
        ///   アークタンジェントを返します。引数として数値を受け、ラジアンで角度を返します。
        /// </summary>
        public static string Func_Atn_Description => Get("Func_Atn_Description");

        /// <summary>
        ///   引数に自然対数をもつeの指数を返します
        /// </summary>
        public static string Func_Log_Description => Get("Func_Log_Description");

        /// <summary>
        ///   自然対数のe（ベースの数値）を返します。
        /// </summary>
        public static string Func_Exp_Description => Get("Func_Exp_Description");

        /// <summary>
        ///   現在のシステム日付と時刻を返します
        /// </summary>
        public static string Func_Now_Description => Get("Func_Now_Description");

        /// <summary>
        ///   現在のシステム日付を返します
        /// </summary>
        public static string Func_Date_Description => Get("Func_Date_Description");

        /// <summary>
        ///   現在のシステム時刻を返します
        /// </summary>
        public static string Func_Time_Description => Get("Func_Time_Description");

        /// <summary>
        ///   指定した量の時間間隔を加えまたは減じた日付時刻を返します
        /// </summary>
        public static string Func_DateAdd_Description => Get("Func_DateAdd_Description");

        /// <summary>
        ///   2つの日付の間隔の数値を返します
        /// </summary>
        public static string Func_DateDiff_Description => Get("Func_DateDiff_Description");

        /// <summary>
        ///   指定した日付の要素を返します
        /// </summary>
        public static string Func_DatePart_Description => Get("Func_DatePart_Description");

        /// <summary>
        ///   指定した日付の年を返します
        /// </summary>
        public static string Func_Year_Description => Get("Func_Year_Description");

        /// <summary>
        ///   指定した日付の月を返します
        /// </summary>
        public static string Func_Month_Description => Get("Func_Month_Description");

        /// <summary>
        ///   指定した日付の日を返します
        /// </summary>
        public static string Func_Day_Description => Get("Func_Day_Description");

        /// <summary>
        ///   指定した時刻の時を返します
        /// </summary>
        public static string Func_Hour_Description => Get("Func_Hour_Description");

        /// <summary>
        ///   指定した時刻の分を返します
        /// </summary>
        public static string Func_Minute_Description => Get("Func_Minute_Description");

        /// <summary>
        ///   指定した時刻の秒を返します
        /// </summary>
        public static string Func_Second_Description => Get("Func_Second_Description");

        /// <summary>
        ///   指定した日付の曜日を返します
        /// </summary>
        public static string Func_Weekday_Description => Get("Func_Weekday_Description");

        /// <summary>
        ///   式が数値にできるかどうかを判定します
        /// </summary>
        public static string Func_IsNumeric_Description => Get("Func_IsNumeric_Description");

        /// <summary>
        ///   式が日付にできるかどうかを判定します
        /// </summary>
        public static string Func_IsDate_Description => Get("Func_IsDate_Description");

        /// <summary>
        ///   変数が初期化されているかどうかを判定します
        /// </summary>
        public static string Func_IsEmpty_Description => Get("Func_IsEmpty_Description");

        /// <summary>
        ///   式が有効なデータを含まない場合は True
        /// </summary>
        public static string Func_IsNull_Description => Get("Func_IsNull_Description");

        /// <summary>
        ///   式がオブジェクトを参照する場合は True
        /// </summary>
        public static string Func_IsObject_Description => Get("Func_IsObject_Description");

        /// <summary>
        ///   変数が配列の場合は True
        /// </summary>
        public static string Func_IsArray_Description => Get("Func_IsArray_Description");

        /// <summary>
        ///   式がエラー値の場合は True
        /// </summary>
        public static string Func_IsError_Description => Get("Func_IsError_Description");

        /// <summary>
        ///   変数のデータ型を示す文字列を返します
        /// </summary>
        public static string Func_TypeName_Description => Get("Func_TypeName_Description");

        /// <summary>
        ///   変数のタイプを返します
        /// </summary>
        public static string Func_VarType_Description => Get("Func_VarType_Description");

        /// <summary>
        ///   プロシージャに渡される引数が、オプションのVariantの場合は True を返します。
        /// </summary>
        public static string Func_IsMissing_Description => Get("Func_IsMissing_Description");

        /// <summary>
        ///   数値をエラー値として扱う
        /// </summary>
        public static string Func_CVErr_Description => Get("Func_CVErr_Description");

        /// <summary>
        ///   ダイアログボックスにメッセージを表示し、ユーザーが選択したボタンを識別する値を返します
        /// </summary>
        public static string Func_MsgBox_Description => Get("Func_MsgBox_Description");

        /// <summary>
        ///   入力ダイアログボックスを表示して入力したテキストを返します
        /// </summary>
        public static string Func_InputBox_Description => Get("Func_InputBox_Description");

        /// <summary>
        ///   実行可能なファイルを実行する
        /// </summary>
        public static string Func_Shell_Description => Get("Func_Shell_Description");

        /// <summary>
        ///   オペレーティング システム環境変数の文字列を返します
        /// </summary>
        public static string Func_Environ_Description => Get("Func_Environ_Description");

        /// <summary>
        ///   Microsoft Access アプリケーションのセクションからレジストリ領域またはセクション内のキーの値を返します
        /// </summary>
        public static string Func_GetSetting_Description => Get("Func_GetSetting_Description");

        /// <summary>
        ///   指定したアプリケーションのレジストリ内にあるキーと設定をすべて返します
        /// </summary>
        public static string Func_GetAllSettings_Description => Get("Func_GetAllSettings_Description");

        /// <summary>
        ///   下記の情報を返します
        /// </summary>
        public static string Func_SysCmd_Description => Get("Func_SysCmd_Description");

        /// <summary>
        ///   式を文字列として評価する
        /// </summary>
        public static string Func_Eval_Description => Get("Func_Eval_Description");

        /// <summary>
        ///   配列を作成する
        /// </summary>
        public static string Func_Array_Description => Get("Func_Array_Description");

        /// <summary>
        ///   配列の指定された次元の利用可能な最大の添字を返します
        /// </summary>
        public static string Func_UBound_Description => Get("Func_UBound_Description");

        /// <summary>
        ///   配列の利用可能な最小の添字を返します
        /// </summary>
        public static string Func_LBound_Description => Get("Func_LBound_Description");

        /// <summary>
        ///   1つの区切り記号で区切られた文字列から、指定された回数だけ分割された文字列の 1 次元配列を返します
        /// </summary>
        public static string Func_Split_Description => Get("Func_Split_Description");

        /// <summary>
        ///   文字列型の配列の要素を連結して文字列を作成して返します
        /// </summary>
        public static string Func_Join_Description => Get("Func_Join_Description");

        /// <summary>
        ///   文字列配列から、指定した条件に合致する要素を検索して返します
        /// </summary>
        public static string Func_Filter_Description => Get("Func_Filter_Description");

        /// <summary>
        ///   指定されたパスターンまたはファイル名に一致するファイル名またはディレクトリ名を返します
        /// </summary>
        public static string Func_Dir_Description => Get("Func_Dir_Description");

        /// <summary>
        ///   ファイルのバイト単位の長さを返します
        /// </summary>
        public static string Func_FileLen_Description => Get("Func_FileLen_Description");

        /// <summary>
        ///   ファイルが作成または最後に更新された日付と時刻を返します
        /// </summary>
        public static string Func_FileDateTime_Description => Get("Func_FileDateTime_Description");

        /// <summary>
        ///   ファイル、ディレクトリ、またはフォルダの属性を返します
        /// </summary>
        public static string Func_GetAttr_Description => Get("Func_GetAttr_Description");

        /// <summary>
        ///   指定したドライブの現在のパスを返します
        /// </summary>
        public static string Func_CurDir_Description => Get("Func_CurDir_Description");

        /// <summary>
        ///   まだ使用されていない最小のファイル番号を返します
        /// </summary>
        public static string Func_FreeFile_Description => Get("Func_FreeFile_Description");

        /// <summary>
        ///   ファイルの最後まで読み込んだかどうかを調べます
        /// </summary>
        public static string Func_EOF_Description => Get("Func_EOF_Description");

        /// <summary>
        ///   ファイルの長さを取得します
        /// </summary>
        public static string Func_LOF_Description => Get("Func_LOF_Description");

        /// <summary>
        ///   ファイルの読み取りまたは書き込みの位置を返します
        /// </summary>
        public static string Func_Loc_Description => Get("Func_Loc_Description");

        /// <summary>
        ///   配列で定義される等間隔のキャッシュ フローを基に、投資の現在の金額を計算します
        /// </summary>
        public static string Func_NPV_Description => Get("Func_NPV_Description");

        /// <summary>
        ///   一連の定期的なキャッシュ フローを基に、内部利益率を計算します
        /// </summary>
        public static string Func_IRR_Description => Get("Func_IRR_Description");

        /// <summary>
        ///   資金調達の金利と、現金を再投資から得られる利率が異なる場合の投資に関する修正後内部利益率を計算します
        /// </summary>
        public static string Func_MIRR_Description => Get("Func_MIRR_Description");

        /// <summary>
        ///   一定の金利でのローンまたは投資の定期的な支払額を返します
        /// </summary>
        public static string Func_Pmt_Description => Get("Func_Pmt_Description");

        /// <summary>
        ///   投資の現在価値を返します
        /// </summary>
        public static string Func_PV_Description => Get("Func_PV_Description");

        /// <summary>
        ///   定期支払額、一定の利息、および一定の複利期間のローンまたは投資に基づいて投資の将来価値を計算します
        /// </summary>
        public static string Func_FV_Description => Get("Func_FV_Description");

        /// <summary>
        ///   ローンまたは投資の期間ごとの利率を返します
        /// </summary>
        public static string Func_Rate_Description => Get("Func_Rate_Description");

        /// <summary>
        ///   配列で定義される等間隔のキャッシュ フロー（将来の支払いまたは将来の収入）を基に、投資の現在の金額を計算します
        /// </summary>
        public static string Func_NPV_Description_2 => Get("Func_NPV_Description_2");

        /// <summary>
        ///   定期的な支払額と一定の金利に基づくローンまたは投資の期間を計算します
        /// </summary>
        public static string Func_NPer_Description => Get("Func_NPer_Description");

        /// <summary>
        ///   直線法による 1 時期の固定資産の減価償却額を返します
        /// </summary>
        public static string Func_SLN_Description => Get("Func_SLN_Description");

        /// <summary>
        ///   資産の指定した期間に対する定率法の減価償却額を返します
        /// </summary>
        public static string Func_SYD_Description => Get("Func_SYD_Description");

        /// <summary>
        ///   倍率法を使用して資産の減価償却額を計算します
        /// </summary>
        public static string Func_DDB_Description => Get("Func_DDB_Description");

        /// <summary>
        ///   文字の ANSI コード値を返します。
        /// </summary>
        public static string Func_Asc_Description => Get("Func_Asc_Description");

        /// <summary>
        ///   文字の Unicode コード値を返します。
        /// </summary>
        public static string Func_AscW_Description => Get("Func_AscW_Description");

        /// <summary>
        ///   ANSI コードに対応する文字を返します。
        /// </summary>
        public static string Func_Chr_Description => Get("Func_Chr_Description");

        /// <summary>
        ///   Unicode コードに対応する文字を返します。
        /// </summary>
        public static string Func_ChrW_Description => Get("Func_ChrW_Description");

        /// <summary>
        ///   文字列の順序を逆転した文字列を返します。
        /// </summary>
        public static string Func_StrReverse_Description => Get("Func_StrReverse_Description");

        /// <summary>
        ///   文字列を指定した形式の文字列に変換します。
        /// </summary>
        public static string Func_StrConv_Description => Get("Func_StrConv_Description");

        /// <summary>
        ///   文字列の後ろから検索し、見つかった位置を返します。
        /// </summary>
        public static string Func_InStrRev_Description => Get("Func_InStrRev_Description");

        /// <summary>
        ///   指定した数値を16進数の文字列に変換します。
        /// </summary>
        public static string Func_Hex_Description => Get("Func_Hex_Description");

        /// <summary>
        ///   指定した数値を8進数の文字列に変換します。
        /// </summary>
        public static string Func_Oct_Description => Get("Func_Oct_Description");

        /// <summary>
        ///   文字列を指定した形式の文字列に変換します。、文字列中に含まれる数字文字を数値に変換し、Double 型で返します
        /// </summary>
        public static string Func_Val_Description => Get("Func_Val_Description");

        /// <summary>
        ///   指定した数値を、文字列に変換し、先頭に符号を表現する空白またはマイナス記号(-)を付けます。
        /// </summary>
        public static string Func_Str_Description => Get("Func_Str_Description");

        /// <summary>
        ///   赤、緑、および青の値の指定した組合せを表す数値を返し、コードでの色の指定に役立てます
        /// </summary>
        public static string Func_RGB_Description => Get("Func_RGB_Description");

        /// <summary>
        ///   省略可能な引数 color の値に対応する RGB 色コードの値を指定します。
        /// </summary>
        public static string Func_QBColor_Description => Get("Func_QBColor_Description");

        /// <summary>
        ///   エラー番号に対応するメッセージ文字列を返します。
        /// </summary>
        public static string Func_Error_Description => Get("Func_Error_Description");

        /// <summary>
        ///   数値をエラー値に変換します。
        /// </summary>
        public static string Func_CVErr_Description_2 => Get("Func_CVErr_Description_2");

        /// <summary>
        ///   式に応じていずれかの値を返します
        /// </summary>
        public static string Func_IIf_Description => Get("Func_IIf_Description");

        /// <summary>
        ///   選択肢リストから値を選んで返します
        /// </summary>
        public static string Func_Choose_Description => Get("Func_Choose_Description");

        /// <summary>
        ///   値リストから最初にTrueに評価される式に対応する値を返します
        /// </summary>
        public static string Func_Switch_Description => Get("Func_Switch_Description");

        /// <summary>
        ///   別オブジェクトのメソッドを呼びだす
        /// </summary>
        public static string Func_CallByName_Description => Get("Func_CallByName_Description");

        /// <summary>
        ///   ActiveX オブジェクトへの参照を作成してそのオブジェクトを返します
        /// </summary>
        public static string Func_CreateObject_Description => Get("Func_CreateObject_Description");

        /// <summary>
        ///   ActiveX コンポーネントを取得します
        /// </summary>
        public static string Func_GetObject_Description => Get("Func_GetObject_Description");

        /// <summary>
        ///   式を数値表現に変換をおこなう
        /// </summary>
        public static string Func_FormatNumber_Description => Get("Func_FormatNumber_Description");

        /// <summary>
        ///   式を通貨値を含む変換をおこなう
        /// </summary>
        public static string Func_FormatCurrency_Description => Get("Func_FormatCurrency_Description");

        /// <summary>
        ///   式をパーセント値を含む形式に変換をおこなう
        /// </summary>
        public static string Func_FormatPercent_Description => Get("Func_FormatPercent_Description");

        /// <summary>
        ///   式を日付/時刻を含む形式に変換をおこなう
        /// </summary>
        public static string Func_FormatDateTime_Description => Get("Func_FormatDateTime_Description");

        /// <summary>
        ///   指定範囲内にある条件を満たすフィールドの値を返します
        /// </summary>
        public static string HostFunc_DLookup_Description => Get("HostFunc_DLookup_Description");

        /// <summary>
        ///   指定したレコードセットに含まれるレコード中で、特定のフィールドに含まれる値の合計値を返す
        /// </summary>
        public static string HostFunc_DSum_Description => Get("HostFunc_DSum_Description");

        /// <summary>
        ///   指定したレコードセットに含まれるレコードの数を返す
        /// </summary>
        public static string HostFunc_DCount_Description => Get("HostFunc_DCount_Description");

        /// <summary>
        ///   レコードセットの中から、指定したフィールドの値の算術平均値を返す
        /// </summary>
        public static string HostFunc_DAvg_Description => Get("HostFunc_DAvg_Description");

        /// <summary>
        ///   指定したフィールドに格納されている値のうち、最大値を返す
        /// </summary>
        public static string HostFunc_DMax_Description => Get("HostFunc_DMax_Description");

        /// <summary>
        ///   レコードセットに含まれているレコードのうち、指定したフィールドに格納された値の最小値を返す
        /// </summary>
        public static string HostFunc_DMin_Description => Get("HostFunc_DMin_Description");

        /// <summary>
        ///   指定したフィールドのフィールド値のうち、そのレコードセットの先頭のレコードのデータを返す
        /// </summary>
        public static string HostFunc_DFirst_Description => Get("HostFunc_DFirst_Description");

        /// <summary>
        ///   指定したフィールドのフィールド値のうち、該当レコードセットの最後のレコードの値を返す
        /// </summary>
        public static string HostFunc_DLast_Description => Get("HostFunc_DLast_Description");

        /// <summary>
        ///   指定したレコードセットの、指定したフィールドのデータから標本最大偏差値を計算する
        /// </summary>
        public static string HostFunc_DStDev_Description => Get("HostFunc_DStDev_Description");

        /// <summary>
        ///   指定したレコードセットの、指定したフィールドのデータから母集団最大偏差値を計算する
        /// </summary>
        public static string HostFunc_DStDevP_Description => Get("HostFunc_DStDevP_Description");

        /// <summary>
        ///   指定したレコードセットの、指定したフィールドのデータから標本分散値を計算する
        /// </summary>
        public static string HostFunc_DVar_Description => Get("HostFunc_DVar_Description");

        /// <summary>
        ///   指定したレコードセットの、指定したフィールドのデータから母集団分散値を計算する
        /// </summary>
        public static string HostFunc_DVarP_Description => Get("HostFunc_DVarP_Description");

        /// <summary>
        ///   現在開いているDBのDBEngineオブジェクトを返す
        /// </summary>
        public static string HostFunc_CurrentDb_Description => Get("HostFunc_CurrentDb_Description");

        /// <summary>
        ///   現在開いているDBプロジェクト情報のCurrentProjectを返す
        /// </summary>
        public static string HostFunc_CurrentProject_Description => Get("HostFunc_CurrentProject_Description");

        /// <summary>
        ///   現在開いているADPプロジェクト情報のCurrentDataを返す
        /// </summary>
        public static string HostFunc_CurrentData_Description => Get("HostFunc_CurrentData_Description");

        /// <summary>
        ///   値が Null（データがない）場合 0 やゼロ長文字列 ("") などを返します
        /// </summary>
        public static string HostFunc_Nz_Description => Get("HostFunc_Nz_Description");

        /// <summary>
        ///   書いて記載される形式を返す
        /// </summary>
        public static string HostFunc_Eval_Description => Get("HostFunc_Eval_Description");

        /// <summary>
        ///   OLEオートメーションオブジェクトを返す
        /// </summary>
        public static string HostFunc_GetObject_Description => Get("HostFunc_GetObject_Description");

        /// <summary>
        ///   アクセス用のDoCmdオブジェクトを返す
        /// </summary>
        public static string HostFunc_DoCmd_Description => Get("HostFunc_DoCmd_Description");

        /// <summary>
        ///   現在のフォームのFormオブジェクトを返す
        /// </summary>
        public static string HostFunc_Me_Description => Get("HostFunc_Me_Description");

        /// <summary>
        ///   このアプリケーションで開いている Microsoft Access フォームを表す Forms コレクションを返します。
        /// </summary>
        public static string HostFunc_Forms_Description => Get("HostFunc_Forms_Description");

        /// <summary>
        ///   このアプリケーションで開いている Microsoft Access レポートを表す Reports コレクションを返します。
        /// </summary>
        public static string HostFunc_Reports_Description => Get("HostFunc_Reports_Description");

        /// <summary>
        ///   マウスが置かれているコントロール、あるいはフォーカスがあるコントロールを含むフォーム、レポート、またはデータベースのデータシート ビューの Screen オブジェクトを返します。
        /// </summary>
        public static string HostFunc_Screen_Description => Get("HostFunc_Screen_Description");

        /// <summary>
        ///   新規レポートを作成します
        /// </summary>
        public static string HostFunc_CreateReport_Description => Get("HostFunc_CreateReport_Description");

        /// <summary>
        ///   新規フォームを作成します
        /// </summary>
        public static string HostFunc_CreateForm_Description => Get("HostFunc_CreateForm_Description");

        /// <summary>
        ///   新規コントロールを作成します
        /// </summary>
        public static string HostFunc_CreateControl_Description => Get("HostFunc_CreateControl_Description");

        /// <summary>
        ///   指定したフォームまたはレポートが開いているかどうかを判定します
        /// </summary>
        public static string HostFunc_IsLoaded_Description => Get("HostFunc_IsLoaded_Description");

        /// <summary>
        ///   Microsoft Access アプリケーションの状態に関連した様々な情報を返すことができます。または、プログレス インジケータのテキストや値を表示することができます。
        /// </summary>
        public static string HostFunc_SysCmd_Description => Get("HostFunc_SysCmd_Description");

        /// <summary>
        ///   指定したコンボボックスやリストボックスでのバインド列を返す
        /// </summary>
        public static string HostFunc_BoundColumn_Description => Get("HostFunc_BoundColumn_Description");

        /// <summary>
        ///   指定したセル範囲を指すRangeオブジェクトを返す
        /// </summary>
        public static string HostFunc_Range_Description => Get("HostFunc_Range_Description");

        /// <summary>
        ///   シート内にあるセルがひとつのRangeオブジェクトを取得
        /// </summary>
        public static string HostFunc_Cells_Description => Get("HostFunc_Cells_Description");

        /// <summary>
        ///   指定されたワークシート上の offset 行目のセルを含む範囲オブジェクトを返す
        /// </summary>
        public static string HostFunc_Rows_Description => Get("HostFunc_Rows_Description");

        /// <summary>
        ///   指定された行の列を表すRangeオブジェクトを返す
        /// </summary>
        public static string HostFunc_Columns_Description => Get("HostFunc_Columns_Description");

        /// <summary>
        ///   起点となる範囲からの相対範囲を表すRangeオブジェクトを返す
        /// </summary>
        public static string HostFunc_Offset_Description => Get("HostFunc_Offset_Description");

        /// <summary>
        ///   特定のセル範囲のサイズを変更する
        /// </summary>
        public static string HostFunc_Resize_Description => Get("HostFunc_Resize_Description");

        /// <summary>
        ///   複数の範囲を結合して一つの範囲オブジェクトにする
        /// </summary>
        public static string HostFunc_Union_Description => Get("HostFunc_Union_Description");

        /// <summary>
        ///   2つ以上の範囲オブジェクトの共通部分に当たる範囲を抽出する
        /// </summary>
        public static string HostFunc_Intersect_Description => Get("HostFunc_Intersect_Description");

        /// <summary>
        ///   指定したシートの使用範囲を表す範囲オブジェクトを返す
        /// </summary>
        public static string HostFunc_UsedRange_Description => Get("HostFunc_UsedRange_Description");

        /// <summary>
        ///   現在のシートのWorksheetオブジェクトを返す
        /// </summary>
        public static string HostFunc_ActiveSheet_Description => Get("HostFunc_ActiveSheet_Description");

        /// <summary>
        ///   現在のブックのWorkbookオブジェクトを返す
        /// </summary>
        public static string HostFunc_ActiveWorkbook_Description => Get("HostFunc_ActiveWorkbook_Description");

        /// <summary>
        ///   現在アクティブなセルのRangeオブジェクトを返す
        /// </summary>
        public static string HostFunc_ActiveCell_Description => Get("HostFunc_ActiveCell_Description");

        /// <summary>
        ///   ワークブックの全たシートのSheetsオブジェクトを返す
        /// </summary>
        public static string HostFunc_Sheets_Description => Get("HostFunc_Sheets_Description");

        /// <summary>
        ///   Workbookオブジェクトにある全てのシートコレクションを返す
        /// </summary>
        public static string HostFunc_Worksheets_Description => Get("HostFunc_Worksheets_Description");

        /// <summary>
        ///   すべての開いているブックのコレクションを返す
        /// </summary>
        public static string HostFunc_Workbooks_Description => Get("HostFunc_Workbooks_Description");

        /// <summary>
        ///   現在実行中のVBAのThisWorkbookオブジェクトを返す
        /// </summary>
        public static string HostFunc_ThisWorkbook_Description => Get("HostFunc_ThisWorkbook_Description");

        /// <summary>
        ///   現在のアクティブなウィンドウを表すWindowオブジェクトを返す
        /// </summary>
        public static string HostFunc_ActiveWindow_Description => Get("HostFunc_ActiveWindow_Description");

        /// <summary>
        ///   Excelの関数にアクセスするオブジェクトを返す
        /// </summary>
        public static string HostFunc_WorksheetFunction_Description => Get("HostFunc_WorksheetFunction_Description");

        /// <summary>
        ///   Excelアプリケーションオブジェクトを返す
        /// </summary>
        public static string HostFunc_Application_Description => Get("HostFunc_Application_Description");

        /// <summary>
        ///   表の左端の列に表示している値から検索してその行のセルの値を返す
        /// </summary>
        public static string HostFunc_VLookup_Description => Get("HostFunc_VLookup_Description");

        /// <summary>
        ///   表の最上段の行に表示している値から検索してその列のセルの値を返す
        /// </summary>
        public static string HostFunc_HLookup_Description => Get("HostFunc_HLookup_Description");

        /// <summary>
        ///   表やセル範囲を構成する行や列の位置を指定することによりセルの値を返す
        /// </summary>
        public static string HostFunc_Index_Description => Get("HostFunc_Index_Description");

        /// <summary>
        ///   表やセル範囲から指定した値を探して、その値がある位置を返す
        /// </summary>
        public static string HostFunc_Match_Description => Get("HostFunc_Match_Description");

        /// <summary>
        ///   指定された範囲でのセルの個数を返す
        /// </summary>
        public static string HostFunc_CountIf_Description => Get("HostFunc_CountIf_Description");

        /// <summary>
        ///   セル範囲内で指定の条件に一致する値について、指定したセル範囲内のセルの値を合計する
        /// </summary>
        public static string HostFunc_SumIf_Description => Get("HostFunc_SumIf_Description");

        /// <summary>
        ///   特定の条件を満たす複数のセルに対して合計を計算する
        /// </summary>
        public static string HostFunc_SumIfs_Description => Get("HostFunc_SumIfs_Description");

        /// <summary>
        ///   複数のセルに対して指定された条件を満たす場合に数値を返す
        /// </summary>
        public static string HostFunc_CountIfs_Description => Get("HostFunc_CountIfs_Description");

        /// <summary>
        ///   指定した範囲から値の垂直検索を行う
        /// </summary>
        public static string HostFunc_XLookup_Description => Get("HostFunc_XLookup_Description");

        /// <summary>
        ///   セル範囲の垂直方向の表を水平方向に、横方向の表を垂直方向に入れ替える
        /// </summary>
        public static string HostFunc_Transpose_Description => Get("HostFunc_Transpose_Description");

        /// <summary>
        ///   アクティブブックの図表のグラフコレクションをChartsクラスで返す
        /// </summary>
        public static string HostFunc_Charts_Description => Get("HostFunc_Charts_Description");

        /// <summary>
        ///   アクティブなチャートシートやグラフを表すChartオブジェクトを返す
        /// </summary>
        public static string HostFunc_ActiveChart_Description => Get("HostFunc_ActiveChart_Description");

        /// <summary>
        ///   名前を表すNameオブジェクトのコレクションを返す
        /// </summary>
        public static string HostFunc_Names_Description => Get("HostFunc_Names_Description");

        /// <summary>
        ///   セル範囲のアドレスを表す文字列を返す
        /// </summary>
        public static string HostFunc_Address_Description => Get("HostFunc_Address_Description");

        /// <summary>
        ///   指定したセル範囲内で、指定したデータを検索し、該当するデータが見つかったセルを参照するRange オブジェクトを返す
        /// </summary>
        public static string HostFunc_Find_Description => Get("HostFunc_Find_Description");

        /// <summary>
        ///   オートフィルタを適用する
        /// </summary>
        public static string HostFunc_AutoFilter_Description => Get("HostFunc_AutoFilter_Description");

        /// <summary>
        ///   wordのSelectionオブジェクトを返す
        /// </summary>
        public static string HostFunc_Selection_Description => Get("HostFunc_Selection_Description");

        /// <summary>
        ///   表示中のドキュメントの情報、または表示中のドキュメントウィンドウに対応している文書をDocumentオブジェクトで返す
        /// </summary>
        public static string HostFunc_ActiveDocument_Description => Get("HostFunc_ActiveDocument_Description");

        /// <summary>
        ///   wordアプリケーション内のすべてのドキュメントのコレクションを同じくwordアプリケーション情報を保持するDocumentオブジェクトで返す
        /// </summary>
        public static string HostFunc_Documents_Description => Get("HostFunc_Documents_Description");

        /// <summary>
        ///   現在実行されているVBA が記述されているドキュメントを返す
        /// </summary>
        public static string HostFunc_ThisDocument_Description => Get("HostFunc_ThisDocument_Description");

        /// <summary>
        ///   Paragraphオブジェクトを返す
        /// </summary>
        public static string HostFunc_Paragraphs_Description => Get("HostFunc_Paragraphs_Description");

        /// <summary>
        ///   文書のブックマークコレクションを同じくwordアプリケーション情報を保持するBookmarksオブジェクトで返す
        /// </summary>
        public static string HostFunc_Bookmarks_Description => Get("HostFunc_Bookmarks_Description");

        /// <summary>
        ///   Tableオブジェクトを返す
        /// </summary>
        public static string HostFunc_Tables_Description => Get("HostFunc_Tables_Description");

        /// <summary>
        ///   Word文書内のセクションを表す Section オブジェクトのコレクションを返します
        /// </summary>
        public static string HostFunc_Sections_Description => Get("HostFunc_Sections_Description");

        /// <summary>
        ///   ドキュメントのすべてのコンテンツ コントロールの取得する
        /// </summary>
        public static string HostFunc_ContentControls_Description => Get("HostFunc_ContentControls_Description");

        /// <summary>
        ///   ドキュメントの表詳細プロパティのコレクションをDocumentPropertiesオブジェクトで返す
        /// </summary>
        public static string HostFunc_CustomDocumentProperties_Description => Get("HostFunc_CustomDocumentProperties_Description");

        /// <summary>
        ///   文字列を別の文字列に置き換えを実行する
        /// </summary>
        public static string HostFunc_Replace_Description => Get("HostFunc_Replace_Description");

        /// <summary>
        ///   差し込み印刷オブジェクトを返す
        /// </summary>
        public static string HostFunc_MailMerge_Description => Get("HostFunc_MailMerge_Description");

        /// <summary>
        ///   活性状態のプレゼンテーションのPresentationオブジェクトを返す
        /// </summary>
        public static string HostFunc_ActivePresentation_Description => Get("HostFunc_ActivePresentation_Description");

        /// <summary>
        ///   すべてのプレゼンテーションコレクションを同じくアプリケーション情報を保持するPresentationsオブジェクトで返す
        /// </summary>
        public static string HostFunc_Presentations_Description => Get("HostFunc_Presentations_Description");

        /// <summary>
        ///   スライドが保持するコレクションを同じくアプリケーション情報を保持するSlidesオブジェクトで返す
        /// </summary>
        public static string HostFunc_Slides_Description => Get("HostFunc_Slides_Description");

        /// <summary>
        ///   描画が表示されている部分の中身のShapesを返す
        /// </summary>
        public static string HostFunc_Shapes_Description => Get("HostFunc_Shapes_Description");

        /// <summary>
        ///   プレゼンテーションを実行するオプション設定方法が格納されているSlideShowSettingsオブジェクトを返す
        /// </summary>
        public static string HostFunc_SlideShowSettings_Description => Get("HostFunc_SlideShowSettings_Description");

        /// <summary>
        ///   outlook情報全体を取得しNameSpaceオブジェクトを返す
        /// </summary>
        public static string HostFunc_GetNamespace_Description => Get("HostFunc_GetNamespace_Description");

        /// <summary>
        ///   最前面に表示されているエクスプローラー ウィンドウまたはインスペクター ウィンドウを取得する
        /// </summary>
        public static string HostFunc_ActiveExplorer_Description => Get("HostFunc_ActiveExplorer_Description");

        /// <summary>
        ///   最前面に表示されているインスペクター ウィンドウを取得する
        /// </summary>
        public static string HostFunc_ActiveInspector_Description => Get("HostFunc_ActiveInspector_Description");

        /// <summary>
        ///   新しいアイテムを作成し、そのあとに作成しようとしているアイテムに応じてMailItemやAppointmentItemなどのオブジェクトを返す
        /// </summary>
        public static string HostFunc_CreateItem_Description => Get("HostFunc_CreateItem_Description");

        /// <summary>
        ///   セッションのしくみに含まれている最上位のオブジェクトを返す
        /// </summary>
        public static string HostFunc_Session_Description => Get("HostFunc_Session_Description");

        /// <summary>
        ///   コマンドバーが持つ、コレクションを同じくCommandBarオブジェクトを返す
        /// </summary>
        public static string HostFunc_CommandBars_Description => Get("HostFunc_CommandBars_Description");

        /// <summary>
        ///   ファイルのオブジェクトを返す
        /// </summary>
        public static string HostFunc_FileDialog_Description => Get("HostFunc_FileDialog_Description");

        /// <summary>
        ///   ActivePrinterオブジェクトを返す
        /// </summary>
        public static string HostFunc_ActivePrinter_Description => Get("HostFunc_ActivePrinter_Description");

        /// <summary>
        ///   アプリケーションに対して利用することができるアドインへのアクセスを提供するオブジェクト返す
        /// </summary>
        public static string HostFunc_COMAddIns_Description => Get("HostFunc_COMAddIns_Description");

        /// <summary>
        ///   LanguageSettingsプロパティは基本的に Office アプリケーションの言語情報を取得できるを取得
        /// </summary>
        public static string HostFunc_LanguageSettings_Description => Get("HostFunc_LanguageSettings_Description");

        /// <summary>
        ///   新しいオブジェクトを作成するオブジェクトを返す
        /// </summary>
        public static string HostFunc_CreateObject_Description => Get("HostFunc_CreateObject_Description");

        /// <summary>
        ///   フォームを表示するオブジェクトを返す
        /// </summary>
        public static string HostFunc_Show_Description => Get("HostFunc_Show_Description");

        /// <summary>
        ///   対象のコントロールを非表示にするオブジェクトを返す
        /// </summary>
        public static string HostFunc_Hide_Description => Get("HostFunc_Hide_Description");

        /// <summary>
        ///   開いているフォームのコレクションのオブジェクトを返す
        /// </summary>
        public static string HostFunc_UserForms_Description => Get("HostFunc_UserForms_Description");

        /// <summary>
        ///   メッセージボックスの種類とボタン構成とアイコンスタイルを定義する列挙型
        /// </summary>
        public static string Enum_VbMsgBoxStyle_Description => Get("Enum_VbMsgBoxStyle_Description");

        /// <summary>
        ///   「OK」ボタンのみを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbOKOnly_Description => Get("EnumMember_VbMsgBoxStyle_vbOKOnly_Description");

        /// <summary>
        ///   「OK」および「キャンセル」ボタンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbOKCancel_Description => Get("EnumMember_VbMsgBoxStyle_vbOKCancel_Description");

        /// <summary>
        ///   「中止」、「再試行」、「無視」ボタンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbAbortRetryIgnore_Description => Get("EnumMember_VbMsgBoxStyle_vbAbortRetryIgnore_Description");

        /// <summary>
        ///   「はい」、「いいえ」、「キャンセル」ボタンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbYesNoCancel_Description => Get("EnumMember_VbMsgBoxStyle_vbYesNoCancel_Description");

        /// <summary>
        ///   「はい」および「いいえ」ボタンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbYesNo_Description => Get("EnumMember_VbMsgBoxStyle_vbYesNo_Description");

        /// <summary>
        ///   「再試行」および「キャンセル」ボタンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbRetryCancel_Description => Get("EnumMember_VbMsgBoxStyle_vbRetryCancel_Description");

        /// <summary>
        ///   重大メッセージアイコンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbCritical_Description => Get("EnumMember_VbMsgBoxStyle_vbCritical_Description");

        /// <summary>
        ///   警告問い合わせメッセージアイコンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbQuestion_Description => Get("EnumMember_VbMsgBoxStyle_vbQuestion_Description");

        /// <summary>
        ///   警告メッセージアイコンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbExclamation_Description => Get("EnumMember_VbMsgBoxStyle_vbExclamation_Description");

        /// <summary>
        ///   情報メッセージアイコンを表示する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbInformation_Description => Get("EnumMember_VbMsgBoxStyle_vbInformation_Description");

        /// <summary>
        ///   最初のボタンをデフォルトボタンに設定する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbDefaultButton1_Description => Get("EnumMember_VbMsgBoxStyle_vbDefaultButton1_Description");

        /// <summary>
        ///   2番目のボタンをデフォルトボタンに設定する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbDefaultButton2_Description => Get("EnumMember_VbMsgBoxStyle_vbDefaultButton2_Description");

        /// <summary>
        ///   3番目のボタンをデフォルトボタンに設定する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbDefaultButton3_Description => Get("EnumMember_VbMsgBoxStyle_vbDefaultButton3_Description");

        /// <summary>
        ///   4番目のボタンをデフォルトボタンに設定する（Excel Basic 互換機能）
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbDefaultButton4_Description => Get("EnumMember_VbMsgBoxStyle_vbDefaultButton4_Description");

        /// <summary>
        ///   アプリケーション モーダルメッセージに設定する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbApplicationModal_Description => Get("EnumMember_VbMsgBoxStyle_vbApplicationModal_Description");

        /// <summary>
        ///   システム モーダルメッセージに設定する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbSystemModal_Description => Get("EnumMember_VbMsgBoxStyle_vbSystemModal_Description");

        /// <summary>
        ///   ヘルプボタンを追加する（Excel Basic 互換機能）
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbMsgBoxHelpButton_Description => Get("EnumMember_VbMsgBoxStyle_vbMsgBoxHelpButton_Description");

        /// <summary>
        ///   メッセージ ボックスが前面に出されます。
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbMsgBoxSetForeground_Description => Get("EnumMember_VbMsgBoxStyle_vbMsgBoxSetForeground_Description");

        /// <summary>
        ///   テキストを右揃えにする
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbMsgBoxRight_Description => Get("EnumMember_VbMsgBoxStyle_vbMsgBoxRight_Description");

        /// <summary>
        ///   右から左の読み順に設定する
        /// </summary>
        public static string EnumMember_VbMsgBoxStyle_vbMsgBoxRtlReading_Description => Get("EnumMember_VbMsgBoxStyle_vbMsgBoxRtlReading_Description");

        /// <summary>
        ///   メッセージ ボックスのボタンの種類を表す列条件
        /// </summary>
        public static string Enum_VbMsgBoxResult_Description => Get("Enum_VbMsgBoxResult_Description");

        /// <summary>
        ///   「OK」ボタンがクリックされたことを表す
        /// </summary>
        public static string EnumMember_VbMsgBoxResult_vbOK_Description => Get("EnumMember_VbMsgBoxResult_vbOK_Description");

        /// <summary>
        ///   「キャンセル」ボタンがクリックされたことを表す
        /// </summary>
        public static string EnumMember_VbMsgBoxResult_vbCancel_Description => Get("EnumMember_VbMsgBoxResult_vbCancel_Description");

        /// <summary>
        ///   「中止」ボタンがクリックされたことを表す
        /// </summary>
        public static string EnumMember_VbMsgBoxResult_vbAbort_Description => Get("EnumMember_VbMsgBoxResult_vbAbort_Description");

        /// <summary>
        ///   「再試行」ボタンがクリックされたことを表す
        /// </summary>
        public static string EnumMember_VbMsgBoxResult_vbRetry_Description => Get("EnumMember_VbMsgBoxResult_vbRetry_Description");

        /// <summary>
        ///   「無視」ボタンがクリックされたことを表す
        /// </summary>
        public static string EnumMember_VbMsgBoxResult_vbIgnore_Description => Get("EnumMember_VbMsgBoxResult_vbIgnore_Description");

        /// <summary>
        ///   「はい」ボタンがクリックされたことを表す
        /// </summary>
        public static string EnumMember_VbMsgBoxResult_vbYes_Description => Get("EnumMember_VbMsgBoxResult_vbYes_Description");

        /// <summary>
        ///   「いいえ」ボタンがクリックされたことを表す
        /// </summary>
        public static string EnumMember_VbMsgBoxResult_vbNo_Description => Get("EnumMember_VbMsgBoxResult_vbNo_Description");

        /// <summary>
        ///   文字列比較方法の種類を表す列挙型
        /// </summary>
        public static string Enum_VbCompareMethod_Description => Get("Enum_VbCompareMethod_Description");

        /// <summary>
        ///   バイナリ比較
        /// </summary>
        public static string EnumMember_VbCompareMethod_vbBinaryCompare_Description => Get("EnumMember_VbCompareMethod_vbBinaryCompare_Description");

        /// <summary>
        ///   テキスト比較
        /// </summary>
        public static string EnumMember_VbCompareMethod_vbTextCompare_Description => Get("EnumMember_VbCompareMethod_vbTextCompare_Description");

        /// <summary>
        ///   データベース内比較
        /// </summary>
        public static string EnumMember_VbCompareMethod_vbDatabaseCompare_Description => Get("EnumMember_VbCompareMethod_vbDatabaseCompare_Description");

        /// <summary>
        ///   文字列の種類を制御する変換方法の種類を表す列挙型
        /// </summary>
        public static string Enum_VbStrConv_Description => Get("Enum_VbStrConv_Description");

        /// <summary>
        ///   文字列を大文字に変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbUpperCase_Description => Get("EnumMember_VbStrConv_vbUpperCase_Description");

        /// <summary>
        ///   文字列を小文字に変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbLowerCase_Description => Get("EnumMember_VbStrConv_vbLowerCase_Description");

        /// <summary>
        ///   文字列を単語単位で先頭大文字、それ以外小文字に変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbProperCase_Description => Get("EnumMember_VbStrConv_vbProperCase_Description");

        /// <summary>
        ///   全角英数を半角英数に変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbWide_Description => Get("EnumMember_VbStrConv_vbWide_Description");

        /// <summary>
        ///   半角英数を全角英数に変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbNarrow_Description => Get("EnumMember_VbStrConv_vbNarrow_Description");

        /// <summary>
        ///   ひらがなをカタカナに変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbKatakana_Description => Get("EnumMember_VbStrConv_vbKatakana_Description");

        /// <summary>
        ///   カタカナをひらがなに変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbHiragana_Description => Get("EnumMember_VbStrConv_vbHiragana_Description");

        /// <summary>
        ///   システム コード ページ文字列をUnicode文字列に変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbUnicode_Description => Get("EnumMember_VbStrConv_vbUnicode_Description");

        /// <summary>
        ///   Unicode文字列をシステム コード ページ文字列に変換
        /// </summary>
        public static string EnumMember_VbStrConv_vbFromUnicode_Description => Get("EnumMember_VbStrConv_vbFromUnicode_Description");

        /// <summary>
        ///   週の最初の曜日に関するオプションを指定する列挙型
        /// </summary>
        public static string Enum_VbDayOfWeek_Description => Get("Enum_VbDayOfWeek_Description");

        /// <summary>
        ///   週の最初の曜日にシステム設定を使用する。アプリケーション定義の既定値は、日曜日です
        /// </summary>
        public static string EnumMember_VbDayOfWeek_vbUseSystemDayOfWeek_Description => Get("EnumMember_VbDayOfWeek_vbUseSystemDayOfWeek_Description");

        /// <summary>
        ///   日曜日を週の最初の曜日にする
        /// </summary>
        public static string EnumMember_VbDayOfWeek_vbSunday_Description => Get("EnumMember_VbDayOfWeek_vbSunday_Description");

        /// <summary>
        ///   月曜日を週の最初の曜日にする
        /// </summary>
        public static string EnumMember_VbDayOfWeek_vbMonday_Description => Get("EnumMember_VbDayOfWeek_vbMonday_Description");

        /// <summary>
        ///   火曜日を週の最初の曜日にする
        /// </summary>
        public static string EnumMember_VbDayOfWeek_vbTuesday_Description => Get("EnumMember_VbDayOfWeek_vbTuesday_Description");

        /// <summary>
        ///   水曜日を週の最初の曜日にする
        /// </summary>
        public static string EnumMember_VbDayOfWeek_vbWednesday_Description => Get("EnumMember_VbDayOfWeek_vbWednesday_Description");

        /// <summary>
        ///   木曜日を週の最初の曜日にする
        /// </summary>
        public static string EnumMember_VbDayOfWeek_vbThursday_Description => Get("EnumMember_VbDayOfWeek_vbThursday_Description");

        /// <summary>
        ///   金曜日を週の最初の曜日にする
        /// </summary>
        public static string EnumMember_VbDayOfWeek_vbFriday_Description => Get("EnumMember_VbDayOfWeek_vbFriday_Description");

        /// <summary>
        ///   土曜日を週の最初の曜日にする
        /// </summary>
        public static string EnumMember_VbDayOfWeek_vbSaturday_Description => Get("EnumMember_VbDayOfWeek_vbSaturday_Description");

        /// <summary>
        ///   年の最初の週の情報に関するオプションを指定する列挙型
        /// </summary>
        public static string Enum_VbFirstWeekOfYear_Description => Get("Enum_VbFirstWeekOfYear_Description");

        /// <summary>
        ///   年の最初の週としてシステムの設定を使用する
        /// </summary>
        public static string EnumMember_VbFirstWeekOfYear_vbUseSystem_Description => Get("EnumMember_VbFirstWeekOfYear_vbUseSystem_Description");

        /// <summary>
        ///   年の最初の週として週の最初の曜日である年の最初の日を含む週を使用する
        /// </summary>
        public static string EnumMember_VbFirstWeekOfYear_vbFirstJan1_Description => Get("EnumMember_VbFirstWeekOfYear_vbFirstJan1_Description");

        /// <summary>
        ///   年の最初の週として新年の最初の日を含んだ少なくとも4日を持っている最初の週を使用する
        /// </summary>
        public static string EnumMember_VbFirstWeekOfYear_vbFirstFourDays_Description => Get("EnumMember_VbFirstWeekOfYear_vbFirstFourDays_Description");

        /// <summary>
        ///   年の最初の週としてその年の最初に来る完全な週を使用する
        /// </summary>
        public static string EnumMember_VbFirstWeekOfYear_vbFirstFullWeek_Description => Get("EnumMember_VbFirstWeekOfYear_vbFirstFullWeek_Description");

        /// <summary>
        ///   日付および時刻値が文字列としてフォーマットされる方法を識別する日付フォーマット
        /// </summary>
        public static string Enum_VbDateTimeFormat_Description => Get("Enum_VbDateTimeFormat_Description");

        /// <summary>
        ///   日付値を表示する場合は、ダイアログボックスの日付形式を使用し、時刻値を表示する場合は、ダイアログボックスの時刻形式を使用する
        /// </summary>
        public static string EnumMember_VbDateTimeFormat_vbGeneralDate_Description => Get("EnumMember_VbDateTimeFormat_vbGeneralDate_Description");

        /// <summary>
        ///   Excel の [日付] 形式ダイアログボックスで指定した長い日付を使用する
        /// </summary>
        public static string EnumMember_VbDateTimeFormat_vbLongDate_Description => Get("EnumMember_VbDateTimeFormat_vbLongDate_Description");

        /// <summary>
        ///   Excel の [日付] 形式ダイアログボックスで指定した短い日付を使用する
        /// </summary>
        public static string EnumMember_VbDateTimeFormat_vbShortDate_Description => Get("EnumMember_VbDateTimeFormat_vbShortDate_Description");

        /// <summary>
        ///   Excel の [時刻] 形式ダイアログボックスで指定した長い時刻を使用する
        /// </summary>
        public static string EnumMember_VbDateTimeFormat_vbLongTime_Description => Get("EnumMember_VbDateTimeFormat_vbLongTime_Description");

        /// <summary>
        ///   Excel の [時刻] 形式ダイアログボックスで指定した短い時刻を使用する
        /// </summary>
        public static string EnumMember_VbDateTimeFormat_vbShortTime_Description => Get("EnumMember_VbDateTimeFormat_vbShortTime_Description");

        /// <summary>
        ///   暦のタイプを示す識別子
        /// </summary>
        public static string Enum_VbCalendar_Description => Get("Enum_VbCalendar_Description");

        /// <summary>
        ///   グレゴリオ暦
        /// </summary>
        public static string EnumMember_VbCalendar_vbCalGreg_Description => Get("EnumMember_VbCalendar_vbCalGreg_Description");

        /// <summary>
        ///   回教暦
        /// </summary>
        public static string EnumMember_VbCalendar_vbCalHijri_Description => Get("EnumMember_VbCalendar_vbCalHijri_Description");

        /// <summary>
        ///   ファイル属性の種類を表す列挙型
        /// </summary>
        public static string Enum_VbFileAttribute_Description => Get("Enum_VbFileAttribute_Description");

        /// <summary>
        ///   標準ファイル属性
        /// </summary>
        public static string EnumMember_VbFileAttribute_vbNormal_Description => Get("EnumMember_VbFileAttribute_vbNormal_Description");

        /// <summary>
        ///   読み取り専用ファイル属性
        /// </summary>
        public static string EnumMember_VbFileAttribute_vbReadOnly_Description => Get("EnumMember_VbFileAttribute_vbReadOnly_Description");

        /// <summary>
        ///   隠しファイル属性
        /// </summary>
        public static string EnumMember_VbFileAttribute_vbHidden_Description => Get("EnumMember_VbFileAttribute_vbHidden_Description");

        /// <summary>
        ///   システムファイル属性
        /// </summary>
        public static string EnumMember_VbFileAttribute_vbSystem_Description => Get("EnumMember_VbFileAttribute_vbSystem_Description");

        /// <summary>
        ///   ボリュームファイル属性
        /// </summary>
        public static string EnumMember_VbFileAttribute_vbVolume_Description => Get("EnumMember_VbFileAttribute_vbVolume_Description");

        /// <summary>
        ///   ディレクトリファイル属性
        /// </summary>
        public static string EnumMember_VbFileAttribute_vbDirectory_Description => Get("EnumMember_VbFileAttribute_vbDirectory_Description");

        /// <summary>
        ///   アーカイブファイル属性
        /// </summary>
        public static string EnumMember_VbFileAttribute_vbArchive_Description => Get("EnumMember_VbFileAttribute_vbArchive_Description");

        /// <summary>
        ///   エイリアスファイル属性
        /// </summary>
        public static string EnumMember_VbFileAttribute_vbAlias_Description => Get("EnumMember_VbFileAttribute_vbAlias_Description");

        /// <summary>
        ///   ファイル入出力モードの指定方法の種類を列挙する列挙型
        /// </summary>
        public static string Enum_VbIOMode_Description => Get("Enum_VbIOMode_Description");

        /// <summary>
        ///   読み取り専用モード
        /// </summary>
        public static string EnumMember_VbIOMode_vbForInput_Description => Get("EnumMember_VbIOMode_vbForInput_Description");

        /// <summary>
        ///   書き込み専用モード
        /// </summary>
        public static string EnumMember_VbIOMode_vbForOutput_Description => Get("EnumMember_VbIOMode_vbForOutput_Description");

        /// <summary>
        ///   ランダムアクセス モード
        /// </summary>
        public static string EnumMember_VbIOMode_vbForRandom_Description => Get("EnumMember_VbIOMode_vbForRandom_Description");

        /// <summary>
        ///   追加モード（ファイルが存在しない場合、新規作成され、末尾にデータが追加される）
        /// </summary>
        public static string EnumMember_VbIOMode_vbForAppend_Description => Get("EnumMember_VbIOMode_vbForAppend_Description");

        /// <summary>
        ///   バイナリ アクセス モード
        /// </summary>
        public static string EnumMember_VbIOMode_vbForBinary_Description => Get("EnumMember_VbIOMode_vbForBinary_Description");

        /// <summary>
        ///   ウィンドウを起動する場合のスタイルの種類を表す列挙型
        /// </summary>
        public static string Enum_VbAppWinStyle_Description => Get("Enum_VbAppWinStyle_Description");

        /// <summary>
        ///   ウィンドウは隠されて、フォーカスは他のウィンドウに渡る
        /// </summary>
        public static string EnumMember_VbAppWinStyle_vbHide_Description => Get("EnumMember_VbAppWinStyle_vbHide_Description");

        /// <summary>
        ///   ウィンドウの位置とサイズは最新であり、ウィンドウはフォーカスを取得する
        /// </summary>
        public static string EnumMember_VbAppWinStyle_vbNormalFocus_Description => Get("EnumMember_VbAppWinStyle_vbNormalFocus_Description");

        /// <summary>
        ///   ウィンドウはアイコンに最小化されていてフォーカスが与えられます
        /// </summary>
        public static string EnumMember_VbAppWinStyle_vbMinimizedFocus_Description => Get("EnumMember_VbAppWinStyle_vbMinimizedFocus_Description");

        /// <summary>
        ///   クライアント領域がウィンドウの作業領域全体になるようにウィンドウをサイズ調整する
        /// </summary>
        public static string EnumMember_VbAppWinStyle_vbMaximizedFocus_Description => Get("EnumMember_VbAppWinStyle_vbMaximizedFocus_Description");

        /// <summary>
        ///   ウィンドウの位置とサイズは最新であり、現在アクティブなウィンドウないままです
        /// </summary>
        public static string EnumMember_VbAppWinStyle_vbNormalNoFocus_Description => Get("EnumMember_VbAppWinStyle_vbNormalNoFocus_Description");

        /// <summary>
        ///   ウィンドウはアイコンに最小化され現在アクティブなウィンドウがアクティブなままです。
        /// </summary>
        public static string EnumMember_VbAppWinStyle_vbMinimizedNoFocus_Description => Get("EnumMember_VbAppWinStyle_vbMinimizedNoFocus_Description");

        /// <summary>
        ///   真、偽、またはデフォルト値のいずれかを指定するための列挙型
        /// </summary>
        public static string Enum_VbTriState_Description => Get("Enum_VbTriState_Description");

        /// <summary>
        ///   デフォルト値を使用する
        /// </summary>
        public static string EnumMember_VbTriState_vbUseDefault_Description => Get("EnumMember_VbTriState_vbUseDefault_Description");

        /// <summary>
        ///   True 値を指定する
        /// </summary>
        public static string EnumMember_VbTriState_vbTrue_Description => Get("EnumMember_VbTriState_vbTrue_Description");

        /// <summary>
        ///   False 値を指定する
        /// </summary>
        public static string EnumMember_VbTriState_vbFalse_Description => Get("EnumMember_VbTriState_vbFalse_Description");

        /// <summary>
        ///   QueryUnloadイベントで、中止する原因となったアクションに関する情報を提供する定数
        /// </summary>
        public static string Enum_VbQueryClose_Description => Get("Enum_VbQueryClose_Description");

        /// <summary>
        ///   ユーザが閉じるコマンドをフォーム制御メニューから選択
        /// </summary>
        public static string EnumMember_VbQueryClose_vbFormControlMenu_Description => Get("EnumMember_VbQueryClose_vbFormControlMenu_Description");

        /// <summary>
        ///   プログラムコードで Unload ステートメントを使用
        /// </summary>
        public static string EnumMember_VbQueryClose_vbFormCode_Description => Get("EnumMember_VbQueryClose_vbFormCode_Description");

        /// <summary>
        ///   Microsoft Windows のタスクリストからクローズ
        /// </summary>
        public static string EnumMember_VbQueryClose_vbAppWindows_Description => Get("EnumMember_VbQueryClose_vbAppWindows_Description");

        /// <summary>
        ///   Microsoft Windows のタスクマネージャから実施をクローズ
        /// </summary>
        public static string EnumMember_VbQueryClose_vbAppTaskManager_Description => Get("EnumMember_VbQueryClose_vbAppTaskManager_Description");

        /// <summary>
        ///   MDI フォームは閉じられている。MDI とその1つの子を超えるすべての子の形態をアンロードする前に発生した
        /// </summary>
        public static string EnumMember_VbQueryClose_vbFormMDIForm_Description => Get("EnumMember_VbQueryClose_vbFormMDIForm_Description");

        /// <summary>
        ///   変数のデータ型を表す列挙型
        /// </summary>
        public static string Enum_VbVarType_Description => Get("Enum_VbVarType_Description");

        /// <summary>
        ///   Empty値（未初期化状態）。初期化されていない Variant の値は 0 ですが、文字列型の変数の場合は長さが 0 の文字列 ("") になります。
        /// </summary>
        public static string EnumMember_VbVarType_vbEmpty_Description => Get("EnumMember_VbVarType_vbEmpty_Description");

        /// <summary>
        ///   Null値（無効なデータ）
        /// </summary>
        public static string EnumMember_VbVarType_vbNull_Description => Get("EnumMember_VbVarType_vbNull_Description");

        /// <summary>
        ///   整数型（2バイト整数、16ビット符号付き整数、範囲 -32,768 ~ 32,767）
        /// </summary>
        public static string EnumMember_VbVarType_vbInteger_Description => Get("EnumMember_VbVarType_vbInteger_Description");

        /// <summary>
        ///   長整数型（4バイト整数、32ビット符号付き整数、範囲 -2,147,483,648 ~ 2,147,483,647）
        /// </summary>
        public static string EnumMember_VbVarType_vbLong_Description => Get("EnumMember_VbVarType_vbLong_Description");

        /// <summary>
        ///   単精度浮動小数点型（4バイト浮動小数点数、32ビット IEEE 単精度浮動小数点数）
        /// </summary>
        public static string EnumMember_VbVarType_vbSingle_Description => Get("EnumMember_VbVarType_vbSingle_Description");

        /// <summary>
        ///   倍精度浮動小数点型（8バイト浮動小数点数、64ビット IEEE 倍精度浮動小数点数）
        /// </summary>
        public static string EnumMember_VbVarType_vbDouble_Description => Get("EnumMember_VbVarType_vbDouble_Description");

        /// <summary>
        ///   通貨型（8バイト通貨型、固定小数点126ビット整数、正負の通貨値を格納可）
        /// </summary>
        public static string EnumMember_VbVarType_vbCurrency_Description => Get("EnumMember_VbVarType_vbCurrency_Description");

        /// <summary>
        ///   日付型（8バイト日付型、64ビット IEEE 浮動小数点数、1900年1月1日~9999年12月31日が格納可）
        /// </summary>
        public static string EnumMember_VbVarType_vbDate_Description => Get("EnumMember_VbVarType_vbDate_Description");

        /// <summary>
        ///   文字列型。（可変長文字列 0 ～約 20 億文字が格納可）
        /// </summary>
        public static string EnumMember_VbVarType_vbString_Description => Get("EnumMember_VbVarType_vbString_Description");

        /// <summary>
        ///   オブジェクト型（32ビットのオブジェクト参照）
        /// </summary>
        public static string EnumMember_VbVarType_vbObject_Description => Get("EnumMember_VbVarType_vbObject_Description");

        /// <summary>
        ///   エラー型（32ビットのエラー番号値）
        /// </summary>
        public static string EnumMember_VbVarType_vbError_Description => Get("EnumMember_VbVarType_vbError_Description");

        /// <summary>
        ///   Boolean型（2バイトのブール値、ブール値が True または False）
        /// </summary>
        public static string EnumMember_VbVarType_vbBoolean_Description => Get("EnumMember_VbVarType_vbBoolean_Description");

        /// <summary>
        ///   Variant型（任意の型の値を格納、ユーザー定義型を除く、必要に応じて数値を浮動小数点数として扱い文字列を数値に変換）
        /// </summary>
        public static string EnumMember_VbVarType_vbVariant_Description => Get("EnumMember_VbVarType_vbVariant_Description");

        /// <summary>
        ///   DataObject型（非 Automation オブジェクト）
        /// </summary>
        public static string EnumMember_VbVarType_vbDataObject_Description => Get("EnumMember_VbVarType_vbDataObject_Description");

        /// <summary>
        ///   小数点数型（スケール付きの浮動小数点型）
        /// </summary>
        public static string EnumMember_VbVarType_vbDecimal_Description => Get("EnumMember_VbVarType_vbDecimal_Description");

        /// <summary>
        ///   バイト型（1バイト、8ビット符号なし整数、0 ～ 255）
        /// </summary>
        public static string EnumMember_VbVarType_vbByte_Description => Get("EnumMember_VbVarType_vbByte_Description");

        /// <summary>
        ///   配列型。多次元可、添え字付き
        /// </summary>
        public static string EnumMember_VbVarType_vbArray_Description => Get("EnumMember_VbVarType_vbArray_Description");

        /// <summary>
        ///   Microsoft Accessの色を格納する列挙型
        /// </summary>
        public static string Enum_VbColor_Description => Get("Enum_VbColor_Description");

        /// <summary>
        ///   黒色（RGB値00000000）
        /// </summary>
        public static string EnumMember_VbColor_vbBlack_Description => Get("EnumMember_VbColor_vbBlack_Description");

        /// <summary>
        ///   赤色（RGB値00FF0000）
        /// </summary>
        public static string EnumMember_VbColor_vbRed_Description => Get("EnumMember_VbColor_vbRed_Description");

        /// <summary>
        ///   緑色（RGB値0000FF00）
        /// </summary>
        public static string EnumMember_VbColor_vbGreen_Description => Get("EnumMember_VbColor_vbGreen_Description");

        /// <summary>
        ///   黄色（RGB値00FFFF00）
        /// </summary>
        public static string EnumMember_VbColor_vbYellow_Description => Get("EnumMember_VbColor_vbYellow_Description");

        /// <summary>
        ///   青色（RGB値000000FF）
        /// </summary>
        public static string EnumMember_VbColor_vbBlue_Description => Get("EnumMember_VbColor_vbBlue_Description");

        /// <summary>
        ///   赤紫色（RGB値00FF00FF）
        /// </summary>
        public static string EnumMember_VbColor_vbMagenta_Description => Get("EnumMember_VbColor_vbMagenta_Description");

        /// <summary>
        ///   水色（RGB値0000FFFF）
        /// </summary>
        public static string EnumMember_VbColor_vbCyan_Description => Get("EnumMember_VbColor_vbCyan_Description");

        /// <summary>
        ///   白色（RGB値00FFFFFF）
        /// </summary>
        public static string EnumMember_VbColor_vbWhite_Description => Get("EnumMember_VbColor_vbWhite_Description");

        /// <summary>
        ///   IME（Input Method Editor）のモードを表す列挙型
        /// </summary>
        public static string Enum_VbIMEStatus_Description => Get("Enum_VbIMEStatus_Description");

        /// <summary>
        ///   状態を変更しない。Excel Basic互換の選択肢
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMENoOp_Description => Get("EnumMember_VbIMEStatus_vbIMENoOp_Description");

        /// <summary>
        ///   IME を入力可能状態にする（使用可能にする）
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMEOn_Description => Get("EnumMember_VbIMEStatus_vbIMEOn_Description");

        /// <summary>
        ///   IME を入力不可能状態にする（ラテン文字 = 半角英数に変更）
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMEOff_Description => Get("EnumMember_VbIMEStatus_vbIMEOff_Description");

        /// <summary>
        ///   IME を無効にする（IMEが機能しないようにする）
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMEDisable_Description => Get("EnumMember_VbIMEStatus_vbIMEDisable_Description");

        /// <summary>
        ///   ひらがな入力モードにする
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMEHiragana_Description => Get("EnumMember_VbIMEStatus_vbIMEHiragana_Description");

        /// <summary>
        ///   半角カタカナ入力モードにする
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMEKatakanHalf_Description => Get("EnumMember_VbIMEStatus_vbIMEKatakanHalf_Description");

        /// <summary>
        ///   全角カタカナ入力モードにする
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMEKatakanaFull_Description => Get("EnumMember_VbIMEStatus_vbIMEKatakanaFull_Description");

        /// <summary>
        ///   英字 2バイト文字（全角英文字）モードにする
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMEAlphaDbl_Description => Get("EnumMember_VbIMEStatus_vbIMEAlphaDbl_Description");

        /// <summary>
        ///   英字 1バイト文字（半角英字）モードにする
        /// </summary>
        public static string EnumMember_VbIMEStatus_vbIMEAlphaSng_Description => Get("EnumMember_VbIMEStatus_vbIMEAlphaSng_Description");

        /// <summary>
        ///   Excel BasicのUserFormオブジェクトのShowメソッドで指定できるオプションを定義する列挙型
        /// </summary>
        public static string Enum_FormShowConstants_Description => Get("Enum_FormShowConstants_Description");

        /// <summary>
        ///   モードレス表示：フォーム表示中でも他のオートメーションドキュメントのウインドウをアクティベートできる
        /// </summary>
        public static string EnumMember_FormShowConstants_vbModeless_Description => Get("EnumMember_FormShowConstants_vbModeless_Description");

        /// <summary>
        ///   モーダル表示：フォーム表示中は,他のウインドウをアクティベートできない
        /// </summary>
        public static string EnumMember_FormShowConstants_vbModal_Description => Get("EnumMember_FormShowConstants_vbModal_Description");

        /// <summary>
        ///   VBAのErrオブジェクトは、プログラム実行時に発生するエラー情報を保持し、エラー処理（On Errorステートメント）と組み合わせて使用
        /// </summary>
        public static string ObjType_ErrObject_Description => Get("ObjType_ErrObject_Description");

        /// <summary>
        ///   エラー番号
        /// </summary>
        public static string ObjMember_ErrObject_Number_Description => Get("ObjMember_ErrObject_Number_Description");

        /// <summary>
        ///   エラーの説明文
        /// </summary>
        public static string ObjMember_ErrObject_Description_Description => Get("ObjMember_ErrObject_Description_Description");

        /// <summary>
        ///   エラーを発生させたオブジェクトやアプリケーション名
        /// </summary>
        public static string ObjMember_ErrObject_Source_Description => Get("ObjMember_ErrObject_Source_Description");

        /// <summary>
        ///   ヘルプファイルのパス
        /// </summary>
        public static string ObjMember_ErrObject_HelpFile_Description => Get("ObjMember_ErrObject_HelpFile_Description");

        /// <summary>
        ///   ヘルプコンテキストID
        /// </summary>
        public static string ObjMember_ErrObject_HelpContext_Description => Get("ObjMember_ErrObject_HelpContext_Description");

        /// <summary>
        ///   DLL呼び出し時の最後のエラーコード
        /// </summary>
        public static string ObjMember_ErrObject_LastDllError_Description => Get("ObjMember_ErrObject_LastDllError_Description");

        /// <summary>
        ///   指定されたエラー番号でエラーを発生させる
        /// </summary>
        public static string ObjMember_ErrObject_Raise_Description => Get("ObjMember_ErrObject_Raise_Description");

        /// <summary>
        ///   エラー情報をクリアする
        /// </summary>
        public static string ObjMember_ErrObject_Clear_Description => Get("ObjMember_ErrObject_Clear_Description");

        /// <summary>
        ///   Debug.PrintやDebug.Assertによるイミディエイトウィンドウへの出力および検証を行う
        /// </summary>
        public static string ObjType_DebugObject_Description => Get("ObjType_DebugObject_Description");

        /// <summary>
        ///   イミディエイトウィンドウへ変数の値を出力する
        /// </summary>
        public static string ObjMember_DebugObject_Print_Description => Get("ObjMember_DebugObject_Print_Description");

        /// <summary>
        ///   条件が False の場合にダイアログを表示する（デバッグモード時のみ有効）
        /// </summary>
        public static string ObjMember_DebugObject_Assert_Description => Get("ObjMember_DebugObject_Assert_Description");

        /// <summary>
        ///   項目のグループを表し、キー付きで値を格納できる順序付きコレクション
        /// </summary>
        public static string ObjType_Collection_Description => Get("ObjType_Collection_Description");

        /// <summary>
        ///   項目 (item) を指定された位置または最後のコレクションに追加し、キーを識別子として使用して含まれる項目にアクセスする追加を行う
        /// </summary>
        public static string ObjMember_Collection_Add_Description => Get("ObjMember_Collection_Add_Description");

        /// <summary>
        ///   コレクション内に存在する要素の数を返す
        /// </summary>
        public static string ObjMember_Collection_Count_Description => Get("ObjMember_Collection_Count_Description");

        /// <summary>
        ///   コレクション内の要素を参照または取得する
        /// </summary>
        public static string ObjMember_Collection_Item_Description => Get("ObjMember_Collection_Item_Description");

        /// <summary>
        ///   コレクション内の要素を削除する
        /// </summary>
        public static string ObjMember_Collection_Remove_Description => Get("ObjMember_Collection_Remove_Description");

        /// <summary>
        ///   キーと値のペアを格納するハッシュテーブル。Collection に似ていますが、検索が速い
        /// </summary>
        public static string ObjType_Dictionary_Description => Get("ObjType_Dictionary_Description");

        /// <summary>
        ///   指定されたキーと値を Dictionary に追加する
        /// </summary>
        public static string ObjMember_Dictionary_Add_Description => Get("ObjMember_Dictionary_Add_Description");

        /// <summary>
        ///   指定したキーが Dictionary に存在するかしないか判定する
        /// </summary>
        public static string ObjMember_Dictionary_Exists_Description => Get("ObjMember_Dictionary_Exists_Description");

        /// <summary>
        ///   Dictionary 内のすべての「値」を返す
        /// </summary>
        public static string ObjMember_Dictionary_Items_Description => Get("ObjMember_Dictionary_Items_Description");

        /// <summary>
        ///   Dictionary 内のすべての「キー」を返す
        /// </summary>
        public static string ObjMember_Dictionary_Keys_Description => Get("ObjMember_Dictionary_Keys_Description");

        /// <summary>
        ///   指定したキーを Dictionary から削除する
        /// </summary>
        public static string ObjMember_Dictionary_Remove_Description => Get("ObjMember_Dictionary_Remove_Description");

        /// <summary>
        ///   Dictionary 内のすべてのキーと値を削除してリセットする
        /// </summary>
        public static string ObjMember_Dictionary_RemoveAll_Description => Get("ObjMember_Dictionary_RemoveAll_Description");

        /// <summary>
        ///   Dictionary に現在格納されているキーと値のペアの数を返す
        /// </summary>
        public static string ObjMember_Dictionary_Count_Description => Get("ObjMember_Dictionary_Count_Description");

        /// <summary>
        ///   指定したキーに対応する値を取得または設定する
        /// </summary>
        public static string ObjMember_Dictionary_Item_Description => Get("ObjMember_Dictionary_Item_Description");

        /// <summary>
        ///   指定したインデックスにあるキーを取得する
        /// </summary>
        public static string ObjMember_Dictionary_Key_Description => Get("ObjMember_Dictionary_Key_Description");

        /// <summary>
        ///   キーの照合に使用する比較方法（拡張プロパティ）
        /// </summary>
        public static string ObjMember_Dictionary_CompareMode_Description => Get("ObjMember_Dictionary_CompareMode_Description");

        /// <summary>
        ///   ファイルフォルダ操作を行うためのオブジェクト
        /// </summary>
        public static string ObjType_FileSystemObject_Description => Get("ObjType_FileSystemObject_Description");

        /// <summary>
        ///   指定されたパスにパス文字列を追加する
        /// </summary>
        public static string ObjMember_FileSystemObject_BuildPath_Description => Get("ObjMember_FileSystemObject_BuildPath_Description");

        /// <summary>
        ///   ディレクトリまたはファイルをコピーする
        /// </summary>
        public static string ObjMember_FileSystemObject_CopyFile_Description => Get("ObjMember_FileSystemObject_CopyFile_Description");

        /// <summary>
        ///   指定されたパスに新しいフォルダを作成する
        /// </summary>
        public static string ObjMember_FileSystemObject_CreateFolder_Description => Get("ObjMember_FileSystemObject_CreateFolder_Description");

        /// <summary>
        ///   指定されたパスに新しいテキスト ファイルを作成する
        /// </summary>
        public static string ObjMember_FileSystemObject_CreateTextFile_Description => Get("ObjMember_FileSystemObject_CreateTextFile_Description");

        /// <summary>
        ///   指定されたファイルを削除する
        /// </summary>
        public static string ObjMember_FileSystemObject_DeleteFile_Description => Get("ObjMember_FileSystemObject_DeleteFile_Description");

        /// <summary>
        ///   指定したファイルが存在するかどうかを調べる
        /// </summary>
        public static string ObjMember_FileSystemObject_FileExists_Description => Get("ObjMember_FileSystemObject_FileExists_Description");

        /// <summary>
        ///   指定したパスにディレクトリが存在するかどうかを調べる
        /// </summary>
        public static string ObjMember_FileSystemObject_FolderExists_Description => Get("ObjMember_FileSystemObject_FolderExists_Description");

        /// <summary>
        ///   指定したパスから File オブジェクトを取得する
        /// </summary>
        public static string ObjMember_FileSystemObject_GetFile_Description => Get("ObjMember_FileSystemObject_GetFile_Description");

        /// <summary>
        ///   指定したパスから Folder オブジェクトを取得する
        /// </summary>
        public static string ObjMember_FileSystemObject_GetFolder_Description => Get("ObjMember_FileSystemObject_GetFolder_Description");

        /// <summary>
        ///   指定されたパス文字列からファイルの拡張子部分を返す
        /// </summary>
        public static string ObjMember_FileSystemObject_GetExtensionName_Description => Get("ObjMember_FileSystemObject_GetExtensionName_Description");

        /// <summary>
        ///   指定されたパス文字列からファイル名の部分のみを返す
        /// </summary>
        public static string ObjMember_FileSystemObject_GetBaseName_Description => Get("ObjMember_FileSystemObject_GetBaseName_Description");

        /// <summary>
        ///   指定されたパスでファイルを開き、AceTextStreamオブジェクトを返す
        /// </summary>
        public static string ObjMember_FileSystemObject_OpenTextFile_Description => Get("ObjMember_FileSystemObject_OpenTextFile_Description");

        /// <summary>
        ///   アクティブなフォームまたはレポート上の、フォーカスのあるコントロールのControlオブジェクト
        /// </summary>
        public static string HostFunc_ActiveControl_Description => Get("HostFunc_ActiveControl_Description");

        /// <summary>
        ///   アクティブなフォームのFormオブジェクト
        /// </summary>
        public static string HostFunc_ActiveForm_Description => Get("HostFunc_ActiveForm_Description");

        /// <summary>
        ///   アクティブなレポートのReportオブジェクト
        /// </summary>
        public static string HostFunc_ActiveReport_Description => Get("HostFunc_ActiveReport_Description");

        /// <summary>
        ///   フォームのレコードソースを含むRecordsetオブジェクトを参照
        /// </summary>
        public static string HostFunc_Recordset_Description => Get("HostFunc_Recordset_Description");

        /// <summary>
        ///   フォームまたは表形式のフォームのレコードソースに基づいたRecordsetオブジェクトの複製を表す RecordsetClone オブジェクトを参照
        /// </summary>
        public static string HostFunc_RecordsetClone_Description => Get("HostFunc_RecordsetClone_Description");

        /// <summary>
        ///   コレクション内の Section オブジェクトを参照
        /// </summary>
        public static string HostFunc_Section_Description => Get("HostFunc_Section_Description");

        /// <summary>
        ///   Microsoft Accessの操作を行うメソッドを提供する
        /// </summary>
        public static string ObjType_DoCmd_Description => Get("ObjType_DoCmd_Description");

        /// <summary>
        ///   フォーム、レポート、テーブル、クエリに対してフィルタを実行する
        /// </summary>
        public static string ObjMember_DoCmd_ApplyFilter_Description => Get("ObjMember_DoCmd_ApplyFilter_Description");

        /// <summary>
        ///   ビープ音を発生する
        /// </summary>
        public static string ObjMember_DoCmd_Beep_Description => Get("ObjMember_DoCmd_Beep_Description");

        /// <summary>
        ///   フォーム、コントロール、またはレポートを取り消す
        /// </summary>
        public static string ObjMember_DoCmd_CancelEvent_Description => Get("ObjMember_DoCmd_CancelEvent_Description");

        /// <summary>
        ///   空間を解放して指定したウィンドウを閉じる。
        /// </summary>
        public static string ObjMember_DoCmd_Close_Description => Get("ObjMember_DoCmd_Close_Description");

        /// <summary>
        ///   指定したオブジェクトを、同じデータベースまたは別のデータベースにコピーする
        /// </summary>
        public static string ObjMember_DoCmd_CopyObject_Description => Get("ObjMember_DoCmd_CopyObject_Description");

        /// <summary>
        ///   テーブル、クエリ、フォーム、レポート、マクロ、モジュールなどのオブジェクトを削除する
        /// </summary>
        public static string ObjMember_DoCmd_DeleteObject_Description => Get("ObjMember_DoCmd_DeleteObject_Description");

        /// <summary>
        ///   画面の更新を制御する。
        /// </summary>
        public static string ObjMember_DoCmd_Echo_Description => Get("ObjMember_DoCmd_Echo_Description");

        /// <summary>
        ///   対象のレコードを探す
        /// </summary>
        public static string ObjMember_DoCmd_FindNext_Description => Get("ObjMember_DoCmd_FindNext_Description");

        /// <summary>
        ///   選択したレコードを検索する
        /// </summary>
        public static string ObjMember_DoCmd_FindRecord_Description => Get("ObjMember_DoCmd_FindRecord_Description");

        /// <summary>
        ///   フォーム上の指定したコントロール ( フィールド ) にカーソルを移動。
        /// </summary>
        public static string ObjMember_DoCmd_GoToControl_Description => Get("ObjMember_DoCmd_GoToControl_Description");

        /// <summary>
        ///   指定したレコードを最新のものにする。
        /// </summary>
        public static string ObjMember_DoCmd_GoToRecord_Description => Get("ObjMember_DoCmd_GoToRecord_Description");

        /// <summary>
        ///   処理を実行中であるために、カーソルの形を砂時計型にします
        /// </summary>
        public static string ObjMember_DoCmd_Hourglass_Description => Get("ObjMember_DoCmd_Hourglass_Description");

        /// <summary>
        ///   アクティブウィンドウを、最大ウィンドウ サイズにする。
        /// </summary>
        public static string ObjMember_DoCmd_Maximize_Description => Get("ObjMember_DoCmd_Maximize_Description");

        /// <summary>
        ///   アクティブ ウィンドウを最小サイズにする
        /// </summary>
        public static string ObjMember_DoCmd_Minimize_Description => Get("ObjMember_DoCmd_Minimize_Description");

        /// <summary>
        ///   フォームを開く
        /// </summary>
        public static string ObjMember_DoCmd_OpenForm_Description => Get("ObjMember_DoCmd_OpenForm_Description");

        /// <summary>
        ///   アクション クエリを実行し、すべてのレコードセット情報を指定した種類のクエリを開く
        /// </summary>
        public static string ObjMember_DoCmd_OpenQuery_Description => Get("ObjMember_DoCmd_OpenQuery_Description");

        /// <summary>
        ///   指定したレポートを印刷表示で開く
        /// </summary>
        public static string ObjMember_DoCmd_OpenReport_Description => Get("ObjMember_DoCmd_OpenReport_Description");

        /// <summary>
        ///   テーブル同様クエリを実行する
        /// </summary>
        public static string ObjMember_DoCmd_OpenTable_Description => Get("ObjMember_DoCmd_OpenTable_Description");

        /// <summary>
        ///   データベースオブジェクトをファイルに出力する
        /// </summary>
        public static string ObjMember_DoCmd_OutputTo_Description => Get("ObjMember_DoCmd_OutputTo_Description");

        /// <summary>
        ///   ウィンドウを終了する
        /// </summary>
        public static string ObjMember_DoCmd_Quit_Description => Get("ObjMember_DoCmd_Quit_Description");

        /// <summary>
        ///   フォームを再描画するための RepaintObject オブジェクト
        /// </summary>
        public static string ObjMember_DoCmd_RepaintObject_Description => Get("ObjMember_DoCmd_RepaintObject_Description");

        /// <summary>
        ///   フォームまたはレポートのレコードソースの再クエリ結果により、コントロールの指定したフィールドを更新する
        /// </summary>
        public static string ObjMember_DoCmd_Requery_Description => Get("ObjMember_DoCmd_Requery_Description");

        /// <summary>
        ///   最大化または最小化されているウィンドウを元に戻す
        /// </summary>
        public static string ObjMember_DoCmd_Restore_Description => Get("ObjMember_DoCmd_Restore_Description");

        /// <summary>
        ///   コンボボックスを実行する
        /// </summary>
        public static string ObjMember_DoCmd_RunCommand_Description => Get("ObjMember_DoCmd_RunCommand_Description");

        /// <summary>
        ///   マクロを実行する
        /// </summary>
        public static string ObjMember_DoCmd_RunMacro_Description => Get("ObjMember_DoCmd_RunMacro_Description");

        /// <summary>
        ///   クエリを実行する
        /// </summary>
        public static string ObjMember_DoCmd_RunSQL_Description => Get("ObjMember_DoCmd_RunSQL_Description");

        /// <summary>
        ///   データベースウィンドウのオブジェクトを選択する。
        /// </summary>
        public static string ObjMember_DoCmd_SelectObject_Description => Get("ObjMember_DoCmd_SelectObject_Description");

        /// <summary>
        ///   データベース オブジェクトを、他の Microsoft Access データベースに送信する
        /// </summary>
        public static string ObjMember_DoCmd_SendObject_Description => Get("ObjMember_DoCmd_SendObject_Description");

        /// <summary>
        ///   システム メッセージ警告の表示を有効または無効にする
        /// </summary>
        public static string ObjMember_DoCmd_SetWarnings_Description => Get("ObjMember_DoCmd_SetWarnings_Description");

        /// <summary>
        ///   フォーム、テーブル、クエリからデータベースのフィルタおよび制限された表示を削除して、現在開いているフォーム、テーブル、またはクエリにあるすべてのデータを表示する
        /// </summary>
        public static string ObjMember_DoCmd_ShowAllRecords_Description => Get("ObjMember_DoCmd_ShowAllRecords_Description");

        /// <summary>
        ///   指定したアクセス以外の形式からアクセスデータベースへ変換できる
        /// </summary>
        public static string ObjMember_DoCmd_TransferDatabase_Description => Get("ObjMember_DoCmd_TransferDatabase_Description");

        /// <summary>
        ///   オートメーションによるExcel等の表計算ソフトのスプレッドシートにデータの入力を行う
        /// </summary>
        public static string ObjMember_DoCmd_TransferSpreadsheet_Description => Get("ObjMember_DoCmd_TransferSpreadsheet_Description");

        /// <summary>
        ///   Accessからタブやカンマなど任意の区切り
        ///   文字のスプレッドシートにデータの入力を行う
        /// </summary>
        public static string ObjMember_DoCmd_TransferText_Description => Get("ObjMember_DoCmd_TransferText_Description");

        /// <summary>
        ///   アプリケーションの画面、フォーム、コントロールに関する情報を返す現在のアクティブなオブジェクトに関する情報
        /// </summary>
        public static string ObjType_Screen_Description => Get("ObjType_Screen_Description");

        /// <summary>
        ///   マウスが置かれているコントロール、あるいはフォーカスがあるコントロールを参照する
        /// </summary>
        public static string ObjMember_Screen_ActiveControl_Description => Get("ObjMember_Screen_ActiveControl_Description");

        /// <summary>
        ///   現在アクティブなフォームを参照する
        /// </summary>
        public static string ObjMember_Screen_ActiveForm_Description => Get("ObjMember_Screen_ActiveForm_Description");

        /// <summary>
        ///   現在作業中のレポートを参照
        /// </summary>
        public static string ObjMember_Screen_ActiveReport_Description => Get("ObjMember_Screen_ActiveReport_Description");

        /// <summary>
        ///   アクティブなデータシートコントロールを返す（読み取り専用、実行時のみ）
        /// </summary>
        public static string ObjMember_Screen_ActiveDatasheet_Description => Get("ObjMember_Screen_ActiveDatasheet_Description");

        /// <summary>
        ///   フォーカスが移る前の最後のコントロールを参照する
        /// </summary>
        public static string ObjMember_Screen_PreviousControl_Description => Get("ObjMember_Screen_PreviousControl_Description");

        /// <summary>
        ///   アプリケーションで使用するマウスポインタを返す（VBA では、カーソルの形を変えて処理中であることをユーザーに示す）
        /// </summary>
        public static string ObjMember_Screen_MousePointer_Description => Get("ObjMember_Screen_MousePointer_Description");

        /// <summary>
        ///   Accessフォームを操作するためのオブジェクト
        /// </summary>
        public static string ObjType_Access_Form_Description => Get("ObjType_Access_Form_Description");

        /// <summary>
        ///   フォームを開くときに渡される引数（OpenForm の OpenArgs）
        /// </summary>
        public static string ObjMember_Access_Form_OpenArgs_Description => Get("ObjMember_Access_Form_OpenArgs_Description");

        /// <summary>
        ///   フォームのデータが変更されたか（未保存の変更があるか）
        /// </summary>
        public static string ObjMember_Access_Form_Dirty_Description => Get("ObjMember_Access_Form_Dirty_Description");

        /// <summary>
        ///   フォーム自身（Form_xxxx の内部参照用）
        /// </summary>
        public static string ObjMember_Access_Form_Form_Description => Get("ObjMember_Access_Form_Form_Description");

        /// <summary>
        ///   Accessレポートを操作するためのオブジェクト
        /// </summary>
        public static string ObjType_Access_Report_Description => Get("ObjType_Access_Report_Description");

        /// <summary>
        ///   レポートを開くときに渡される引数（OpenReport の OpenArgs）
        /// </summary>
        public static string ObjMember_Access_Report_OpenArgs_Description => Get("ObjMember_Access_Report_OpenArgs_Description");

        /// <summary>
        ///   レポート自身（Report_xxxx の内部参照用）
        /// </summary>
        public static string ObjMember_Access_Report_Report_Description => Get("ObjMember_Access_Report_Report_Description");

        /// <summary>
        ///   Excelアプリケーションを操作するためのオブジェクト
        /// </summary>
        public static string ObjType_Excel_Application_Description => Get("ObjType_Excel_Application_Description");

        /// <summary>
        ///   Excelウィンドウの表示／非表示を制御するプロパティ
        /// </summary>
        public static string ObjMember_Excel_Application_Visible_Description => Get("ObjMember_Excel_Application_Visible_Description");

        /// <summary>
        ///   Excelの警告メッセージ表示を制御するプロパティ
        /// </summary>
        public static string ObjMember_Excel_Application_DisplayAlerts_Description => Get("ObjMember_Excel_Application_DisplayAlerts_Description");

        /// <summary>
        ///   Excelの画面更新を制御するプロパティ（高速化のために使用）
        /// </summary>
        public static string ObjMember_Excel_Application_ScreenUpdating_Description => Get("ObjMember_Excel_Application_ScreenUpdating_Description");

        /// <summary>
        ///   Excelで開かれているすべてのブックのコレクション
        /// </summary>
        public static string ObjMember_Excel_Application_Workbooks_Description => Get("ObjMember_Excel_Application_Workbooks_Description");

        /// <summary>
        ///   現在アクティブなブック
        /// </summary>
        public static string ObjMember_Excel_Application_ActiveWorkbook_Description => Get("ObjMember_Excel_Application_ActiveWorkbook_Description");

        /// <summary>
        ///   現在アクティブなワークシート
        /// </summary>
        public static string ObjMember_Excel_Application_ActiveSheet_Description => Get("ObjMember_Excel_Application_ActiveSheet_Description");

        /// <summary>
        ///   現在選択中のセル（アクティブセル）
        /// </summary>
        public static string ObjMember_Excel_Application_ActiveCell_Description => Get("ObjMember_Excel_Application_ActiveCell_Description");

        /// <summary>
        ///   現在選択中の範囲
        /// </summary>
        public static string ObjMember_Excel_Application_Selection_Description => Get("ObjMember_Excel_Application_Selection_Description");

        /// <summary>
        ///   ステータスバーに表示されるテキスト
        /// </summary>
        public static string ObjMember_Excel_Application_StatusBar_Description => Get("ObjMember_Excel_Application_StatusBar_Description");

        /// <summary>
        ///   数式の自動計算モード（xlCalculationAutomatic / xlCalculationManual など）
        /// </summary>
        public static string ObjMember_Excel_Application_Calculation_Description => Get("ObjMember_Excel_Application_Calculation_Description");

        /// <summary>
        ///   指定範囲を示す共通プロパティ（Syntax: Application.Range(...)）
        /// </summary>
        public static string ObjMember_Excel_Application_Range_Description => Get("ObjMember_Excel_Application_Range_Description");

        /// <summary>
        ///   アクティブなセル群を示す共通プロパティ
        /// </summary>
        public static string ObjMember_Excel_Application_Cells_Description => Get("ObjMember_Excel_Application_Cells_Description");

        /// <summary>
        ///   Excelを終了するメソッド
        /// </summary>
        public static string ObjMember_Excel_Application_Quit_Description => Get("ObjMember_Excel_Application_Quit_Description");

        /// <summary>
        ///   すべての開いたブックで再計算を実行するメソッド
        /// </summary>
        public static string ObjMember_Excel_Application_Calculate_Description => Get("ObjMember_Excel_Application_Calculate_Description");

        /// <summary>
        ///   指定時刻まで待機するメソッド（VBAGenなどの実装で使用）
        /// </summary>
        public static string ObjMember_Excel_Application_Wait_Description => Get("ObjMember_Excel_Application_Wait_Description");

        /// <summary>
        ///   ADO接続を扱うオブジェクト（ADODB.Connection）
        /// </summary>
        public static string ObjType_ADODB_Connection_Description => Get("ObjType_ADODB_Connection_Description");

        /// <summary>
        ///   接続文字列（DB 接続指示文字列）
        /// </summary>
        public static string ObjMember_ADODB_Connection_ConnectionString_Description => Get("ObjMember_ADODB_Connection_ConnectionString_Description");

        /// <summary>
        ///   接続状態（adStateOpen / adStateClosed 等）
        /// </summary>
        public static string ObjMember_ADODB_Connection_State_Description => Get("ObjMember_ADODB_Connection_State_Description");

        /// <summary>
        ///   接続を開くメソッド
        /// </summary>
        public static string ObjMember_ADODB_Connection_Open_Description => Get("ObjMember_ADODB_Connection_Open_Description");

        /// <summary>
        ///   接続を閉じるメソッド
        /// </summary>
        public static string ObjMember_ADODB_Connection_Close_Description => Get("ObjMember_ADODB_Connection_Close_Description");

        /// <summary>
        ///   SQL を直接実行してレコードセットを返す
        /// </summary>
        public static string ObjMember_ADODB_Connection_Execute_Description => Get("ObjMember_ADODB_Connection_Execute_Description");

        /// <summary>
        ///   トランザクション開始など（実装依存）
        /// </summary>
        public static string ObjMember_ADODB_Connection_BeginTrans_Description => Get("ObjMember_ADODB_Connection_BeginTrans_Description");

        /// <summary>
        ///   トランザクションコミット（実装依存）
        /// </summary>
        public static string ObjMember_ADODB_Connection_CommitTrans_Description => Get("ObjMember_ADODB_Connection_CommitTrans_Description");

        /// <summary>
        ///   トランザクションロールバック（実装依存）
        /// </summary>
        public static string ObjMember_ADODB_Connection_RollbackTrans_Description => Get("ObjMember_ADODB_Connection_RollbackTrans_Description");

        /// <summary>
        ///   ADODB.Recordset — ADO のレコードセット（テーブル/クエリ結果を保持するオブジェクト）
        /// </summary>
        public static string ObjType_ADODB_Recordset_Description => Get("ObjType_ADODB_Recordset_Description");

        /// <summary>
        ///   Recordsetを開くメソッド（OpenのカーソルやロックはADO定数）
        /// </summary>
        public static string ObjMember_ADODB_Recordset_Open_Description => Get("ObjMember_ADODB_Recordset_Open_Description");

        /// <summary>
        ///   Recordsetを閉じるメソッド
        /// </summary>
        public static string ObjMember_ADODB_Recordset_Close_Description => Get("ObjMember_ADODB_Recordset_Close_Description");

        /// <summary>
        ///   次のレコードへ移動（Move系のメソッド）
        /// </summary>
        public static string ObjMember_ADODB_Recordset_MoveNext_Description => Get("ObjMember_ADODB_Recordset_MoveNext_Description");

        /// <summary>
        ///   直前のレコードへ移動
        /// </summary>
        public static string ObjMember_ADODB_Recordset_MovePrevious_Description => Get("ObjMember_ADODB_Recordset_MovePrevious_Description");

        /// <summary>
        ///   最初の行に移動
        /// </summary>
        public static string ObjMember_ADODB_Recordset_MoveFirst_Description => Get("ObjMember_ADODB_Recordset_MoveFirst_Description");

        /// <summary>
        ///   最終行に移動
        /// </summary>
        public static string ObjMember_ADODB_Recordset_MoveLast_Description => Get("ObjMember_ADODB_Recordset_MoveLast_Description");

        /// <summary>
        ///   新規行を追加（AddNew による追加→Update で確定、という流れ）
        /// </summary>
        public static string ObjMember_ADODB_Recordset_AddNew_Description => Get("ObjMember_ADODB_Recordset_AddNew_Description");

        /// <summary>
        ///   現在行の編集内容を確定する
        /// </summary>
        public static string ObjMember_ADODB_Recordset_Update_Description => Get("ObjMember_ADODB_Recordset_Update_Description");

        /// <summary>
        ///   現在行を削除する
        /// </summary>
        public static string ObjMember_ADODB_Recordset_Delete_Description => Get("ObjMember_ADODB_Recordset_Delete_Description");

        /// <summary>
        ///   終端フラグ
        /// </summary>
        public static string ObjMember_ADODB_Recordset_EOF_Description => Get("ObjMember_ADODB_Recordset_EOF_Description");

        /// <summary>
        ///   先頭より前かを示すフラグ
        /// </summary>
        public static string ObjMember_ADODB_Recordset_BOF_Description => Get("ObjMember_ADODB_Recordset_BOF_Description");

        /// <summary>
        ///   取得した行数（実装により-1や実数）
        /// </summary>
        public static string ObjMember_ADODB_Recordset_RecordCount_Description => Get("ObjMember_ADODB_Recordset_RecordCount_Description");

        /// <summary>
        ///   列（フィールド）コレクション
        /// </summary>
        public static string ObjMember_ADODB_Recordset_Fields_Description => Get("ObjMember_ADODB_Recordset_Fields_Description");

        /// <summary>
        ///   ADODB.Command — ADO のコマンドオブジェクト（ストアド実行等）
        /// </summary>
        public static string ObjType_ADODB_Command_Description => Get("ObjType_ADODB_Command_Description");

        /// <summary>
        ///   実行する SQL/ストアド名
        /// </summary>
        public static string ObjMember_ADODB_Command_CommandText_Description => Get("ObjMember_ADODB_Command_CommandText_Description");

        /// <summary>
        ///   実行に使う Connection
        /// </summary>
        public static string ObjMember_ADODB_Command_ActiveConnection_Description => Get("ObjMember_ADODB_Command_ActiveConnection_Description");

        /// <summary>
        ///   コマンドの種類：adCmdText / adCmdStoredProc / adCmdTable
        /// </summary>
        public static string ObjMember_ADODB_Command_CommandType_Description => Get("ObjMember_ADODB_Command_CommandType_Description");

        /// <summary>
        ///   コマンドを実行（結果は Recordset）
        /// </summary>
        public static string ObjMember_ADODB_Command_Execute_Description => Get("ObjMember_ADODB_Command_Execute_Description");

        /// <summary>
        ///   パラメータコレクション
        /// </summary>
        public static string ObjMember_ADODB_Command_Parameters_Description => Get("ObjMember_ADODB_Command_Parameters_Description");

        /// <summary>
        ///   CommandBar — Office のコマンドバー（リボン以外のメニュー/ツールバー）
        /// </summary>
        public static string ObjType_Office_CommandBar_Description => Get("ObjType_Office_CommandBar_Description");

        /// <summary>
        ///   表示/非表示のプロパティ
        /// </summary>
        public static string ObjMember_Office_CommandBar_Visible_Description => Get("ObjMember_Office_CommandBar_Visible_Description");

        /// <summary>
        ///   コマンドバー内のコントロール（ボタンなど）コレクション
        /// </summary>
        public static string ObjMember_Office_CommandBar_Controls_Description => Get("ObjMember_Office_CommandBar_Controls_Description");

        /// <summary>
        ///   コマンドバーを削除する
        /// </summary>
        public static string ObjMember_Office_CommandBar_Delete_Description => Get("ObjMember_Office_CommandBar_Delete_Description");

        /// <summary>
        ///   その他の識別名（Delete/無視欄注意がプロパティで提供される）
        /// </summary>
        public static string ObjMember_Office_CommandBar_Name_Description => Get("ObjMember_Office_CommandBar_Name_Description");

        /// <summary>
        ///   CommandBars コレクション（Application.CommandBars 等）
        /// </summary>
        public static string ObjType_Office_CommandBars_Description => Get("ObjType_Office_CommandBars_Description");

        /// <summary>
        ///   新しい CommandBar を追加する
        /// </summary>
        public static string ObjMember_Office_CommandBars_Add_Description => Get("ObjMember_Office_CommandBars_Add_Description");

        /// <summary>
        ///  コレクション内の要素を参照/取得
        /// </summary>
        public static string ObjMember_Office_CommandBars_Item_Description => Get("ObjMember_Office_CommandBars_Item_Description");

        /// <summary>
        ///   ワークシートコレクション（Excel）
        /// </summary>
        public static string ObjMember_Excel_Application_Worksheets_Description => Get("ObjMember_Excel_Application_Worksheets_Description");

        /// <summary>
        ///   Excel の Workbooks コレクション（ブックの作成・取得・列挙）
        /// </summary>
        public static string ObjType_Excel_Workbooks_Description => Get("ObjType_Excel_Workbooks_Description");

        /// <summary>
        ///   ブックを追加する
        /// </summary>
        public static string ObjMember_Excel_Workbooks_Add_Description => Get("ObjMember_Excel_Workbooks_Add_Description");

        /// <summary>
        ///   ファイルとしてワークブックを開く
        /// </summary>
        public static string ObjMember_Excel_Workbooks_Open_Description => Get("ObjMember_Excel_Workbooks_Open_Description");

        /// <summary>
        ///   指定インデックスのブック参照を返す
        /// </summary>
        public static string ObjMember_Excel_Workbooks_Item_Description => Get("ObjMember_Excel_Workbooks_Item_Description");

        /// <summary>
        ///   ブックの件数
        /// </summary>
        public static string ObjMember_Excel_Workbooks_Count_Description => Get("ObjMember_Excel_Workbooks_Count_Description");

        /// <summary>
        ///   ブックを閉じる
        /// </summary>
        public static string ObjMember_Excel_Workbooks_Close_Description => Get("ObjMember_Excel_Workbooks_Close_Description");

        /// <summary>
        ///   Excel の Workbook オブジェクト（ファイル単位の処理: 名前保存・シート操作・セル取得など）
        /// </summary>
        public static string ObjType_Excel_Workbook_Description => Get("ObjType_Excel_Workbook_Description");

        /// <summary>
        ///   ブック名（ファイル名）
        /// </summary>
        public static string ObjMember_Excel_Workbook_Name_Description => Get("ObjMember_Excel_Workbook_Name_Description");

        /// <summary>
        ///   保存フォルダのパス（ファイル名を除く）
        /// </summary>
        public static string ObjMember_Excel_Workbook_Path_Description => Get("ObjMember_Excel_Workbook_Path_Description");

        /// <summary>
        ///   フルパス（フォルダ + ファイル名）
        /// </summary>
        public static string ObjMember_Excel_Workbook_FullName_Description => Get("ObjMember_Excel_Workbook_FullName_Description");

        /// <summary>
        ///   保存済みフラグ（未保存変更がある場合は False）
        /// </summary>
        public static string ObjMember_Excel_Workbook_Saved_Description => Get("ObjMember_Excel_Workbook_Saved_Description");

        /// <summary>
        ///   Worksheets コレクション（Excel のワークシート群）
        /// </summary>
        public static string ObjMember_Excel_Workbook_Worksheets_Description => Get("ObjMember_Excel_Workbook_Worksheets_Description");

        /// <summary>
        ///   Sheets コレクション（chart も含まれる汎用シートコレクション）
        /// </summary>
        public static string ObjMember_Excel_Workbook_Sheets_Description => Get("ObjMember_Excel_Workbook_Sheets_Description");

        /// <summary>
        ///   現在アクティブなシート（ブック内のアクティブワークシート）
        /// </summary>
        public static string ObjMember_Excel_Workbook_ActiveSheet_Description => Get("ObjMember_Excel_Workbook_ActiveSheet_Description");

        /// <summary>
        ///   ワークブックをアクティブ化して画面前面に表示する
        /// </summary>
        public static string ObjMember_Excel_Workbook_Activate_Description => Get("ObjMember_Excel_Workbook_Activate_Description");

        /// <summary>
        ///   上書き保存（既存パスへ保存）
        /// </summary>
        public static string ObjMember_Excel_Workbook_Save_Description => Get("ObjMember_Excel_Workbook_Save_Description");

        /// <summary>
        ///   別名で保存（新しいファイル名を指定）
        /// </summary>
        public static string ObjMember_Excel_Workbook_SaveAs_Description => Get("ObjMember_Excel_Workbook_SaveAs_Description");

        /// <summary>
        ///   ブックを閉じる
        /// </summary>
        public static string ObjMember_Excel_Workbook_Close_Description => Get("ObjMember_Excel_Workbook_Close_Description");

        /// <summary>
        ///   Excel の Worksheets コレクション（ワークブック内の全ワークシートを扱う）
        /// </summary>
        public static string ObjType_Excel_Worksheets_Description => Get("ObjType_Excel_Worksheets_Description");

        /// <summary>
        ///   新しいワークシートを追加（ブック内で）
        /// </summary>
        public static string ObjMember_Excel_Worksheets_Add_Description => Get("ObjMember_Excel_Worksheets_Add_Description");

        /// <summary>
        ///   インデックスまたは名前でシートを参照する
        /// </summary>
        public static string ObjMember_Excel_Worksheets_Item_Description => Get("ObjMember_Excel_Worksheets_Item_Description");

        /// <summary>
        ///   コレクション内のワークシート数
        /// </summary>
        public static string ObjMember_Excel_Worksheets_Count_Description => Get("ObjMember_Excel_Worksheets_Count_Description");

        /// <summary>
        ///   指定したワークシートを複製する（コピー先で操作を行うパターンを簡便に行う）
        /// </summary>
        public static string ObjMember_Excel_Worksheets_Copy_Description => Get("ObjMember_Excel_Worksheets_Copy_Description");

        /// <summary>
        ///   Excel のワークシートを表すオブジェクト。セル操作・範囲取得・使用済み範囲取得・行列アクセス等が行える
        /// </summary>
        public static string ObjType_Excel_Worksheet_Description => Get("ObjType_Excel_Worksheet_Description");

        /// <summary>
        ///   シート名（タブ表示名）
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Name_Description => Get("ObjMember_Excel_Worksheet_Name_Description");

        /// <summary>
        ///   シートの表示/非表示フラグ
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Visible_Description => Get("ObjMember_Excel_Worksheet_Visible_Description");

        /// <summary>
        ///   指定範囲を表す Range オブジェクトを返す（A1 表記で指定）
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Range_Description => Get("ObjMember_Excel_Worksheet_Range_Description");

        /// <summary>
        ///   シート内のすべてのセル（Worksheet 全域を表すインスタンスのような使い方に使われる）
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Cells_Description => Get("ObjMember_Excel_Worksheet_Cells_Description");

        /// <summary>
        ///   行アクセッサ（Rows(n)）
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Rows_Description => Get("ObjMember_Excel_Worksheet_Rows_Description");

        /// <summary>
        ///   列アクセッサ（Columns("A")）
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Columns_Description => Get("ObjMember_Excel_Worksheet_Columns_Description");

        /// <summary>
        ///   シートの使用範囲（データが入っている長方形領域）を返す
        /// </summary>
        public static string ObjMember_Excel_Worksheet_UsedRange_Description => Get("ObjMember_Excel_Worksheet_UsedRange_Description");

        /// <summary>
        ///   シートをアクティブ（フォーカス）にする
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Activate_Description => Get("ObjMember_Excel_Worksheet_Activate_Description");

        /// <summary>
        ///   Excel に再計算を要求（シート関数の再評価）
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Calculate_Description => Get("ObjMember_Excel_Worksheet_Calculate_Description");

        /// <summary>
        ///   Excel のクリップボード経由でワークシートをコピーする操作
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Copy_Description => Get("ObjMember_Excel_Worksheet_Copy_Description");

        /// <summary>
        ///   シートを削除する
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Delete_Description => Get("ObjMember_Excel_Worksheet_Delete_Description");

        /// <summary>
        ///   クリップボードから Btボを貼り付ける（Paste）
        /// </summary>
        public static string ObjMember_Excel_Worksheet_Paste_Description => Get("ObjMember_Excel_Worksheet_Paste_Description");

        /// <summary>
        ///   Excel のセル／セル範囲を表すオブジェクト
        /// </summary>
        public static string ObjType_Excel_Range_Description => Get("ObjType_Excel_Range_Description");

        /// <summary>
        ///   セルの値（数値／文字列／日付／空など）
        /// </summary>
        public static string ObjMember_Excel_Range_Value_Description => Get("ObjMember_Excel_Range_Value_Description");

        /// <summary>
        ///   表示用文字列（Value を文字列化したもの）
        /// </summary>
        public static string ObjMember_Excel_Range_Text_Description => Get("ObjMember_Excel_Range_Text_Description");

        /// <summary>
        ///   セルの数式文字列（"=SUM(A1:A3)" 等）
        /// </summary>
        public static string ObjMember_Excel_Range_Formula_Description => Get("ObjMember_Excel_Range_Formula_Description");

        /// <summary>
        ///   数値書式（"#,##0.00","yyyy/mm/dd" 等）
        /// </summary>
        public static string ObjMember_Excel_Range_NumberFormat_Description => Get("ObjMember_Excel_Range_NumberFormat_Description");

        /// <summary>
        ///   範囲のアドレス（例 "$A$1:$D$10"）
        /// </summary>
        public static string ObjMember_Excel_Range_Address_Description => Get("ObjMember_Excel_Range_Address_Description");

        /// <summary>
        ///   範囲内のセル数
        /// </summary>
        public static string ObjMember_Excel_Range_Count_Description => Get("ObjMember_Excel_Range_Count_Description");

        /// <summary>
        ///   相対行インデックス（Row）
        /// </summary>
        public static string ObjMember_Excel_Range_Row_Description => Get("ObjMember_Excel_Range_Row_Description");

        /// <summary>
        ///   相対列インデックス（Column）
        /// </summary>
        public static string ObjMember_Excel_Range_Column_Description => Get("ObjMember_Excel_Range_Column_Description");

        /// <summary>
        ///   範囲内のセルコレクション
        /// </summary>
        public static string ObjMember_Excel_Range_Cells_Description => Get("ObjMember_Excel_Range_Cells_Description");

        /// <summary>
        ///   起点から相対位置の範囲を返す（Offset）
        /// </summary>
        public static string ObjMember_Excel_Range_Offset_Description => Get("ObjMember_Excel_Range_Offset_Description");

        /// <summary>
        ///   範囲のサイズを変える（Resize）
        /// </summary>
        public static string ObjMember_Excel_Range_Resize_Description => Get("ObjMember_Excel_Range_Resize_Description");

        /// <summary>
        ///   方向ベースの終端を取得するといった意味の別メソッド（End 相当の実装）
        /// </summary>
        public static string ObjMember_Excel_Range_End_Description => Get("ObjMember_Excel_Range_End_Description");

        /// <summary>
        ///   指定範囲の行が占める行全体を表す Range を返す（上書きすると行全体を操作可能）
        /// </summary>
        public static string ObjMember_Excel_Range_EntireRow_Description => Get("ObjMember_Excel_Range_EntireRow_Description");

        /// <summary>
        ///   指定範囲の列が占める列全体を表す Range を返す
        /// </summary>
        public static string ObjMember_Excel_Range_EntireColumn_Description => Get("ObjMember_Excel_Range_EntireColumn_Description");

        /// <summary>
        ///   対象行／列が非表示かどうか
        /// </summary>
        public static string ObjMember_Excel_Range_Hidden_Description => Get("ObjMember_Excel_Range_Hidden_Description");

        /// <summary>
        ///   フォント（太字・色など）/ Interior（背景色）へのアクセス
        /// </summary>
        public static string ObjMember_Excel_Range_Font_Description => Get("ObjMember_Excel_Range_Font_Description");

        /// <summary>
        ///   フォント（太字・色など）/ Interior（背景色）へのアクセス
        /// </summary>
        public static string ObjMember_Excel_Range_Interior_Description => Get("ObjMember_Excel_Range_Interior_Description");

        /// <summary>
        ///   範囲を選択状態にする
        /// </summary>
        public static string ObjMember_Excel_Range_Select_Description => Get("ObjMember_Excel_Range_Select_Description");

        /// <summary>
        ///   選択またはこの範囲をクリップボードにコピーする
        /// </summary>
        public static string ObjMember_Excel_Range_Copy_Description => Get("ObjMember_Excel_Range_Copy_Description");

        /// <summary>
        ///   クリップボードの内容をこの範囲に貼り付ける（書式も含め可能）
        /// </summary>
        public static string ObjMember_Excel_Range_PasteSpecial_Description => Get("ObjMember_Excel_Range_PasteSpecial_Description");

        /// <summary>
        ///   範囲のセル値・書式等を消去する（Clear）
        /// </summary>
        public static string ObjMember_Excel_Range_Clear_Description => Get("ObjMember_Excel_Range_Clear_Description");

        /// <summary>
        ///   内容のみ消去する（Clear ではなく ClearContents）
        /// </summary>
        public static string ObjMember_Excel_Range_ClearContents_Description => Get("ObjMember_Excel_Range_ClearContents_Description");

        /// <summary>
        ///   ADO の Recordset から範囲に値を貼り付ける（DB 結果を Sheet に書く便利メソッド）
        /// </summary>
        public static string ObjMember_Excel_Range_CopyFromRecordset_Description => Get("ObjMember_Excel_Range_CopyFromRecordset_Description");

        /// <summary>
        ///   特定の値を検索して範囲を返す（Find）
        /// </summary>
        public static string ObjMember_Excel_Range_Find_Description => Get("ObjMember_Excel_Range_Find_Description");

        /// <summary>
        ///   選択範囲をソートする
        /// </summary>
        public static string ObjMember_Excel_Range_Sort_Description => Get("ObjMember_Excel_Range_Sort_Description");

        /// <summary>
        ///   クライアント側 HTTP リクエスト
        /// </summary>
        public static string ObjType_MSXML2_XMLHTTP_Description => Get("ObjType_MSXML2_XMLHTTP_Description");

        /// <summary>
        ///   要求を開く
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_Open_Description => Get("ObjMember_MSXML2_XMLHTTP_Open_Description");

        /// <summary>
        ///   要求を送信する
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_Send_Description => Get("ObjMember_MSXML2_XMLHTTP_Send_Description");

        /// <summary>
        ///   リクエストヘッダーを setRequestHeader で設定する
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_setRequestHeader_Description => Get("ObjMember_MSXML2_XMLHTTP_setRequestHeader_Description");

        /// <summary>
        ///   レスポンスヘッダーを getResponseHeader / getAllResponseHeaders で取得
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_getResponseHeader_Description => Get("ObjMember_MSXML2_XMLHTTP_getResponseHeader_Description");

        /// <summary>
        ///   getResponseHeader[]All[]Response[]Headers
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_getAllResponseHeaders_Description => Get("ObjMember_MSXML2_XMLHTTP_getAllResponseHeaders_Description");

        /// <summary>
        ///   abortメソッドで要求を中止する
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_abort_Description => Get("ObjMember_MSXML2_XMLHTTP_abort_Description");

        /// <summary>
        ///   XMLHttpRequest オブジェクトの状態を示すプロパティ
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_readyState_Description => Get("ObjMember_MSXML2_XMLHTTP_readyState_Description");

        /// <summary>
        ///   HTTP ステータスコード（数値）
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_Status_Description => Get("ObjMember_MSXML2_XMLHTTP_Status_Description");

        /// <summary>
        ///   ステータスメッセージ文字列
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_StatusText_Description => Get("ObjMember_MSXML2_XMLHTTP_StatusText_Description");

        /// <summary>
        ///   レスポンスボディをテキストで取得
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_responseText_Description => Get("ObjMember_MSXML2_XMLHTTP_responseText_Description");

        /// <summary>
        ///   レスポンスボディを XML ドキュメントとして取得
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_responseXML_Description => Get("ObjMember_MSXML2_XMLHTTP_responseXML_Description");

        /// <summary>
        ///   バイナリなどを受けたい場合はこちらを使う（implementation-specific）
        /// </summary>
        public static string ObjMember_MSXML2_XMLHTTP_responseBody_Description => Get("ObjMember_MSXML2_XMLHTTP_responseBody_Description");

        /// <summary>
        ///   MSXML2.ServerXMLHTTP / XMLHTTP での HTTP クライアントオブジェクト
        /// </summary>
        public static string ObjType_MSXML2_ServerXMLHTTP_Description => Get("ObjType_MSXML2_ServerXMLHTTP_Description");

        /// <summary>
        ///   タイムアウト設定（接続/送受信/レスポンス等）をミリ秒で設定
        /// </summary>
        public static string ObjMember_MSXML2_ServerXMLHTTP_setTimeouts_Description => Get("ObjMember_MSXML2_ServerXMLHTTP_setTimeouts_Description");

        /// <summary>
        ///   非同期要求での完了待ち
        /// </summary>
        public static string ObjMember_MSXML2_ServerXMLHTTP_waitForResponse_Description => Get("ObjMember_MSXML2_ServerXMLHTTP_waitForResponse_Description");

        /// <summary>
        ///   Print Microsoft Accessを実行するにはDB開いている必要があります。
        /// </summary>
        public static string Hover_ReferenceRequired => Get("Hover_ReferenceRequired");

        /// <summary>
        ///   テーブルの定数
        /// </summary>
        public static string HostConst_acTable_Description => Get("HostConst_acTable_Description");

        /// <summary>
        ///   クエリの定数
        /// </summary>
        public static string HostConst_acQuery_Description => Get("HostConst_acQuery_Description");

        /// <summary>
        ///   フォームの定数
        /// </summary>
        public static string HostConst_acForm_Description => Get("HostConst_acForm_Description");

        /// <summary>
        ///   レポートの定数
        /// </summary>
        public static string HostConst_acReport_Description => Get("HostConst_acReport_Description");

        /// <summary>
        ///   マクロの定数
        /// </summary>
        public static string HostConst_acMacro_Description => Get("HostConst_acMacro_Description");

        /// <summary>
        ///   モジュールの定数
        /// </summary>
        public static string HostConst_acModule_Description => Get("HostConst_acModule_Description");

        /// <summary>
        ///   データソースの定数
        /// </summary>
        public static string HostConst_acServerView_Description => Get("HostConst_acServerView_Description");

        /// <summary>
        ///   図の定数
        /// </summary>
        public static string HostConst_acDiagram_Description => Get("HostConst_acDiagram_Description");

        /// <summary>
        ///   ストアドプロシージャの定数
        /// </summary>
        public static string HostConst_acStoredProcedure_Description => Get("HostConst_acStoredProcedure_Description");

        /// <summary>
        ///   関数の定数
        /// </summary>
        public static string HostConst_acFunction_Description => Get("HostConst_acFunction_Description");

        /// <summary>
        ///   プロパティの定数
        /// </summary>
        public static string HostConst_acDatabaseProperties_Description => Get("HostConst_acDatabaseProperties_Description");

        /// <summary>
        ///   テーブルマクロの定数
        /// </summary>
        public static string HostConst_acTableDataMacro_Description => Get("HostConst_acTableDataMacro_Description");

        /// <summary>
        ///   デフォルト(指定されたオブジェクトではフォーム設計ビューを表し、データシートビューを除く)の定数
        /// </summary>
        public static string HostConst_acDefault_Description => Get("HostConst_acDefault_Description");

        /// <summary>
        ///   標準モード(フォーム・印刷プレビュー・レポートを表示)の定数
        /// </summary>
        public static string HostConst_acNormal_Description => Get("HostConst_acNormal_Description");

        /// <summary>
        ///   デザインビューの定数
        /// </summary>
        public static string HostConst_acDesign_Description => Get("HostConst_acDesign_Description");

        /// <summary>
        ///   印刷プレビューの定数
        /// </summary>
        public static string HostConst_acPreview_Description => Get("HostConst_acPreview_Description");

        /// <summary>
        ///   形態のデータシート表示であることの定数
        /// </summary>
        public static string HostConst_acFormDS_Description => Get("HostConst_acFormDS_Description");

        /// <summary>
        ///   形態表示の定数
        /// </summary>
        public static string HostConst_acFormPivotTable_Description => Get("HostConst_acFormPivotTable_Description");

        /// <summary>
        ///   ピボットチャートの定数
        /// </summary>
        public static string HostConst_acFormPivotChart_Description => Get("HostConst_acFormPivotChart_Description");

        /// <summary>
        ///   レイアウトビューの定数
        /// </summary>
        public static string HostConst_acLayout_Description => Get("HostConst_acLayout_Description");

        /// <summary>
        ///   オブジェクト標準ビューの定数
        /// </summary>
        public static string HostConst_acViewNormal_Description => Get("HostConst_acViewNormal_Description");

        /// <summary>
        ///   オブジェクトデザインビューの定数
        /// </summary>
        public static string HostConst_acViewDesign_Description => Get("HostConst_acViewDesign_Description");

        /// <summary>
        ///   オブジェクト印刷プレビュー表示ビューの定数
        /// </summary>
        public static string HostConst_acViewPreview_Description => Get("HostConst_acViewPreview_Description");

        /// <summary>
        ///   形態に関連したピボットテーブル表示ビューの定数
        /// </summary>
        public static string HostConst_acViewPivotTable_Description => Get("HostConst_acViewPivotTable_Description");

        /// <summary>
        ///   形態に関連したピボットチャート表示ビューの定数
        /// </summary>
        public static string HostConst_acViewPivotChart_Description => Get("HostConst_acViewPivotChart_Description");

        /// <summary>
        ///   オブジェクトレポート設定ビューの定数
        /// </summary>
        public static string HostConst_acViewReport_Description => Get("HostConst_acViewReport_Description");

        /// <summary>
        ///   オブジェクトレイアウトビューの定数
        /// </summary>
        public static string HostConst_acViewLayout_Description => Get("HostConst_acViewLayout_Description");

        /// <summary>
        ///   情報のウィンドウの定数
        /// </summary>
        public static string HostConst_acWindowNormal_Description => Get("HostConst_acWindowNormal_Description");

        /// <summary>
        ///   ウィンドウ非表示の定数
        /// </summary>
        public static string HostConst_acHidden_Description => Get("HostConst_acHidden_Description");

        /// <summary>
        ///   ウィンドウアイコン化の定数
        /// </summary>
        public static string HostConst_acIcon_Description => Get("HostConst_acIcon_Description");

        /// <summary>
        ///   ダイアログボックスウィンドウの定数
        /// </summary>
        public static string HostConst_acDialog_Description => Get("HostConst_acDialog_Description");

        /// <summary>
        ///   前のレコードの定数
        /// </summary>
        public static string HostConst_acPrevious_Description => Get("HostConst_acPrevious_Description");

        /// <summary>
        ///   次のレコードの定数
        /// </summary>
        public static string HostConst_acNext_Description => Get("HostConst_acNext_Description");

        /// <summary>
        ///   最初のレコードの定数
        /// </summary>
        public static string HostConst_acFirst_Description => Get("HostConst_acFirst_Description");

        /// <summary>
        ///   レコードの最後の定数
        /// </summary>
        public static string HostConst_acLast_Description => Get("HostConst_acLast_Description");

        /// <summary>
        ///   特定のレコードへ移動するための定数
        /// </summary>
        public static string HostConst_acGoTo_Description => Get("HostConst_acGoTo_Description");

        /// <summary>
        ///   新規処理の定数
        /// </summary>
        public static string HostConst_acNewRec_Description => Get("HostConst_acNewRec_Description");

        /// <summary>
        ///   保存の定数
        /// </summary>
        public static string HostConst_acSavePrompt_Description => Get("HostConst_acSavePrompt_Description");

        /// <summary>
        ///   保存を行うの定数
        /// </summary>
        public static string HostConst_acSaveYes_Description => Get("HostConst_acSaveYes_Description");

        /// <summary>
        ///   保存をしないの定数
        /// </summary>
        public static string HostConst_acSaveNo_Description => Get("HostConst_acSaveNo_Description");

        /// <summary>
        ///   値を入力し Enter キーを押した場合、セル ポインタは 1 つ上のセルに移動する定数
        /// </summary>
        public static string HostConst_xlUp_Description => Get("HostConst_xlUp_Description");

        /// <summary>
        ///   値を入力し Enter キーを押した場合、セル ポインタは 1 つ下のセルに移動するの定数
        /// </summary>
        public static string HostConst_xlDown_Description => Get("HostConst_xlDown_Description");

        /// <summary>
        ///   値を入力し Enter キーを押した場合、セル ポインタは 1 つ左のセルに移動するの定数
        /// </summary>
        public static string HostConst_xlToLeft_Description => Get("HostConst_xlToLeft_Description");

        /// <summary>
        ///   値を入力し Enter キーを押した場合、セル ポインタは 1 つ右のセルに移動するの定数
        /// </summary>
        public static string HostConst_xlToRight_Description => Get("HostConst_xlToRight_Description");

        /// <summary>
        ///   降順ソートの定数
        /// </summary>
        public static string HostConst_xlAscending_Description => Get("HostConst_xlAscending_Description");

        /// <summary>
        ///   昇順ソートの定数
        /// </summary>
        public static string HostConst_xlDescending_Description => Get("HostConst_xlDescending_Description");

        /// <summary>
        ///   手動で再計算を実行するの定数
        /// </summary>
        public static string HostConst_xlManual_Description => Get("HostConst_xlManual_Description");

        /// <summary>
        ///   依存するセルの値が変更された場合に再計算を実行するの定数
        /// </summary>
        public static string HostConst_xlCalculationAutomatic_Description => Get("HostConst_xlCalculationAutomatic_Description");

        /// <summary>
        ///   依存するセルの値が変更され、自動テーブルの値が変更された場合に再計算を実行するの定数
        /// </summary>
        public static string HostConst_xlCalculationManual_Description => Get("HostConst_xlCalculationManual_Description");

        /// <summary>
        ///   ブックを開いた場合、手動で再計算するように指示されていた場合の定数
        /// </summary>
        public static string HostConst_xlCalculationSemiautomatic_Description => Get("HostConst_xlCalculationSemiautomatic_Description");

        /// <summary>
        ///   まとめて貼り付けるの定数
        /// </summary>
        public static string HostConst_xlPasteAll_Description => Get("HostConst_xlPasteAll_Description");

        /// <summary>
        ///   値を貼り付けるの定数
        /// </summary>
        public static string HostConst_xlPasteValues_Description => Get("HostConst_xlPasteValues_Description");

        /// <summary>
        ///   数文を貼り付けるの定数
        /// </summary>
        public static string HostConst_xlPasteFormulas_Description => Get("HostConst_xlPasteFormulas_Description");

        /// <summary>
        ///   書式を貼り付けるの定数
        /// </summary>
        public static string HostConst_xlPasteFormats_Description => Get("HostConst_xlPasteFormats_Description");

        /// <summary>
        ///   列幅を貼り付けるの定数
        /// </summary>
        public static string HostConst_xlPasteColumnWidths_Description => Get("HostConst_xlPasteColumnWidths_Description");

        /// <summary>
        ///   メモやコメントを貼り付けるの定数
        /// </summary>
        public static string HostConst_xlPasteComments_Description => Get("HostConst_xlPasteComments_Description");

        /// <summary>
        ///   段落の配置 (左揃え)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphLeft_Description => Get("HostConst_wdAlignParagraphLeft_Description");

        /// <summary>
        ///   段落の配置 (中央揃え)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphCenter_Description => Get("HostConst_wdAlignParagraphCenter_Description");

        /// <summary>
        ///   段落の配置 (右揃え)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphRight_Description => Get("HostConst_wdAlignParagraphRight_Description");

        /// <summary>
        ///   段落の配置 (両端揃え)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphJustify_Description => Get("HostConst_wdAlignParagraphJustify_Description");

        /// <summary>
        ///   段落の配置 (均等割り付け)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphDistribute_Description => Get("HostConst_wdAlignParagraphDistribute_Description");

        /// <summary>
        ///   段落の配置 (中ヤヱウ揃え)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphJustifyMed_Description => Get("HostConst_wdAlignParagraphJustifyMed_Description");

        /// <summary>
        ///   段落の配置 (高ヤヱウ揃え)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphJustifyHi_Description => Get("HostConst_wdAlignParagraphJustifyHi_Description");

        /// <summary>
        ///   段落の配置 (低ヤヱウ揃え)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphJustifyLow_Description => Get("HostConst_wdAlignParagraphJustifyLow_Description");

        /// <summary>
        ///   段落の配置 (タイ語揃え)の定数
        /// </summary>
        public static string HostConst_wdAlignParagraphThaiJustify_Description => Get("HostConst_wdAlignParagraphThaiJustify_Description");

        /// <summary>
        ///   ダイアログ表示しせずに確認して保存先を指定しない定数
        /// </summary>
        public static string HostConst_wdDoNotSaveChanges_Description => Get("HostConst_wdDoNotSaveChanges_Description");

        /// <summary>
        ///   ダイアログ表示しせずに確認して保存先も指定する定数
        /// </summary>
        public static string HostConst_wdSaveChanges_Description => Get("HostConst_wdSaveChanges_Description");

        /// <summary>
        ///   ダイアログ表示して保存先か指定しない場合にはのキャンセルを受け付けないの定数
        /// </summary>
        public static string HostConst_wdPromptToSaveChanges_Description => Get("HostConst_wdPromptToSaveChanges_Description");

        /// <summary>
        ///   編集用ウィンドウとして表示する編集用のビューの定数
        /// </summary>
        public static string HostConst_ppViewSlide_Description => Get("HostConst_ppViewSlide_Description");

        /// <summary>
        ///   スライドマスター用ウィンドウとして表示するスライドマスターの表示用のビューの定数
        /// </summary>
        public static string HostConst_ppViewSlideMaster_Description => Get("HostConst_ppViewSlideMaster_Description");

        /// <summary>
        ///   ノートページ用ウィンドウとして表示するノートページの表示用のビューの定数
        /// </summary>
        public static string HostConst_ppViewNotesPage_Description => Get("HostConst_ppViewNotesPage_Description");

        /// <summary>
        ///   配布資料マスター用ウィンドウとして表示する配布資料マスターの表示用のビューの定数
        /// </summary>
        public static string HostConst_ppViewHandoutMaster_Description => Get("HostConst_ppViewHandoutMaster_Description");

        /// <summary>
        ///   ノートページ用編集ウィンドウとして表示するノートマスターの表示用のビューの定数
        /// </summary>
        public static string HostConst_ppViewNotesMaster_Description => Get("HostConst_ppViewNotesMaster_Description");

        /// <summary>
        ///   アウトライン編集用ウィンドウとして表示するアウトライン編集用のビューの定数
        /// </summary>
        public static string HostConst_ppViewOutline_Description => Get("HostConst_ppViewOutline_Description");

        /// <summary>
        ///   スライドの並び換え用ウィンドウとして表示するスライド一覧表示用のビューの定数
        /// </summary>
        public static string HostConst_ppViewSlideSorter_Description => Get("HostConst_ppViewSlideSorter_Description");

        /// <summary>
        ///   スライドタイトルマスター用ウィンドウとして表示するスライドタイトルマスターの表示用のビューの定数
        /// </summary>
        public static string HostConst_ppViewTitleMaster_Description => Get("HostConst_ppViewTitleMaster_Description");

        public static string HostConst_ppViewNormal_Description => Get("HostConst_ppViewNormal_Description");

        public static string HostConst_ppViewPrintPreview_Description => Get("HostConst_ppViewPrintPreview_Description");

        public static string HostConst_ppViewThumbnails_Description => Get("HostConst_ppViewThumbnails_Description");

        public static string HostConst_ppViewMasterThumbnails_Description => Get("HostConst_ppViewMasterThumbnails_Description");

        /// <summary>
        ///   メールを表す定数
        /// </summary>
        public static string HostConst_olMailItem_Description => Get("HostConst_olMailItem_Description");

        /// <summary>
        ///   予定を表す定数
        /// </summary>
        public static string HostConst_olAppointmentItem_Description => Get("HostConst_olAppointmentItem_Description");

        /// <summary>
        ///   連絡先を表す定数
        /// </summary>
        public static string HostConst_olContactItem_Description => Get("HostConst_olContactItem_Description");

        /// <summary>
        ///   作業を表す定数
        /// </summary>
        public static string HostConst_olTaskItem_Description => Get("HostConst_olTaskItem_Description");

        /// <summary>
        ///   記載を表す定数
        /// </summary>
        public static string HostConst_olJournalItem_Description => Get("HostConst_olJournalItem_Description");

        /// <summary>
        ///   メモを表す定数
        /// </summary>
        public static string HostConst_olNoteItem_Description => Get("HostConst_olNoteItem_Description");

        /// <summary>
        ///   掲示板を表す定数
        /// </summary>
        public static string HostConst_olPostItem_Description => Get("HostConst_olPostItem_Description");

        /// <summary>
        ///   連絡先のグループを表す定数
        /// </summary>
        public static string HostConst_olDistributionListItem_Description => Get("HostConst_olDistributionListItem_Description");

        public static string DaoConst_dbBoolean_Description => Get("DaoConst_dbBoolean_Description");

        public static string DaoConst_dbByte_Description => Get("DaoConst_dbByte_Description");

        public static string DaoConst_dbInteger_Description => Get("DaoConst_dbInteger_Description");

        public static string DaoConst_dbLong_Description => Get("DaoConst_dbLong_Description");

        public static string DaoConst_dbCurrency_Description => Get("DaoConst_dbCurrency_Description");

        public static string DaoConst_dbSingle_Description => Get("DaoConst_dbSingle_Description");

        public static string DaoConst_dbDouble_Description => Get("DaoConst_dbDouble_Description");

        public static string DaoConst_dbDate_Description => Get("DaoConst_dbDate_Description");

        public static string DaoConst_dbBinary_Description => Get("DaoConst_dbBinary_Description");

        public static string DaoConst_dbText_Description => Get("DaoConst_dbText_Description");

        public static string DaoConst_dbLongBinary_Description => Get("DaoConst_dbLongBinary_Description");

        public static string DaoConst_dbMemo_Description => Get("DaoConst_dbMemo_Description");

        /// <summary>
        ///   ユーザーおよび他の世界に固有の識別子
        /// </summary>
        public static string DaoConst_dbGUID_Description => Get("DaoConst_dbGUID_Description");

        /// <summary>
        ///   8 バイト符号付き整数
        /// </summary>
        public static string DaoConst_dbBigInt_Description => Get("DaoConst_dbBigInt_Description");

        /// <summary>
        ///   フィールドの長さと可変長のバイナリ フィールドの長さを含めて最大 4,000 のバイナリ データ
        /// </summary>
        public static string DaoConst_dbVarBinary_Description => Get("DaoConst_dbVarBinary_Description");

        /// <summary>
        ///   固定長の文字列データ
        /// </summary>
        public static string DaoConst_dbChar_Description => Get("DaoConst_dbChar_Description");

        /// <summary>
        ///   数値データ
        /// </summary>
        public static string DaoConst_dbNumeric_Description => Get("DaoConst_dbNumeric_Description");

        /// <summary>
        ///   数値データ
        /// </summary>
        public static string DaoConst_dbDecimal_Description => Get("DaoConst_dbDecimal_Description");

        /// <summary>
        ///   浮動小数点データ
        /// </summary>
        public static string DaoConst_dbFloat_Description => Get("DaoConst_dbFloat_Description");

        /// <summary>
        ///   時刻データ
        /// </summary>
        public static string DaoConst_dbTime_Description => Get("DaoConst_dbTime_Description");

        /// <summary>
        ///   日付と時刻のデータ
        /// </summary>
        public static string DaoConst_dbTimeStamp_Description => Get("DaoConst_dbTimeStamp_Description");

        /// <summary>
        ///   変数の文字列アドレス
        /// </summary>
        public static string Func_StrPtr_Description => Get("Func_StrPtr_Description");

        /// <summary>
        ///   変数のアドレス
        /// </summary>
        public static string Func_VarPtr_Description => Get("Func_VarPtr_Description");

        /// <summary>
        ///   オブジェクトのポインタ
        /// </summary>
        public static string Func_ObjPtr_Description => Get("Func_ObjPtr_Description");

        /// <summary>
        ///   指定された年、月、日の Date を返す
        /// </summary>
        public static string Func_DateSerial_Description => Get("Func_DateSerial_Description");

        /// <summary>
        ///   時、分、秒を表す Date を返す
        /// </summary>
        public static string Func_TimeSerial_Description => Get("Func_TimeSerial_Description");

        /// <summary>
        ///   文字列表記から時刻の日付の引き渡し
        /// </summary>
        public static string Func_DateValue_Description => Get("Func_DateValue_Description");

        /// <summary>
        ///   文字列表記から時刻を返す
        /// </summary>
        public static string Func_TimeValue_Description => Get("Func_TimeValue_Description");

        /// <summary>
        ///   コマンドバーにツールバーを使用するボタンの定数
        /// </summary>
        public static string HostConst_msoBarTypeNormal_Description => Get("HostConst_msoBarTypeNormal_Description");

        /// <summary>
        ///   コマンドバーにメニューバーを使用するボタンの定数
        /// </summary>
        public static string HostConst_msoBarTypeMenuBar_Description => Get("HostConst_msoBarTypeMenuBar_Description");

        /// <summary>
        ///   コマンドバーにポップアップを使用するボタンの定数
        /// </summary>
        public static string HostConst_msoBarTypePopup_Description => Get("HostConst_msoBarTypePopup_Description");

        /// <summary>
        ///   基本テーブルからの開くために使われる定数
        /// </summary>
        public static string DaoConst_dbOpenTable_Description => Get("DaoConst_dbOpenTable_Description");

        /// <summary>
        ///   使用して、ダイナミックセットを開くために使われる定数
        /// </summary>
        public static string DaoConst_dbOpenDynaset_Description => Get("DaoConst_dbOpenDynaset_Description");

        /// <summary>
        ///   スナップショットを開くための定数
        /// </summary>
        public static string DaoConst_dbOpenSnapshot_Description => Get("DaoConst_dbOpenSnapshot_Description");

        /// <summary>
        ///   高速前方向スクロールの読み取り専用スナップショットを開くための定数
        /// </summary>
        public static string DaoConst_dbOpenForwardOnly_Description => Get("DaoConst_dbOpenForwardOnly_Description");

        /// <summary>
        ///   ダイナミックセットを開く更新と更新のレコードを表示する機能を追加するために使われる定数
        /// </summary>
        public static string DaoConst_dbOpenDynamic_Description => Get("DaoConst_dbOpenDynamic_Description");

        /// <summary>
        ///   読み取り専用レコードセットを開くための定数
        /// </summary>
        public static string AdoConst_adLockReadOnly_Description => Get("AdoConst_adLockReadOnly_Description");

        /// <summary>
        ///   編集モードの間は、他のユーザがレコードを編集できないように 1 つのレコードをロックするための定数
        /// </summary>
        public static string AdoConst_adLockPessimistic_Description => Get("AdoConst_adLockPessimistic_Description");

        /// <summary>
        ///   更新に既存の他のユーザと競問題を最小限に抑えるレコードの楽観的なバッチ更新のためにロックするための定数
        /// </summary>
        public static string AdoConst_adLockOptimistic_Description => Get("AdoConst_adLockOptimistic_Description");

        /// <summary>
        ///   既存の他のユーザから競問題を最小限に抑える楽観的な更新のため複数のレコードにロックするための定数
        /// </summary>
        public static string AdoConst_adLockBatchOptimistic_Description => Get("AdoConst_adLockBatchOptimistic_Description");

        /// <summary>
        ///   ステータスバーメーター機能の作成を要求する
        /// </summary>
        public static string HostConst_acSysCmdInitMeter_Description => Get("HostConst_acSysCmdInitMeter_Description");

        /// <summary>
        ///   SysCmdAcSysCmdInitMeterメソッドを使用してステータスバーメーターの更新を要求する
        /// </summary>
        public static string HostConst_acSysCmdUpdateMeter_Description => Get("HostConst_acSysCmdUpdateMeter_Description");

        /// <summary>
        ///   SysCmdAcSysCmdInitMeterメソッドを使用してステータスバーメーター機能の削除を要求する
        /// </summary>
        public static string HostConst_acSysCmdRemoveMeter_Description => Get("HostConst_acSysCmdRemoveMeter_Description");

        /// <summary>
        ///   ステータスバーでのテキスト文の表示を要求する
        /// </summary>
        public static string HostConst_acSysCmdSetStatus_Description => Get("HostConst_acSysCmdSetStatus_Description");

        /// <summary>
        ///   ステータスバーで以前表示されていたテキスト文を消去する
        /// </summary>
        public static string HostConst_acSysCmdClearStatus_Description => Get("HostConst_acSysCmdClearStatus_Description");

        /// <summary>
        ///   ランタイムモードのステータスを要求する定数
        /// </summary>
        public static string HostConst_acSysCmdRuntime_Description => Get("HostConst_acSysCmdRuntime_Description");

        /// <summary>
        ///   アクセスのバージョン番号の定数
        /// </summary>
        public static string HostConst_acSysCmdAccessVer_Description => Get("HostConst_acSysCmdAccessVer_Description");

        /// <summary>
        ///   アクセスのデフォルトのパス名を表示の初期化ファイルの定数
        /// </summary>
        public static string HostConst_acSysCmdIniFile_Description => Get("HostConst_acSysCmdIniFile_Description");

        /// <summary>
        ///   アクセスのディレクトリパスを表示の定数
        /// </summary>
        public static string HostConst_acSysCmdAccessDir_Description => Get("HostConst_acSysCmdAccessDir_Description");

        /// <summary>
        ///   指定されたオブジェクトの現在の状態を決定するの定数
        /// </summary>
        public static string HostConst_acSysCmdGetObjectState_Description => Get("HostConst_acSysCmdGetObjectState_Description");

        /// <summary>
        ///   ワークグループ情報ファイル、ファイルを開くためのダイアログボックスを表示の定数
        /// </summary>
        public static string HostConst_acSysCmdGetWorkgroupFile_Description => Get("HostConst_acSysCmdGetWorkgroupFile_Description");

        /// <summary>
        ///   マウスの左ボタンを表す定数
        /// </summary>
        public static string KeyConst_vbKeyLButton_Description => Get("KeyConst_vbKeyLButton_Description");

        /// <summary>
        ///   マウスの右ボタンを表す定数
        /// </summary>
        public static string KeyConst_vbKeyRButton_Description => Get("KeyConst_vbKeyRButton_Description");

        /// <summary>
        ///   キーキャンセルをが表す定数
        /// </summary>
        public static string KeyConst_vbKeyCancel_Description => Get("KeyConst_vbKeyCancel_Description");

        /// <summary>
        ///   マウスの中央ボタンを表す定数
        /// </summary>
        public static string KeyConst_vbKeyMButton_Description => Get("KeyConst_vbKeyMButton_Description");

        /// <summary>
        ///   BACK キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyBack_Description => Get("KeyConst_vbKeyBack_Description");

        /// <summary>
        ///   タブキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyTab_Description => Get("KeyConst_vbKeyTab_Description");

        /// <summary>
        ///   クリア キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyClear_Description => Get("KeyConst_vbKeyClear_Description");

        /// <summary>
        ///   返すキーを返すため定数
        /// </summary>
        public static string KeyConst_vbKeyReturn_Description => Get("KeyConst_vbKeyReturn_Description");

        /// <summary>
        ///   SHIFTキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyShift_Description => Get("KeyConst_vbKeyShift_Description");

        /// <summary>
        ///   CTRL キーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyControl_Description => Get("KeyConst_vbKeyControl_Description");

        /// <summary>
        ///   メニューキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyMenu_Description => Get("KeyConst_vbKeyMenu_Description");

        /// <summary>
        ///   キーを一時停止キーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyPause_Description => Get("KeyConst_vbKeyPause_Description");

        /// <summary>
        ///   大文字小文字の切り替えまたは文字を表すの定数
        /// </summary>
        public static string KeyConst_vbKeyCapital_Description => Get("KeyConst_vbKeyCapital_Description");

        /// <summary>
        ///   ESCキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyEscape_Description => Get("KeyConst_vbKeyEscape_Description");

        /// <summary>
        ///   スペース キーを表す定数
        /// </summary>
        public static string KeyConst_vbKeySpace_Description => Get("KeyConst_vbKeySpace_Description");

        /// <summary>
        ///   ページ アップ キーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyPageUp_Description => Get("KeyConst_vbKeyPageUp_Description");

        /// <summary>
        ///   PAGE DOWN キーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyPageDown_Description => Get("KeyConst_vbKeyPageDown_Description");

        /// <summary>
        ///   END キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyEnd_Description => Get("KeyConst_vbKeyEnd_Description");

        /// <summary>
        ///   HOME キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyHome_Description => Get("KeyConst_vbKeyHome_Description");

        /// <summary>
        ///   LEFT ARROW キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyLeft_Description => Get("KeyConst_vbKeyLeft_Description");

        /// <summary>
        ///   UP ARROW キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyUp_Description => Get("KeyConst_vbKeyUp_Description");

        /// <summary>
        ///   RIGHT ARROW キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyRight_Description => Get("KeyConst_vbKeyRight_Description");

        /// <summary>
        ///   DOWN ARROW キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyDown_Description => Get("KeyConst_vbKeyDown_Description");

        /// <summary>
        ///   SELECT キーを表す定数
        /// </summary>
        public static string KeyConst_vbKeySelect_Description => Get("KeyConst_vbKeySelect_Description");

        /// <summary>
        ///   PRINT SCREEN キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyPrint_Description => Get("KeyConst_vbKeyPrint_Description");

        /// <summary>
        ///   EXECUTE キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyExecute_Description => Get("KeyConst_vbKeyExecute_Description");

        /// <summary>
        ///   PRINT SCREEN キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeySnapshot_Description => Get("KeyConst_vbKeySnapshot_Description");

        /// <summary>
        ///   INS キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyInsert_Description => Get("KeyConst_vbKeyInsert_Description");

        /// <summary>
        ///   DEL キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKeyDelete_Description => Get("KeyConst_vbKeyDelete_Description");

        /// <summary>
        ///   HELP キー は定数を表す定数
        /// </summary>
        public static string KeyConst_vbKeyHelp_Description => Get("KeyConst_vbKeyHelp_Description");

        /// <summary>
        ///   数値ロックキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumlock_Description => Get("KeyConst_vbKeyNumlock_Description");

        /// <summary>
        ///   0 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey0_Description => Get("KeyConst_vbKey0_Description");

        /// <summary>
        ///   1 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey1_Description => Get("KeyConst_vbKey1_Description");

        /// <summary>
        ///   1 2つのキー ををを表す定数
        /// </summary>
        public static string KeyConst_vbKey2_Description => Get("KeyConst_vbKey2_Description");

        /// <summary>
        ///   3 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey3_Description => Get("KeyConst_vbKey3_Description");

        /// <summary>
        ///   4 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey4_Description => Get("KeyConst_vbKey4_Description");

        /// <summary>
        ///   5 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey5_Description => Get("KeyConst_vbKey5_Description");

        /// <summary>
        ///   6 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey6_Description => Get("KeyConst_vbKey6_Description");

        /// <summary>
        ///   7 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey7_Description => Get("KeyConst_vbKey7_Description");

        /// <summary>
        ///   8 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey8_Description => Get("KeyConst_vbKey8_Description");

        /// <summary>
        ///   9 キー をを表す定数
        /// </summary>
        public static string KeyConst_vbKey9_Description => Get("KeyConst_vbKey9_Description");

        /// <summary>
        ///   ”キー をを表すA定数
        /// </summary>
        public static string KeyConst_vbKeyA_Description => Get("KeyConst_vbKeyA_Description");

        /// <summary>
        ///   ”キー をを表すB定数
        /// </summary>
        public static string KeyConst_vbKeyB_Description => Get("KeyConst_vbKeyB_Description");

        /// <summary>
        ///   ”キー をを表すC定数
        /// </summary>
        public static string KeyConst_vbKeyC_Description => Get("KeyConst_vbKeyC_Description");

        /// <summary>
        ///   ”キー をを表すD定数
        /// </summary>
        public static string KeyConst_vbKeyD_Description => Get("KeyConst_vbKeyD_Description");

        /// <summary>
        ///   ”キー をを表すE定数
        /// </summary>
        public static string KeyConst_vbKeyE_Description => Get("KeyConst_vbKeyE_Description");

        /// <summary>
        ///   ”キー をを表すF定数
        /// </summary>
        public static string KeyConst_vbKeyF_Description => Get("KeyConst_vbKeyF_Description");

        /// <summary>
        ///   ”キー をを表すG定数
        /// </summary>
        public static string KeyConst_vbKeyG_Description => Get("KeyConst_vbKeyG_Description");

        /// <summary>
        ///   ”キー をを表すH定数
        /// </summary>
        public static string KeyConst_vbKeyH_Description => Get("KeyConst_vbKeyH_Description");

        /// <summary>
        ///   ”キー をを表すI定数
        /// </summary>
        public static string KeyConst_vbKeyI_Description => Get("KeyConst_vbKeyI_Description");

        /// <summary>
        ///   ”キー をを表すJ定数
        /// </summary>
        public static string KeyConst_vbKeyJ_Description => Get("KeyConst_vbKeyJ_Description");

        /// <summary>
        ///   ”キー をを表すK定数
        /// </summary>
        public static string KeyConst_vbKeyK_Description => Get("KeyConst_vbKeyK_Description");

        /// <summary>
        ///   ”キー をを表すL定数
        /// </summary>
        public static string KeyConst_vbKeyL_Description => Get("KeyConst_vbKeyL_Description");

        /// <summary>
        ///   ”キー をを表すM定数
        /// </summary>
        public static string KeyConst_vbKeyM_Description => Get("KeyConst_vbKeyM_Description");

        /// <summary>
        ///   ”キー をを表すN定数
        /// </summary>
        public static string KeyConst_vbKeyN_Description => Get("KeyConst_vbKeyN_Description");

        /// <summary>
        ///   ”キー をを表すO定数
        /// </summary>
        public static string KeyConst_vbKeyO_Description => Get("KeyConst_vbKeyO_Description");

        /// <summary>
        ///   ”キー をを表すP定数
        /// </summary>
        public static string KeyConst_vbKeyP_Description => Get("KeyConst_vbKeyP_Description");

        /// <summary>
        ///   ”キー をを表すQ定数
        /// </summary>
        public static string KeyConst_vbKeyQ_Description => Get("KeyConst_vbKeyQ_Description");

        /// <summary>
        ///   ”キー をを表すR定数
        /// </summary>
        public static string KeyConst_vbKeyR_Description => Get("KeyConst_vbKeyR_Description");

        /// <summary>
        ///   ”キー をを表すS定数
        /// </summary>
        public static string KeyConst_vbKeyS_Description => Get("KeyConst_vbKeyS_Description");

        /// <summary>
        ///   ”キー をを表すT定数
        /// </summary>
        public static string KeyConst_vbKeyT_Description => Get("KeyConst_vbKeyT_Description");

        /// <summary>
        ///   ”キー をを表すU定数
        /// </summary>
        public static string KeyConst_vbKeyU_Description => Get("KeyConst_vbKeyU_Description");

        /// <summary>
        ///   ”キー をを表すV定数
        /// </summary>
        public static string KeyConst_vbKeyV_Description => Get("KeyConst_vbKeyV_Description");

        /// <summary>
        ///   ”キー をを表すW定数
        /// </summary>
        public static string KeyConst_vbKeyW_Description => Get("KeyConst_vbKeyW_Description");

        /// <summary>
        ///   ”キー をを表すX定数
        /// </summary>
        public static string KeyConst_vbKeyX_Description => Get("KeyConst_vbKeyX_Description");

        /// <summary>
        ///   ”キー をを表すY定数
        /// </summary>
        public static string KeyConst_vbKeyY_Description => Get("KeyConst_vbKeyY_Description");

        /// <summary>
        ///   ”キー をを表すZ定数
        /// </summary>
        public static string KeyConst_vbKeyZ_Description => Get("KeyConst_vbKeyZ_Description");

        /// <summary>
        ///   0 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad0_Description => Get("KeyConst_vbKeyNumpad0_Description");

        /// <summary>
        ///   1 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad1_Description => Get("KeyConst_vbKeyNumpad1_Description");

        /// <summary>
        ///   1 2つのキー (テンキー)ををを表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad2_Description => Get("KeyConst_vbKeyNumpad2_Description");

        /// <summary>
        ///   3 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad3_Description => Get("KeyConst_vbKeyNumpad3_Description");

        /// <summary>
        ///   4 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad4_Description => Get("KeyConst_vbKeyNumpad4_Description");

        /// <summary>
        ///   5 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad5_Description => Get("KeyConst_vbKeyNumpad5_Description");

        /// <summary>
        ///   6 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad6_Description => Get("KeyConst_vbKeyNumpad6_Description");

        /// <summary>
        ///   7 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad7_Description => Get("KeyConst_vbKeyNumpad7_Description");

        /// <summary>
        ///   8 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad8_Description => Get("KeyConst_vbKeyNumpad8_Description");

        /// <summary>
        ///   9 キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyNumpad9_Description => Get("KeyConst_vbKeyNumpad9_Description");

        /// <summary>
        ///   乗算キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyMultiply_Description => Get("KeyConst_vbKeyMultiply_Description");

        /// <summary>
        ///   [+] キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyAdd_Description => Get("KeyConst_vbKeyAdd_Description");

        /// <summary>
        ///   セパレータキー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeySeparator_Description => Get("KeyConst_vbKeySeparator_Description");

        /// <summary>
        ///   [-] キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeySubtract_Description => Get("KeyConst_vbKeySubtract_Description");

        /// <summary>
        ///   10 率キーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyDecimal_Description => Get("KeyConst_vbKeyDecimal_Description");

        /// <summary>
        ///   除算キー (テンキー)を表す定数
        /// </summary>
        public static string KeyConst_vbKeyDivide_Description => Get("KeyConst_vbKeyDivide_Description");

        /// <summary>
        /// F1ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF1_Description => Get("KeyConst_vbKeyF1_Description");

        /// <summary>
        /// F2ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF2_Description => Get("KeyConst_vbKeyF2_Description");

        /// <summary>
        /// F3ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF3_Description => Get("KeyConst_vbKeyF3_Description");

        /// <summary>
        /// F4ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF4_Description => Get("KeyConst_vbKeyF4_Description");

        /// <summary>
        /// F5ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF5_Description => Get("KeyConst_vbKeyF5_Description");

        /// <summary>
        /// F6ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF6_Description => Get("KeyConst_vbKeyF6_Description");

        /// <summary>
        /// F7ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF7_Description => Get("KeyConst_vbKeyF7_Description");

        /// <summary>
        /// F8ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF8_Description => Get("KeyConst_vbKeyF8_Description");

        /// <summary>
        /// F9ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF9_Description => Get("KeyConst_vbKeyF9_Description");

        /// <summary>
        /// F10ファンクションキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF10_Description => Get("KeyConst_vbKeyF10_Description");

        /// <summary>
        ///   F11ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF11_Description => Get("KeyConst_vbKeyF11_Description");

        /// <summary>
        ///   F12ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF12_Description => Get("KeyConst_vbKeyF12_Description");

        /// <summary>
        ///   F13ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF13_Description => Get("KeyConst_vbKeyF13_Description");

        /// <summary>
        ///   F14ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF14_Description => Get("KeyConst_vbKeyF14_Description");

        /// <summary>
        ///   F15ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF15_Description => Get("KeyConst_vbKeyF15_Description");

        /// <summary>
        ///   F16ファンクションキーキーを表す定数
        /// </summary>
        public static string KeyConst_vbKeyF16_Description => Get("KeyConst_vbKeyF16_Description");

        /// <summary>
        ///   注記ウィザード処理のキーは、Map インスタンス.
        ///   
        ///   ファイル名
        ///   オブジェクト指向のランタイムウィザード←は常にタイポがないものとする
        ///   NoteWizardGen-Wizard
        ///   NoteWizardGen-Default
        ///   NoteWizardGen-Layout
        /// </summary>
        public static string ObjType_WizHook_Description => Get("ObjType_WizHook_Description");

        /// <summary>
        ///   マッピング条項（VBAGenで扱われるキー）
        /// </summary>
        public static string ObjMember_WizHook_Key_Description => Get("ObjMember_WizHook_Key_Description");

        /// <summary>
        ///   アクセスのフォームとレポートコントロールを表すインターフェース
        /// </summary>
        public static string ObjType_AccessControl_Description => Get("ObjType_AccessControl_Description");

        /// <summary>
        ///   コントロール名
        /// </summary>
        public static string ObjMember_AccessControl_Value_Description => Get("ObjMember_AccessControl_Value_Description");

        /// <summary>
        ///   表示テキスト（ボタンや静的ラベルなど）
        /// </summary>
        public static string ObjMember_AccessControl_Text_Description => Get("ObjMember_AccessControl_Text_Description");

        /// <summary>
        ///   有効/無効フラグ
        /// </summary>
        public static string ObjMember_AccessControl_Enabled_Description => Get("ObjMember_AccessControl_Enabled_Description");

        /// <summary>
        ///   入力可/不可フラグ
        /// </summary>
        public static string ObjMember_AccessControl_Locked_Description => Get("ObjMember_AccessControl_Locked_Description");

        /// <summary>
        ///   表示/非表示フラグ
        /// </summary>
        public static string ObjMember_AccessControl_Visible_Description => Get("ObjMember_AccessControl_Visible_Description");

        /// <summary>
        ///   データソース（フィールド名やコントロール式）
        /// </summary>
        public static string ObjMember_AccessControl_ControlSource_Description => Get("ObjMember_AccessControl_ControlSource_Description");

        /// <summary>
        ///   任意データの格納/取得
        /// </summary>
        public static string ObjMember_AccessControl_Tag_Description => Get("ObjMember_AccessControl_Tag_Description");

        /// <summary>
        ///   名前を見えなコントロール
        /// </summary>
        public static string ObjMember_AccessControl_Name_Description => Get("ObjMember_AccessControl_Name_Description");

        /// <summary>
        ///   更新前イベント（検証などを行う）
        /// </summary>
        public static string ObjMember_AccessControl_BeforeUpdate_Description => Get("ObjMember_AccessControl_BeforeUpdate_Description");

        /// <summary>
        ///   更新後イベント（ロギング等）
        /// </summary>
        public static string ObjMember_AccessControl_AfterUpdate_Description => Get("ObjMember_AccessControl_AfterUpdate_Description");

        /// <summary>
        ///   クリックイベント
        /// </summary>
        public static string ObjMember_AccessControl_OnClick_Description => Get("ObjMember_AccessControl_OnClick_Description");

        /// <summary>
        ///   ダブルクリックイベント
        /// </summary>
        public static string ObjMember_AccessControl_OnDblClick_Description => Get("ObjMember_AccessControl_OnDblClick_Description");

        /// <summary>
        ///   フォーカス入（Enter）
        /// </summary>
        public static string ObjMember_AccessControl_OnEnter_Description => Get("ObjMember_AccessControl_OnEnter_Description");

        /// <summary>
        ///   フォーカス出（Exit）
        /// </summary>
        public static string ObjMember_AccessControl_OnExit_Description => Get("ObjMember_AccessControl_OnExit_Description");

        /// <summary>
        ///   コントロールにフォーカスが入ったとき（GotFocus）
        /// </summary>
        public static string ObjMember_AccessControl_OnGotFocus_Description => Get("ObjMember_AccessControl_OnGotFocus_Description");

        /// <summary>
        ///   コントロールからフォーカスが外れたとき（LostFocus）
        /// </summary>
        public static string ObjMember_AccessControl_OnLostFocus_Description => Get("ObjMember_AccessControl_OnLostFocus_Description");

        /// <summary>
        ///   値が変更された（キー入力で逐次変わるイベント）
        /// </summary>
        public static string ObjMember_AccessControl_OnChange_Description => Get("ObjMember_AccessControl_OnChange_Description");

        /// <summary>
        ///   キー押下（keycode 等を受け取る）
        /// </summary>
        public static string ObjMember_AccessControl_OnKeyDown_Description => Get("ObjMember_AccessControl_OnKeyDown_Description");

        /// <summary>
        ///   文字入力処理（KeyAscii を受け取る）
        /// </summary>
        public static string ObjMember_AccessControl_OnKeyPress_Description => Get("ObjMember_AccessControl_OnKeyPress_Description");

        /// <summary>
        ///   キー押下解放
        /// </summary>
        public static string ObjMember_AccessControl_OnKeyUp_Description => Get("ObjMember_AccessControl_OnKeyUp_Description");

        /// <summary>
        ///   マウス押下（座標や状態を取得）
        /// </summary>
        public static string ObjMember_AccessControl_OnMouseDown_Description => Get("ObjMember_AccessControl_OnMouseDown_Description");

        /// <summary>
        ///   マウス移動（座標を取得）
        /// </summary>
        public static string ObjMember_AccessControl_OnMouseMove_Description => Get("ObjMember_AccessControl_OnMouseMove_Description");

        /// <summary>
        ///   マウス解放
        /// </summary>
        public static string ObjMember_AccessControl_OnMouseUp_Description => Get("ObjMember_AccessControl_OnMouseUp_Description");

        /// <summary>
        ///   取り消し（Undo）操作のイベント処理
        /// </summary>
        public static string ObjMember_AccessControl_OnUndo_Description => Get("ObjMember_AccessControl_OnUndo_Description");

        /// <summary>
        ///   リストにない値が入力された場合（ComboBox 等）
        /// </summary>
        public static string ObjMember_AccessControl_OnNotInList_Description => Get("ObjMember_AccessControl_OnNotInList_Description");

        /// <summary>
        ///   快誘引コントロールへフォーカスを移す（コード的に呼び出す）
        /// </summary>
        public static string ObjMember_AccessControl_SetFocus_Description => Get("ObjMember_AccessControl_SetFocus_Description");

        /// <summary>
        ///   CodeDb() 関数は構文解析フェーズで得られた、トレンドAST を表す DBEngine オブジェクトを返す！
        /// </summary>
        public static string Func_CodeDb_Description => Get("Func_CodeDb_Description");

        /// <summary>
        ///   最上位の DB エンジンオブジェクト。
        ///   ワークスペースを使ってデータベースを開いたり、エラーやバージョン情報を参照したりする基本顔
        /// </summary>
        public static string ObjType_DBEngine_Description => Get("ObjType_DBEngine_Description");

        /// <summary>
        ///   エラー情報のコレクション（直近の操作で発生したエラー一覧）
        /// </summary>
        public static string ObjMember_DBEngine_Errors_Description => Get("ObjMember_DBEngine_Errors_Description");

        /// <summary>
        ///   開かれているワークスペースのコレクション
        /// </summary>
        public static string ObjMember_DBEngine_Workspaces_Description => Get("ObjMember_DBEngine_Workspaces_Description");

        /// <summary>
        ///   DBE の hữu 機能や API バージョンを示す値を返す
        /// </summary>
        public static string ObjMember_DBEngine_Version_Description => Get("ObjMember_DBEngine_Version_Description");

        /// <summary>
        ///   Jet エンジンの初期化ファイルへのパス
        /// </summary>
        public static string ObjMember_DBEngine_IniPath_Description => Get("ObjMember_DBEngine_IniPath_Description");

        /// <summary>
        ///   システム DB（システムモードで開いたワークグループ）を参照する特殊プロパティ
        /// </summary>
        public static string ObjMember_DBEngine_SystemDB_Description => Get("ObjMember_DBEngine_SystemDB_Description");

        /// <summary>
        ///   マクロ/式から参照できる一時変数コレクション
        /// </summary>
        public static string ObjType_TempVars_Description => Get("ObjType_TempVars_Description");

        /// <summary>
        ///   一時変数を追加する（Add "Name", value）
        /// </summary>
        public static string ObjMember_TempVars_Add_Description => Get("ObjMember_TempVars_Add_Description");

        /// <summary>
        ///   指定した一時変数を削除
        /// </summary>
        public static string ObjMember_TempVars_Remove_Description => Get("ObjMember_TempVars_Remove_Description");

        /// <summary>
        ///   すべての一時変数をクリア
        /// </summary>
        public static string ObjMember_TempVars_RemoveAll_Description => Get("ObjMember_TempVars_RemoveAll_Description");

        /// <summary>
        ///   コレクション内の要素数
        /// </summary>
        public static string ObjMember_TempVars_Count_Description => Get("ObjMember_TempVars_Count_Description");

        /// <summary>
        ///   インデックスまたは名前で要素を参照する（デフォルトプロパティ）
        /// </summary>
        public static string ObjMember_TempVars_Item_Description => Get("ObjMember_TempVars_Item_Description");

        /// <summary>
        ///   マクロから参照する一時変数オブジェクト
        /// </summary>
        public static string ObjType_TempVar_Description => Get("ObjType_TempVar_Description");

        /// <summary>
        ///   変数の値（マクロでは TempVars("Name").Value のように使用）
        /// </summary>
        public static string ObjMember_TempVar_Value_Description => Get("ObjMember_TempVar_Value_Description");

        /// <summary>
        ///   変数名
        /// </summary>
        public static string ObjMember_TempVar_Name_Description => Get("ObjMember_TempVar_Name_Description");

        /// <summary>
        ///   フォームの Win32 ウィンドウハンドル（拡張）
        /// </summary>
        public static string ObjMember_Access_Form_hWnd_Description => Get("ObjMember_Access_Form_hWnd_Description");

        /// <summary>
        ///   RecordsetClone（レコードソースを複製して操作する）
        /// </summary>
        public static string ObjMember_Access_Form_RecordsetClone_Description => Get("ObjMember_Access_Form_RecordsetClone_Description");

        /// <summary>
        ///   DAO/ADO レコードセット（簡易参照用の拡張）
        /// </summary>
        public static string ObjMember_Access_Form_Recordset_Description => Get("ObjMember_Access_Form_Recordset_Description");

        /// <summary>
        ///   フォームのセクションコレクション（拡張）
        /// </summary>
        public static string ObjMember_Access_Form_Section_Description => Get("ObjMember_Access_Form_Section_Description");

        /// <summary>
        ///   帳票の Win32 ウィンドウハンドル（拡張）
        /// </summary>
        public static string ObjMember_Access_Report_hWnd_Description => Get("ObjMember_Access_Report_hWnd_Description");

        /// <summary>
        ///   帳票のセクションコレクション（拡張）
        /// </summary>
        public static string ObjMember_Access_Report_Section_Description => Get("ObjMember_Access_Report_Section_Description");

        /// <summary>
        ///   Accessフォームのセクション領域（ヘッダ/詳細/フッターなど）を表すオブジェクト
        /// </summary>
        public static string ObjType_AccessSection_Description => Get("ObjType_AccessSection_Description");

        /// <summary>
        ///   セクションの表示有無
        /// </summary>
        public static string ObjMember_AccessSection_Visible_Description => Get("ObjMember_AccessSection_Visible_Description");

        /// <summary>
        ///   セクションの高さ（twips）
        /// </summary>
        public static string ObjMember_AccessSection_Height_Description => Get("ObjMember_AccessSection_Height_Description");

        /// <summary>
        ///   バックカラー（色コード）
        /// </summary>
        public static string ObjMember_AccessSection_BackColor_Description => Get("ObjMember_AccessSection_BackColor_Description");

        /// <summary>
        ///   伸張可否
        /// </summary>
        public static string ObjMember_AccessSection_CanGrow_Description => Get("ObjMember_AccessSection_CanGrow_Description");

        /// <summary>
        ///   縮小可否
        /// </summary>
        public static string ObjMember_AccessSection_CanShrink_Description => Get("ObjMember_AccessSection_CanShrink_Description");

        /// <summary>
        ///   セクション名（Detail / Header / Footer / GroupHeaderN 等）
        /// </summary>
        public static string ObjMember_AccessSection_Name_Description => Get("ObjMember_AccessSection_Name_Description");

        /// <summary>
        ///   DAO.Database — DAO のデータベースオブジェクト（テーブルやクエリ、SQL 実行の媒体）
        /// </summary>
        public static string ObjType_DaoDatabase_Description => Get("ObjType_DaoDatabase_Description");

        /// <summary>
        ///   レコードセットを開く（DAO）
        /// </summary>
        public static string ObjMember_DaoDatabase_OpenRecordset_Description => Get("ObjMember_DaoDatabase_OpenRecordset_Description");

        /// <summary>
        ///   SQL 直実行（戻り値なしの実行）
        /// </summary>
        public static string ObjMember_DaoDatabase_Execute_Description => Get("ObjMember_DaoDatabase_Execute_Description");

        /// <summary>
        ///   データベースファイルのフルパス
        /// </summary>
        public static string ObjMember_DaoDatabase_Name_Description => Get("ObjMember_DaoDatabase_Name_Description");

        /// <summary>
        ///   DB ファイルのバージョン番号（互換性判定用）
        /// </summary>
        public static string ObjMember_DaoDatabase_Version_Description => Get("ObjMember_DaoDatabase_Version_Description");

        /// <summary>
        ///   データベースを閉じる
        /// </summary>
        public static string ObjMember_DaoDatabase_Close_Description => Get("ObjMember_DaoDatabase_Close_Description");

        /// <summary>
        ///   DAO.Recordset — DAO でのレコードセット（行データを保持し移動/編集を行う）
        /// </summary>
        public static string ObjType_DaoRecordset_Description => Get("ObjType_DaoRecordset_Description");

        /// <summary>
        ///   最初の行へ移動
        /// </summary>
        public static string ObjMember_DaoRecordset_MoveFirst_Description => Get("ObjMember_DaoRecordset_MoveFirst_Description");

        /// <summary>
        ///   次行へ移動
        /// </summary>
        public static string ObjMember_DaoRecordset_MoveNext_Description => Get("ObjMember_DaoRecordset_MoveNext_Description");

        /// <summary>
        ///   前行へ移動
        /// </summary>
        public static string ObjMember_DaoRecordset_MovePrevious_Description => Get("ObjMember_DaoRecordset_MovePrevious_Description");

        /// <summary>
        ///   最終行へ移動
        /// </summary>
        public static string ObjMember_DaoRecordset_MoveLast_Description => Get("ObjMember_DaoRecordset_MoveLast_Description");

        /// <summary>
        ///   レコードソース / 現在のレコードを検索（WITH/ TRANSLATABLE な述語を使って先頭行を検索）
        /// </summary>
        public static string ObjMember_DaoRecordset_FindFirst_Description => Get("ObjMember_DaoRecordset_FindFirst_Description");

        /// <summary>
        ///   次に一致する行を検索
        /// </summary>
        public static string ObjMember_DaoRecordset_FindNext_Description => Get("ObjMember_DaoRecordset_FindNext_Description");

        /// <summary>
        ///   新規レコードを作成する（AddNew →各フィールドに値→Update で確定）
        /// </summary>
        public static string ObjMember_DaoRecordset_AddNew_Description => Get("ObjMember_DaoRecordset_AddNew_Description");

        /// <summary>
        ///   現在行を編集モードにする
        /// </summary>
        public static string ObjMember_DaoRecordset_Edit_Description => Get("ObjMember_DaoRecordset_Edit_Description");

        /// <summary>
        ///   変更を確定する
        /// </summary>
        public static string ObjMember_DaoRecordset_Update_Description => Get("ObjMember_DaoRecordset_Update_Description");

        /// <summary>
        ///   現在行を削除する
        /// </summary>
        public static string ObjMember_DaoRecordset_Delete_Description => Get("ObjMember_DaoRecordset_Delete_Description");

        /// <summary>
        ///   レコードセットを閉じる
        /// </summary>
        public static string ObjMember_DaoRecordset_Close_Description => Get("ObjMember_DaoRecordset_Close_Description");

        /// <summary>
        ///   レコードソースを複製して新しいレコードセットを返す
        /// </summary>
        public static string ObjMember_DaoRecordset_Clone_Description => Get("ObjMember_DaoRecordset_Clone_Description");

        /// <summary>
        ///   行末（終端）フラグ
        /// </summary>
        public static string ObjMember_DaoRecordset_EOF_Description => Get("ObjMember_DaoRecordset_EOF_Description");

        /// <summary>
        ///   行先頭（前）を示すフラグ
        /// </summary>
        public static string ObjMember_DaoRecordset_BOF_Description => Get("ObjMember_DaoRecordset_BOF_Description");

        /// <summary>
        ///   Find メソッドで一致が見つからなかったかどうかを示す
        /// </summary>
        public static string ObjMember_DaoRecordset_NoMatch_Description => Get("ObjMember_DaoRecordset_NoMatch_Description");

        /// <summary>
        ///   レコード件数（実装により-1が返る場合あり）
        /// </summary>
        public static string ObjMember_DaoRecordset_RecordCount_Description => Get("ObjMember_DaoRecordset_RecordCount_Description");

        /// <summary>
        ///   ブックマーク（現在行の位置を保存/復元する仕組み）
        /// </summary>
        public static string ObjMember_DaoRecordset_Bookmark_Description => Get("ObjMember_DaoRecordset_Bookmark_Description");

        /// <summary>
        ///   フィールドコレクション（行の列）を返す
        /// </summary>
        public static string ObjMember_DaoRecordset_Item_Description => Get("ObjMember_DaoRecordset_Item_Description");

        /// <summary>
        ///   フォームエリアの詳細を表す定数
        /// </summary>
        public static string HostConst_acDetail_Description => Get("HostConst_acDetail_Description");

        /// <summary>
        ///   フォームエリアのヘッダーを表す定数
        /// </summary>
        public static string HostConst_acHeader_Description => Get("HostConst_acHeader_Description");

        /// <summary>
        ///   フォームエリアのフッターを表す定数
        /// </summary>
        public static string HostConst_acFooter_Description => Get("HostConst_acFooter_Description");

        /// <summary>
        ///   フォームエリアの先頭ページを表す定数
        /// </summary>
        public static string HostConst_acPageHeader_Description => Get("HostConst_acPageHeader_Description");

        /// <summary>
        ///   フォームエリアの最終ページを表す定数
        /// </summary>
        public static string HostConst_acPageFooter_Description => Get("HostConst_acPageFooter_Description");

        /// <summary>
        ///   フォームエリアの第レベル 1グループ集計を表す定数
        /// </summary>
        public static string HostConst_acGroupLevel1Header_Description => Get("HostConst_acGroupLevel1Header_Description");

        /// <summary>
        ///   フォームエリアの第レベル 1グループ集計最終ページを表す定数
        /// </summary>
        public static string HostConst_acGroupLevel1Footer_Description => Get("HostConst_acGroupLevel1Footer_Description");

        /// <summary>
        ///   フォームエリアの第レベル 2グループ集計最終ページを表す定数
        /// </summary>
        public static string HostConst_acGroupLevel2Header_Description => Get("HostConst_acGroupLevel2Header_Description");

        /// <summary>
        ///   フォームエリアの第レベル 2グループ集計最終ページを表す定数
        /// </summary>
        public static string HostConst_acGroupLevel2Footer_Description => Get("HostConst_acGroupLevel2Footer_Description");

        private static readonly global::System.Resources.ResourceManager ResourceManager = new global::System.Resources.ResourceManager("LanneVel.Core.Properties.Strings", typeof(Strings).Assembly);
    }
}
