// Stand-in for the Obdalin framework (Obdalin.ClientLibrary), the maker's and not here: only the members this module uses.
using System.Collections;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.ClientLibrary
{
    public static class ClientParam
    {
        public static ExchParam SendParam;
        public static Hashtable GetParam;

        public static bool IsSuccess
        {
            get { return !GetParam.ContainsKey("Error"); }
        }

        public static void InitilizeParam()
        {
            SendParam = new ExchParam();
            GetParam = null;
        }
    }

    public static class Clientlib
    {
        public static void ErrorShow(Hashtable getParam)
        {
            MessageBox.Show(getParam["Error"].ToString());
        }
    }
}
