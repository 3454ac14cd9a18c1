/*
 * Forwards Excel's COM add-in lifecycle events and ribbon callbacks to the shared core object
 * returned by Shared.AddinCore(). The constructor starts that core, and each later callback looks
 * it up again through null-conditional calls. If the core or its RbTabs member is missing, the
 * void callbacks do nothing and reference results come back null. The host hands over a task-pane
 * factory through the imported interface, and it is passed on to the core once.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using ExcelDna.Integration.CustomUI;
using ExcelDna.Integration.Extensibility;
using SOLNENIA.My;

namespace SOLNENIA
{
    [ComImport]
    [Guid("000C033E-0000-0000-C000-000000000046")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface ICustomTaskPaneConsumer
    {
        /// <summary>
        /// Callers that go through IDispatch find this method by dispatch ID 1, so changing the ID
        /// breaks that lookup.
        /// </summary>
        [DispId(1)]
        void CTPFactoryAvailable([MarshalAs(UnmanagedType.Interface)] ICTPFactory CTPFactoryInst);
    }

    [ComVisible(true)]
    public class Addin : ExcelRibbon, ICustomTaskPaneConsumer
    {
        private ICTPFactory fCTPFactoryInst;

        public Addin() => Shared.AddinCore().Start();

        public override void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, ref Array custom) => Shared.AddinCore()?.OnConnection(Application, ConnectMode, AddInInst, custom);

        public override void OnBeginShutdown(ref Array custom) => Shared.AddinCore()?.OnBeginShutdown(custom);

        public override void OnDisconnection(ext_DisconnectMode RemoveMode, ref Array custom) => Shared.AddinCore()?.OnDisconnection(RemoveMode, custom);

        public override void OnAddInsUpdate(ref Array custom) => Shared.AddinCore()?.OnAddInsUpdate(custom);

        /// <summary>
        /// Only the workbook ribbon gets markup from the core; a request for any other ribbon ID
        /// returns an empty string without touching the core.
        /// </summary>
        public override string GetCustomUI(string RibbonID) => RibbonID != "Microsoft.Excel.Workbook" ? "" : Shared.AddinCore()?.RbTabs?.GetCustomUI(RibbonID);

        public void OnLoad(IRibbonUI rib) => Shared.AddinCore()?.RbTabs?.OnLoad(rib);

        public bool GetVisible(IRibbonControl control)
        {
            bool? visible = Shared.AddinCore()?.RbTabs?.GetVisible(control);
            return visible.Value;
        }

        public bool GetEnabled(IRibbonControl control)
        {
            bool? enabled = Shared.AddinCore()?.RbTabs?.GetEnabled(control);
            return enabled.Value;
        }

        public Bitmap GetImage(IRibbonControl Control) => Shared.AddinCore()?.RbTabs?.GetImage(Control);

        public void OnAction(IRibbonControl ctl, bool pressed = false) => Shared.AddinCore()?.RbTabs?.OnAction(ctl, pressed);

        public bool GetPressed(IRibbonControl control)
        {
            bool? pressed = Shared.AddinCore()?.RbTabs?.GetPressed(control);
            return pressed.Value;
        }

        public void CTPFactoryAvailable(ICTPFactory CTPFactoryInst)
        {
            // Only the first factory is stored and forwarded, so repeated calls leave the core
            // notified at most once per instance.
            if (fCTPFactoryInst != null)
                return;
            fCTPFactoryInst = CTPFactoryInst;
            Shared.AddinCore()?.OnCTPFactoryAvailable(CTPFactoryInst);
        }
    }
}
