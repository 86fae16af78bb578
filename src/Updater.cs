/*
 * Checks a remote update description on a background thread and, when a newer version is offered
 * and accepted, downloads it and replaces the running executable. DoUpdate starts the
 * BackgroundWorker, whose DoWork asks UpdateXml whether the file exists and then parses it. The
 * completion handler compares versions, shows FormUpdateAccept and, on Yes, calls DownloadUpdate.
 * DownloadUpdate shows FormUpdateDownload; after a good download, UpdateApplication launches a
 * hidden cmd.exe that swaps the files once the program has exited. Global.bAktualizacja stays true
 * from the start of a check until its completion handler finishes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Logger
{
    public class Updater
    {
        private MainForm oMainForm;
        public string ApplicationName;
        public string ApplicationID;
        public Assembly ApplicationAssembly;
        public Icon ApplicationIcon;
        public Uri UpdateXmlLocation;
        private BackgroundWorker bgWorker;
        private bool bSilent;



        /// <summary>
        /// The main form serves as owner for the dialogs and supplies their icon; the update source
        /// and identifiers are fixed here.
        /// </summary>
        public Updater(MainForm oMainForm)
        {
            this.oMainForm = oMainForm;
            ApplicationName = "ZallaNo";
            ApplicationID = "ZallaNo";
            ApplicationAssembly = Assembly.GetExecutingAssembly();
            ApplicationIcon = oMainForm.Icon;
            UpdateXmlLocation = new Uri("https://www.shop.example/dokumenty/project.xml");

            //bgWorker
            bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(bgWorker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorker_RunWorkerCompleted);
        }

        /// <summary>
        /// While a check is running, a second call starts nothing, but it still overwrites bSilent,
        /// which the running check reads when it completes.
        /// </summary>
        public void DoUpdate(bool bSilent)
        {
            this.bSilent = bSilent;
            if (!bgWorker.IsBusy)
            {
                Global.bAktualizacja = true;
                bgWorker.RunWorkerAsync(oMainForm);
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no UI. Cancelling here is how a missing update
        /// file is reported to the completion handler.
        /// </summary>
        private void bgWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //check for update
            if (!UpdateXml.ExistsOnServer(UpdateXmlLocation))
            {
                e.Cancel = true;
                return;
            }

            //return update.xml file location
            e.Result = UpdateXml.Parse(UpdateXmlLocation, ApplicationID);
        }

        /// <summary>
        /// Runs after DoWork ends, on the UI thread when the check was started from it, so dialogs
        /// can be shown here. If DoWork threw, reading e.Result rethrows that error, and the catch
        /// below reports it. bSilent hides only the 'no update' and 'no information' messages; the
        /// accept dialog is shown either way.
        /// </summary>
        private void bgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (!e.Cancelled)
                {
                    //retrieve the update data
                    UpdateXml update = (UpdateXml)e.Result;

                    //verify that it isn't null and that it's newer than the current version
                    if ((update != null) && (update.IsNewerThan(ApplicationAssembly.GetName().Version)))
                    {
                        //show the update dialog
                        using FormUpdateAccept dialog = new FormUpdateAccept(ApplicationIcon, update, ApplicationAssembly.GetName().Version);
                        DialogResult result = dialog.ShowDialog(oMainForm);
                        if (result == DialogResult.Yes)
                        {
                            //proceed with the update
                            DownloadUpdate(update);
                        }
                    }
                    else
                    {
                        if (!bSilent)
                            //notify the user that no update is required at this time
                            MessageBox.Show(Tr("Masz już najnowszą wersję!"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else
                {
                    if (!bSilent)
                        MessageBox.Show(Tr("Brak informacji o aktualizacji!"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                if (!bSilent)
                    MessageBox.Show(Tr("Brak informacji o aktualizacji!"), System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                GM.Exception(ex);
            }
            finally
            {
                // Cleared in finally so that the flag is reset whether the check found an update,
                // found none or failed.
                Global.bAktualizacja = false;
            }
        }

        /// <summary>
        /// Only OK leads to replacing the program. Abort means the download was stopped, and any
        /// other result is treated as a failed download.
        /// </summary>
        private void DownloadUpdate(UpdateXml update)
        {
            //show the new dialog
            using FormUpdateDownload download = new FormUpdateDownload(update.Uri, update.MD5, ApplicationIcon);
            DialogResult result = download.ShowDialog(oMainForm);
            if (result == DialogResult.OK)
            {
                string currentPath = ApplicationAssembly.Location;
                // The new file goes next to the current executable, under the name taken from the
                // update description, which may differ from the current name.
                string newPath = Path.GetDirectoryName(currentPath) + "\\" + update.FileName;
                UpdateApplication(download.TempFilePath, currentPath, newPath, update.LaunchArgs);
                // The program exits right after launching the script so that its executable is no
                // longer in use when the script deletes it.
                System.Windows.Forms.Application.Exit();
            }
            else if (result == DialogResult.Abort)
            {
                MessageBox.Show(Tr("Pobieranie aktualizacji zostało przerwane.") + "\n" + Tr("Program nie został zmieniony."),
                                  Tr("Aktualizacja anulowana"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show(Tr("Wystąpił problem podczas pobierania aktualizacji.") + "\n" + Tr("Proszę spróbować ponownie później."),
                                  Tr("Wystąpił błąd"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void UpdateApplication(string tempFilePath, string currentPath, string newPath, string launchArgs)
        {
            // Placeholders: {0} is the running executable to delete, {1} the downloaded temp file,
            // {2} its final path, {3} and {4} the final folder and file name for Start, and {5}
            // the launch arguments. /C makes cmd.exe quit after the chain, and each & runs the
            // next step regardless of the previous step's result.
            string strCmdText = "/C ping localhost -n 4  & Del /F /Q \"{0}\" & ping localhost -n 2  & Move /Y \"{1}\" \"{2}\" & Start \"\" /D \"{3}\" \"{4}\" {5}";

            // The arguments go to cmd.exe, so its command separators and redirections are stripped
            if (launchArgs != null)
            {
                foreach (char c in "&|<>^")
                    launchArgs = launchArgs.Replace(c.ToString(), "");
            }

            // The ping calls give the program time to close before its executable is replaced
            strCmdText = string.Format(strCmdText, currentPath, tempFilePath, newPath, Path.GetDirectoryName(newPath), Path.GetFileName(newPath), launchArgs);

            ProcessStartInfo info = new ProcessStartInfo();
            info.Arguments = strCmdText;
            info.WindowStyle = ProcessWindowStyle.Hidden;
            info.CreateNoWindow = true;
            info.FileName = "cmd.exe";
            // The process is not waited on, and it keeps running after the caller calls
            // Application.Exit.
            Process.Start(info);
        }

        /// <summary>
        /// Shorthand so that messages here are translated from Polish into the current
        /// Translate.eLang.
        /// </summary>
        private string Tr(string sTekst)
        {
            return Translate.Tr(sTekst);
        }

    }
}
