using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace ClientApi.Online
{
	/// <summary>
	/// Properties to consider when performing an online backup
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("203DA763-D6F0-49a5-90E1-839D8EEDE01C")]
	public class OnlineBackupProperties: IOnlineBackupProperties
	{
        /// <summary>
        /// Settings holder; fields keep default values until set, so the email report is off and
        /// the filter state is its first enum value.
        /// </summary>
        ConnectionSpeed connectionSpeed;
        /// <summary>
        /// Speed of the current Internet connection.
        /// </summary>
        public ConnectionSpeed ConnectionSpeed
        {
            get
            {
                return connectionSpeed;
            }
            set 
            {
                connectionSpeed = value;
            }
        }

        /// <summary>
        /// Used only when SendEmailReport is true.
        /// </summary>
        string reportsEmailAddress;
        /// <summary>
        /// Email address to which to send results of the operation
        /// </summary>
        public string ReportsEmailAddress
        {
            get 
            {
                return reportsEmailAddress;
            }
            set 
            {
                reportsEmailAddress = value;
            }
        }

        bool sendEmailReport;
        /// <summary>
        /// Indicates whether to email the results of the operation
        /// </summary>
        public bool SendEmailReport
        {
            get 
            {
                return sendEmailReport;
            }
            set 
            {
                sendEmailReport = value;
            }
        }

        /// <summary>
        /// With fssNone the extension list is ignored even when set.
        /// </summary>
        FileTypeFilterState fileTypeFilterState;
        /// <summary>
        /// What to do if FileTypeFilterExtensions was specified
        /// </summary>
        /// <remarks>
        /// <list type="bullet">
        /// <listheader>
        /// 	<description>Possible values are </description>
        /// </listheader>
        /// <item>
        /// 	
        /// 	<description><b>FileTypeFilterState.fssNone</b> - FileTypeFilterExtensions will not be used</description>
        /// </item>
        /// 
        /// <item>
        /// <description><b>FileTypeFilterState.fssExculde</b> - use FileTypeFilterExtensions to exclude file backups. Everything will be backed up except for file exntesions specified with FileTypeFilterExtensions</description>
        /// </item>
        /// 
        /// <item>
        /// <description><b>FileTypeFilterState.fssInclude</b> - use FileTypeFilterExtensions to include file backups. Only file extensions specified with FileTypeFilterExtensions will be backed up</description>
        /// </item>
        /// </list>
        /// </remarks>
        public FileTypeFilterState FileTypeFilterState
        {
            get 
            {
                return fileTypeFilterState;
            }
            set 
            {
                fileTypeFilterState = value;
            }
        }

        /// <summary>
        /// Comma-separated, for example ".txt,.doc,.xls" gives three extensions; the string is
        /// passed through unchanged here.
        /// </summary>
        string fileTypeFilterExtensions;
        /// <summary>
        /// use FileTypeFilterExtensions to include or exclude file backups depending upon FileTypeFilterState. To specify multiple file extensions, use a comma as a delimiter. Example: .txt,.doc,.xls
        /// </summary>
        public string FileTypeFilterExtensions
        {
            get 
            {
                return fileTypeFilterExtensions;
            }
            set 
            {
                fileTypeFilterExtensions = value;
            }
        }
	}
}
