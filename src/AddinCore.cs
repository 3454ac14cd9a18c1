/*
 * Keeps the add-in's state through Excel's connection lifecycle: the host application, the ribbon
 * handler, the task-pane factory and one task pane made on first use. Start must run before
 * OnAddInsUpdate or OnCTPFactoryAvailable, because both call into the RbTabs that Start creates.
 */
using System;
using ExcelDna.Integration.CustomUI;
using ExcelDna.Integration.Extensibility;

namespace SOLNENIA
{
    public class AddinCore
    {
        public object Application { get; private set; }

        public RbTabs RbTabs { get; private set; }

        public ICTPFactory CTPFactory { get; private set; }

        public CustomTaskPane TaskPane { get; private set; }

        public void Start() => RbTabs = new RbTabs(this);

        public void OnConnection(object Application, ext_ConnectMode ConnectMode, object AddInInst, Array custom) => this.Application = Application;

        public void OnBeginShutdown(Array custom)
        {
            TaskPane?.Delete();
            TaskPane = null;
        }

        public void OnDisconnection(ext_DisconnectMode RemoveMode, Array custom)
        {
            // A second delete does no harm, because OnBeginShutdown nulls TaskPane and a later
            // call skips Delete.
            OnBeginShutdown(custom);
            Application = null;
        }

        public void OnAddInsUpdate(Array custom) => RbTabs.Invalidate();

        public void OnCTPFactoryAvailable(ICTPFactory CTPFactoryInst)
        {
            CTPFactory = CTPFactoryInst;
            RbTabs.Invalidate();
        }

        public void ShowTaskPane(bool visible)
        {
            // Throws if OnCTPFactoryAvailable has not yet supplied the factory.
            if (TaskPane == null)
                TaskPane = CTPFactory.CreateCTP("SOLNENIA.TaskPane", "SOLNENIA", Type.Missing);
            TaskPane.Visible = visible;
        }
    }
}
