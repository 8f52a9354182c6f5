/*
 * Lists five job kinds and declares a callback signature that reports only a success flag.
 */
using System.Windows.Forms;

namespace ObsaTra.Formulare
{
    public enum PleaseWaitJob
    {
        UPLOAD_OBSATRA_UPDATE,
        UPLOAD_OBSATRA_FIRMWARE_UPDATE,
        UPLOAD_DATA,
        DOWNLOAD_DATA,
        UPLOAD_FTP_LOG,
    }


    public delegate void ObsatraThreadCallback(bool success);
    
}
