using System.Windows.Forms;

namespace nsCyriVel
{
    /// <summary>デリゲート宣言</summary>
    public delegate void MessageEventHandler(object Sender, ref Message msg, ref bool Handled);
}
