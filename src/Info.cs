/*
 * Shows an about dialog with the program version, a license text, web and mail links, and buttons
 * that start a software or data update. The buttons are enabled from the update manager's
 * singleton state, and its UpdateInfo event keeps them current while the dialog is open. During an
 * update, progress events rewrite a button's caption, based on the translated caption captured in
 * InfoLoad. The owner must set MainForm before either update button is clicked, because both
 * handlers save its data first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using HistoryDrawing;

namespace HistoryExplorer
{
	public partial class Info : Form
	{

		public Info()
		{
			ScaleHelper sh = new ScaleHelper(this);
			// Only while InitializeComponent runs is the scale helper told about each control
			// added, so rescale then adjusts exactly the designer's controls.
			ControlAdded += sh.controlAdded;
			InitializeComponent();
			ControlAdded -= sh.controlAdded;
			sh.rescale();


			version.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, 0);
			labelVersion.Font = new Font("Microsoft Sans Serif", 12, FontStyle.Bold, GraphicsUnit.Point, 0);

			version.Text = HistoryUtils.Config.Instance.Version.ToString();
			updateData.Enabled = HistoryExplorerUpdate.UpdateManager.Instance.updatesAvailable(HistoryExplorerUpdate.DataUpdater.UpdaterType);
			updateSoftware.Enabled = HistoryExplorerUpdate.UpdateManager.Instance.updatesAvailable(HistoryExplorerUpdate.SoftwareUpdater.UpdaterType);
			HistoryExplorerUpdate.UpdateManager.Instance.UpdateInfo += UpdateManager_Instance_UpdateInfo;
			// If neither update is known yet, a new check is started, and UpdateInfo enables the
			// buttons later.
			if (!updateData.Enabled && !updateSoftware.Enabled)
			{
				HistoryExplorerUpdate.UpdateManager.Instance.recheckForUpdate();
			}
		}

		
		/// <summary>
		/// Each of these is empty until InfoLoad stores the translated button captions that the
		/// progress handlers build on.
		/// </summary>
		string swUpdTxt = "";
		string dataUpdTxt = "";

		public MainForm MainForm { get; set; }

		void UpdateManager_Instance_UpdateInfo(HistoryExplorerUpdate.UpdateManager upman)
		{
			updateData.Enabled = HistoryExplorerUpdate.UpdateManager.Instance.updatesAvailable(HistoryExplorerUpdate.DataUpdater.UpdaterType);
			updateSoftware.Enabled = HistoryExplorerUpdate.UpdateManager.Instance.updatesAvailable(HistoryExplorerUpdate.SoftwareUpdater.UpdaterType);
		}
		
		private void OKClick(object sender, EventArgs e)
		{
			Close();
		}

		private void LinkLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HistoryUtils.Shell.open("https://www.product-site.example");
		}

		private void MailLabelLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			HistoryUtils.Shell.open("mailto://info@product-site.example");
		}

		private void InfoFormClosing(object sender, FormClosingEventArgs e)
		{
			// This removes the handler so the update manager singleton no longer calls into a
			// closed form.
			HistoryExplorerUpdate.UpdateManager.Instance.UpdateInfo -= UpdateManager_Instance_UpdateInfo;
		}

		private void UpdateSoftwareClick(object sender, EventArgs e)
		{
			try
			{
				// Unix, macOS and Wine get a manual-update message, and the finally block's
				// removal of a handler that was never added does nothing.
				if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX || HistoryUtils.Config.Instance.RunsOnWine)
				{
					MessageBox.Show(HistoryUtils.Config.Instance.Translator.translate("ManualUpdate", "Automatisches Update wird nicht unterstützt. Bitte laden Sie die Software herunter und installieren Sie sie manuel."));
					return;
				}
				MainForm.saveData();
				HistoryExplorerUpdate.UpdateManager.Instance.UpdateProgressInfo += updateProgressInfo_Software;
				HistoryExplorerUpdate.UpdateManager.Instance.update(HistoryExplorerUpdate.SoftwareUpdater.UpdaterType);
			} finally
			{
				HistoryExplorerUpdate.UpdateManager.Instance.UpdateProgressInfo -= updateProgressInfo_Software;
			}
		}

		void updateProgressInfo_Software(HistoryExplorerUpdate.UpdateManager upman)
		{
			updateSoftware.Text = swUpdTxt + " (" + upman.DownloadFileProgressPercent + "%)";
			// Update repaints the button at once instead of waiting for the message loop.
			updateSoftware.Update();
		}

		private void UpdateDataClick(object sender, EventArgs e)
		{
			MainForm.saveData();

			try
			{
				HistoryExplorerUpdate.UpdateManager.Instance.UpdateProgressInfo += updateProgressInfo_Data;
				HistoryExplorerUpdate.UpdateManager.Instance.update(HistoryExplorerUpdate.DataUpdater.UpdaterType);
			} finally
			{
				HistoryExplorerUpdate.UpdateManager.Instance.UpdateProgressInfo -= updateProgressInfo_Data;
			}
			// Unless update throws, the process is always ended after a data update, whatever the
			// update did.
			MessageBox.Show(HistoryUtils.Config.Instance.Translator.translate("UpdateTerminate", "Der HistoryExplorer wird zur Aktualisierung beendet. Bitte starten Sie ihn neu."));
			HistoryExplorerUpdate.UpdateManager.terminateProcess();
		}

		void updateProgressInfo_Data(HistoryExplorerUpdate.UpdateManager upman)
		{
			// With 2 of 5 files at 40%, this shows "Daten Aktualisieren (2/5: 40%)".
			updateData.Text = dataUpdTxt + " (" + upman.DownloadFileCurrent + "/" + upman.DownloadFileCount + ": " + upman.DownloadFileProgressPercent + "%)";
			updateData.Update();
		}

		void InfoLoad(object sender, EventArgs e)
		{
			UITranslator uit = new UITranslator();
			uit.doNotTranslate(version);
			uit.doNotTranslate(textBoxLicense);
			// The version number and license text are left untranslated.
			uit.translateForm(this);

			try
			{
				String folder = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
				folder = System.IO.Path.Combine(folder, "license.rtf");
				// license.rtf is read from the executing assembly's folder, and any failure
				// replaces the text with an error message.
				textBoxLicense.LoadFile(folder);
			} catch (Exception)
			{
				textBoxLicense.Text = "Error reading license";
			}

			swUpdTxt = updateSoftware.Text;
			dataUpdTxt = updateData.Text;
		}
	}
}
