/*
 * Drives the add-in through the stub host and checks the ribbon markup, the button's visible,
 * enabled and pressed states, and that the pane is gone after disconnection or shutdown.
 */
using System;
using Excel;
using ExcelDna.Integration.Extensibility;
using SOLNENIA;
using Xunit;

public class AddinTests
{
    [Fact]
    public void GetCustomUIGivesMarkupToTheWorkbookRibbonOnly()
    {
        var addin = new Addin();
        Assert.Contains("<toggleButton id='TaskPane'", addin.GetCustomUI("Microsoft.Excel.Workbook"));
        // A ribbon ID from outside Excel is expected to get empty markup.
        Assert.Equal("", addin.GetCustomUI("Microsoft.Outlook.Mail.Read"));
    }

    [Fact]
    public void ButtonShowsTaskPaneUntilDisconnection()
    {
        var addin = new Addin();
        var ribbon = new Ribbon();
        var control = new Control();
        Array custom = null;
        addin.OnConnection(new object(), ext_ConnectMode.ext_cm_Startup, null, ref custom);
        addin.OnLoad(ribbon);
        addin.OnAddInsUpdate(ref custom);
        addin.CTPFactoryAvailable(new CTPFactory());
        // Two redraws are expected, one from OnAddInsUpdate and one from the factory arriving, and
        // both come after OnLoad has handed over the ribbon.
        Assert.Equal(2, ribbon.Invalidated);
        Assert.True(addin.GetVisible(control));
        Assert.True(addin.GetEnabled(control));
        addin.OnAction(control, true);
        Assert.True(addin.GetPressed(control));
        addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        // Expects disconnection to release the pane as well, which leaves the button unpressed.
        Assert.False(addin.GetPressed(control));
        Assert.False(addin.GetVisible(control));
    }

    [Fact]
    public void OnBeginShutdownDeletesTaskPane()
    {
        var addin = new Addin();
        Array custom = null;
        addin.CTPFactoryAvailable(new CTPFactory());
        // Runs without OnConnection or OnLoad and passes null controls.
        addin.OnAction(null, true);
        addin.OnBeginShutdown(ref custom);
        Assert.False(addin.GetPressed(null));
    }
}
