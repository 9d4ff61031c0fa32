/*
 * Tests the SC02_P8 module against mes.db, which is reset to four fixed bills before each test.
 * One test drives the MDI form, answering every visible CONfrm date dialog from a timer; the other
 * calls AppProxy directly.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using Obdalin.Applib.APSC02_P8;
using Obdalin.Forms;
using Obdalin.Framework;
using Xunit;

public class SC02_P8Tests
{
    private AppProxy proxy = new AppProxy();

    private Hashtable Execute(string sql)
    {
        ExchParam sendParam = new ExchParam();
        sendParam["Sql"] = sql;
        return proxy.ExecuteSql(sendParam);
    }

    public SC02_P8Tests()
    {
        Execute("DELETE FROM mesdc01h");
        // On 2026-12-01, A100 sums to 5+7=12 and B200 to 3, while B4 falls on another date and
        // stays out of those totals.
        Execute("INSERT INTO mesdc01h VALUES ('B1','2026-12-01','A100',5),('B2','2026-12-01','A100',7),('B3','2026-12-01','B200',3),('B4','2026-12-02','A100',99)");
    }

    [Fact]
    public void QueryShowsTheDayTotalsPerItemAndQueriesAgain()
    {
        using (Form main = new Form())
        using (Timer timer = new Timer())
        {
            DateTime day = new DateTime(2026, 12, 1);
            main.IsMdiContainer = true;
            main.Show();
            timer.Interval = 100;
            // The tick reads day only when it fires, so changing day before a later query changes
            // the date that dialog gets.
            timer.Tick += delegate
            {
                CONfrm dlg = Application.OpenForms.OfType<CONfrm>().FirstOrDefault(f => f.Visible);
                if (dlg != null)
                {
                    ((DateTimePicker)dlg.Controls["dtpBillDate"]).Value = day;
                    ((Button)dlg.AcceptButton).PerformClick();
                }
            };
            timer.Start();
            new SC02P8CallForm().InstanceForm(main, "SC02_P8");
            Form frm = main.MdiChildren.Single();
            DataGridView grid = (DataGridView)frm.Controls.Find("grdData", true)[0];
            Func<string> shown = () => string.Join(";", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
            Assert.Equal("A100=12;B200=3", shown());

            // This bill is added after the first query, so seeing C300=4 afterwards shows that Q1
            // reads the database again.
            Execute("INSERT INTO mesdc01h VALUES ('B5','2026-12-01','C300',4)");
            ToolStripItem q1 = ((ToolStrip)frm.Controls["funButtons1"]).Items["Q1"];
            q1.PerformClick();
            Assert.Equal("A100=12;B200=3;C300=4", shown());

            day = new DateTime(2026, 12, 3);
            q1.PerformClick();
            // There are no bills on 2026-12-03, so the grid has no rows, yet both of its columns
            // remain.
            Assert.Equal("", shown());
            Assert.Equal(2, grid.Columns.Count);
        }
    }

    [Fact]
    public void GetDataMovesByBillnoWithinSqlWhereAndErrorsComeBackAsError()
    {
        ExchParam sendParam = new ExchParam();
        sendParam.AddValueList("billno, qty");
        sendParam.AddSqlWhere("AND itemno = 'A100' AND billno <> 'B1'");
        sendParam.AddLoadMethod(TagDBMoveMethod.First);
        // Filtering to A100 without B1 leaves B2 and B4, so ascending order gives B2 and
        // descending gives B4, whatever their dates.
        Assert.Equal("B2", ((ExchTable)proxy.GetData(sendParam)["mesdc01h"]).Rows[0]["billno"]);
        sendParam.AddLoadMethod(TagDBMoveMethod.Last);
        Assert.Equal("B4", ((ExchTable)proxy.GetData(sendParam)["mesdc01h"]).Rows[0]["billno"]);

        Hashtable getParam = Execute("INSERT INTO mesdc01h VALUES ('B1','2026-12-03','A100',1)");
        // B1 already holds that primary key, so the insert fails and only Error comes back.
        Assert.Contains("UNIQUE", (string)getParam["Error"]);
        Assert.False(getParam.ContainsKey("Sql"));
    }
}
