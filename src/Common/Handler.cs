/*
 * Handles #BA terminal entries. HandleInputCommand matches the entry and answers ? with the
 * configured shortcuts. For a known shortcut, with or without a DEMO prefix, it looks up the
 * project in the settings loaded at construction and opens it in a browser window. That window is
 * held in static fields, so every Handler instance shares it: it is created on first use and
 * cleared when closed. The other methods add or remove the plugin's toolbar buttons on the current
 * terminal window, using the left toolbar in multi-window layout and the command toolbar
 * otherwise.
 */
using calmeLia.Common.Constants;
using calmeLia.ViewModels;
using calmeLia.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using Travelport.Smartpoint.Common;
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;

namespace calmeLia.Common
{
    class Handler
    {

        private const string Trigger = "#BA";
        /// <summary>
        /// Shared Utils instance; AddPnrButton fills its agency data before it reads AgencyPCC.
        /// </summary>
        private Utils util = new Utils();
        /// <summary>
        /// Static, so the one browser window is shared across Handler instances; null means no
        /// window is open and the next valid command creates one.
        /// </summary>
        private static ISmartBrowserWindow baBrWindow;
        private static BaBrowserView baBrowserView;
        /// <summary>
        /// Reference taken from AppSettingsVM in Initialize; each entry groups projects with a
        /// production BaseUrl and a DemoUrl.
        /// </summary>
        private List<BAAppSetting> baAppSettings;
        public Handler()
        {
            Initialize();
        }

        public void HandleInputCommand(Travelport.Smartpoint.Common.TerminalEventArgs e)
        {
            
            // The entry must start with #BA in any case, followed by a dot or a whitespace
            // character; the rest is captured as command, e.g. "#ba.demo xy" gives command "demo
            // xy".
            Regex regexPattern = new Regex(@"^\#BA(\.|\s)(?<command>.*)$", RegexOptions.IgnoreCase);
            Match regexMatch = regexPattern.Match(e.TerminalEntry);



            // Entries that don't match are left unhandled; every matching entry, valid or not, is
            // marked handled at the end of this block.
            if (regexMatch.Success)
            {
                string output = string.Empty;
                // Stays empty when no settings are loaded, so then every command other than ?
                // falls through to the help reply.
                List<string> enteredCommands = new List<string>();
                // Check if baAppSettings is not empty
                if (baAppSettings.Any())
                {
                    // Dynamically generate the output list for both production and demo commands
                    List<string> baCommands = baAppSettings.SelectMany(setting => setting.BAProjects.Select(project => project.CommandShortcut)).ToList();
                    // Each shortcut is also accepted with a DEMO prefix, e.g. shortcut XY yields
                    // both XY and DEMO XY; only the production shortcuts appear in the help text.
                    List<string> demoCommands = baCommands.Select(liveCmd => "DEMO " + liveCmd).ToList();
                    enteredCommands = baCommands.Concat(demoCommands).ToList();
                    // Join gives an empty list when the settings groups hold no projects.
                    output = string.Join(", ", baCommands);
                }

                string command = regexMatch.Groups["command"].Value;
                
                // ? is answered before the booking file check, so help works with no booking open.
                if (command.ToUpper().Equals("?"))
                {
                    Helper.SendTerminalOutput(Environment.NewLine +"BA: I only know ?, "+ output);
                }
                else
                {
                    BookingFile bookingFile = Helper.GetBookingFile();
                    // GetBookingFile returns null on any connection that is not a Galileo desktop
                    // one, which also lands here.
                    if (bookingFile == null || bookingFile.IsEmpty)
                    {
                        Helper.SendTerminalOutput(Environment.NewLine +"Lorrefen Agency: No booking file open.");
                    }
                    else if (enteredCommands.Contains(command.ToUpper()))
                    {
                        // Lookup uses the upper-cased command, so a project matches only when its
                        // CommandShortcut is stored in upper case; the DEMO prefix is stripped
                        // first, e.g. "DEMO XY" searches for XY.
                        string upperCommand = command.ToUpper();

                        // Find the matched project in baAppSettings
                        BAProject matchedProject = baAppSettings
                            .SelectMany(setting => setting.BAProjects)
                            .FirstOrDefault(project => project.CommandShortcut == (upperCommand.StartsWith("DEMO ") ? upperCommand.Substring("DEMO ".Length) : upperCommand));

                        // Use the matched project details in your logic
                        if (matchedProject != null)
                        {
                            // The URL comes from the first settings group that holds the matched
                            // project: its DemoUrl for a DEMO command, its BaseUrl otherwise.
                            string baseUrl = upperCommand.StartsWith("DEMO ") ? baAppSettings.FirstOrDefault(setting => setting.BAProjects.Contains(matchedProject))?.DemoUrl : baAppSettings.FirstOrDefault(setting => setting.BAProjects.Contains(matchedProject))?.BaseUrl;
                            StartBrWindow(baseUrl, matchedProject.ProjectFolder, matchedProject.ProjectName, matchedProject.ProjectUrl, matchedProject.Description);
                        }
                        else
                        {
                            Helper.SendTerminalOutput(Environment.NewLine +"BA: I only know ?, "+ output);
                        }

                    }
                    else
                    {
                        Helper.SendTerminalOutput(Environment.NewLine +"BA: I only know ?, "+ output);
                    }
                    
                }
                // Flag to true the event 
                e.Handled = true;
            }

        }



        internal void HandleOutputCommand(Travelport.Smartpoint.Common.TerminalEventArgs e)
        {
        }


