using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Velreto.Server;

namespace patchsupport
{
    /// <summary>
    /// AppStart's PATCHLAUNCHER mode: once the running launcher has exited, UpdateLauncher brings
    /// the launcher's files up to the server's patch.
    /// </summary>
    public class PatchApplication
    {
        /// <summary>
        /// HostName is the server address (as given to MainApp). The server's launcher patch
        /// lists the files with their hashes; every file whose local copy differs is downloaded by
        /// frmFileDownload in launcher mode (Mode 1), which ends by asking for a restart.
        /// </summary>
        public void UpdateLauncher(string HostName)
        {
            FilePatching objFilePatching = new FilePatching();
            objFilePatching.Url = HostName + "/6nwebservice/filepatching.asmx";
            DataSet dsPatch = objFilePatching.GetLauncherPatch();

            Hashtable htFiles = new Hashtable();
            long lngOverallFileUnits = 0;
            foreach (DataRow drFile in dsPatch.Tables["PatchFile"].Rows)
            {
                PatchFile objFile = new PatchFile(drFile, AppDomain.CurrentDomain.BaseDirectory);
                if (!objFile.IsCurrent)
                {
                    htFiles[objFile.LocalFile] = objFile;
                    lngOverallFileUnits += objFile.FileUnits;
                }
            }

            frmFileDownload frmDownload = new frmFileDownload();
            frmDownload.Initialize(htFiles, lngOverallFileUnits, HostName, dsPatch, 1);
            Application.Run(frmDownload);
        }
    }
}
