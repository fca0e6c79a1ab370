using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors.DXErrorProvider;

namespace seDataTransfer.Win.Connectivity
{
    /// <summary>
    /// Holds the handler of the static DXErrorProvider.GetErrorIcon event, so the event keeps
    /// this one object alive instead of every wizard form that subscribes in Init.
    /// </summary>
    public class DelegateCache
    {
        public static readonly DelegateCache Instance = new DelegateCache();

        private readonly Dictionary<ErrorType, Image> icons = new Dictionary<ErrorType, Image>();

        /// <summary>
        /// Gives the information, warning and critical errors a 16x16 system icon, made once per
        /// error type; other types keep the provider's own icon.
        /// </summary>
        public void OnGetErrorIcon(object sender, GetErrorIconEventArgs e)
        {
            Icon icon = e.ErrorType == ErrorType.Critical ? SystemIcons.Error
                : e.ErrorType == ErrorType.Warning ? SystemIcons.Warning
                : e.ErrorType == ErrorType.Information ? SystemIcons.Information
                : null;
            if (icon == null)
            {
                return;
            }

            if (!icons.TryGetValue(e.ErrorType, out Image image))
            {
                image = new Bitmap(icon.ToBitmap(), 16, 16);
                icons[e.ErrorType] = image;
            }
            e.ErrorIcon = image;
        }
    }
}
