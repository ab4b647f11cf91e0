/*
 * Holds every user-visible text of the logger in two parallel string arrays, one for German and
 * one for English. A CONTENTIDS value cast to int is the index into either array, and LANGUAGES
 * picks which array to use. Both arrays must therefore keep the same order and the same length of
 * 45 entries, covering IDs 0 to 44. For example, index 18 (MENU_EXPORT_CSV) gives "to CSV..." in
 * English and "nach CSV..." in German. Separate line arrays hold the release notes for each
 * language.
 */
using System;

namespace File_Logger
{
    public static class Constants
    {
        /// <summary>
        /// Only these two languages exist, and each has its own CONTENT_ and RELEASE_NOTES_ array
        /// below.
        /// </summary>
        public enum LANGUAGES
        {
            GERMAN = 0,
            ENGLISH = 1
        }

        // IDs to access the content arrays
        // Changes of the IDs may result in breaking the content existence!
        public enum CONTENTIDS
        {
            /// <summary>
            /// IDs 0 to 3 hold application identity texts, which are the same in both languages.
            /// </summary>
            APPLICATION_NAME = 0,
            APPLICATION_VERSION = 1,
            APPLICATION_DATE = 2,
            APPLICATION_COPYRIGHT = 3,

            /// <summary>
            /// This is a file name rather than display text, and it contains a space.
            /// </summary>
            APPLICATION_SETTINGS_FILE = 4,

            // checked -> first entry has no gap!
            BUTTON_CLOSE_RELEASE_NOTES = 5,
            BUTTON_SAVE_CONFIGURATION = 6,
            BUTTON_CANCEL_CONFIGURATION = 7,
            
            // checked -> first entry has no gap!
            GROUP_BOX_LANGUAGE = 8,
            RADIO_BUTTON_GERMAN = 9,
            RADIO_BUTTON_ENGLISH = 10,
            
            // checked -> first entry has no gap!
            MENU_APP = 11,
            MENU_TOOLS = 12,
            MENU_QU = 13,
            MENU_OPTIONS = 14,
            MENU_CLOSE = 15,
            MENU_LOG = 16,
            MENU_EXPORT = 17,
            MENU_EXPORT_CSV = 18,
            MENU_ABOUT = 19,
            MENU_RELEASE_NOTES = 20,
            
            // checked -> first entry has no gap!
            FOLDER_DIALOG = 21,
            FILE_DIALOG = 22,

            // checked -> first entry has no gap!
            STATUS_READY = 23,
            /// <summary>
            /// The stored texts contain the literal letters x and y where the counts belong, so any
            /// code that fills them in has to match exactly these characters in both languages.
            /// </summary>
            STATUS_SCAN = 24,
            STATUS_SCAN_COMPLETE = 25,
            SAVE_DIALOG_TITLE = 26,
            /// <summary>
            /// The entry uses the dialog filter format of description|pattern pairs, so the pipe
            /// characters must stay in place in every translation.
            /// </summary>
            SAVE_DIALOG_CSV_FILTER = 27,
            STATUS_EXPORT = 28,
            /// <summary>
            /// The texts contain the token &lt;fill&gt; where the file name goes, and every
            /// language must keep it spelled identically.
            /// </summary>
            STATUS_EXPORT_COMPLETE = 29,
            ERROR_NO_PATH = 30,

            // checked -> first entry has no gap!
            GROUP_BOX_SELECT = 31,

            GROUP_BOX_FILES = 32,
            GROUP_BOX_DIRECTORIES = 33,
            CHECK_BOX_DIR = 34,
            CHECK_BOX_FILE = 35,
            CHECK_BOX_DIR_CREATION = 36,
            CHECK_BOX_DIR_WRITE = 37,
            CHECK_BOX_DIR_ACCESS = 38,

            ERROR_NO_LOG = 39,
            CHECK_BOX_FILE_ATTRIBUTES = 40,
            CHECK_BOX_FILE_LENGTH = 41,

            /// <summary>
            /// The texts contain the tokens -ver1- and -ver2-, and \r\n pairs split the message
            /// into lines.
            /// </summary>
            MSG_LOAD_UPDATE = 42,
            UPDATE_TITLE = 43,

            ERROR_WRITING = 44
        }

