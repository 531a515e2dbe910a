using iText.Kernel.Events;
using iText.Kernel.Font;
using iText.Kernel.Geom;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Layout;
using iText.Layout.Element;
using iText.Layout.Properties;

namespace wInPTV
{
    /// <summary>
    /// Page event handlers for the PDF exports: a border round each page and a footer with the
    /// page number.
    /// </summary>
    public class iTextHeaderFooterEventHandler
    {
        /// <summary>
        /// Registered for START_PAGE, so the border is drawn before the page's content.
        /// </summary>
        public class PageBorderEventHandler : IEventHandler
        {
            // Inside the 36pt page margin, so the border stays clear of the content and leaves
            // room for the footer below the content.
            private const float inset = 10f;

            public void HandleEvent(Event e)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)e;
                Rectangle pageSize = docEvent.GetPage().GetPageSize();

                new PdfCanvas(docEvent.GetPage())
                    .Rectangle(pageSize.GetLeft() + inset, pageSize.GetBottom() + inset,
                               pageSize.GetWidth() - 2 * inset, pageSize.GetHeight() - 2 * inset)
                    .Stroke();
            }
        }

        /// <summary>
        /// Registered for END_PAGE, so the page is complete and its number known when the footer
        /// is drawn.
        /// </summary>
        public class TextFooterEventHandler : IEventHandler
        {
            private Document doc;
            private string text;
            private PdfFont font = PdfFontFactory.CreateFont("Courier");

            public TextFooterEventHandler(Document doc, string text)
            {
                this.doc = doc;
                this.text = text;
            }

            public void HandleEvent(Event e)
            {
                PdfDocumentEvent docEvent = (PdfDocumentEvent)e;
                PdfPage page = docEvent.GetPage();
                Rectangle pageSize = page.GetPageSize();
                int pageNumber = docEvent.GetDocument().GetPageNumber(page);

                // Centred in the bottom margin, between the content and the page border.
                float x = pageSize.GetLeft() + pageSize.GetWidth() / 2;
                float y = pageSize.GetBottom() + doc.GetBottomMargin() / 2;

                doc.ShowTextAligned(new Paragraph(text + "    Page " + pageNumber).SetFont(font).SetFontSize(8),
                                    x, y, TextAlignment.CENTER);
            }
        }
    }
}