        /// <summary>
        /// A window is built only when none exists. If one is open, it is just brought forward and
        /// the new project's arguments are ignored, so another project opens only after the current
        /// window is closed.
        /// </summary>
        private void StartBrWindow (string baseUrl, string projectFolder, string projectName,  string projectUrl, string projectDescription)
        {
            // The window is not opened so initialize the window browser

            if (baBrWindow == null)
            {

                baBrWindow = UIHelper.Instance.CreateNewSmartBrowserWindow("Lorrefen Agency"+" "+ projectDescription);
                baBrowserView = new BaBrowserView(baseUrl, projectFolder, projectName, projectUrl)
                {
                    // Set the data context of the window
                    DataContext = new BaBrowserVM()
                };

                // Set the content of the window
                baBrWindow.Content = baBrowserView;
                // The owner is assigned before the window is shown. CenterOwner below relies on
                // this owner.
                baBrWindow.Owner = UIHelper.Instance.GetOwnerWindow(UIHelper.Instance.CurrentSmartTerminalWindow);
                // Show the footer
                baBrWindow.FooterVisibility = Visibility.Visible;

                // Set the same size as the main smart window
                baBrWindow.SizeToContent = SizeToContent.WidthAndHeight;

                // Move the window on the center of the main window
                baBrWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                // Change the title of
                baBrWindow.Title = "Lorrefen Agency " + projectDescription;
                // The Closed handler clears the static field, which lets the next command build a
                // fresh window.
                baBrWindow.Closed += BaBrWindow_Closed;

                Environment.SetEnvironmentVariable("baSettingsView", "Open");

                // Show the browser window
                baBrWindow.Show();


            }
            else
            {
                // The window is already opened so activate the browser window
                baBrWindow.Activate();
            }
        }


        /// <summary>
        /// Adds the main BA button on each call, to the left toolbar in multi-window layout or to
        /// the command toolbar otherwise.
        /// </summary>
        public void AddBAToolBarButton()
        {
            BAToolBarButton baToolBarButton = new BAToolBarButton();
            BAToolbarButtonVM baToolbarButtonVM = new BAToolbarButtonVM();
            baToolBarButton.DataContext = baToolbarButtonVM;
            baToolBarButton.Height = 24;
            baToolBarButton.Width = 24;
            if (UIHelper.Instance.IsMultiWindowLayout)
            {
                UIHelper.Instance.CurrentSmartTerminalWindow.LeftToolbar.Add(baToolBarButton);
            }
            else
            {
                UIHelper.Instance.CurrentSmartTerminalWindow.CommandToolbar.Add(baToolBarButton);
            }

        }

        /// <summary>
        /// The shortcuts button is added only when the agency's view model has toolbar commands and
        /// no BAShortcutsButton is already on the chosen toolbar, so repeated calls add at most
        /// one.
        /// </summary>
        public void AddPnrButton()
        {
            // Must run before AgencyPCC is read below, since the view model is built from that
            // value.
            util.GetAgencyInformation();

            BAShortcutsButton shortcutsButton = new BAShortcutsButton();
            PnrSectionButtonVM shortcutsButtonVm = new PnrSectionButtonVM(util.AgencyPCC);
            shortcutsButton.DataContext = shortcutsButtonVm;
            shortcutsButton.Height = 24;
            shortcutsButton.Width = 24;
            if (shortcutsButtonVm.BAToolbarCommands.Any())
            {
                if (UIHelper.Instance.IsMultiWindowLayout)
                {
                    var ctw = UIHelper.Instance.CurrentSmartTerminalWindow;
                    if (!ctw.LeftToolbar.Any(p => p is BAShortcutsButton))
                    {
                        ctw.LeftToolbar.Add(shortcutsButton);
                    }
                }
                else
                {
                    var ctw = UIHelper.Instance.CurrentSmartTerminalWindow;
                    if (!ctw.CommandToolbar.Any(p => p is BAShortcutsButton))
                    {
                        ctw.CommandToolbar.Add(shortcutsButton);
                    }
                }


            }

        }
        /// <summary>
        /// Removes the first BAShortcutsButton from the toolbar the current layout uses, the same
        /// one AddPnrButton adds to; does nothing if none is present.
        /// </summary>
        public void removeShortCuts()
        {

            if (UIHelper.Instance.IsMultiWindowLayout)
            {
                var ctw = UIHelper.Instance.CurrentSmartTerminalWindow;
                if (ctw.LeftToolbar.Any(p => p is BAShortcutsButton))
                {
                    SmartToolbarButtonBase buttonToRemove = ctw.LeftToolbar.FirstOrDefault(p => p is BAShortcutsButton);
                    ctw.LeftToolbar.Remove(buttonToRemove);

                }
            }
            else
            {
                var ctw = UIHelper.Instance.CurrentSmartTerminalWindow;
                if (ctw.CommandToolbar.Any(p => p is BAShortcutsButton))
                {
                    SmartCommandToolbarButton buttonToRemove = ctw.CommandToolbar.FirstOrDefault(p => p is BAShortcutsButton);
                    ctw.CommandToolbar.Remove(buttonToRemove);

                }
            }

        }

        /// <summary>
        /// Runs from the constructor, so baAppSettings is set before any entry is handled; the
        /// environment flag records that no browser window has been opened yet.
        /// </summary>
        private void Initialize()
        {

            Environment.SetEnvironmentVariable("baBrWindow", "Never Opened");
            AppSettingsVM.Instance.LoadAppSettings(string.Empty);
            baAppSettings = AppSettingsVM.Instance.BaAppSettings;
        }

        private void BaBrWindow_Closed(object sender, EventArgs e)
        {
            // Unsubscribing before clearing the field keeps the closed window from holding a
            // reference to this handler.
            baBrWindow.Closed -= BaBrWindow_Closed;
            // set to null so that it is removed from memory.
            baBrWindow = null;

            Environment.SetEnvironmentVariable("baBrWindow", "Closed");
        }




    }
}
