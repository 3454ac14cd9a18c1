/*
 * Serves the ribbon XML for a single toggle button and answers its callbacks from the shared
 * AddinCore's state. OnLoad stores the ribbon so that Invalidate can make Excel query the
 * callbacks again; before OnLoad, Invalidate does nothing.
 */
using System.Drawing;
using ExcelDna.Integration.CustomUI;

namespace SOLNENIA
{
    public class RbTabs
    {
        private readonly AddinCore fCore;
        private IRibbonUI fRibbon;

        public RbTabs(AddinCore core) => fCore = core;

        public string GetCustomUI(string RibbonID) =>
            "<customUI xmlns='http://schemas.microsoft.com/office/2009/07/customui' onLoad='OnLoad'><ribbon><tabs><tab id='SOLNENIA' label='SOLNENIA'><group id='Group'>" +
            "<toggleButton id='TaskPane' label='Task pane' getVisible='GetVisible' getEnabled='GetEnabled' getImage='GetImage' getPressed='GetPressed' onAction='OnAction'/>" +
            "</group></tab></tabs></ribbon></customUI>";

        public void OnLoad(IRibbonUI rib) => fRibbon = rib;

        public void Invalidate() => fRibbon?.Invalidate();

        /// <summary>
        /// The button shows once OnConnection has stored the host, and it is enabled once the
        /// task-pane factory arrives.
        /// </summary>
        public bool GetVisible(IRibbonControl control) => fCore.Application != null;

        public bool GetEnabled(IRibbonControl control) => fCore.CTPFactory != null;

        public Bitmap GetImage(IRibbonControl Control) => new Bitmap(32, 32);

        public void OnAction(IRibbonControl ctl, bool pressed) => fCore.ShowTaskPane(pressed);

        /// <summary>
        /// Gives false while no pane exists, since null does not equal true.
        /// </summary>
        public bool GetPressed(IRibbonControl control) => fCore.TaskPane?.Visible == true;
    }
}
