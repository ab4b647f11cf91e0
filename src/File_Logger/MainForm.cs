/*
 * Scans a chosen folder tree in the background, collecting the directory and file paths it can
 * list. It then exports them, with optional timestamps, attributes and sizes, as
 * semicolon-separated lines to a file the user picks. Two BackgroundWorkers do the scan and the
 * export, and two 500 ms UI timers poll them to write progress and completion text to the status
 * label. Both workers read or refill the shared files and directories lists, so a scan starts only
 * while neither worker is busy. Export stays disabled from scan start until the scan timer sees
 * the scan end. UI strings come from a German or an English table in Constants, chosen by one byte
 * in a settings file and switchable from the configuration panel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace File_Logger
{
	/// <summary>
	/// The three Fill-docked panels panelMain, panelConfig and panelReleaseNotes overlap;
	/// activatePanel keeps one of them visible, and the designer starts with panelMain shown.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		// deklarationen
			private System.ComponentModel.IContainer components = null;
			private System.Windows.Forms.MenuStrip menuStrip;
			private System.Windows.Forms.ToolStripMenuItem anwendungToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem werkzeugeToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem logStartenToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem exportierenToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem nachCSVToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem quToolStripMenuItem;
			private System.Windows.Forms.Panel panelHead;
			private System.Windows.Forms.Label labelVersion;
			private System.Windows.Forms.Label labelCaption;
			private System.Windows.Forms.PictureBox pictureBox1;
			private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem releaseNotesToolStripMenuItem;
			private System.Windows.Forms.ToolStripMenuItem optionenToolStripMenuItem;
			private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
			private System.Windows.Forms.Panel panelReleaseNotes;
			private System.Windows.Forms.TextBox textBoxReleaseNotes;
			private System.Windows.Forms.ToolStrip toolStrip;
			private System.Windows.Forms.ToolStripLabel toolStripLabel;
			private System.Windows.Forms.Panel panelMain;
			private System.Windows.Forms.Panel panelConfig;
			private System.Windows.Forms.Button buttonCloseReleaseNotes;
			private System.Windows.Forms.Button buttonSaveConfiguration;
			private System.Windows.Forms.GroupBox groupBoxLanguage;
			private System.Windows.Forms.RadioButton radioButtonEnglish;
			private System.Windows.Forms.RadioButton radioButtonGerman;
			private System.Windows.Forms.Button buttonCancelConfiguration;
			private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
			private System.Windows.Forms.SaveFileDialog saveFileDialog;
			/// <summary>
			/// Has no completion handler, so the end of a scan is only noticed by timerScan polling
			/// IsBusy.
			/// </summary>
			private System.ComponentModel.BackgroundWorker backgroundWorkerScan;
			private System.Windows.Forms.Timer timerScan;
			private System.Windows.Forms.Timer timerExport;
			/// <summary>
			/// Failures surface through backgroundWorkerExport_RunWorkerCompleted, success through
			/// timerExport_Tick.
			/// </summary>
			private System.ComponentModel.BackgroundWorker backgroundWorkerExport;
			private System.Windows.Forms.GroupBox groupBoxSelectInfo;
			private System.Windows.Forms.GroupBox groupBoxFiles;
			private System.Windows.Forms.GroupBox groupBoxDirectories;
			private System.Windows.Forms.CheckBox checkBoxFiles;
			private System.Windows.Forms.CheckBox checkBoxDirectories;
			private System.Windows.Forms.CheckBox checkBoxDirAccess;
			private System.Windows.Forms.CheckBox checkBoxDirWrite;
			private System.Windows.Forms.CheckBox checkBoxDirCreation;
			private System.Windows.Forms.CheckBox checkBoxFileWrite;
			private System.Windows.Forms.CheckBox checkBoxFileCreation;
			private System.Windows.Forms.CheckBox checkBoxFileAccess;
			private System.Windows.Forms.CheckBox checkBoxFileAttributes;
			private System.Windows.Forms.CheckBox checkBoxFileLength;
			/// <summary>
			/// Enabled in InitializeComponent with a 1000 ms interval, so the update check runs on
			/// the UI thread about a second after the form is created.
			/// </summary>
			private System.Windows.Forms.Timer timerStartup;
		
		// disposition von presentation ressourcen
			protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}
		
		// deklarationen fuer mein assignment
			Constants.LANGUAGES applicationLanguage = Constants.LANGUAGES.ENGLISH;
			/// <summary>
			/// Table last chosen by setLanguageTexts; several handlers index it instead of
			/// branching on applicationLanguage, and getAttributesString compares it by reference
			/// to pick the language.
			/// </summary>
			string[] contentPointer;
			string csvSeparator = ",";
			
			/// <summary>
			/// Rebuilt from a template on every scan timer tick.
			/// </summary>
			string scanProgress = "";
			
			/// <summary>
			/// Counted up by the export worker once per built line and read by timerExport_Tick;
			/// reset to 0 before each export.
			/// </summary>
			int exportProgress = 0;
			/// <summary>
			/// Status prefix for a running export, refreshed by setLanguageTexts so it follows
			/// language changes.
			/// </summary>
			string exportProgressString = "";
			
			/// <summary>
			/// Results of the last scan as path strings, cleared when a scan starts; directories
			/// also serves as the scan's work queue.
			/// </summary>
			ArrayList files = new ArrayList(0);
			ArrayList directories = new ArrayList(0);

		// konstruktor
			public MainForm()
			{
				// Must run first, because the language code below writes into the controls it
				// creates.
				InitializeComponent();
				
					// lade sprache der datei fuer die applikation
						if (File.Exists(Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.APPLICATION_SETTINGS_FILE]))
						{
							byte[] buffer = null;
							
							// lese gespeichterte sprache
								try
								{
									// Read errors are swallowed; buffer stays null and the default
									// language stays.
									buffer = File.ReadAllBytes(Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.APPLICATION_SETTINGS_FILE]);
								}
								catch (Exception)
								{}
								
							// prüfe auf korrektheit der gespeicherten sprache
								if ((buffer != null)
									&& (buffer.Length > 0))
								{
									// deutsch
										if (buffer[0] == (byte)Constants.LANGUAGES.GERMAN)
											applicationLanguage = Constants.LANGUAGES.GERMAN;
											
									// englisch
										else if (buffer[0] == (byte)Constants.LANGUAGES.ENGLISH)
											applicationLanguage = Constants.LANGUAGES.ENGLISH;
								}
						}
						
					// label text setzen
						setLanguageTexts(applicationLanguage);
						
					// toolstrip text setzen
						if (applicationLanguage == Constants.LANGUAGES.GERMAN)
							toolStripLabel.Text = Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.STATUS_READY];
						else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
							toolStripLabel.Text = Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.STATUS_READY];
			}
			
			/// <summary>
			/// Stores the chosen table in contentPointer and rewrites each translatable control
			/// text, both dialog titles and the export status prefix. Texts set elsewhere, like the
			/// status label and release notes, keep their language until their own code sets them
			/// again. The file creation, write and access check boxes take their labels from the
			/// same entries as the directory ones.
			/// </summary>
			private void setLanguageTexts(Constants.LANGUAGES language)
			{
				string[] LANGUAGE = null;
				
				// deutsch
					if (language == Constants.LANGUAGES.GERMAN)
					{
						LANGUAGE = Constants.CONTENT_GERMAN;
						contentPointer = Constants.CONTENT_GERMAN;
					}
					
				// englisch
					else if (language == Constants.LANGUAGES.ENGLISH)
					{
						LANGUAGE = Constants.CONTENT_ENGLISH;
						contentPointer = Constants.CONTENT_ENGLISH;
					}
					
				labelVersion.Text = "Version " + LANGUAGE[(int)Constants.CONTENTIDS.APPLICATION_VERSION] + " (" + LANGUAGE[(int)Constants.CONTENTIDS.APPLICATION_DATE] + ")";
				buttonCloseReleaseNotes.Text = LANGUAGE[(int)Constants.CONTENTIDS.BUTTON_CLOSE_RELEASE_NOTES];
				buttonSaveConfiguration.Text = LANGUAGE[(int)Constants.CONTENTIDS.BUTTON_SAVE_CONFIGURATION];
				buttonCancelConfiguration.Text = LANGUAGE[(int)Constants.CONTENTIDS.BUTTON_CANCEL_CONFIGURATION];
				groupBoxLanguage.Text = LANGUAGE[(int)Constants.CONTENTIDS.GROUP_BOX_LANGUAGE];
				radioButtonGerman.Text = LANGUAGE[(int)Constants.CONTENTIDS.RADIO_BUTTON_GERMAN];
				radioButtonEnglish.Text = LANGUAGE[(int)Constants.CONTENTIDS.RADIO_BUTTON_ENGLISH];
				anwendungToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_APP];
				werkzeugeToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_TOOLS];
				quToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_QU];
				optionenToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_OPTIONS];
				beendenToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_CLOSE];
				logStartenToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_LOG];
				exportierenToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_EXPORT];
				nachCSVToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_EXPORT_CSV];
				infoToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_ABOUT];
				releaseNotesToolStripMenuItem.Text = LANGUAGE[(int)Constants.CONTENTIDS.MENU_RELEASE_NOTES];
				folderBrowserDialog.Description = LANGUAGE[(int)Constants.CONTENTIDS.FOLDER_DIALOG];
				saveFileDialog.Title = LANGUAGE[(int)Constants.CONTENTIDS.FILE_DIALOG];
				exportProgressString = LANGUAGE[(int)Constants.CONTENTIDS.STATUS_EXPORT];
				groupBoxSelectInfo.Text = LANGUAGE[(int)Constants.CONTENTIDS.GROUP_BOX_SELECT];
				groupBoxFiles.Text = LANGUAGE[(int)Constants.CONTENTIDS.GROUP_BOX_FILES];
				groupBoxDirectories.Text = LANGUAGE[(int)Constants.CONTENTIDS.GROUP_BOX_DIRECTORIES];
				checkBoxDirectories.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_DIR];
				checkBoxFiles.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_FILE];
				checkBoxDirCreation.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_DIR_CREATION];
				checkBoxDirWrite.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_DIR_WRITE];
				checkBoxDirAccess.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_DIR_ACCESS];
				checkBoxFileCreation.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_DIR_CREATION];
				checkBoxFileWrite.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_DIR_WRITE];
				checkBoxFileAccess.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_DIR_ACCESS];
				checkBoxFileAttributes.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_FILE_ATTRIBUTES];
				checkBoxFileLength.Text = LANGUAGE[(int)Constants.CONTENTIDS.CHECK_BOX_FILE_LENGTH];
			}
			
			/// <summary>
			/// Both branches use the same fixed caption; only the body comes from the active table.
			/// </summary>
			private void infoToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				if (applicationLanguage == Constants.LANGUAGES.GERMAN)
					MessageBox.Show(
						Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.APPLICATION_NAME] + "\r\n\t"
						+ Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.APPLICATION_VERSION] + " (" + Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.APPLICATION_DATE] + ")\r\n\r\n"
						+ Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.APPLICATION_COPYRIGHT] + "\r\n\t",
						"Info über...",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
				else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
					MessageBox.Show(
						Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.APPLICATION_NAME] + "\r\n\t"
						+ Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.APPLICATION_VERSION] + " (" + Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.APPLICATION_DATE] + ")\r\n\r\n"
						+ Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.APPLICATION_COPYRIGHT] + "\r\n\t",
						"Info über...",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);
			}
		
			/// <summary>
			/// Hiding all three panels before showing the requested one leaves exactly one visible;
			/// each change of panelConfig also raises panelConfig_VisibleChanged, which acts only
			/// when it becomes visible.
			/// </summary>
			private void activatePanel(Panel panel)
			{
				panelConfig.Visible = false;
				panelMain.Visible = false;
				panelReleaseNotes.Visible = false;
				
				panel.Visible = true;
			}
		
			/// <summary>
			/// Lines are picked on every open from the current language, so a language change shows
			/// up the next time the notes are opened.
			/// </summary>
			private void releaseNotesToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				activatePanel(panelReleaseNotes);
				
				if (applicationLanguage == Constants.LANGUAGES.GERMAN)
					textBoxReleaseNotes.Lines = Constants.RELEASE_NOTES_GERMAN;
				else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
					textBoxReleaseNotes.Lines = Constants.RELEASE_NOTES_ENGLISH;
			}

			private void buttonCloseReleaseNotes_Click(object sender, System.EventArgs e)
			{
				activatePanel(panelMain);
			}

			/// <summary>
			/// Leaving without saving discards the radio choice, because panelConfig_VisibleChanged
			/// resets it when the panel is shown again.
			/// </summary>
			private void buttonCancelConfiguration_Click(object sender, System.EventArgs e)
			{
				activatePanel(panelMain);
			}

			private void optionenToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				activatePanel(panelConfig);
			}

			/// <summary>
			/// Selects the radio button of the active language each time the panel is shown.
			/// </summary>
			private void panelConfig_VisibleChanged(object sender, System.EventArgs e)
			{
				if (panelConfig.Visible)
				{
					// deutsch
						if (applicationLanguage == Constants.LANGUAGES.GERMAN)
							radioButtonGerman.Checked = true;
						
					// englisch
						else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
							radioButtonEnglish.Checked = true;
				}
			}

			/// <summary>
			/// The language is taken from the radios before texts are reset and the byte is saved,
			/// since both of those read applicationLanguage; with neither radio checked the
			/// language stays as it was.
			/// </summary>
			private void buttonSaveConfiguration_Click(object sender, System.EventArgs e)
			{
				// setze gewaehlte sprache
					if (radioButtonGerman.Checked)
						applicationLanguage = Constants.LANGUAGES.GERMAN;
					else if (radioButtonEnglish.Checked)
						applicationLanguage = Constants.LANGUAGES.ENGLISH;
						
				// setze labels zurueck
					setLanguageTexts(applicationLanguage);

				// gewaehlte sprache in datei speichern
					saveApplicationSettings();
					
				activatePanel(panelMain);
			}

			// bit 0		Sprache	:: 0	= Deutsch
									// 1	= Englisch
			private void saveApplicationSettings()
			{
				// The file holds a single byte, the enum value of applicationLanguage, which the
				// constructor compares against the same enum values.
				byte[] buffer =
					new byte[] {(byte)applicationLanguage};
				// Write errors are swallowed; the new language still applies for this session but
				// is not remembered at the next start.
				try
				{
					File.WriteAllBytes(Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.APPLICATION_SETTINGS_FILE], buffer);
				}
				catch (Exception)
				{}
			}

			private void beendenToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				this.Close();
			}

			/// <summary>
			/// Shows the main panel first so the status and selection area are in view during the
			/// scan.
			/// </summary>
			private void logStartenToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				activatePanel(panelMain);
				
				// hole ordner fuer suche
					DialogResult result = folderBrowserDialog.ShowDialog();
					
					// Cancelling the folder dialog starts nothing.
					if (result == DialogResult.OK)
					{
						// Both workers must be idle, because the scan clears and refills the lists
						// the export reads; otherwise the click is ignored without a message.
						if (!this.backgroundWorkerScan.IsBusy
							&& !this.backgroundWorkerExport.IsBusy)
						{
							// Clearing before the worker starts keeps results of an earlier scan
							// out of the new ones.
							files.Clear();
							directories.Clear();
							
							// kein export waehrend der suche, timerScan gibt ihn am ende wieder frei
								exportierenToolStripMenuItem.Enabled = false;
								
							backgroundWorkerScan.RunWorkerAsync(folderBrowserDialog.SelectedPath);
							// The timer starts after the worker, so its first tick sees a busy
							// worker and shows progress.
							timerScan.Enabled = true;
						}
					}
			}

			/// <summary>
			/// Breadth-first walk where directories is both result and queue: the loop condition
			/// re-reads Count, so folders appended inside the loop are visited later. Example:
			/// start A with subfolders A\B and A\C; i=0 lists A and appends both (Count 3), i=1
			/// lists B, i=2 lists C, and the loop ends when i reaches Count. A null or empty
			/// argument leaves both lists empty.
			/// </summary>
			private void backgroundWorkerScan_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
			{
				string startPath = (string)e.Argument;
				
				// pruefe ob ueberhaupt etwas uebergeben wurde
				if ((startPath != null)
				&& (startPath.Length > 0))
				{
					// The start folder is the first entry, so it is counted and exported like
					// every found folder.
					directories.Add(startPath);
					for (int i = 0; i < directories.Count; i++)
					{
						string currentDirectory = (string)directories[i];
						
						string[] children = null;
						string[] childFiles = null;
						
						if (currentDirectory != null)
						{
							// hole alle verzeichnisse im aktuellen verzeichnis
								try
								{
									// Both listings share one try: if GetDirectories throws, that
									// folder's files are skipped too; if only GetFiles throws, its
									// subfolders are still queued. The folder itself stays in
									// directories either way.
									children = Directory.GetDirectories(currentDirectory);
									childFiles = Directory.GetFiles(currentDirectory);
								}
								catch (Exception)
								{}
								
							// verarbeite gefundene verzeichnisse
								if ((children != null)
									&& (children.Length > 0))
								{
									foreach (string child in children)
										directories.Add(child);
								}
								
							// verarbeite gefundene dateien
								if ((childFiles != null)
									&& (childFiles.Length > 0))
								{
									foreach (string file in childFiles)
										files.Add(file);
								}
						}
					}
				}
			}
			
			/// <summary>
			/// Ticks every 500 ms from scan start. While the worker runs it shows the scan
			/// template; once it is idle it stops itself, shows the complete template and unlocks
			/// export and the selection box only if anything was collected.
			/// </summary>
			private void timerScan_Tick(object sender, System.EventArgs e)
			{
				// scan beendet
					if (!backgroundWorkerScan.IsBusy)
					{
						// stoppe timer
							timerScan.Enabled = false;
							
						// setze fertig text
							// deutsch
								if (applicationLanguage == Constants.LANGUAGES.GERMAN)
									scanProgress = Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.STATUS_SCAN_COMPLETE];
									
							// englisch
								else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
									scanProgress = Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.STATUS_SCAN_COMPLETE];

						// falls es verzeichnisse oder dateien gibt, zeige auswahl moeglichkeiten
							if ((this.directories.Count > 0)
								|| (this.files.Count > 0))
							{
								exportierenToolStripMenuItem.Enabled = true;
								groupBoxSelectInfo.Visible = true;
							}
					}
						
				// suche noch nicht beendet, zeige fortschritt
					else
					{
						// deutsch
							if (applicationLanguage == Constants.LANGUAGES.GERMAN)
								scanProgress = Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.STATUS_SCAN];
								
						// englisch
							else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
								scanProgress = Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.STATUS_SCAN];
					}
				
				// setze gescannte und gefundene elemente
					scanProgress = scanProgress.Replace("x", directories.Count.ToString());
					// The x and y placeholders in the template become the directory and file
					// counts, e.g. 12 and 340, with the start folder among the 12.
					scanProgress = scanProgress.Replace("y", files.Count.ToString());
					
				// zeige scan fortschritt
					toolStripLabel.Text = scanProgress;
			}

			/// <summary>
			/// Export needs scanned data and at least one of the two main check boxes; then the
			/// save dialog runs, and export starts only on OK with the export worker idle.
			/// </summary>
			private void nachCSVToolStripMenuItem_Click(object sender, System.EventArgs e)
			{
				// pruefe ob daten vorhanden sind
					if ((directories.Count <= 0)
						&& (files.Count <= 0))
					{
						// deutsch
							if (applicationLanguage == Constants.LANGUAGES.GERMAN)
								MessageBox.Show(
									Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.ERROR_NO_PATH],
									Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.APPLICATION_NAME],
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
									
						// englisch
							else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
								MessageBox.Show(
									Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.ERROR_NO_PATH],
									Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.APPLICATION_NAME],
									MessageBoxButtons.OK,
									MessageBoxIcon.Error);
									
						return;
					}
					
				// pruefe ob verzeichnisse oder dateien gewaehlt sind
					if ((checkBoxDirectories.Checked == false)
						&& (checkBoxFiles.Checked == false))
					{
						MessageBox.Show(
							contentPointer[(int)Constants.CONTENTIDS.ERROR_NO_LOG],
							contentPointer[(int)Constants.CONTENTIDS.APPLICATION_NAME],
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
						return;
					}
					
				// hole speicherort und namen fuer die csv-datei
					// deutsch
						if (applicationLanguage == Constants.LANGUAGES.GERMAN)
							saveFileDialog.Filter = Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.SAVE_DIALOG_CSV_FILTER];
							
					// englisch
						else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
							saveFileDialog.Filter = Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.SAVE_DIALOG_CSV_FILTER];
							
				// starte export
					DialogResult result = saveFileDialog.ShowDialog();
					
					if (result == DialogResult.OK)
					{
						if (!backgroundWorkerExport.IsBusy)
						{
							// Reset before starting so the progress count begins at 0 for this
							// run.
							exportProgress = 0;
							backgroundWorkerExport.RunWorkerAsync();
							timerExport.Enabled = true;
						}
					}
			}
			
			/// <summary>
			/// While the worker runs, shows the prefix plus "(done/total)". The total is always
			/// directories plus files, whatever is checked: with 3 directories, 5 files and only
			/// files checked, done stops at 5 while total shows 8. When done, "fill" in the
			/// completion template becomes the chosen file name.
			/// </summary>
			private void timerExport_Tick(object sender, System.EventArgs e)
			{
				// export beendet
					if (!backgroundWorkerExport.IsBusy)
					{
						// stoppe timer
							timerExport.Enabled = false;
							
						// zeige beendet text
							// deutsch
								if (applicationLanguage == Constants.LANGUAGES.GERMAN)
									toolStripLabel.Text = Constants.CONTENT_GERMAN[(int)Constants.CONTENTIDS.STATUS_EXPORT_COMPLETE].Replace(
										"fill",
										saveFileDialog.FileName);
										
							// englisch
								else if (applicationLanguage == Constants.LANGUAGES.ENGLISH)
									toolStripLabel.Text = Constants.CONTENT_ENGLISH[(int)Constants.CONTENTIDS.STATUS_EXPORT_COMPLETE].Replace(
										"fill",
										saveFileDialog.FileName);
					}
						
				// export noch nicht beendet, zeige fortschritt
					else
						toolStripLabel.Text = exportProgressString + "("
							+ exportProgress.ToString() + "/"
							+ (directories.Count + files.Count).ToString() + ")";
			}
			
			/// <summary>
			/// All lines are built in memory and written with one call, so a failure while reading
			/// timestamps or sizes writes no file. The array size counts only checked categories.
			/// </summary>
			private void backgroundWorkerExport_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
			{
				int maxLines = 0;
				
				// setze gewaehlte optionen
					if (checkBoxDirectories.Checked)
						maxLines += directories.Count;
					if (checkBoxFiles.Checked)
						maxLines += files.Count;
					
				// erstelle evtl. noetige speicherbereiche
					string[] lines = new string[maxLines];
					
					// arrayCounter is both loop variable and offset: after the directory loop it
					// equals directories.Count, and file lines start there; with directories
					// unchecked it stays 0. Example: 3 directories and 5 files, both checked, give
					// 8 lines, directories at 0 to 2 and files at 3 to 7.
					int arrayCounter = 0;
					
				// baue verzeichnisse
					if (checkBoxDirectories.Checked)
						for (arrayCounter = 0; arrayCounter < directories.Count; arrayCounter++)
						{
							// fuege pfad hinzu
								lines[arrayCounter] = (string)directories[arrayCounter];
								
							// fuege weitere dinge hinzu, falls in der config freigegeben
								if (checkBoxDirCreation.Checked)
									lines[arrayCounter] += ";"
										+ Directory.GetCreationTime((string)directories[arrayCounter]).ToString();
								// Each enabled column is appended with a leading ";" in fixed
								// order, so a disabled option shifts later columns left rather
								// than leaving an empty field. Times use DateTime.ToString with
								// the current culture.
								if (checkBoxDirWrite.Checked)
									lines[arrayCounter] += ";"
										+ Directory.GetLastWriteTime((string)directories[arrayCounter]).ToString();
								if (checkBoxDirAccess.Checked)
									lines[arrayCounter] += ";"
										+ Directory.GetLastAccessTime((string)directories[arrayCounter]).ToString();
						
							// setze fortschritt
								exportProgress++;
						}
						
						
					// baue dateien
					if (checkBoxFiles.Checked)
						for (int i = 0; i < files.Count; i++)
						{
							// fuege pfad hinzu
								lines[i + arrayCounter] = (string)files[i];
								
							// fuege weitere dinge hinzu, falls in der config freigegeben
								if (checkBoxFileCreation.Checked)
									lines[i + arrayCounter] += ";"
										+ File.GetCreationTime((string)files[i]).ToString();
								if (checkBoxFileWrite.Checked)
									lines[i + arrayCounter] += ";"
										+ File.GetLastWriteTime((string)files[i]).ToString();
								if (checkBoxFileAccess.Checked)
									lines[i + arrayCounter] += ";"
										+ File.GetLastAccessTime((string)files[i]).ToString();
								// Attribute names come out in the active language via
								// getAttributesString.
								if (checkBoxFileAttributes.Checked)
									lines[i + arrayCounter] += ";"
										+ getAttributesString(File.GetAttributes((string)files[i]));
								// Length is the file size in bytes as read by FileInfo.
								if (checkBoxFileLength.Checked)
									lines[i + arrayCounter] += ";"
										+ (new FileInfo((string)files[i]).Length).ToString();
							
							// setze fortschritt
								exportProgress++;
						}
					
				// exportiere daten, fehler zeigt backgroundWorkerExport_RunWorkerCompleted
					File.WriteAllLines(saveFileDialog.FileName, lines, Encoding.Default);
			}
			
			/// <summary>
			/// Handles only failures; a successful export is reported by timerExport_Tick.
			/// </summary>
			private void backgroundWorkerExport_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
			{
				// export fehlgeschlagen (lesen, z.b. seit der suche geloescht, oder schreiben), zeige fehler statt abgeschlossen
					if (e.Error != null)
					{
						// Stopping the polling timer here keeps it from replacing the error text
						// with the completion text.
						timerExport.Enabled = false;
						toolStripLabel.Text = contentPointer[(int)Constants.CONTENTIDS.ERROR_WRITING];
						
						MessageBox.Show(
							contentPointer[(int)Constants.CONTENTIDS.ERROR_WRITING] + "\r\n\r\n" + e.Error.Message,
							contentPointer[(int)Constants.CONTENTIDS.APPLICATION_NAME],
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
			}
			
			/// <summary>
			/// Enum ToString gives comma-separated flag names such as "ReadOnly, Archive"; for
			/// German this becomes "Schreibgeschützt, Archiv", and names not listed below, such as
			/// System, stay English. Returns null when contentPointer is neither table, which the
			/// caller's string concatenation turns into an empty field.
			/// </summary>
			private string getAttributesString(System.IO.FileAttributes attributes)
			{
				// englisch
					if (contentPointer == Constants.CONTENT_ENGLISH)
						return attributes.ToString();
						
				// deutsch
					else if (contentPointer == Constants.CONTENT_GERMAN)
					{
						string attributesString = attributes.ToString();
						
						attributesString = attributesString.Replace("ReadOnly", "Schreibgeschützt");
						attributesString = attributesString.Replace("Hidden", "Versteckt");
						attributesString = attributesString.Replace("Archive", "Archiv");
						attributesString = attributesString.Replace("Compressed", "Komprimiert");
						attributesString = attributesString.Replace("Encrypted", "Verschlüsselt");
						
						return attributesString;
					}
					
					return null;
			}

			/// <summary>
			/// Unchecking a category disables its detail boxes; the export checks the category
			/// before any detail, so those details are skipped anyway.
			/// </summary>
			private void checkBoxDirectories_CheckedChanged(object sender, System.EventArgs e)
			{
				groupBoxDirectories.Enabled = checkBoxDirectories.Checked;				
			}

			private void checkBoxFiles_CheckedChanged(object sender, System.EventArgs e)
			{
				groupBoxFiles.Enabled = checkBoxFiles.Checked;
			}

			/// <summary>
			/// Disabling first makes this run once; the modal message boxes below keep processing
			/// timer messages, so a running timer could start the check again while a question is
			/// open.
			/// </summary>
			private void timerStartup_Tick(object sender, System.EventArgs e)
			{
				timerStartup.Enabled = false;
				
				// pruefe auf neue version
					Updater updater = new Updater();
					
					// The current version is read from the active table.
					updater.currentVersion = contentPointer[(int)Constants.CONTENTIDS.APPLICATION_VERSION];
					// Only NEW_VERSION_AVAILABLE leads anywhere; every other result ends the check
					// silently.
					Updater.StateCode result = updater.checkUpdate("file_logger.html");
					
					// pruefe ergebnis
						if (result == Updater.StateCode.NEW_VERSION_AVAILABLE)
						{
							// frage ob update gezogen werden soll
								string question = contentPointer[(int)Constants.CONTENTIDS.MSG_LOAD_UPDATE];
								// The -ver1- and -ver2- placeholders become the current and the
								// offered version.
								question = question.Replace("-ver1-", updater.currentVersion);
								question = question.Replace("-ver2-", updater.newVersion);
								
								DialogResult answer = MessageBox.Show(
									question,
									contentPointer[(int)Constants.CONTENTIDS.APPLICATION_NAME],
									MessageBoxButtons.YesNo,
									MessageBoxIcon.Information);
									
							// falls ja, hole update-datei
								if (answer == DialogResult.Yes)
								{
									// Dots in the new version become underscores in the path, e.g.
									// "1.2" becomes "ver_1_2"; the path always names the en build.
									updater.newVersionURL =
										"tools/file_logger/ver_"
										+ updater.newVersion.Replace(".", "_")
										+ "/en/FileLogger.exe";
										
									// A null result offers no save.
									byte[] newFile = updater.getUpdate();
									
									// falls ok, frage nach speicherort fuer die datei
										if (newFile != null)
										{
											// Reuses the folder dialog with the update title as
											// description; setLanguageTexts sets it back only when
											// it runs again.
											folderBrowserDialog.Description = contentPointer[(int)Constants.CONTENTIDS.UPDATE_TITLE];
											answer = folderBrowserDialog.ShowDialog();
											
											if (answer == DialogResult.OK)
											{
												try
												{
													// Saved as FileLogger.exe in the chosen folder,
													// replacing a file of that name; write errors are
													// shown with their message.
													File.WriteAllBytes(folderBrowserDialog.SelectedPath + @"\" + "FileLogger.exe", newFile);
												}
												catch (Exception exc)
												{
													MessageBox.Show(
														contentPointer[(int)Constants.CONTENTIDS.ERROR_WRITING] + "\r\n\r\n" + exc.Message,
														contentPointer[(int)Constants.CONTENTIDS.APPLICATION_NAME],
														MessageBoxButtons.OK,
														MessageBoxIcon.Error);
												}
											}
										}
								}
						}
			}
		
		// initialisierung
			#region InitializeComponent
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
				this.menuStrip = new System.Windows.Forms.MenuStrip();
				this.anwendungToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.optionenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
				this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.werkzeugeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.logStartenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.exportierenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.nachCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.quToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.releaseNotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.panelHead = new System.Windows.Forms.Panel();
				this.labelVersion = new System.Windows.Forms.Label();
				this.labelCaption = new System.Windows.Forms.Label();
				this.pictureBox1 = new System.Windows.Forms.PictureBox();
				this.panelReleaseNotes = new System.Windows.Forms.Panel();
				this.buttonCloseReleaseNotes = new System.Windows.Forms.Button();
				this.textBoxReleaseNotes = new System.Windows.Forms.TextBox();
				this.toolStrip = new System.Windows.Forms.ToolStrip();
				this.toolStripLabel = new System.Windows.Forms.ToolStripLabel();
				this.panelMain = new System.Windows.Forms.Panel();
				this.groupBoxSelectInfo = new System.Windows.Forms.GroupBox();
				this.checkBoxFiles = new System.Windows.Forms.CheckBox();
				this.checkBoxDirectories = new System.Windows.Forms.CheckBox();
				this.groupBoxFiles = new System.Windows.Forms.GroupBox();
				this.checkBoxFileLength = new System.Windows.Forms.CheckBox();
				this.checkBoxFileAttributes = new System.Windows.Forms.CheckBox();
				this.checkBoxFileAccess = new System.Windows.Forms.CheckBox();
				this.checkBoxFileWrite = new System.Windows.Forms.CheckBox();
				this.checkBoxFileCreation = new System.Windows.Forms.CheckBox();
				this.groupBoxDirectories = new System.Windows.Forms.GroupBox();
				this.checkBoxDirAccess = new System.Windows.Forms.CheckBox();
				this.checkBoxDirWrite = new System.Windows.Forms.CheckBox();
				this.checkBoxDirCreation = new System.Windows.Forms.CheckBox();
				this.panelConfig = new System.Windows.Forms.Panel();
				this.buttonCancelConfiguration = new System.Windows.Forms.Button();
				this.buttonSaveConfiguration = new System.Windows.Forms.Button();
				this.groupBoxLanguage = new System.Windows.Forms.GroupBox();
				this.radioButtonEnglish = new System.Windows.Forms.RadioButton();
				this.radioButtonGerman = new System.Windows.Forms.RadioButton();
				this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
				this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
				this.backgroundWorkerScan = new System.ComponentModel.BackgroundWorker();
				this.timerScan = new System.Windows.Forms.Timer(this.components);
				this.timerExport = new System.Windows.Forms.Timer(this.components);
				this.backgroundWorkerExport = new System.ComponentModel.BackgroundWorker();
				this.timerStartup = new System.Windows.Forms.Timer(this.components);
				this.menuStrip.SuspendLayout();
				this.panelHead.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
				this.panelReleaseNotes.SuspendLayout();
				this.toolStrip.SuspendLayout();
				this.panelMain.SuspendLayout();
				this.groupBoxSelectInfo.SuspendLayout();
				this.groupBoxFiles.SuspendLayout();
				this.groupBoxDirectories.SuspendLayout();
				this.panelConfig.SuspendLayout();
				this.groupBoxLanguage.SuspendLayout();
				this.SuspendLayout();
				// 
				// menuStrip
				// 
				this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.anwendungToolStripMenuItem,
            this.werkzeugeToolStripMenuItem,
            this.quToolStripMenuItem});
				this.menuStrip.Location = new System.Drawing.Point(0, 0);
				this.menuStrip.Name = "menuStrip";
				this.menuStrip.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
				this.menuStrip.Size = new System.Drawing.Size(784, 24);
				this.menuStrip.TabIndex = 0;
				this.menuStrip.Text = "menuStrip1";
				// 
				// anwendungToolStripMenuItem
				// 
				this.anwendungToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionenToolStripMenuItem,
            this.toolStripSeparator1,
            this.beendenToolStripMenuItem});
				this.anwendungToolStripMenuItem.Name = "anwendungToolStripMenuItem";
				this.anwendungToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
				this.anwendungToolStripMenuItem.Text = "Anwendung";
				// 
				// optionenToolStripMenuItem
				// 
				this.optionenToolStripMenuItem.Name = "optionenToolStripMenuItem";
				this.optionenToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
				this.optionenToolStripMenuItem.Text = "Optionen";
				this.optionenToolStripMenuItem.Click += new System.EventHandler(this.optionenToolStripMenuItem_Click);
				// 
				// toolStripSeparator1
				// 
				this.toolStripSeparator1.Name = "toolStripSeparator1";
				this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
				// 
				// beendenToolStripMenuItem
				// 
				this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
				this.beendenToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
				this.beendenToolStripMenuItem.Text = "Beenden";
				this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
				// 
				// werkzeugeToolStripMenuItem
				// 
				this.werkzeugeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.logStartenToolStripMenuItem,
            this.exportierenToolStripMenuItem});
				this.werkzeugeToolStripMenuItem.Name = "werkzeugeToolStripMenuItem";
				this.werkzeugeToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
				this.werkzeugeToolStripMenuItem.Text = "Werkzeuge";
				// 
				// logStartenToolStripMenuItem
				// 
				this.logStartenToolStripMenuItem.Name = "logStartenToolStripMenuItem";
				this.logStartenToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
				this.logStartenToolStripMenuItem.Text = "Log starten";
				this.logStartenToolStripMenuItem.Click += new System.EventHandler(this.logStartenToolStripMenuItem_Click);
				// 
				// exportierenToolStripMenuItem
				// 
				this.exportierenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nachCSVToolStripMenuItem});
				this.exportierenToolStripMenuItem.Enabled = false;
				this.exportierenToolStripMenuItem.Name = "exportierenToolStripMenuItem";
				this.exportierenToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
				this.exportierenToolStripMenuItem.Text = "Exportieren";
				// 
				// nachCSVToolStripMenuItem
				// 
				this.nachCSVToolStripMenuItem.Name = "nachCSVToolStripMenuItem";
				this.nachCSVToolStripMenuItem.Size = new System.Drawing.Size(133, 22);
				this.nachCSVToolStripMenuItem.Text = "nach CSV...";
				this.nachCSVToolStripMenuItem.Click += new System.EventHandler(this.nachCSVToolStripMenuItem_Click);
				// 
				// quToolStripMenuItem
				// 
				this.quToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripMenuItem,
            this.releaseNotesToolStripMenuItem});
				this.quToolStripMenuItem.Name = "quToolStripMenuItem";
				this.quToolStripMenuItem.Size = new System.Drawing.Size(24, 20);
				this.quToolStripMenuItem.Text = "?";
				// 
				// infoToolStripMenuItem
				// 
				this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
				this.infoToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
				this.infoToolStripMenuItem.Text = "Info über...";
				this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
				// 
				// releaseNotesToolStripMenuItem
				// 
				this.releaseNotesToolStripMenuItem.Name = "releaseNotesToolStripMenuItem";
				this.releaseNotesToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
				this.releaseNotesToolStripMenuItem.Text = "Release Notes";
				this.releaseNotesToolStripMenuItem.Click += new System.EventHandler(this.releaseNotesToolStripMenuItem_Click);
				// 
				// panelHead
				// 
				this.panelHead.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelHead.BackgroundImage")));
				this.panelHead.Controls.Add(this.labelVersion);
				this.panelHead.Controls.Add(this.labelCaption);
				this.panelHead.Controls.Add(this.pictureBox1);
				this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
				this.panelHead.Location = new System.Drawing.Point(0, 24);
				this.panelHead.Name = "panelHead";
				this.panelHead.Size = new System.Drawing.Size(784, 98);
				this.panelHead.TabIndex = 9;
				// 
				// labelVersion
				// 
				this.labelVersion.AutoSize = true;
				this.labelVersion.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.labelVersion.ForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
				this.labelVersion.Image = ((System.Drawing.Image)(resources.GetObject("labelVersion.Image")));
				this.labelVersion.Location = new System.Drawing.Point(253, 61);
				this.labelVersion.Name = "labelVersion";
				this.labelVersion.Size = new System.Drawing.Size(63, 18);
				this.labelVersion.TabIndex = 2;
				this.labelVersion.Text = "Version";
				// 
				// labelCaption
				// 
				this.labelCaption.AutoSize = true;
				this.labelCaption.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.labelCaption.ForeColor = System.Drawing.SystemColors.GradientInactiveCaption;
				this.labelCaption.Image = ((System.Drawing.Image)(resources.GetObject("labelCaption.Image")));
				this.labelCaption.Location = new System.Drawing.Point(213, 33);
				this.labelCaption.Name = "labelCaption";
				this.labelCaption.Size = new System.Drawing.Size(129, 23);
				this.labelCaption.TabIndex = 1;
				this.labelCaption.Text = "File Logger";
				// 
				// pictureBox1
				// 
				this.pictureBox1.BackColor = System.Drawing.Color.White;
				this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
				this.pictureBox1.Location = new System.Drawing.Point(0, 0);
				this.pictureBox1.Name = "pictureBox1";
				this.pictureBox1.Size = new System.Drawing.Size(166, 98);
				this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
				this.pictureBox1.TabIndex = 0;
				this.pictureBox1.TabStop = false;
				// 
				// panelReleaseNotes
				// 
				this.panelReleaseNotes.Controls.Add(this.buttonCloseReleaseNotes);
				this.panelReleaseNotes.Controls.Add(this.textBoxReleaseNotes);
				this.panelReleaseNotes.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panelReleaseNotes.Location = new System.Drawing.Point(0, 0);
				this.panelReleaseNotes.Name = "panelReleaseNotes";
				this.panelReleaseNotes.Size = new System.Drawing.Size(784, 564);
				this.panelReleaseNotes.TabIndex = 10;
				this.panelReleaseNotes.Visible = false;
				// 
				// buttonCloseReleaseNotes
				// 
				this.buttonCloseReleaseNotes.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.buttonCloseReleaseNotes.Location = new System.Drawing.Point(308, 509);
				this.buttonCloseReleaseNotes.Name = "buttonCloseReleaseNotes";
				this.buttonCloseReleaseNotes.Size = new System.Drawing.Size(185, 23);
				this.buttonCloseReleaseNotes.TabIndex = 1;
				this.buttonCloseReleaseNotes.Text = "Release Notes schließen";
				this.buttonCloseReleaseNotes.UseVisualStyleBackColor = true;
				this.buttonCloseReleaseNotes.Click += new System.EventHandler(this.buttonCloseReleaseNotes_Click);
				// 
				// textBoxReleaseNotes
				// 
				this.textBoxReleaseNotes.Enabled = false;
				this.textBoxReleaseNotes.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.textBoxReleaseNotes.Location = new System.Drawing.Point(0, 121);
				this.textBoxReleaseNotes.Multiline = true;
				this.textBoxReleaseNotes.Name = "textBoxReleaseNotes";
				this.textBoxReleaseNotes.Size = new System.Drawing.Size(784, 380);
				this.textBoxReleaseNotes.TabIndex = 0;
				// 
				// toolStrip
				// 
				this.toolStrip.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel});
				this.toolStrip.Location = new System.Drawing.Point(0, 539);
				this.toolStrip.Name = "toolStrip";
				this.toolStrip.Size = new System.Drawing.Size(784, 25);
				this.toolStrip.TabIndex = 11;
				this.toolStrip.Text = "toolStrip1";
				// 
				// toolStripLabel
				// 
				this.toolStripLabel.Name = "toolStripLabel";
				this.toolStripLabel.Size = new System.Drawing.Size(86, 22);
				this.toolStripLabel.Text = "toolStripLabel1";
				// 
				// panelMain
				// 
				this.panelMain.Controls.Add(this.groupBoxSelectInfo);
				this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panelMain.Location = new System.Drawing.Point(0, 0);
				this.panelMain.Name = "panelMain";
				this.panelMain.Size = new System.Drawing.Size(784, 564);
				this.panelMain.TabIndex = 12;
				// 
				// groupBoxSelectInfo
				// 
				this.groupBoxSelectInfo.Controls.Add(this.checkBoxFiles);
				this.groupBoxSelectInfo.Controls.Add(this.checkBoxDirectories);
				this.groupBoxSelectInfo.Controls.Add(this.groupBoxFiles);
				this.groupBoxSelectInfo.Controls.Add(this.groupBoxDirectories);
				this.groupBoxSelectInfo.Location = new System.Drawing.Point(28, 171);
				this.groupBoxSelectInfo.Name = "groupBoxSelectInfo";
				this.groupBoxSelectInfo.Size = new System.Drawing.Size(723, 325);
				this.groupBoxSelectInfo.TabIndex = 0;
				this.groupBoxSelectInfo.TabStop = false;
				this.groupBoxSelectInfo.Text = "groupBox1";
				this.groupBoxSelectInfo.Visible = false;
				// 
				// checkBoxFiles
				// 
				this.checkBoxFiles.AutoSize = true;
				this.checkBoxFiles.Checked = true;
				this.checkBoxFiles.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxFiles.Location = new System.Drawing.Point(377, 29);
				this.checkBoxFiles.Name = "checkBoxFiles";
				this.checkBoxFiles.Size = new System.Drawing.Size(88, 17);
				this.checkBoxFiles.TabIndex = 3;
				this.checkBoxFiles.Text = "checkBox1";
				this.checkBoxFiles.UseVisualStyleBackColor = true;
				this.checkBoxFiles.CheckedChanged += new System.EventHandler(this.checkBoxFiles_CheckedChanged);
				// 
				// checkBoxDirectories
				// 
				this.checkBoxDirectories.AutoSize = true;
				this.checkBoxDirectories.Checked = true;
				this.checkBoxDirectories.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxDirectories.Location = new System.Drawing.Point(27, 29);
				this.checkBoxDirectories.Name = "checkBoxDirectories";
				this.checkBoxDirectories.Size = new System.Drawing.Size(88, 17);
				this.checkBoxDirectories.TabIndex = 2;
				this.checkBoxDirectories.Text = "checkBox1";
				this.checkBoxDirectories.UseVisualStyleBackColor = true;
				this.checkBoxDirectories.CheckedChanged += new System.EventHandler(this.checkBoxDirectories_CheckedChanged);
				// 
				// groupBoxFiles
				// 
				this.groupBoxFiles.Controls.Add(this.checkBoxFileLength);
				this.groupBoxFiles.Controls.Add(this.checkBoxFileAttributes);
				this.groupBoxFiles.Controls.Add(this.checkBoxFileAccess);
				this.groupBoxFiles.Controls.Add(this.checkBoxFileWrite);
				this.groupBoxFiles.Controls.Add(this.checkBoxFileCreation);
				this.groupBoxFiles.Location = new System.Drawing.Point(370, 52);
				this.groupBoxFiles.Name = "groupBoxFiles";
				this.groupBoxFiles.Size = new System.Drawing.Size(331, 251);
				this.groupBoxFiles.TabIndex = 1;
				this.groupBoxFiles.TabStop = false;
				this.groupBoxFiles.Text = "groupBox2";
				// 
				// checkBoxFileLength
				// 
				this.checkBoxFileLength.AutoSize = true;
				this.checkBoxFileLength.Checked = true;
				this.checkBoxFileLength.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxFileLength.Location = new System.Drawing.Point(22, 116);
				this.checkBoxFileLength.Name = "checkBoxFileLength";
				this.checkBoxFileLength.Size = new System.Drawing.Size(88, 17);
				this.checkBoxFileLength.TabIndex = 7;
				this.checkBoxFileLength.Text = "checkBox3";
				this.checkBoxFileLength.UseVisualStyleBackColor = true;
				// 
				// checkBoxFileAttributes
				// 
				this.checkBoxFileAttributes.AutoSize = true;
				this.checkBoxFileAttributes.Checked = true;
				this.checkBoxFileAttributes.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxFileAttributes.Location = new System.Drawing.Point(22, 93);
				this.checkBoxFileAttributes.Name = "checkBoxFileAttributes";
				this.checkBoxFileAttributes.Size = new System.Drawing.Size(88, 17);
				this.checkBoxFileAttributes.TabIndex = 6;
				this.checkBoxFileAttributes.Text = "checkBox3";
				this.checkBoxFileAttributes.UseVisualStyleBackColor = true;
				// 
				// checkBoxFileAccess
				// 
				this.checkBoxFileAccess.AutoSize = true;
				this.checkBoxFileAccess.Checked = true;
				this.checkBoxFileAccess.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxFileAccess.Location = new System.Drawing.Point(22, 70);
				this.checkBoxFileAccess.Name = "checkBoxFileAccess";
				this.checkBoxFileAccess.Size = new System.Drawing.Size(88, 17);
				this.checkBoxFileAccess.TabIndex = 5;
				this.checkBoxFileAccess.Text = "checkBox3";
				this.checkBoxFileAccess.UseVisualStyleBackColor = true;
				// 
				// checkBoxFileWrite
				// 
				this.checkBoxFileWrite.AutoSize = true;
				this.checkBoxFileWrite.Checked = true;
				this.checkBoxFileWrite.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxFileWrite.Location = new System.Drawing.Point(22, 47);
				this.checkBoxFileWrite.Name = "checkBoxFileWrite";
				this.checkBoxFileWrite.Size = new System.Drawing.Size(88, 17);
				this.checkBoxFileWrite.TabIndex = 4;
				this.checkBoxFileWrite.Text = "checkBox2";
				this.checkBoxFileWrite.UseVisualStyleBackColor = true;
				// 
				// checkBoxFileCreation
				// 
				this.checkBoxFileCreation.AutoSize = true;
				this.checkBoxFileCreation.Checked = true;
				this.checkBoxFileCreation.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxFileCreation.Location = new System.Drawing.Point(22, 25);
				this.checkBoxFileCreation.Name = "checkBoxFileCreation";
				this.checkBoxFileCreation.Size = new System.Drawing.Size(88, 17);
				this.checkBoxFileCreation.TabIndex = 3;
				this.checkBoxFileCreation.Text = "checkBox1";
				this.checkBoxFileCreation.UseVisualStyleBackColor = true;
				// 
				// groupBoxDirectories
				// 
				this.groupBoxDirectories.Controls.Add(this.checkBoxDirAccess);
				this.groupBoxDirectories.Controls.Add(this.checkBoxDirWrite);
				this.groupBoxDirectories.Controls.Add(this.checkBoxDirCreation);
				this.groupBoxDirectories.Location = new System.Drawing.Point(20, 52);
				this.groupBoxDirectories.Name = "groupBoxDirectories";
				this.groupBoxDirectories.Size = new System.Drawing.Size(331, 251);
				this.groupBoxDirectories.TabIndex = 0;
				this.groupBoxDirectories.TabStop = false;
				this.groupBoxDirectories.Text = "groupBox1";
				// 
				// checkBoxDirAccess
				// 
				this.checkBoxDirAccess.AutoSize = true;
				this.checkBoxDirAccess.Checked = true;
				this.checkBoxDirAccess.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxDirAccess.Location = new System.Drawing.Point(24, 70);
				this.checkBoxDirAccess.Name = "checkBoxDirAccess";
				this.checkBoxDirAccess.Size = new System.Drawing.Size(88, 17);
				this.checkBoxDirAccess.TabIndex = 2;
				this.checkBoxDirAccess.Text = "checkBox3";
				this.checkBoxDirAccess.UseVisualStyleBackColor = true;
				// 
				// checkBoxDirWrite
				// 
				this.checkBoxDirWrite.AutoSize = true;
				this.checkBoxDirWrite.Checked = true;
				this.checkBoxDirWrite.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxDirWrite.Location = new System.Drawing.Point(24, 47);
				this.checkBoxDirWrite.Name = "checkBoxDirWrite";
				this.checkBoxDirWrite.Size = new System.Drawing.Size(88, 17);
				this.checkBoxDirWrite.TabIndex = 1;
				this.checkBoxDirWrite.Text = "checkBox2";
				this.checkBoxDirWrite.UseVisualStyleBackColor = true;
				// 
				// checkBoxDirCreation
				// 
				this.checkBoxDirCreation.AutoSize = true;
				this.checkBoxDirCreation.Checked = true;
				this.checkBoxDirCreation.CheckState = System.Windows.Forms.CheckState.Checked;
				this.checkBoxDirCreation.Location = new System.Drawing.Point(24, 24);
				this.checkBoxDirCreation.Name = "checkBoxDirCreation";
				this.checkBoxDirCreation.Size = new System.Drawing.Size(88, 17);
				this.checkBoxDirCreation.TabIndex = 0;
				this.checkBoxDirCreation.Text = "checkBox1";
				this.checkBoxDirCreation.UseVisualStyleBackColor = true;
				// 
				// panelConfig
				// 
				this.panelConfig.Controls.Add(this.buttonCancelConfiguration);
				this.panelConfig.Controls.Add(this.buttonSaveConfiguration);
				this.panelConfig.Controls.Add(this.groupBoxLanguage);
				this.panelConfig.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panelConfig.Location = new System.Drawing.Point(0, 0);
				this.panelConfig.Name = "panelConfig";
				this.panelConfig.Size = new System.Drawing.Size(784, 564);
				this.panelConfig.TabIndex = 13;
				this.panelConfig.Visible = false;
				this.panelConfig.VisibleChanged += new System.EventHandler(this.panelConfig_VisibleChanged);
				// 
				// buttonCancelConfiguration
				// 
				this.buttonCancelConfiguration.Location = new System.Drawing.Point(405, 502);
				this.buttonCancelConfiguration.Name = "buttonCancelConfiguration";
				this.buttonCancelConfiguration.Size = new System.Drawing.Size(196, 23);
				this.buttonCancelConfiguration.TabIndex = 2;
				this.buttonCancelConfiguration.Text = "Konfiguration abbrechen";
				this.buttonCancelConfiguration.UseVisualStyleBackColor = true;
				this.buttonCancelConfiguration.Click += new System.EventHandler(this.buttonCancelConfiguration_Click);
				// 
				// buttonSaveConfiguration
				// 
				this.buttonSaveConfiguration.Location = new System.Drawing.Point(190, 502);
				this.buttonSaveConfiguration.Name = "buttonSaveConfiguration";
				this.buttonSaveConfiguration.Size = new System.Drawing.Size(196, 23);
				this.buttonSaveConfiguration.TabIndex = 1;
				this.buttonSaveConfiguration.Text = "Konfiguration speichern";
				this.buttonSaveConfiguration.UseVisualStyleBackColor = true;
				this.buttonSaveConfiguration.Click += new System.EventHandler(this.buttonSaveConfiguration_Click);
				// 
				// groupBoxLanguage
				// 
				this.groupBoxLanguage.Controls.Add(this.radioButtonEnglish);
				this.groupBoxLanguage.Controls.Add(this.radioButtonGerman);
				this.groupBoxLanguage.Location = new System.Drawing.Point(55, 187);
				this.groupBoxLanguage.Name = "groupBoxLanguage";
				this.groupBoxLanguage.Size = new System.Drawing.Size(208, 106);
				this.groupBoxLanguage.TabIndex = 0;
				this.groupBoxLanguage.TabStop = false;
				this.groupBoxLanguage.Text = "Sprache";
				// 
				// radioButtonEnglish
				// 
				this.radioButtonEnglish.AutoSize = true;
				this.radioButtonEnglish.Location = new System.Drawing.Point(27, 60);
				this.radioButtonEnglish.Name = "radioButtonEnglish";
				this.radioButtonEnglish.Size = new System.Drawing.Size(71, 17);
				this.radioButtonEnglish.TabIndex = 1;
				this.radioButtonEnglish.TabStop = true;
				this.radioButtonEnglish.Text = "Englisch";
				this.radioButtonEnglish.UseVisualStyleBackColor = true;
				// 
				// radioButtonGerman
				// 
				this.radioButtonGerman.AutoSize = true;
				this.radioButtonGerman.Location = new System.Drawing.Point(27, 36);
				this.radioButtonGerman.Name = "radioButtonGerman";
				this.radioButtonGerman.Size = new System.Drawing.Size(71, 17);
				this.radioButtonGerman.TabIndex = 0;
				this.radioButtonGerman.TabStop = true;
				this.radioButtonGerman.Text = "Deutsch";
				this.radioButtonGerman.UseVisualStyleBackColor = true;
				// 
				// backgroundWorkerScan
				// 
				this.backgroundWorkerScan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerScan_DoWork);
				// 
				// timerScan
				// 
				this.timerScan.Interval = 500;
				this.timerScan.Tick += new System.EventHandler(this.timerScan_Tick);
				// 
				// timerExport
				// 
				this.timerExport.Interval = 500;
				this.timerExport.Tick += new System.EventHandler(this.timerExport_Tick);
				// 
				// backgroundWorkerExport
				// 
				this.backgroundWorkerExport.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExport_DoWork);
				this.backgroundWorkerExport.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExport_RunWorkerCompleted);
				// 
				// timerStartup
				// 
				this.timerStartup.Enabled = true;
				this.timerStartup.Interval = 1000;
				this.timerStartup.Tick += new System.EventHandler(this.timerStartup_Tick);
				// 
				// MainForm
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(784, 564);
				this.Controls.Add(this.toolStrip);
				this.Controls.Add(this.panelHead);
				this.Controls.Add(this.menuStrip);
				this.Controls.Add(this.panelMain);
				this.Controls.Add(this.panelReleaseNotes);
				this.Controls.Add(this.panelConfig);
				this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.MainMenuStrip = this.menuStrip;
				this.MaximizeBox = false;
				this.Name = "MainForm";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.Text = "File Logger";
				this.menuStrip.ResumeLayout(false);
				this.menuStrip.PerformLayout();
				this.panelHead.ResumeLayout(false);
				this.panelHead.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
				this.panelReleaseNotes.ResumeLayout(false);
				this.panelReleaseNotes.PerformLayout();
				this.toolStrip.ResumeLayout(false);
				this.toolStrip.PerformLayout();
				this.panelMain.ResumeLayout(false);
				this.groupBoxSelectInfo.ResumeLayout(false);
				this.groupBoxSelectInfo.PerformLayout();
				this.groupBoxFiles.ResumeLayout(false);
				this.groupBoxFiles.PerformLayout();
				this.groupBoxDirectories.ResumeLayout(false);
				this.groupBoxDirectories.PerformLayout();
				this.panelConfig.ResumeLayout(false);
				this.groupBoxLanguage.ResumeLayout(false);
				this.groupBoxLanguage.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
			#endregion
	}
}
