// Stands in for the Excel-DNA library: only the members that the add-in calls.
using System;
using ExcelDna.Integration.Extensibility;

namespace ExcelDna.Integration.Extensibility
{
    /// <summary>
    /// The library's enums have more members than these, which keep one each.
    /// </summary>
    public enum ext_ConnectMode { ext_cm_Startup }

    public enum ext_DisconnectMode { ext_dm_HostShutdown }
}

namespace ExcelDna.Integration.CustomUI
{
    public abstract class ExcelRibbon
    {
        public abstract void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom);

        public abstract void OnBeginShutdown(ref Array custom);

        public abstract void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom);

        public abstract void OnAddInsUpdate(ref Array custom);

        public abstract string GetCustomUI(string RibbonID);
    }

    public interface IRibbonUI
    {
        void Invalidate();
    }

    public interface IRibbonControl
    {
    }

    public interface ICTPFactory
    {
        CustomTaskPane CreateCTP(string CTPAxID, string Title, object CTPParentWindow);
    }

    public interface CustomTaskPane
    {
        bool Visible { get; set; }

        void Delete();
    }
}
