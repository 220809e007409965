/*
 * Wraps the Windows Forms MessageBox in one lazily created instance that holds no state of its
 * own. Each method shows a modal box with a fixed caption and icon, and the call blocks until the
 * user closes it.
 */
using System.Windows.Forms;

namespace elroVanCommon
{
    /// <summary>
    /// メッセージボックス制御用クラスです。
    /// </summary>
    public class ModMsgBox
    {
        static private ModMsgBox singleton = null;

        /// <summary>
        /// メッセージボックスクラスのインスタンスを生成します(メッセージボックスは単一存在)
        /// </summary>
        /// <returns></returns>
        public static ModMsgBox GetInstance()
        {
            // The instance is created on the first request, and later calls return the same
            // object.
            if (singleton == null) { singleton = new ModMsgBox(); }

            return singleton;
        }

        /// <summary>
        /// エラーメッセージを表示します。
        /// </summary>
        /// <param name="msg">表示内容</param>
        public void ErrorException(string msg)
        {
            // Puts a fixed notice asking the user to contact an administrator, followed by a
            // newline, in front of the caller's text.
            MessageBox.Show("エラーが発生しました。管理者へお問い合わせください。\n" + msg, "エラー",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// エラーメッセージを表示します。
        /// </summary>
        /// <param name="msg">表示内容</param>
        public void Error(string msg)
        {
            MessageBox.Show(msg, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// 警告メッセージを表示します。
        /// </summary>
        /// <param name="msg">表示内容</param>
        public void Warn(string msg)
        {
            // The caption marks this as an input error rather than a general warning.
            MessageBox.Show(msg, "入力エラー", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// 通知メッセージを表示します。
        /// </summary>
        /// <param name="msg">表示内容</param>
        public void Info(string msg)
        {
            MessageBox.Show(msg, "メッセージ", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// 確認メッセージを表示します。
        /// </summary>
        /// <param name="msg">表示内容</param>
        public DialogResult Confrm(string msg)
        {
            // Returns DialogResult.Yes or DialogResult.No, depending on the button the user
            // pressed.
            return MessageBox.Show(msg, "メッセージ", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
        }
    }
}
