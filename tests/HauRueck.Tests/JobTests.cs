/*
 * Drives the app end to end, one xUnit fact per job a user can do. Each test builds a fresh Phone,
 * seeds order-position XML into its data directory with Put or delivers mail through a Pop3Server,
 * then sends text commands with Run and asserts on the rendered screen text or on the files left
 * on disk. Launch must come before any Run, because it creates the device. SetPop3 needs a
 * launched app, because it works through the settings screen. Line picks single rows out of a
 * screen dump, so an assertion can pin one list row exactly.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace HauRueck.Tests
{
    /// <summary>One test per job of the app, driven on the Device as a user drives it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Id of the expandable list on the fetch-wood screen. Commands address a group as "List g"
        /// and a child as "List g c", for example "hold List 0 1" for the second piece of the first
        /// position.
        /// </summary>
        const string List = "order_positions_cutpieces_expandablelistview";

        /// <summary>
        /// Splits the screen into lines, trims each and returns the first one that starts with the
        /// prefix. First throws InvalidOperationException when nothing matches, so a missing row
        /// fails the test instead of yielding null. Example: with start "&gt; 0:" it returns the
        /// selected spinner row, such as "&gt; 0: Alle | Alle".
        /// </summary>
        static string Line(string screen, string start) => screen.Split('\n').Select(l => l.Trim()).First(l => l.StartsWith(start));

        [Fact]
        public void LicenceIsAskedUntilAccepted()
        {
            using var phone = new Phone();
            // With acceptLicence false the licence dialog stays up, so the test presses its
            // buttons itself.
            var screen = phone.Launch(acceptLicence: false);
            Assert.Contains("-- dialog: Lizenz --", screen);
            Assert.Contains("HauRück 1.0 (1)", screen);
            // Declining does not settle the question: the app goes to the background, and
            // reopening it shows the dialog again.
            Assert.Contains("(the app is in the background)", phone.Run("button negative"));
            Assert.Contains("-- dialog: Lizenz --", phone.Run("open"));
            // After accepting, a fresh launch shows no dialog either, so the acceptance has to
            // persist across process starts.
            Assert.DoesNotContain("-- dialog:", phone.Run("button positive"));
            Assert.DoesNotContain("-- dialog:", phone.Launch(acceptLicence: false));
        }

        [Fact]
        public void StorageIsSetUpAndTempEmptiedOncePerRun()
        {
            using var phone = new Phone();
            // Removing the whole app directory checks that launching rebuilds the data directory
            // from nothing.
            Directory.Delete(phone.AppDir, true);
            phone.Launch();
            Assert.True(Directory.Exists(phone.DataDir));
            // A nested directory and file in Temp act as a marker for when Temp gets cleared.
            Directory.CreateDirectory(Path.Combine(phone.TempDir, "sub"));
            File.WriteAllText(Path.Combine(phone.TempDir, "sub", "old.txt"), "x");
            // Back followed by open is not a new run, so the marker file must survive.
            phone.Run("back");
            phone.Run("open");
            Assert.True(File.Exists(Path.Combine(phone.TempDir, "sub", "old.txt")));
            // A new Launch is a new run, after which Temp is expected to hold no entries at all.
            phone.Launch();
            Assert.Empty(Directory.GetFileSystemEntries(phone.TempDir));
        }

        [Fact]
        public void StoredOrderPositionsLoadOrderedByRetrieval()
        {
            using var phone = new Phone();
            // The file names sort in the opposite order to the retrieval times, so the group order
            // proves sorting by DateTimeRetrieved rather than by file name.
            phone.Put("a.xml", Phone.Position("Zederwald", retrieved: "2026-12-02T08:00:00"));
            phone.Put("b.xml", Phone.Position("Ahornau", retrieved: "2026-12-01T08:00:00"));
            var screen = phone.Launch();
            Assert.Contains("toast: Daten aktualisiert.", screen);
            // Spinner entry 0 is the all-areas choice and is the one selected at start.
            Assert.Equal("> 0: Alle | Alle", Line(screen, "> 0:"));
            screen = phone.Run("tap mainFetchWoodButton");
            // Ahornau has the earlier retrieval time, so it is expected as group 0.
            Assert.Contains("Ahornau", Line(screen, "group 0:"));
            Assert.Contains("Zederwald", Line(screen, "group 1:"));
        }

        [Fact]
        public void RetrievalSavesPositionsOfTheZipAndDeletesTheMail()
        {
            using var server = new Pop3Server();
            using var phone = new Phone();
            // The zip holds a plain entry and one whose name climbs out of the target folder with
            // "../". Only op1.xml may be saved, and nothing may appear beside DataDir.
            server.Deliver("Aufträge HMM2HRA.zip", "HMM2HRA.zip", ("op1.xml", Phone.Position("Eichenau")), ("../outside.xml", Phone.Position("Ulmental")));
            phone.Launch();
            phone.SetPop3(server.Port);
            var screen = phone.Run("tap mainRetrieveOrderPositionsButton");
            // The new position appears as spinner entry 1, as district and section.
            Assert.Contains("1: Eichenau | 12a", screen);
            Assert.Contains("toast: Daten aktualisiert.", screen);
            // Exactly one file is expected in DataDir afterwards.
            Assert.Equal(new[] { "op1.xml" }, Directory.GetFiles(phone.DataDir).Select(Path.GetFileName));
            Assert.False(File.Exists(Path.Combine(phone.AppDir, "outside.xml")));
            // The processed mail is gone from the server, so the second tap finds nothing new.
            Assert.Empty(server.Mails);
            Assert.Contains("toast: Keine neuen E-Mails mit Aufträgen gefunden.", phone.Run("tap mainRetrieveOrderPositionsButton"));
        }

        [Fact]
        public void RetrievedDuplicateWithFetchedPiecesIsAskedFor()
        {
            using var server = new Pop3Server();
            using var phone = new Phone();
            // Both stored positions have a fetched piece, and both arrive again with a changed
            // note, so both are duplicates that need a decision.
            phone.Put("op1.xml", Phone.Position("Eichenau", fetched: true));
            phone.Put("op2.xml", Phone.Position("Buchwald", fetched: true));
            server.Deliver("HMM2HRA.zip", "HMM2HRA.zip", ("op1.xml", Phone.Position("Eichenau", note: "neu")), ("op2.xml", Phone.Position("Buchwald", note: "neu")));
            phone.Launch();
            phone.SetPop3(server.Port);
            var screen = phone.Run("tap mainRetrieveOrderPositionsButton");
            Assert.Contains("-- dialog: Bereits vorhandene Auftragspositionen übernehmen? --", screen);
            // Duplicates are listed unchecked; row 1 is Buchwald.
            Assert.Contains("row 1: [ ] | Staatswald Nord | Buchwald", screen);
            // Tapping row 0 checks Eichenau only. After confirming, op1.xml is replaced (new note,
            // fetched flag gone), while the unchecked op2.xml keeps its fetched piece.
            Assert.Contains("row 0: [x]", phone.Run("item OrderPositionsListView 0"));
            phone.Run("button positive");
            Assert.Contains("Note=\"neu\"", phone.Read("op1.xml"));
            Assert.DoesNotContain("IsFetched=\"true\"", phone.Read("op1.xml"));
            Assert.Contains("IsFetched=\"true\"", phone.Read("op2.xml"));
        }

        [Fact]
        public void WorkingAreaFiltersTheList()
        {
            using var phone = new Phone();
            phone.Put("a.xml", Phone.Position("Eichenau"));
            phone.Put("b.xml", Phone.Position("Buchwald"));
            phone.Put("c.xml", Phone.Position("Eichenau"));
            phone.Launch();
            // Entries after 0 are the distinct working areas. The two Eichenau files yield a
            // single entry, so the spinner has no entry 3.
            var screen = phone.Run("select mainWorkingAreaSpinner 2");
            Assert.Equal("> 2: Eichenau | 12a", Line(screen, "> 2:"));
            Assert.DoesNotContain(" 3: ", screen);
            screen = phone.Run("tap mainFetchWoodButton");
            Assert.Contains("ForestDistrictTextView TextView \"Eichenau\"", screen);
            // With the filter only the two Eichenau positions are listed, as groups 0 and 1.
            Assert.Contains("Eichenau", Line(screen, "group 1:"));
            Assert.DoesNotContain("group 2:", screen);
            phone.Run("back");
            // Selecting entry 0 again brings all three positions back.
            phone.Run("select mainWorkingAreaSpinner 0");
            Assert.Contains("group 2:", phone.Run("tap mainFetchWoodButton"));
        }

        [Fact]
        public void TappingACutPieceTogglesAndSavesIt()
        {
            using var phone = new Phone();
            phone.Put("a.xml", Phone.Position("Eichenau"));
            phone.Launch();
            var screen = phone.Run("tap mainFetchWoodButton");
            // The group row shows fetched over total volume. The total 0.77 Fm matches the two
            // pieces: 1 × π/4 × 0.30² × 4.0 ≈ 0.28, plus 2 × π/4 × 0.25² × 5.0 ≈ 0.49.
            Assert.Equal("group 0: [ic_tree_group_conifer_white_48dp] | 12/01/2026, 08:00:00 Uhr | Fichte (Fi) | 0.00 Fm / 0.77 Fm | Staatswald Nord | L2a (20 - 24 cm) | [ic_cut_piece_used_with_location_bw] | Eichenau | 12", Line(screen, "group 0:"));
            Assert.Contains("show_map_button Button", screen);
            // Expanding group 0 shows its pieces. Child 1 is the second piece, whose Length 500
            // appears as 5.0 m and whose Diameter 25 appears as 25 cm.
            Assert.Equal("child 1: [ic_cut_piece_not_used_bw] | 2 | Fehlerhaft (C) | 2 x 5.0 m x 25 cm | 0.49 Fm | [blank]", Line(phone.Run("expand " + List + " 0"), "child 1:"));
            // Tapping child 0 marks the first piece fetched. The group then reads 0.28 of 0.77 Fm,
            // and the file is rewritten with IsFetched true.
            screen = phone.Run("child " + List + " 0 0");
            Assert.StartsWith("child 0: [logs_stapled] | 1 |", Line(screen, "child 0:"));
            Assert.Contains("| 0.28 Fm / 0.77 Fm |", Line(screen, "group 0:"));
            Assert.Contains("Guid=\"Eichenau-1\" Number=\"1\" Amount=\"1\" Length=\"400\" Diameter=\"30\" IsFetched=\"true\"", phone.Read("a.xml"));
        }

        [Fact]
        public void OrderPositionDetailsHideABlankNote()
        {
            using var phone = new Phone();
            // A note that is a single space counts as blank, so the details dialog must leave out
            // the note row.
            phone.Put("a.xml", Phone.Position("Eichenau", note: " "));
            phone.Launch();
            phone.Run("tap mainFetchWoodButton");
            // Holding a group opens the order-position context menu.
            Assert.Contains("context_menu_show_order_position_details: Details", phone.Run("hold " + List + " 0"));
            var screen = phone.Run("context context_menu_show_order_position_details");
            Assert.Contains("-- dialog: Auftragsposition --", screen);
            Assert.Contains("forestDistrict TextView \"Eichenau\"", screen);
            Assert.Contains("woodType TextView \"Fichte (Fi)\"", screen);
            Assert.Contains("sizeGrade TextView \"L2a (20 - 24 cm)\"", screen);
            Assert.DoesNotContain("noteRow", screen);
        }

        [Fact]
        public void DeletingAnOrderPositionAsksFirst()
        {
            using var phone = new Phone();
            phone.Put("a.xml", Phone.Position("Eichenau"));
            phone.Launch();
            phone.Run("tap mainFetchWoodButton");
            phone.Run("hold " + List + " 0");
            // The delete entry asks for confirmation first; declining must leave the file in
            // place.
            Assert.Contains("Soll diese Auftragsposition wirklich gelöscht werden?", phone.Run("context context_menu_delete_order_position"));
            phone.Run("button negative");
            Assert.True(File.Exists(Path.Combine(phone.DataDir, "a.xml")));
            phone.Run("hold " + List + " 0");
            phone.Run("context context_menu_delete_order_position");
            // Confirming deletes the file. With no positions left, the list shows its empty-state
            // text.
            var screen = phone.Run("button positive");
            Assert.Contains("toast: Gelöscht.", screen);
            Assert.Contains("no_entries_textview TextView \"Keine Einträge vorhanden.\"", screen);
            Assert.False(File.Exists(Path.Combine(phone.DataDir, "a.xml")));
        }

        [Fact]
        public void CutPieceDetailsShowItsNote()
        {
            using var phone = new Phone();
            phone.Put("a.xml", Phone.Position("Eichenau"));
            phone.Launch();
            phone.Run("tap mainFetchWoodButton");
            phone.Run("expand " + List + " 0");
            // Two indexes target child 1 of group 0, the piece that carries a note, and open the
            // cut-piece menu.
            Assert.Contains("-- context menu: Abschnitt --", phone.Run("hold " + List + " 0 1"));
            var screen = phone.Run("context context_menu_show_cut_piece_details");
            Assert.Contains("amountLengthDiameter TextView \"2 x 5.0 m x 25 cm\"", screen);
            Assert.Contains("note TextView \"am Weg\"", screen);
        }

        [Fact]
        public void EmergencyScreenDialsAContact()
        {
            using var phone = new Phone();
            phone.Put("a.xml", Phone.Position("Eichenau"));
            // This position has no contact, to exercise the fallback.
            phone.Put("b.xml", Phone.Position("Buchwald", contact: false));
            phone.Launch();
            phone.Run("tap mainFetchWoodButton");
            phone.Run("hold " + List + " 0");
            var screen = phone.Run("context context_menu_show_order_position_rescue_point");
            Assert.Contains("== DetailedRescuePointInfoActivity ==", screen);
            Assert.Contains("\"Eichenau-12 - Parkplatz Waldweg\"", screen);
            Assert.Contains("contactNameTextView TextView \"Revierförster Müller\"", screen);
            // Tapping the listed number dials it with its space removed.
            Assert.Contains("started: android.intent.action.DIAL tel:01711234567", phone.Run("tap \"0171 1234567\""));
            phone.Run("back");
            phone.Run("hold " + List + " 1");
            screen = phone.Run("context context_menu_show_order_position_rescue_point");
            // Without a contact, the screen offers the general emergency number instead.
            Assert.Contains("\"Allg. Notruf (DRK)\"", screen);
            Assert.Contains("started: android.intent.action.DIAL tel:112", phone.Run("tap 112"));
        }

        [Fact]
        public void MapShowsTheAreaAndTogglesCutPieces()
        {
            using var phone = new Phone();
            phone.Put("a.xml", Phone.Position("Eichenau", fetched: true));
            phone.Launch();
            phone.Run("tap mainFetchWoodButton");
            // With the network off the map does not open: a toast appears and the list screen
            // stays.
            phone.Run("network off");
            var screen = phone.Run("tap show_map_button");
            Assert.Contains("toast: Keine Internetverbindung", screen);
            Assert.Contains("== FetchWoodListActivity ==", screen);
            phone.Run("network on");
            // GPS off only warns; the map still opens and holds a wake lock.
            phone.Run("gps off");
            screen = phone.Run("tap show_map_button");
            Assert.Contains("toast: GPS ist aus", screen);
            Assert.Contains("wake lock held: FetchWoodMapActivity", screen);
            // Output returns the command's own result, here the HTML loaded into the web view,
            // rather than the screen.
            var html = phone.Output("html webview");
            // Marker coordinates are in [longitude, latitude] order: the rescue point's Long 8.5
            // comes first, then its Lat 49.1.
            Assert.Contains("markers([[8.5, 49.1]], [\"Eichenau-12\"]", html);
            // The fetched piece's marker image is a path inside TempDir, so the map assets must be
            // copied there before the page loads.
            Assert.Contains("markers([[8.501, 49.101]], [\"Eichenau-1\"], '" + phone.TempDir + "/Button-Circular-Green.png'", html);
            Assert.Contains("markers([], []", html);
            Assert.True(File.Exists(Path.Combine(phone.TempDir, "OpenLayers_Reduced", "ol.js")));
            Assert.True(File.Exists(Path.Combine(phone.TempDir, "location_pin.png")));
            // The "js" command simulates calls from the page's script. Clicking the fetched piece
            // unmarks it and saves the file.
            Assert.Contains("toast: Als nicht abgefahren markiert:", phone.Run("js CutPieceClick Eichenau-1"));
            Assert.DoesNotContain("IsFetched=\"true\"", phone.Read("a.xml"));
            Assert.Contains("toast: Eichenau-12 - Parkplatz Waldweg", phone.Run("js RescuePointClick Eichenau-12"));
            // The first GPS fix shows a toast and plays the system notification sound.
            screen = phone.Run("js FirstGpsFix");
            Assert.Contains("toast: Eigene Position ermittelt.", screen);
            Assert.Contains("sound: content://settings/system/notification_sound", screen);
            // Reopening and then going back leaves the map, and the wake lock must then be
            // released.
            phone.Run("open");
            Assert.DoesNotContain("wake lock held", phone.Run("back"));
            // With Temp deleted, the map is expected not to open, and no wake lock may remain
            // held.
            Directory.Delete(phone.TempDir, true);
            screen = phone.Run("tap show_map_button");
            Assert.Contains("== FetchWoodListActivity ==", screen);
            Assert.DoesNotContain("wake lock held", screen);
        }

        [Fact]
        public void SettingsAreKeptAndHideTheEmergencyCategory()
        {
            using var phone = new Phone();
            phone.Launch();
            // The settings screen lists each preference as key: title = value.
            var screen = phone.Run("menu ActionSettings");
            Assert.Contains("pop3_port: Port = 110", screen);
            // The licence flag is not a visible preference, and setting it by command throws.
            Assert.DoesNotContain("license_accepted", screen);
            Assert.Throws<System.InvalidOperationException>(() => phone.Run("pref license_accepted true"));
            // An authentication method outside the allowed values is rejected with
            // ArgumentException.
            Assert.Throws<System.ArgumentException>(() => phone.Run("pref pop3_authentication_method Kerberos"));
            phone.Run("pref pop3_authentication_method UsernameAndPassword");
            phone.Run("pref play_sound_on_gps_fix false");
            // A relaunch shows the values were persisted, not just held in memory.
            phone.Launch();
            screen = phone.Run("menu ActionSettings");
            Assert.Contains("pop3_authentication_method: Anmeldeverfahren = UsernameAndPassword", screen);
            Assert.Contains("play_sound_on_gps_fix: Ton bei GPS-Position = False", screen);
        }

        [Fact]
        public void AbbreviationsAreListed()
        {
            using var phone = new Phone();
            phone.Launch();
            var screen = phone.Run("menu ActionAbbreviations");
            Assert.Contains("-- dialog: Abkürzungen --", screen);
            // Both the abbreviation and its meaning are shown as separate quoted texts.
            Assert.Contains("\"Fm\"", screen);
            Assert.Contains("\"Festmeter\"", screen);
        }

        [Fact]
        public void ManualIsCopiedAndOpenedAsPdf()
        {
            using var phone = new Phone();
            phone.Launch();
            // The manual is expected in Temp, opened through a VIEW intent with the PDF MIME type.
            var pdf = Path.Combine(phone.TempDir, "HauRueck-App-DE.pdf");
            Assert.Contains("started: android.intent.action.VIEW file://" + pdf + " (application/pdf)", phone.Run("menu ActionManual"));
            // "%PDF" is the PDF file header, so the copied file is a real PDF.
            Assert.StartsWith("%PDF", File.ReadAllText(pdf));
        }

        [Fact]
        public void LicenceInfoHasOnlyClose()
        {
            using var phone = new Phone();
            phone.Launch();
            var screen = phone.Run("menu ActionLicenseInfo");
            Assert.Contains("-- dialog: Lizenz --", screen);
            // The newline right after the button label means no second button follows on that
            // line.
            Assert.Contains("buttons: negative \"Schließen\"\n", screen);
            Assert.DoesNotContain("-- dialog:", phone.Run("button negative"));
        }

        [Fact]
        public void AboutShowsVersionAndLinks()
        {
            using var phone = new Phone();
            phone.Launch();
            var screen = phone.Run("menu ActionInfoAbout");
            // The version text matches the one shown in the licence dialog at first start.
            Assert.Contains("VersionTextView TextView \"HauRück 1.0 (1)\"", screen);
            Assert.Contains("GitHubLinkTextView TextView \"Quellcode (GitHub)\"", screen);
        }
    }
}
