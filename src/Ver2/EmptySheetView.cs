/*
 * Hosts a grid filled from the given Nesting in a fixed tool window, with the title taken from the
 * language manager.
 */
using System.Windows.Forms;
using emcam2;

namespace GridCtrlDev.Ver2
{
    public partial class EmptySheetView : Form
    {
        public EmptySheetView(Nesting nesting)
        {
            InitializeComponent();
            this.gridSheet1.SetNesting(nesting, false);

            // Must follow InitializeComponent, which sets Text; otherwise the designer's title
            // would overwrite the translation.
            TranslateLanguage();
        }

        /// <summary>
        /// 翻译语言
        /// </summary>
        private void TranslateLanguage()
        {
            Text = LanguageFileOp.LanguageManager.Instance.GetTranslatedText("PublicDataManager.空白板材列表");
        }
    }
}
