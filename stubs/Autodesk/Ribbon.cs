// Stand-in for AutoCAD's ribbon (Autodesk.Windows, AdWindows): tabs, panels and buttons held in memory, as
// Program creates them. The host has no ribbon on screen; it lists the ribbon's tabs after loading.
using System.Collections.Generic;
using System.Windows.Input;

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; } = new RibbonControl();
    }

    public class RibbonControl
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }

    public class RibbonTab
    {
        public string Title { get; set; }
        public string Id { get; set; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }

    public class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }

    public class RibbonPanelSource
    {
        public string Title { get; set; }
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
    }

    public class RibbonItem
    {
        public string Text { get; set; }
        public bool ShowText { get; set; }
    }

    public class RibbonButton : RibbonItem
    {
        public ICommand CommandHandler { get; set; }
    }
}
