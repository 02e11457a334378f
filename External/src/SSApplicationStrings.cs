using System.Windows.Forms;

namespace External
{
    /// <summary>
    /// The program's folders and files that External needs; the same as the program's AppStrings,
    /// which External cannot reference.
    /// </summary>
    public static class SSApplicationStrings
    {
        public static readonly string AppLogDir = Application.StartupPath + @"\data\logs";
        public static readonly string ApplicationLogFile = "trace.log";
    }
}
