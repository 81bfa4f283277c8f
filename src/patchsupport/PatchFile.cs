using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;

namespace patchsupport
{
    /// <summary>
    /// One file of a patch (a row of the server's PatchFile table): where it is on the server
    /// (ServerFile) and here (LocalFile), its kind (FileType 1 may come from the local patch
    /// servers and must match its hash), size, hash (MD5 as "AA-BB-..") and the progress units
    /// its download counts for (ten parts, so a multiple of ten).
    /// </summary>
    public class PatchFile
    {
        public string ServerFile;
        public string LocalFile;
        public int FileType;
        public long FileSize;
        public string FileHash;
        public long FileUnits;

        public PatchFile(DataRow drFile, string pstrBaseDirectory)
        {
            ServerFile = Convert.ToString(drFile["ServerFile"]);
            LocalFile = Path.Combine(pstrBaseDirectory, Convert.ToString(drFile["LocalFile"]).Replace('\\', Path.DirectorySeparatorChar));
            FileType = Convert.ToInt32(drFile["FileType"]);
            FileSize = Convert.ToInt64(drFile["FileSize"]);
            FileHash = Convert.ToString(drFile["FileHash"]);
            FileUnits = (FileSize / 1024 + 1) * 10;
        }

        /// <summary>True when the local copy exists and has the patch's hash.</summary>
        public bool IsCurrent
        {
            get
            {
                if (!File.Exists(LocalFile)) return false;
                using (HashAlgorithm alg = HashAlgorithm.Create("MD5"))
                {
                    return BitConverter.ToString(alg.ComputeHash(File.ReadAllBytes(LocalFile))) == FileHash;
                }
            }
        }
    }
}
