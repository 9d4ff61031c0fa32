// Stand-in for the Obdalin framework (Obdalin.Framework), the maker's and not here: only the members this module uses.
using System.Collections;
using System.Data;
using System.Windows.Forms;

namespace Obdalin.Framework
{
    public enum TagContainerType { Body }

    public enum TagDBMoveMethod { First, Prior, Next, Last }

    public class ExchTable : DataTable
    {
    }

    public class ExchParam : Hashtable
    {
        public void AddValueList(string valueList)
        {
            this["ValueList"] = valueList;
        }
        public void AddLoadMethod(TagDBMoveMethod loadMethod)
        {
            this["LoadMethod"] = loadMethod;
        }
        public void AddSqlWhere(string sqlWhere)
        {
            this["SqlWhere"] = sqlWhere;
        }
    }

    public abstract class CallForm
    {
        public abstract void InstanceForm(Form mainForm, string formNo);
    }
}
