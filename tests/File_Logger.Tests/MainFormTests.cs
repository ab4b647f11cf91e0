/*
 * Drives MainForm without a user. Private controls and fields are read by reflection, and event
 * handlers and background-worker bodies are invoked directly. Modal dialogs are answered by a
 * timer that ticks inside the dialog's own message loop. Each test works in a fresh temporary
 * folder set as the current directory, where the form keeps its settings file "file logger.set",
 * so the language is English unless a test writes that file. Turning off parallel test runs for
 * the assembly keeps one test's current directory from changing under another.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using File_Logger;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace File_Logger.Tests
{
	public class MainFormTests : IDisposable
	{
		readonly string oldDirectory = Environment.CurrentDirectory;
		/// <summary>
		/// A unique name for each test instance, so leftovers from another run never meet this one.
		/// </summary>
		readonly string folder = Path.Combine(Path.GetTempPath(), "file_logger_tests_" + Guid.NewGuid().ToString("N"));

		public MainFormTests()
		{
			Directory.CreateDirectory(folder);
			// The form reads and writes its settings file through this relative path, so each test
			// starts without one.
			Environment.CurrentDirectory = folder;
		}

		public void Dispose()
		{
			Environment.CurrentDirectory = oldDirectory;
			// The current directory is restored first, because a folder still in use as the
			// current directory may not be deletable.
			Directory.Delete(folder, true);
		}

		static T Field<T>(MainForm form, string name)
		{
			// Reads a private instance field of the form; a wrong name fails with a null reference
			// and a wrong type fails with a cast error.
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// Calls a handler, or a background worker's body with the argument given.
		static void Call(MainForm form, string name, object argument = null)
		{
			MethodInfo method = typeof(MainForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance);
			try
			{
				// The sender is passed as null; DoWork bodies get a DoWorkEventArgs that carries
				// the argument, and every other handler gets EventArgs.Empty.
				method.Invoke(form, new object[] { null, method.GetParameters()[1].ParameterType == typeof(DoWorkEventArgs)
					? new DoWorkEventArgs(argument) : EventArgs.Empty });
			}
			catch (TargetInvocationException exception)
			{
				// Rethrows the handler's own exception, so tests and xUnit see it instead of the
				// reflection wrapper.
				throw exception.InnerException;
			}
		}

		// Shown as Program shows it, without the update check a second after start.
		static MainForm Open()
		{
			MainForm form = new MainForm();
			// Disabled before Show, so the timer never starts the update check during a test.
			Field<Timer>(form, "timerStartup").Enabled = false;
			// Showing the form matters because a control's Visible reads false while its form is
			// hidden, and the tests assert on panel visibility.
			form.Show();
			return form;
		}

		// Runs the action; a timer, ticking in the dialog's own loop, hands each dialog that opens to answer.
		static void AnswerDialogs(MainForm form, Action<Form> answer, Action action)
		{
			// A modal dialog blocks action until it closes, but its loop still dispatches this
			// timer's ticks, which is how answer gets to run.
			using (Timer timer = new Timer { Interval = 50 })
			{
				timer.Tick += delegate
				{
					// Any open form other than the main one is taken as the dialog; a tick with no
					// dialog open does nothing.
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
					if (dialog != null)
						answer(dialog);
				};
				timer.Start();
				// The timer is disposed when action returns, so it cannot answer the dialogs of a
				// later step.
				action();
			}
		}

		// Runs the handler and takes the message box's caption and text (Mono's MessageBoxForm keeps the
		// text in msgbox_text), then closes it.
		static string ShownMessage(MainForm form, string handler)
		{
			return ShownMessage(form, () => Call(form, handler));
		}

		static string ShownMessage(MainForm form, Action action)
		{
			string message = null;
			AnswerDialogs(form, box =>
			{
				// Records the caption and text joined by a bar, e.g. "File Logger|No information
				// selected to export!", before closing the box.
				message = box.Text + "|" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
				box.Close();
			}, action);
			return message;
		}

		// A folder with a file, a read-only file in a sub-folder and a hidden file one level deeper.
		string BuildTree()
		{
			string root = Path.Combine(folder, "scan");
			// Creating the deepest folder creates the whole chain: scan, sub and deeper.
			Directory.CreateDirectory(Path.Combine(root, "sub", "deeper"));
			File.WriteAllText(Path.Combine(root, "a.txt"), "abc");
			File.WriteAllText(Path.Combine(root, "sub", "b.txt"), "hello");
			// b.txt is read-only and five bytes long; the export asserts check both.
			File.SetAttributes(Path.Combine(root, "sub", "b.txt"), FileAttributes.ReadOnly);
			// The leading dot is what makes this empty file hidden; the German export expects
			// Versteckt for it.
			File.WriteAllText(Path.Combine(root, "sub", "deeper", ".c.txt"), "");
			return root;
		}

		static void Scan(MainForm form, string root)
		{
			// Runs the scan worker's body on the test thread, so its results are in place when
			// this returns.
			Call(form, "backgroundWorkerScan_DoWork", root);
		}

		// Tools > Start logging, with the folder given chosen in Mono's folder dialog.
		static void StartLogging(MainForm form, string root)
		{
			// Preset so that accepting the folder dialog chooses this folder.
			Field<FolderBrowserDialog>(form, "folderBrowserDialog").SelectedPath = root;
			AnswerDialogs(form, dialog => dialog.AcceptButton.PerformClick(), () => Call(form, "logStartenToolStripMenuItem_Click"));
		}

		// Keeps the worker busy, after its own work, until the gate opens.
		static void HoldOpen(BackgroundWorker worker, System.Threading.ManualResetEvent gate)
		{
			// Handlers run in the order they were added, so this one waits only after the form's
			// own DoWork handler has finished.
			worker.DoWork += delegate { gate.WaitOne(); };
		}

		// Opens the options, which show the current language, English, and ticks German.
		static void ChooseGerman(MainForm form)
		{
			Call(form, "optionenToolStripMenuItem_Click");
			// The options open with English selected, the language of a test that has no settings
			// file.
			Assert.True(Field<RadioButton>(form, "radioButtonEnglish").Checked);
			Field<RadioButton>(form, "radioButtonGerman").Checked = true;
		}

		[Fact]
		public void StartShowsTheTextsOfTheSavedLanguage()
		{
			// Without a settings file, the texts are English.
			using (MainForm form = new MainForm())
				Assert.Equal("Ready", Field<ToolStripLabel>(form, "toolStripLabel").Text);

			// The single byte 0 is what saving German writes, as the options test below shows.
			File.WriteAllBytes("file logger.set", new byte[] { 0 });
			using (MainForm form = new MainForm())
			{
				Assert.Equal("Bereit", Field<ToolStripLabel>(form, "toolStripLabel").Text);
				Assert.Equal("Anwendung", Field<ToolStripMenuItem>(form, "anwendungToolStripMenuItem").Text);
			}
		}

		[Fact]
		public void OptionsSaveSwitchesTheLanguageAndCancelKeepsIt()
		{
			using (MainForm form = Open())
			{
				ChooseGerman(form);
				// Cancel returns to the main panel, keeps the English texts and writes no settings
				// file.
				Call(form, "buttonCancelConfiguration_Click");
				Assert.True(Field<Panel>(form, "panelMain").Visible);
				Assert.Equal("Tools", Field<ToolStripMenuItem>(form, "werkzeugeToolStripMenuItem").Text);
				Assert.False(File.Exists("file logger.set"));

				ChooseGerman(form);
				// Save applies German at once, including texts that the form keeps in fields such
				// as exportProgressString.
				Call(form, "buttonSaveConfiguration_Click");
				Assert.True(Field<Panel>(form, "panelMain").Visible);
				Assert.Equal("Werkzeuge", Field<ToolStripMenuItem>(form, "werkzeugeToolStripMenuItem").Text);
				Assert.Equal("Zu exportierende Informationen auswählen", Field<GroupBox>(form, "groupBoxSelectInfo").Text);
				Assert.Equal("Exportiere... ", Field<string>(form, "exportProgressString"));
			}
			// The saved file holds one byte, and a new form reads it back as German.
			Assert.Equal(new byte[] { 0 }, File.ReadAllBytes("file logger.set"));
			using (MainForm form = new MainForm())
				Assert.Equal("Bereit", Field<ToolStripLabel>(form, "toolStripLabel").Text);
		}

		[Fact]
		public void CloseEndsTheProgram()
		{
			MainForm form = Open();
			// The exit item leaves the form disposed.
			Call(form, "beendenToolStripMenuItem_Click");
			Assert.True(form.IsDisposed);
		}

		[Fact]
		public void ScanFindsEveryFolderAndFileAndShowsTheCounts()
		{
			string root = BuildTree();
			using (MainForm form = Open())
			{
				// The lists hold every folder, root included, and every file, including the hidden
				// and read-only ones; their order is not asserted, so both sides are sorted.
				Scan(form, root);
				Assert.Equal(new[] { root, Path.Combine(root, "sub"), Path.Combine(root, "sub", "deeper") },
					Field<ArrayList>(form, "directories").Cast<string>().OrderBy(path => path));
				Assert.Equal(new[] { Path.Combine(root, "a.txt"), Path.Combine(root, "sub", "b.txt"), Path.Combine(root, "sub", "deeper", ".c.txt") }.OrderBy(path => path),
					Field<ArrayList>(form, "files").Cast<string>().OrderBy(path => path));

				// The tick reports the finished scan and enables Export and the field choices.
				Call(form, "timerScan_Tick");
				Assert.Equal("Scan complete. Found 3 directories, 3 files", Field<ToolStripLabel>(form, "toolStripLabel").Text);
				Assert.True(Field<ToolStripMenuItem>(form, "exportierenToolStripMenuItem").Enabled);
				Assert.True(Field<GroupBox>(form, "groupBoxSelectInfo").Visible);
			}
		}

		[Fact]
		public void ScanAndExportDoNotRunAtOnce()
		{
			string root = BuildTree();
			using (System.Threading.ManualResetEvent gate = new System.Threading.ManualResetEvent(false))
			using (MainForm form = Open())
			{
				// The scan and its tick finish first, so the export has lists to read.
				Scan(form, root);
				Call(form, "timerScan_Tick");
				BackgroundWorker export = Field<BackgroundWorker>(form, "backgroundWorkerExport");
				// The export worker now stays busy until the gate is set.
				HoldOpen(export, gate);
				Field<SaveFileDialog>(form, "saveFileDialog").FileName = Path.Combine(folder, "export.csv");
				export.RunWorkerAsync();

				// a file that a scan run now would add to the lists the export reads
				File.WriteAllText(Path.Combine(root, "new.txt"), "");
				// While the export is busy, choosing a folder to log must not start a scan, so the
				// list stays at three files despite new.txt.
				StartLogging(form, root);
				Assert.False(Field<BackgroundWorker>(form, "backgroundWorkerScan").IsBusy);
				Assert.Equal(3, Field<ArrayList>(form, "files").Count);
				// Releases the export, then pumps messages until the worker reports that it has
				// finished.
				gate.Set();
				while (export.IsBusy)
					Application.DoEvents();

				// while a scan runs, Export stays off
				gate.Reset();
				// Holds the next scan busy, so the menu state during a scan can be read.
				HoldOpen(Field<BackgroundWorker>(form, "backgroundWorkerScan"), gate);
				StartLogging(form, root);
				Assert.False(Field<ToolStripMenuItem>(form, "exportierenToolStripMenuItem").Enabled);
				// Opens the gate, so the worker thread ends instead of waiting forever.
				gate.Set();
			}
		}

		// Directories and files get last write and last access times of their own, so swapped fields show.
		static string[] ExportLines(MainForm form, string csv)
		{
			foreach (string directory in Field<ArrayList>(form, "directories"))
			{
				// Each kind and each field gets its own date, so a swapped or missing column
				// changes the expected line.
				Directory.SetLastWriteTime(directory, new DateTime(2001, 1, 1));
				Directory.SetLastAccessTime(directory, new DateTime(2002, 2, 2));
			}
			foreach (string file in Field<ArrayList>(form, "files"))
			{
				File.SetLastWriteTime(file, new DateTime(2003, 3, 3));
				File.SetLastAccessTime(file, new DateTime(2004, 4, 4));
			}
			Field<SaveFileDialog>(form, "saveFileDialog").FileName = csv;
			// The export body runs on the test thread with no argument.
			Call(form, "backgroundWorkerExport_DoWork");
			// Read with Encoding.Default, the encoding in which the German attribute names are
			// expected to come back intact.
			return File.ReadAllLines(csv, System.Text.Encoding.Default);
		}

		[Fact]
		public void ExportWritesALinePerDirectoryAndFileWithTheTickedFields()
		{
			string root = BuildTree();
			string csv = Path.Combine(folder, "export.csv");
			string b = Path.Combine(root, "sub", "b.txt");
			using (MainForm form = Open())
			{
				Scan(form, root);
				string[] lines = ExportLines(form, csv);
				// Three directory lines and three file lines.
				Assert.Equal(6, lines.Length);
				// Directory lines come first, as path;creation;write;access; file lines add the
				// attributes and the length, which is 5 for "hello".
				Assert.Contains(root + ";" + Directory.GetCreationTime(root) + ";" + new DateTime(2001, 1, 1) + ";" + new DateTime(2002, 2, 2), lines.Take(3));
				Assert.Contains(b + ";" + File.GetCreationTime(b) + ";" + new DateTime(2003, 3, 3) + ";" + new DateTime(2004, 4, 4) + ";ReadOnly;5", lines.Skip(3));

				// The export tick reports the file that was written.
				Call(form, "timerExport_Tick");
				Assert.Equal("Export to file <" + csv + "> completed", Field<ToolStripLabel>(form, "toolStripLabel").Text);

				// Unticking drops only these columns: directory write time, file creation time and
				// file attributes.
				Field<CheckBox>(form, "checkBoxDirWrite").Checked = false;
				Field<CheckBox>(form, "checkBoxFileCreation").Checked = false;
				Field<CheckBox>(form, "checkBoxFileAttributes").Checked = false;
				lines = ExportLines(form, csv);
				Assert.Contains(root + ";" + Directory.GetCreationTime(root) + ";" + new DateTime(2002, 2, 2), lines.Take(3));
				Assert.Contains(b + ";" + new DateTime(2003, 3, 3) + ";" + new DateTime(2004, 4, 4) + ";5", lines.Skip(3));

				// With directories unticked, only the three file lines remain.
				Field<CheckBox>(form, "checkBoxDirectories").Checked = false;
				lines = ExportLines(form, csv);
				Assert.Equal(3, lines.Length);
				Assert.Contains(b + ";" + new DateTime(2003, 3, 3) + ";" + new DateTime(2004, 4, 4) + ";5", lines);
			}
		}

		[Fact]
		public void ExportInGermanNamesTheAttributesInGerman()
		{
			// A German settings file, so attribute names come out in German.
			File.WriteAllBytes("file logger.set", new byte[] { 0 });
			string root = BuildTree();
			using (MainForm form = Open())
			{
				Scan(form, root);
				string[] lines = ExportLines(form, Path.Combine(folder, "export.csv"));
				// ReadOnly becomes Schreibgeschützt, and the hidden empty file shows Versteckt
				// with length 0.
				Assert.EndsWith(";Schreibgeschützt;5", lines.Single(line => line.StartsWith(Path.Combine(root, "sub", "b.txt"))));
				Assert.EndsWith(";Versteckt;0", lines.Single(line => line.StartsWith(Path.Combine(root, "sub", "deeper", ".c.txt"))));
			}
		}

		// Tools > Export > to CSV after its save dialog: the export worker, its timer ticking.
		static string ShownExportMessage(MainForm form, string csv)
		{
			// Sets the file the export writes to, in place of the user's choice in the save
			// dialog.
			Field<SaveFileDialog>(form, "saveFileDialog").FileName = csv;
			Timer timerExport = Field<Timer>(form, "timerExport");
			return ShownMessage(form, () =>
			{
				// The loop pumps messages so that the form's export tick can run and show its
				// message box, and it stops once that tick turns timerExport off.
				timerExport.Enabled = true;
				Field<BackgroundWorker>(form, "backgroundWorkerExport").RunWorkerAsync();
				while (timerExport.Enabled)
					Application.DoEvents();
			});
		}

		[Fact]
		public void ExportShowsWhyNothingWasWritten()
		{
			string csv = Path.Combine(folder, "export.csv");
			string root = BuildTree();
			using (MainForm form = Open())
			{
				Scan(form, root);
				Field<CheckBox>(form, "checkBoxDirectories").Checked = false;
				Field<CheckBox>(form, "checkBoxFiles").Checked = false;
				// With neither directories nor files ticked, the menu handler refuses before any
				// save dialog opens and writes nothing.
				Assert.Equal("File Logger|No information selected to export!", ShownMessage(form, "nachCSVToolStripMenuItem_Click"));
				Assert.False(File.Exists(csv));

				Field<CheckBox>(form, "checkBoxFiles").Checked = true;
				// For a folder that does not exist, the message adds the system error after a
				// blank line, and the status label shows the short form.
				Assert.StartsWith("File Logger|Error writing file\r\n\r\nCould not find a part of the path", ShownExportMessage(form, Path.Combine(folder, "missing", "export.csv")));
				Assert.Equal("Error writing file", Field<ToolStripLabel>(form, "toolStripLabel").Text);

				// a.txt was scanned but is now gone, so the export fails when it reads that file.
				File.Delete(Path.Combine(root, "a.txt"));
				// Cleared, so the next assert shows that the label is set again.
				Field<ToolStripLabel>(form, "toolStripLabel").Text = "";
				Assert.StartsWith("File Logger|Error writing file\r\n\r\nCould not find file", ShownExportMessage(form, csv));
				Assert.Equal("Error writing file", Field<ToolStripLabel>(form, "toolStripLabel").Text);
				// A failed export leaves no partial CSV behind.
				Assert.False(File.Exists(csv));
			}
		}

		[Fact]
		public void AboutShowsNameVersionDateAndCopyright()
		{
			using (MainForm form = Open())
				Assert.Equal("Info über...|File Logger\r\n\t1.0.0 (08.04.2008)\r\n\r\n(C) Copyright by utility-site.example 2008\r\n\t",
					ShownMessage(form, "infoToolStripMenuItem_Click"));
		}

		[Fact]
		public void ReleaseNotesShowTheNotesAndCloseBackToTheMainPanel()
		{
			using (MainForm form = Open())
			{
				Call(form, "releaseNotesToolStripMenuItem_Click");
				Assert.True(Field<Panel>(form, "panelReleaseNotes").Visible);
				// The English release notes are shown, because no settings file exists.
				Assert.Equal(Constants.RELEASE_NOTES_ENGLISH, Field<TextBox>(form, "textBoxReleaseNotes").Lines);

				Call(form, "buttonCloseReleaseNotes_Click");
				// Closing hides the notes and shows the main panel again.
				Assert.True(Field<Panel>(form, "panelMain").Visible);
				Assert.False(Field<Panel>(form, "panelReleaseNotes").Visible);
			}
		}
	}
}
