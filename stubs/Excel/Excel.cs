// Stands in for Excel, the add-in's host: it loads the add-in and does Excel's part.
using System;
using ExcelDna.Integration.CustomUI;
using ExcelDna.Integration.Extensibility;

namespace Excel
{
    public class Ribbon : IRibbonUI
    {
        public int Invalidated;

        /// <summary>
        /// In this stub it only counts calls, whereas Office's Invalidate makes the ribbon query
        /// every control's callbacks again.
        /// </summary>
        public void Invalidate() => Invalidated++;
    }

    public class Control : IRibbonControl
    {
    }

    public class TaskPane : CustomTaskPane
    {
        public bool Visible { get; set; }

        /// <summary>
        /// In this stub it only hides the pane, whereas Office removes it.
        /// </summary>
        public void Delete() => Visible = false;
    }

    public class CTPFactory : ICTPFactory
    {
        public CustomTaskPane CreateCTP(string CTPAxID, string Title, object CTPParentWindow) => new TaskPane();
    }

    public static class Program
    {
        public static void Main()
        {
            var addin = new SOLNENIA.Addin();
            var control = new Control();
            Array custom = new object[0];
            addin.OnConnection(new object(), ext_ConnectMode.ext_cm_Startup, null, ref custom);
            Console.WriteLine(addin.GetCustomUI("Microsoft.Excel.Workbook"));
            addin.OnLoad(new Ribbon());
            addin.CTPFactoryAvailable(new CTPFactory());
            addin.OnAction(control, true);
            Console.WriteLine($"enabled {addin.GetEnabled(control)}");
            Console.WriteLine($"image {addin.GetImage(control).Size}");
            Console.WriteLine($"pressed {addin.GetPressed(control)}");
            addin.OnDisconnection(ext_DisconnectMode.ext_dm_HostShutdown, ref custom);
        }
    }
}
