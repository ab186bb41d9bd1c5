using calmeLia.Common;
using calmeLia.ViewModels;
using System.Collections.Generic;
using Travelport.Smartpoint.Controls;
using Travelport.Smartpoint.Helpers.PNR;
using Travelport.Smartpoint.Helpers.UI;
using Travelport.TravelData;
using Xunit;

namespace calmeLia.Tests
{
    /// <summary>
    /// One class, so that the tests that set the stand-in's singletons never run in parallel.
    /// </summary>
    public class JobTests
    {
        private static IataLocation Iata(string code) => new IataLocation { Code = code };

        private static readonly BookingFile Trip = new BookingFile
        {
            AirSegments = new List<AirSegment>
            {
                new AirSegment { Origin = Iata("LHR"), Destination = Iata("JFK") },
                new AirSegment { Origin = Iata("JFK"), Destination = Iata("MIA") },
                new AirSegment { Origin = Iata("MIA"), Destination = Iata("LHR") },
            }
        };

        public JobTests()
        {
            // A fresh terminal resets the PCC, text and communication factory that other tests
            // change.
            UIHelper.Instance.CurrentTEControl = new TEControl();
            // An empty path reads the BASettings.xml beside the assembly, which these tests expect
            // to exist.
            AppSettingsVM.Instance.LoadAppSettings(string.Empty);
        }

        [Fact]
        public void ShippedSettingsLoadAndAMissingFileGivesNone()
        {
            Assert.Equal(new[] { "HOTEL", "CAR" }, AppSettingsVM.Instance.BaAppSettings[0].BAProjects.ConvertAll(p => p.CommandShortcut));
            // A path that doesn't exist yields an empty list, not an exception.
            AppSettingsVM.Instance.LoadAppSettings("missing.xml");
            Assert.Empty(AppSettingsVM.Instance.BaAppSettings);
        }

        [Fact]
        public void AgencyCommandsComeFromTheSignedOnPcc()
        {
            Utils util = new Utils();
            UIHelper.Instance.CurrentTEControl.Connection.PCC = "7X1A";
            util.GetAgencyInformation();
            // Only groups whose AgencyPCC equals 7X1A contribute shortcuts; an unknown PCC matches
            // no group and gives an empty list.
            Assert.Equal(new[] { "HOTEL", "CAR" }, new PnrSectionButtonVM(util.AgencyPCC).BAToolbarCommands);
            Assert.Empty(new PnrSectionButtonVM("0ZZZ").BAToolbarCommands);
        }

        [Fact]
        public void BAToolbarCommandsComeFromEveryGroup()
        {
            // Every group counts here, so INS, from a group that isn't for 7X1A, is included too.
            Assert.Equal(new[] { "HOTEL", "CAR", "INS" }, new BAToolbarButtonVM().BAToolbarCommands);
        }

        [Fact]
        public void BookingFileIsReadOnlyOnAGalileoConnection()
        {
            PnrHelper.Instance.CurrentBookingFile = Trip;
            Assert.Same(Trip, Helper.GetBookingFile());
            // With any factory other than GalileoDesktopFactory, the helper returns null even
            // though a booking file is set.
            UIHelper.Instance.CurrentTEControl.Connection.CommunicationFactory = new object();
            Assert.Null(Helper.GetBookingFile());
        }

        [Fact]
        public void TerminalOutputReachesTheTerminal()
        {
            Helper.SendTerminalOutput("BA: hello");
            Assert.Contains("BA: hello", UIHelper.Instance.CurrentTEControl.Text);
        }

        [Fact]
        public void DestinationIsTheLastArrivalAwayFromTheStart()
        {
            PnrHelper.Instance.CurrentBookingFile = Trip;
            // Trip runs LHR-JFK-MIA-LHR, and its last leg returns to LHR, so MIA, the last arrival
            // elsewhere, is expected.
            Assert.Equal("MIA", new GetDestination().GetBFDestination().Code);
            PnrHelper.Instance.CurrentBookingFile = new BookingFile();
            // A booking file with no air segments gives null.
            Assert.Null(new GetDestination().GetBFDestination());
            UIHelper.Instance.CurrentTEControl.Connection.CommunicationFactory = new object();
            Assert.Null(new GetDestination().GetBFDestination());
        }
    }
}
