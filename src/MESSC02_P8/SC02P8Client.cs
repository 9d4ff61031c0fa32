/*
 * Client-side singleton that sends SC02_P8 requests through one AppProxy and unpacks the replies.
 * Each request method resets the shared static ClientParam, fills SendParam, stores the proxy
 * reply in GetParam, then checks IsSuccess. On failure it shows the reply through
 * Clientlib.ErrorShow and returns null or false. Calls share that ClientParam state, so one call's
 * reply must be read before the next call starts.
 */
using Obdalin.Applib.APSC02_P8;
using Obdalin.ClientLibrary;
using System.Collections;
using Obdalin.Controls;
using Obdalin.Framework;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
namespace Obdalin.Forms
{
    class SC02P8Client
    {
        private AppProxy sc02Proxy = null;

        /// <summary>
        /// Created lazily by GetConFrm and kept for reuse.
        /// </summary>
        private CONfrm conFrm;
         
        /// <summary>
        /// Built during type initialization; the private constructor below leaves this as the only
        /// instance.
        /// </summary>
        public static readonly SC02P8Client Instance = new SC02P8Client();
        private SC02P8Client()
        {
          
            sc02Proxy = new AppProxy();
        }
       
        #region "取业务表"

        /// <summary>
        /// Sends a value list, a load method and an extra where clause. The header table is read
        /// from the reply key "mesdc01h".
        /// </summary>
        public ExchTable GetDataH(string valueList, TagDBMoveMethod loadMethod, string sqlWhereAdd) //头
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam.AddValueList(valueList);
            ClientParam.SendParam.AddLoadMethod(loadMethod);
            ClientParam.SendParam.AddSqlWhere(sqlWhereAdd);
            ClientParam.GetParam = sc02Proxy.GetData(ClientParam.SendParam);
            ExchTable  et = null;
            if (ClientParam.IsSuccess)
            {
                et = (ExchTable)ClientParam.GetParam["mesdc01h"];
            }
            else
            {
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return et;
        }
        
        /// <summary>
        /// The caller's condition table goes out under "scon", and the report table comes back
        /// under "sc02_p8". SC02_P8.LoadData treats a null result as nothing to show.
        /// </summary>
        public ExchTable GetData_P8(Hashtable scon)
        {
            ClientParam.InitilizeParam();
            ClientParam.SendParam["scon"] = scon;
            ClientParam.GetParam = sc02Proxy.GetData_P8(ClientParam.SendParam);
            ExchTable et = null;
            if (ClientParam.IsSuccess)
            {
                et = (ExchTable)ClientParam.GetParam["sc02_p8"];
              
            }
            else
            {
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return et;
        }
        /// <summary>
        /// Returns the boolean the server puts under "Sql", or false when the call fails.
        /// </summary>
        public bool ExecuteSql(string sql)
        {
            bool result = true;
            ClientParam.InitilizeParam();
            ClientParam.SendParam["Sql"] = sql;
            ClientParam.GetParam = sc02Proxy.ExecuteSql(ClientParam.SendParam);
            if (ClientParam.IsSuccess)
            {
                result = (bool)ClientParam.GetParam["Sql"];
            }
            else
            {
                result = false;
                Clientlib.ErrorShow(ClientParam.GetParam);
            }
            return result;
        }
        /// <summary>
        /// The first call creates the dialog, and later calls return that same instance.
        /// </summary>
        public CONfrm GetConFrm()
        {
            if (this.conFrm == null)
            {
                this.conFrm = new CONfrm();
            }
            return this.conFrm;
        }
        #endregion 
                     
    }
  
}
