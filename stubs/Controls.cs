// Stand-in for the host terminal program's SDK, which can't be had: written from the plug-in's calls alone.
// Its WPF part: the toolbar buttons, the terminal window's toolbars and the browser window.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Travelport.Smartpoint.Controls
{
    /// <summary>A button on a terminal window's toolbar.</summary>
    public class SmartToolbarButtonBase : ContentControl
    {
    }

    /// <summary>A button on the command toolbar; its content is what it offers.</summary>
    public class SmartCommandToolbarButton : SmartToolbarButtonBase
    {
    }

    /// <summary>The terminal window and its two toolbars.</summary>
    public class SmartTerminalWindow
    {
        public List<SmartToolbarButtonBase> LeftToolbar { get; } = new List<SmartToolbarButtonBase>();
        public List<SmartCommandToolbarButton> CommandToolbar { get; } = new List<SmartCommandToolbarButton>();
    }

    public interface ISmartBrowserWindow
    {
        object Content { get; set; }
        Window Owner { get; set; }
        Visibility FooterVisibility { get; set; }
        SizeToContent SizeToContent { get; set; }
        WindowStartupLocation WindowStartupLocation { get; set; }
        string Title { get; set; }
        event EventHandler Closed;
        void Show();
        bool Activate();
    }

    /// <summary>The host's browser window; the stand-in draws no footer.</summary>
    public class SmartBrowserWindow : Window, ISmartBrowserWindow
    {
        public Visibility FooterVisibility { get; set; }
    }
}
