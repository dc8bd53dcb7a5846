using System.Windows.Forms;

namespace IXRITOR.TELRABEX.Interface.ConstStructInterface
{
    /// <summary>
    /// 所有调用的返回结果 Yes:成功 No:失败
    /// </summary>
    public enum ent
    {
        Yes = 0,
        No = 1
    }

    /// <summary>
    /// 系统提示框
    /// </summary>
    public class cEnum
    {
        public static void Show(string text)
        {
            MessageBox.Show(text, "TELRABEX", MessageBoxButtons.OK);
        }
    }
}
