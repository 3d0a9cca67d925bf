using System;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace HistoryExplorer
{
    public class HePrintPreviewDialog : PrintPreviewDialog
    {
        private PrintAction Action { get; set; }

        public HePrintPreviewDialog()
            : base ()
        {
        }
        
        public void init()
        {
            // Document must be assigned before calling this, or it throws.
            Document.BeginPrint+=new PrintEventHandler(Document_BeginPrint);
            Document.EndPrint += new PrintEventHandler(Document_EndPrint);
        }
        private void Document_BeginPrint(Object sender, PrintEventArgs e)
        {
            // Recorded so EndPrint can tell a preview render from a real print. Mono's PrintAction is
            // always PrintToFile, so the preview is told by the document's print controller.
            Action = Document.PrintController.IsPreview ? PrintAction.PrintToPreview : e.PrintAction;
        }
        private void Document_EndPrint(Object sender, PrintEventArgs e)
        {
            // Preview rendering also fires EndPrint, so the window closes only after actual
            // printing.
            if (Action!=PrintAction.PrintToPreview)
            {
                // Handlers are detached first so later prints of the same document don't touch a
                // closed dialog.
                Document.BeginPrint -= new PrintEventHandler(Document_BeginPrint);
                Document.EndPrint -= new PrintEventHandler(Document_EndPrint);
                this.Close();
            }
        }

    }
}
