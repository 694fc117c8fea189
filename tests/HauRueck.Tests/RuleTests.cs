/*
 * Covers the edge cases behind the same jobs, using the same Phone and Pop3Server harness: an
 * empty or broken data directory, a position without coordinates, deleting the last position,
 * missing or unreachable POP3 settings, mail that must be skipped, and a duplicate that needs no
 * question. Each test checks the screen and, where it matters, the files and mail left behind.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace HauRueck.Tests
{
    /// <summary>The rules, branches and error paths the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void WithoutPositionsTheControlsAreHidden()
        {
            using var phone = new Phone();
            var screen = phone.Launch();
            // With no positions the control panel is not rendered at all, and a text asking for a
            // retrieval takes its place.
            Assert.DoesNotContain("mainControlLinearLayout", screen);
            Assert.Contains("mainErrorTextView TextView \"Keine Auftragspositionen vorhanden. Bitte neue Aufträge abrufen.\"", screen);
        }

        [Fact]
        public void AnUnreadableFileShowsTheErrorDialog()
        {
            using var phone = new Phone();
            phone.Put("a.xml", Phone.Position("Eichenau"));
            // A truncated file next to a valid one makes loading fail as a whole. The error dialog
            // shows the parser's message, and the controls stay hidden although a.xml is valid.
            phone.Put("b.xml", "<WoodLoggerOrderPosition");
            var screen = phone.Launch();
            Assert.Contains("-- dialog: Fehler --", screen);
            Assert.Contains("There is an error in XML document", screen);
            Assert.DoesNotContain("mainControlLinearLayout", screen);
        }

        [Fact]
        public void MapButtonNeedsCoordinates()
        {
            using var phone = new Phone();
            // With every Lat and Long set to zero, no map button is offered.
            phone.Put("a.xml", Phone.Position("Eichenau", located: false));
            phone.Launch();
            Assert.DoesNotContain("show_map_button", phone.Run("tap mainFetchWoodButton"));
        }

        [Fact]
        public void DeletingTheLastPositionEmptiesTheList()
        {
            using var phone = new Phone();
            phone.Put("a.xml", Phone.Position("Eichenau"));
            phone.Launch();
            phone.Run("tap mainFetchWoodButton");
            phone.Run("hold order_positions_cutpieces_expandablelistview 0");
            phone.Run("context context_menu_delete_order_position");
            var screen = phone.Run("button positive");
            // After the only position is deleted, neither a group nor the map button remains.
            Assert.DoesNotContain("group 0:", screen);
            Assert.DoesNotContain("show_map_button", screen);
        }

        [Fact]
        public void RetrievalWithoutPop3SettingsOpensTheSettings()
        {
            using var phone = new Phone();
            phone.Launch();
            var screen = phone.Run("tap mainRetrieveOrderPositionsButton");
            // Incomplete POP3 settings lead straight to the settings screen instead of a
            // connection attempt.
            Assert.Contains("toast: Bitte zuerst die POP3-Einstellungen vervollständigen.", screen);
            Assert.Contains("== AppSettingsActivity ==", screen);
        }

        [Fact]
        public void AnUnreachableServerIsToastedAndRetrievalStaysPossible()
        {
            using var phone = new Phone();
            phone.Launch();
            // Nothing listens on a FreePort port, so the connection is refused. The second tap
            // shows that retrieval can be started again after the failure.
            phone.SetPop3(Pop3Server.FreePort());
            Assert.Contains("toast: Connection refused", phone.Run("tap mainRetrieveOrderPositionsButton"));
            Assert.Contains("toast: Connection refused", phone.Run("tap mainRetrieveOrderPositionsButton"));
        }

        [Fact]
        public void RetrievalTakesOnlyTheExactAttachmentAndReadableEntries()
        {
            using var server = new Pop3Server();
            using var phone = new Phone();
            // Three mails: one under another subject, one whose attachment name differs only in
            // case, and one whose zip holds a valid entry, an unreadable one and a directory
            // entry.
            server.Deliver("Hallo", "HMM2HRA.zip", ("op1.xml", Phone.Position("Eichenau")));
            server.Deliver("HMM2HRA.zip", "hmm2hra.zip", ("op2.xml", Phone.Position("Buchwald")));
            server.Deliver("HMM2HRA.zip", "HMM2HRA.zip", ("op3.xml", Phone.Position("Ahornau")), ("bad.xml", "<nope"), ("dir/", ""));
            phone.Launch();
            phone.SetPop3(server.Port);
            var screen = phone.Run("tap mainRetrieveOrderPositionsButton");
            // Only op3.xml is saved, the "dir/" entry becomes a directory, and exactly one mail
            // stays on the server.
            Assert.Contains("Auf dem Server liegen E-Mails ohne Auftragsdaten (HMM2HRA.zip).", screen);
            Assert.Equal(new[] { "op3.xml" }, Directory.GetFiles(phone.DataDir).Select(Path.GetFileName));
            Assert.True(Directory.Exists(Path.Combine(phone.DataDir, "dir")));
            Assert.Single(server.Mails);
        }

        [Fact]
        public void ADuplicateWithoutFetchedPiecesIsReplacedSilently()
        {
            using var server = new Pop3Server();
            using var phone = new Phone();
            // The stored copy has no fetched piece, so the incoming file replaces it without a
            // dialog.
            phone.Put("op1.xml", Phone.Position("Eichenau"));
            server.Deliver("HMM2HRA.zip", "HMM2HRA.zip", ("op1.xml", Phone.Position("Eichenau", note: "neu")));
            phone.Launch();
            phone.SetPop3(server.Port);
            var screen = phone.Run("tap mainRetrieveOrderPositionsButton");
            Assert.DoesNotContain("-- dialog:", screen);
            Assert.Contains("toast: Daten aktualisiert.", screen);
            Assert.Contains("Note=\"neu\"", phone.Read("op1.xml"));
        }
    }
}
