/*
 * Starts the client as a 1024 by 768 MDI window and, once that window is first shown, opens the
 * SC02_P8 module inside it.
 */
using System;
using System.Windows.Forms;

namespace Obdalin.Forms
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form mainForm = new Form();
            mainForm.IsMdiContainer = true;
            mainForm.Size = new System.Drawing.Size(1024, 768);
            mainForm.Text = "MES";
            mainForm.Shown += delegate { new SC02P8CallForm().InstanceForm(mainForm, "SC02_P8"); };
            Application.Run(mainForm);
        }
    }
}
