// The first commit holds only this page's markup (a schedule import panel: schedule, sheet, file); no code of its
// handler exists, so the class has the handler the markup wires and it does nothing.
using System;

public partial class forms_frmsyxbrlimport : System.Web.UI.Page
{
    protected void importbtn_Click(object sender, EventArgs e)
    {
    }
}
