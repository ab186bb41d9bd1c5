// Stand-in for the host terminal program's SDK, which can't be had: written from the plug-in's calls alone.
// It keeps the terminal's state in its singletons and holds no WPF type, so that tests can use it.
using System;
using System.Windows;
using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;
using Travelport.TravelData.Factory;

namespace PluginInterface.Core
{
    /// <summary>The plug-in contract: the host calls Initialize when it loads the plug-in.</summary>
    public interface IPlugin
    {
        void Initialize();
    }
}

namespace Travelport.Smartpoint.Common
{
    public class TerminalEventArgs : EventArgs
    {
        public string TerminalEntry { get; set; }
        public bool Handled { get; set; }
    }
}

namespace Travelport.Smartpoint.Controls
{
    /// <summary>A terminal: its connection and the text written into it.</summary>
    public class TEControl
    {
        public TEConnection Connection { get; } = new TEConnection();
        public string Text { get; set; } = string.Empty;
    }

    public class TEConnection
    {
        public object CommunicationFactory { get; set; } = new GalileoDesktopFactory();
        /// <summary>The PCC that the terminal is signed on to.</summary>
        public string PCC { get; set; }
    }
}

namespace Travelport.Smartpoint.Helpers.UI
{
    public class UIHelper
    {
        public static UIHelper Instance { get; } = new UIHelper();
        public TEControl CurrentTEControl { get; set; } = new TEControl();
        private SmartTerminalWindow terminalWindow;
        /// <summary>Made on first use, so that the helper loads where WPF doesn't.</summary>
        public SmartTerminalWindow CurrentSmartTerminalWindow => terminalWindow ?? (terminalWindow = new SmartTerminalWindow());
        public bool IsMultiWindowLayout { get; set; }

        public ISmartBrowserWindow CreateNewSmartBrowserWindow(string title)
        {
            return new SmartBrowserWindow { Title = title };
        }

        public Window GetOwnerWindow(SmartTerminalWindow terminalWindow)
        {
            return Application.Current?.MainWindow;
        }

        /// <summary>Writes a message into the terminal, then the start-of-message sign when addSOM.</summary>
        public void AddMessageInTerminal(string msg, TEControl te, bool addSOM)
        {
            te.Text += msg + Environment.NewLine + (addSOM ? ">" : string.Empty);
        }

        public void ShowPopup(string msg, int seconds)
        {
            MessageBox.Show(msg);
        }

        public void ShowMessageBox(string msg)
        {
            MessageBox.Show(msg);
        }
    }
}

namespace Travelport.Smartpoint.Helpers.Core
{
    public class CoreHelper
    {
        public static CoreHelper Instance { get; } = new CoreHelper();

        /// <summary>Raised for every terminal entry before it goes to the host.</summary>
        public event Action<TerminalEventArgs> BeforeHostCommand;
        /// <summary>Raised with the host's output.</summary>
        public event Action<TerminalEventArgs> HostOutput;

        /// <summary>
        /// Hands the entry to the entry handlers; only when none sets Handled does it reach the host,
        /// whose stand-in writes it into the terminal as sent and raises it as the host's output.
        /// </summary>
        public void SendHostCommand(string command, TEControl te, bool showInTE)
        {
            if (showInTE)
            {
                UIHelper.Instance.AddMessageInTerminal(command, te, false);
            }
            TerminalEventArgs entry = new TerminalEventArgs { TerminalEntry = command };
            BeforeHostCommand?.Invoke(entry);
            if (!entry.Handled)
            {
                UIHelper.Instance.AddMessageInTerminal("SENT TO HOST: " + command, te, true);
                HostOutput?.Invoke(new TerminalEventArgs { TerminalEntry = command });
            }
        }
    }
}

namespace Travelport.Smartpoint.Helpers.PNR
{
    public class PnrHelper
    {
        public static PnrHelper Instance { get; } = new PnrHelper();
        /// <summary>The booking file that is open in the terminal, or null.</summary>
        public BookingFile CurrentBookingFile { get; set; }

        public BookingFile RefreshCurrentBookingFile(bool fromHost, TEControl te, TEConnection connection)
        {
            return CurrentBookingFile;
        }
    }
}
