/*
 * Static shortcuts to the Smartpoint UI, PNR and core helper singletons. Each one acts on the
 * terminal control that is current at call time, so output, host commands and booking lookups
 * follow whichever terminal window is active.
 */
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.Core;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.TravelData;
using Travelport.TravelData.Factory;

namespace calmeLia.Common
{
    internal class Helper
    {
        /// <summary>
        /// To get the communication type, so it isn't necessary to guess on the screen type
        /// </summary>
        public static GalileoDesktopFactory GetDesktopFactory()
        {
            // The as cast yields null when the connection uses another factory type.
            return UIHelper.Instance.CurrentTEControl.Connection.CommunicationFactory as GalileoDesktopFactory;
        }

        public static BookingFile GetBookingFile()
        {
            BookingFile bookingFile = null;
            TEControl control = UIHelper.Instance.CurrentTEControl;
            // Only a Galileo desktop connection yields a booking file; any other connection
            // returns null.
            if (control.Connection.CommunicationFactory is GalileoDesktopFactory)
            {
                bookingFile = PnrHelper.Instance.RefreshCurrentBookingFile(true, control, control.Connection);
            }
            return bookingFile;
        }

        public static void SendTerminalOutput(string msg, bool addSOM = true)
        {
            UIHelper.Instance.AddMessageInTerminal(msg, UIHelper.Instance.CurrentTEControl,addSOM);
        }

        public static void SendTerminalCommand(string command, bool showInTE = true)
        {
            CoreHelper.Instance.SendHostCommand(command, UIHelper.Instance.CurrentTEControl, showInTE);
        }

        public static void ShowPopup(string msg, int seconds = 10)
        {
            UIHelper.Instance.ShowPopup(msg,seconds);
        }

        public static void ShowMessageBox(string msg)
        {
            UIHelper.Instance.ShowMessageBox(msg);
        }
    }
}
