/*
 * Opens the SC02_P8 report form as an MDI child of mainForm when formNo matches, ignoring case by
 * upper-casing it first; any other code does nothing.
 */
using System;
using Obdalin.Framework;

namespace Obdalin.Forms
{
    public class SC02P8CallForm : CallForm
    {

        public SC02P8CallForm()
            : base()
        {
        }
        public override void InstanceForm(System.Windows.Forms.Form mainForm, string formNo)
        {

            switch (formNo.ToUpper())
            {
               
                case "SC02_P8":
                    // Each matching call builds a new instance, so repeated calls open separate
                    // windows.
                    Obdalin.Forms.SC02_P8 frm = new Obdalin.Forms.SC02_P8();
                    frm.MdiParent = mainForm;
                    frm.Show();
                    break;
 
                default:
                    break;

            }
        }
    }
}
