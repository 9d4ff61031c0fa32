using Obdalin.Framework;
using Obdalin.Controls;
using System.Collections;

namespace Obdalin.Forms
{
    public delegate void OnQueryClick(Hashtable scon);
}