        /// <summary>
        /// The order here defines the mapping, because an entry's position is its ID. The ID
        /// markers every fifth line help keep the position aligned with CONTENTIDS after an
        /// insertion.
        /// </summary>
        public static String[] CONTENT_GERMAN = 
        {
            // Main program
            // ID 0
            "File Logger",
            "1.0.0",
            "08.04.2008",
            "(C) Copyright by utility-site.example 2008",

            "file logger.set",

            // ID 5
            "Release Notes schließen",
            "Konfiguration speichern",
            "Konfiguration abbrechen",
            "Sprache",
            "Deutsch",
            // ID 10
            "Englisch",
            "Anwendung",
            "Werkzeuge",
            "?",
            "Optionen",
            // ID 15
            "Beenden",
            "Log starten",
            "Exportieren",
            "nach CSV...",
            "Info über...",
            // ID 20
            "Release Notes",
            "Verzeichnis zum Untersuchen wählen",
            "Datei zum Exportieren wählen",
            "Bereit",
            "Suche läuft... Bisher gefunden: x Verzeichnisse, y Dateien",
            // ID 25
            "Suche beendet. Gefunden: x Verzeichnisse, y Dateien",
            "Datei zum Exportieren wählen",
            "CSV-Datei|*.csv|Alle Dateien|*.*",
            "Exportiere... ",
            "Export in die Datei <fill> abgeschlossen",
            // ID 30
            "Bitte zunächst Verzeichnis wählen!",
            "Zu exportierende Informationen auswählen",
            "Dateien",
            "Verzeichnisse",
            "Verzeichnisinformationen aufzeichnen",
            // ID 35
            "Dateiinformationen aufzeichnen",
            "Erstellungsdatum",
            "Änderungsdatum",
            "Zugriffsdatum",
            "Es wurden keine Informationen zum Exportieren ausgewählt!",
            // ID 40
            "Attribute",
            "Dateigröße (in Bytes)",
            "Es ist eine neue Version des Programms vorhanden!\r\n\r\nBisherige Version: -ver1-\r\nNeue Version: -ver2-\r\n\r\nMöchten Sie das Update herunterladen?",   // "[...] -ver1- [...] -ver2- [...]"!
            "Verzeichnis zum Speichern wählen",
            "Fehler beim Schreiben der Datei"
        };

        /// <summary>
        /// This array has no ID markers, so an entry is tied to its ID only by counting positions.
        /// Adding or removing a German entry without doing the same here would shift every later
        /// English text onto the wrong ID.
        /// </summary>
        public static String[] CONTENT_ENGLISH =
        {
            // Main program
            "File Logger",
            "1.0.0",
            "08.04.2008",
            "(C) Copyright by utility-site.example 2008",

            "file logger.set",

            "Close Release Notes",
            "Save Configuration",
            "Cancel Configuration",
            "Language",
            "German",
            "English",
            "Application",
            "Tools",
            "?",
            "Options",
            "Close",
            "Start logging",
            "Export",
            "to CSV...",
            "About...",
            "Release Notes",
            "Select directory to scan",
            "Select file to export data to",
            "Ready",
            "Scan in progress... Found: x directories, y files",
            "Scan complete. Found x directories, y files",
            "Select file to export data",
            "CSV files|*.csv|All files|*.*",
            "Exporting... ",
            "Export to file <fill> completed",
            "Please select directory first!",
            "Select information to export",
            "Files",
            "Directories",
            "Log directory information",
            "Log file information",
            "Creation time",
            "Last write time",
            "Last access time",
            "No information selected to export!",
            "Attributes",
            "File length (bytes)",
            "There is an update available!\r\n\r\nCurrent version: -ver1-\r\nNew version: -ver2-\r\n\r\nDo you want to download the new version?",
            "Select directory",
            "Error writing file"
        };

        /// <summary>
        /// Each element is one line of text, and the empty string adds a blank line after the
        /// underline.
        /// </summary>
        public static String[] RELEASE_NOTES_GERMAN =
        {
            "File Logger Release Notes",
            "-------------------------",
            "",
            "Version 1.0.0 (08.04.2008)",
            "- Release"
        };

        /// <summary>
        /// The content is currently the same as the German notes, so a new version entry has to be
        /// added to both arrays.
        /// </summary>
        public static String[] RELEASE_NOTES_ENGLISH =
        {
            "File Logger Release Notes",
            "-------------------------",
            "",
            "Version 1.0.0 (08.04.2008)",
            "- Release"
        };
    }
}
