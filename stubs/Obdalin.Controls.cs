// Stand-in for the Obdalin framework (Obdalin.Controls), the maker's and not here: only the members this module uses.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Framework;

namespace Obdalin.Controls
{
    public delegate void FunMenusEventHangler(object sender, FunMenusEventArgs e);

    public delegate void LoadBlockEventHandler(object sender, LoadBlockEventArgs e);

    public class FunMenusEventArgs : EventArgs
    {
        public string MenuKey;
    }

    public class LoadBlockEventArgs : EventArgs
    {
    }

    public class BaseForm : Form
    {
        public DataContainer SelectDataConD { get; set; }
    }

    public class FunbarRange
    {
        public readonly string[] Ranges;

        public FunbarRange(string caption, string buttons, string editMenus, string printMenus, string queryMenus)
        {
            Ranges = new string[] { caption, buttons, editMenus, printMenus, queryMenus };
        }
    }

    public class FunButtons : ToolStrip
    {
        private ToolStripLabel lblCaption = new ToolStripLabel();
        private FunbarRange editFunButton;
        public event FunMenusEventHangler MenuQueryClick;
        public event FunMenusEventHangler MenuPrintClick;

        public FunButtons()
        {
            Items.Add(lblCaption);
        }

        public string Caption
        {
            get { return lblCaption.Text; }
            set { lblCaption.Text = value; }
        }

        public bool IsEdit { get; set; }

        public FunbarRange EditFunButton
        {
            get { return editFunButton; }
            set
            {
                editFunButton = value;
                foreach (string menu in value.Ranges[4].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = menu.Split(',');
                    ToolStripButton button = new ToolStripButton(parts[1]);
                    button.Name = parts[0];
                    button.Enabled = bool.Parse(parts[2]);
                    button.Click += delegate { MenuQueryClick?.Invoke(this, new FunMenusEventArgs { MenuKey = parts[0] }); };
                    Items.Add(button);
                }
            }
        }
    }

    public class DataContainer : Panel
    {
        private ExchTable exchTable;
        public event LoadBlockEventHandler LoadBlock;

        public TagContainerType ContainerType { get; set; }

        public bool DataAll { get; set; }

        public ExchTable ExchTable
        {
            get { return exchTable; }
            set
            {
                exchTable = value;
                foreach (DataGridView grid in Controls.OfType<DataGridView>())
                {
                    grid.DataSource = value;
                }
            }
        }
    }

    public class DataGridViews : DataGridView
    {
        public DataGridViews(IContainer container)
        {
            container.Add(this);
        }
    }
}
