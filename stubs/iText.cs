// Stand-in for the iText 7 API, which no package registry serves here.
// Only the members that wInPTV calls (the PDF exports in EpgDialog and SearchDialog, and the page
// event handlers in iTextHeaderFooterEventHandler). The PDF itself is written by PdfPig: text in
// the standard-14 fonts, tables laid out row by row over A4 portrait pages with 36pt margins.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts;
using UglyToad.PdfPig.Fonts.Encodings;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace iText.Kernel.Pdf
{
    using iText.Kernel.Events;
    using iText.Kernel.Font;
    using iText.Kernel.Geom;

    public class PdfWriter
    {
        internal readonly string path;

        /// <summary>
        /// Only keeps the path; the file is written when the document is closed.
        /// </summary>
        public PdfWriter(string filename)
        {
            path = filename;
        }
    }

    public class PdfDocument
    {
        private readonly PdfWriter writer;
        private readonly PdfDocumentBuilder builder = new PdfDocumentBuilder();
        private readonly List<PdfPage> pages = new List<PdfPage>();
        private readonly Dictionary<string, List<IEventHandler>> handlers = new Dictionary<string, List<IEventHandler>>();
        private readonly Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont> fonts = new Dictionary<Standard14Font, PdfDocumentBuilder.AddedFont>();
        /// <summary>
        /// Glyph advance per font and character at a size of 1pt; negative when the font cannot
        /// show the character.
        /// </summary>
        private readonly Dictionary<Standard14Font, Dictionary<char, double>> widths = new Dictionary<Standard14Font, Dictionary<char, double>>();

        public PdfDocument(PdfWriter writer)
        {
            this.writer = writer;
        }

        public void AddEventHandler(string type, IEventHandler handler)
        {
            if (!handlers.TryGetValue(type, out List<IEventHandler> list))
            {
                list = new List<IEventHandler>();
                handlers[type] = list;
            }

            list.Add(handler);
        }

        public int GetPageNumber(PdfPage page)
        {
            return pages.IndexOf(page) + 1;
        }

        /// <summary>
        /// Finishes the last page (END_PAGE), then starts a new A4 page (START_PAGE).
        /// </summary>
        internal PdfPage AddNewPage()
        {
            if (pages.Count > 0)
                Fire(PdfDocumentEvent.END_PAGE, pages[pages.Count - 1]);

            PdfPage page = new PdfPage(builder.AddPage(PageSize.A4));
            pages.Add(page);
            Fire(PdfDocumentEvent.START_PAGE, page);
            return page;
        }

        /// <summary>
        /// Finishes the last page and writes the file. A document with no content still gets one
        /// page, so the file is always a valid PDF.
        /// </summary>
        internal void Close()
        {
            if (pages.Count == 0)
                AddNewPage();

            Fire(PdfDocumentEvent.END_PAGE, pages[pages.Count - 1]);
            File.WriteAllBytes(writer.path, builder.Build());
        }

        internal PdfDocumentBuilder.AddedFont GetFont(PdfFont font)
        {
            if (!fonts.TryGetValue(font.standard14, out PdfDocumentBuilder.AddedFont added))
            {
                added = builder.AddStandard14Font(font.standard14);
                fonts[font.standard14] = added;
            }

            return added;
        }

        /// <summary>
        /// The advance of one character at 1pt, or a negative value when the font has no glyph
        /// for it. Needs a page, since PdfPig measures text through a page builder.
        /// </summary>
        internal double GetCharWidth(PdfFont font, char c)
        {
            if (!widths.TryGetValue(font.standard14, out Dictionary<char, double> fontWidths))
            {
                fontWidths = new Dictionary<char, double>();
                widths[font.standard14] = fontWidths;
            }

            if (!fontWidths.TryGetValue(c, out double width))
            {
                // PdfPig writes U+0080 to U+00FF as the same codes in StandardEncoding, which
                // name other glyphs for most of them (U+00E9, e acute, would print as O slash).
                // Only those where both name the same glyph are kept.
                if (c >= 0x80 && c <= 0xFF && StandardEncoding.Instance.GetName(c) != GlyphList.AdobeGlyphList.UnicodeCodePointToName(c))
                {
                    width = -1;
                }
                else
                {
                    try
                    {
                        var letters = pages[pages.Count - 1].builder.MeasureText(c.ToString(), 1, new PdfPoint(0, 0), GetFont(font));
                        width = letters.Count == 1 ? letters[0].EndBaseLine.X : -1;
                    }
                    catch (InvalidOperationException)
                    {
                        // PdfPig's standard-14 fonts only hold the characters of their encoding.
                        width = -1;
                    }
                    catch (ArgumentException)
                    {
                        width = -1;
                    }
                }

                fontWidths[c] = width;
            }

            return width;
        }

        private void Fire(string type, PdfPage page)
        {
            if (!handlers.TryGetValue(type, out List<IEventHandler> list))
                return;

            foreach (IEventHandler handler in list)
                handler.HandleEvent(new PdfDocumentEvent(this, page));
        }
    }

    public class PdfPage
    {
        internal readonly PdfPageBuilder builder;

        internal PdfPage(PdfPageBuilder builder)
        {
            this.builder = builder;
        }

        public Rectangle GetPageSize()
        {
            return new Rectangle(0, 0, (float)builder.PageSize.Width, (float)builder.PageSize.Height);
        }
    }

    /// <summary>
    /// iText keeps this type in iText.Kernel.Events; it sits here because the callers import only
    /// iText.Kernel.Pdf.
    /// </summary>
    public class PdfDocumentEvent : Event
    {
        public const string START_PAGE = "StartPdfPage";
        public const string END_PAGE = "EndPdfPage";

        private readonly PdfDocument document;
        private readonly PdfPage page;

        internal PdfDocumentEvent(PdfDocument document, PdfPage page)
        {
            this.document = document;
            this.page = page;
        }

        public PdfDocument GetDocument()
        {
            return document;
        }

        public PdfPage GetPage()
        {
            return page;
        }
    }
}

namespace iText.Kernel.Pdf.Canvas
{
    public class PdfCanvas
    {
        private readonly PdfPageBuilder page;
        private PdfRectangle? path;

        public PdfCanvas(PdfPage page)
        {
            this.page = page.builder;
        }

        /// <summary>
        /// Starts a rectangle path; nothing is drawn until Stroke.
        /// </summary>
        public PdfCanvas Rectangle(double x, double y, double width, double height)
        {
            path = new PdfRectangle(x, y, x + width, y + height);
            return this;
        }

        public PdfCanvas Stroke()
        {
            if (path.HasValue)
            {
                PdfRectangle r = path.Value;
                page.DrawRectangle(r.BottomLeft, r.Width, r.Height, 1, false);
                path = null;
            }

            return this;
        }
    }
}

namespace iText.Kernel.Events
{
    public class Event
    {
        protected Event()
        {
        }
    }

    public interface IEventHandler
    {
        void HandleEvent(Event @event);
    }
}

namespace iText.Kernel.Font
{
    public class PdfFont
    {
        internal readonly Standard14Font standard14;

        internal PdfFont(Standard14Font standard14)
        {
            this.standard14 = standard14;
        }
    }

    public static class PdfFontFactory
    {
        /// <summary>
        /// Only the two standard fonts wInPTV asks for, "Courier" and "Courier-Bold".
        /// </summary>
        public static PdfFont CreateFont(string fontProgram)
        {
            switch (fontProgram)
            {
                case "Courier":
                    return new PdfFont(Standard14Font.Courier);
                case "Courier-Bold":
                    return new PdfFont(Standard14Font.CourierBold);
                default:
                    throw new ArgumentException("Font not served by this iText stand-in: " + fontProgram, nameof(fontProgram));
            }
        }
    }
}

namespace iText.Kernel.Geom
{
    public class Rectangle
    {
        private readonly float x;
        private readonly float y;
        private readonly float width;
        private readonly float height;

        public Rectangle(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float GetLeft()
        {
            return x;
        }

        public float GetBottom()
        {
            return y;
        }

        public float GetWidth()
        {
            return width;
        }

        public float GetHeight()
        {
            return height;
        }
    }
}

namespace iText.Layout.Properties
{
    public enum TextAlignment
    {
        LEFT,
        CENTER
    }
}

namespace iText.Layout.Element
{
    using iText.Kernel.Font;
    using iText.Layout.Properties;

    public class Paragraph
    {
        internal readonly string text;
        internal PdfFont font;
        internal float fontSize = 12f;
        internal TextAlignment? alignment;
        internal bool underline;

        public Paragraph(string text)
        {
            this.text = text ?? "";
        }

        public Paragraph SetTextAlignment(TextAlignment alignment)
        {
            this.alignment = alignment;
            return this;
        }

        public Paragraph SetFontSize(float fontSize)
        {
            this.fontSize = fontSize;
            return this;
        }

        public Paragraph SetUnderline()
        {
            underline = true;
            return this;
        }

        public Paragraph SetFont(PdfFont font)
        {
            this.font = font;
            return this;
        }
    }

    public class Cell
    {
        internal readonly List<Paragraph> content = new List<Paragraph>();
        internal float padding = 2f;
        internal TextAlignment? alignment;

        public Cell SetPadding(float padding)
        {
            this.padding = padding;
            return this;
        }

        /// <summary>
        /// The alignment of the cell's paragraphs that set none themselves.
        /// </summary>
        public Cell SetTextAlignment(TextAlignment alignment)
        {
            this.alignment = alignment;
            return this;
        }

        public Cell Add(Paragraph element)
        {
            content.Add(element);
            return this;
        }
    }

    public class Table
    {
        internal readonly float[] columnWidths;
        internal readonly List<Cell> cells = new List<Cell>();

        /// <summary>
        /// The widths are proportions: the columns are scaled to fill the page's usable width.
        /// Cells fill the table left to right, a new row after every widths.Length cells.
        /// </summary>
        public Table(float[] pointColumnWidths)
        {
            columnWidths = pointColumnWidths;
        }

        public Table AddCell(Cell cell)
        {
            cells.Add(cell);
            return this;
        }
    }
}

namespace iText.Layout
{
    using iText.Kernel.Font;
    using iText.Kernel.Pdf;
    using iText.Layout.Element;
    using iText.Layout.Properties;

    /// <summary>
    /// Lays content out as it is added: paragraphs and table rows go down the page, and a new
    /// page is started when the next line or row does not fit above the bottom margin.
    /// </summary>
    public class Document
    {
        private const float margin = 36f;
        private const float paragraphMargin = 4f;
        private const float cellBorder = 0.5f;
        // Line height as a multiple of the font size, and the baseline's depth below a line's top.
        private const float leading = 1.35f;
        private const float ascent = 1.05f;

        private static readonly PdfFont defaultFont = new PdfFont(Standard14Font.Helvetica);

        private readonly PdfDocument pdf;
        private PdfPage page;
        private float pageWidth;
        private float top;
        private bool pageEmpty;

        public Document(PdfDocument pdfDoc)
        {
            pdf = pdfDoc;
        }

        public float GetBottomMargin()
        {
            return margin;
        }

        public Document Add(Paragraph element)
        {
            EnsurePage();
            float width = pageWidth - 2 * margin;
            float lineHeight = element.fontSize * leading;

            top -= paragraphMargin;
            foreach (string line in Wrap(element, width))
            {
                if (top - lineHeight < margin && !pageEmpty)
                    NewPage();

                DrawLine(element, line, element.alignment ?? TextAlignment.LEFT, margin, width, top - element.fontSize * ascent);
                top -= lineHeight;
                pageEmpty = false;
            }

            top -= paragraphMargin;
            return this;
        }

        public Document Add(Table table)
        {
            EnsurePage();
            int columns = table.columnWidths.Length;
            float total = table.columnWidths.Sum();
            float[] widths = table.columnWidths.Select(w => w / total * (pageWidth - 2 * margin)).ToArray();

            for (int first = 0; first < table.cells.Count; first += columns)
            {
                List<Cell> row = table.cells.Skip(first).Take(columns).ToList();

                // Wrap every cell to its column first, so the row's height is known before it is
                // placed.
                var wrapped = new List<List<string>[]>();
                float rowHeight = 0;
                for (int i = 0; i < row.Count; i++)
                {
                    Cell cell = row[i];
                    float inner = widths[i] - 2 * cell.padding;
                    List<string>[] lines = cell.content.Select(p => Wrap(p, inner)).ToArray();
                    float height = 2 * cell.padding;
                    for (int j = 0; j < lines.Length; j++)
                        height += lines[j].Count * cell.content[j].fontSize * leading;

                    wrapped.Add(lines);
                    rowHeight = Math.Max(rowHeight, height);
                }

                if (top - rowHeight < margin && !pageEmpty)
                    NewPage();

                float x = margin;
                for (int i = 0; i < row.Count; i++)
                {
                    Cell cell = row[i];
                    page.builder.DrawRectangle(new PdfPoint(x, top - rowHeight), widths[i], rowHeight, cellBorder, false);

                    float lineTop = top - cell.padding;
                    for (int j = 0; j < cell.content.Count; j++)
                    {
                        Paragraph p = cell.content[j];
                        TextAlignment alignment = p.alignment ?? cell.alignment ?? TextAlignment.LEFT;
                        foreach (string line in wrapped[i][j])
                        {
                            DrawLine(p, line, alignment, x + cell.padding, widths[i] - 2 * cell.padding, lineTop - p.fontSize * ascent);
                            lineTop -= p.fontSize * leading;
                        }
                    }

                    x += widths[i];
                }

                top -= rowHeight;
                pageEmpty = false;
            }

            return this;
        }

        /// <summary>
        /// Draws one line of text on the current page, with its baseline at y. x is the left end,
        /// the middle or the right end of the text, as textAlign says.
        /// </summary>
        public Document ShowTextAligned(Paragraph p, float x, float y, TextAlignment textAlign)
        {
            EnsurePage();
            string text = Encodable(p, p.text);
            float width = TextWidth(p, text);
            float left = textAlign == TextAlignment.CENTER ? x - width / 2 : x;
            DrawLine(p, text, TextAlignment.LEFT, left, width, y);
            return this;
        }

        /// <summary>
        /// Finishes the last page and writes the file through PdfPig.
        /// </summary>
        public void Close()
        {
            pdf.Close();
        }

        private void EnsurePage()
        {
            if (page == null)
                NewPage();
        }

        private void NewPage()
        {
            page = pdf.AddNewPage();
            pageWidth = page.GetPageSize().GetWidth();
            top = page.GetPageSize().GetHeight() - margin;
            pageEmpty = true;
        }

        private PdfFont FontOf(Paragraph p)
        {
            return p.font ?? defaultFont;
        }

        private void DrawLine(Paragraph p, string line, TextAlignment alignment, float left, float width, float baseline)
        {
            float lineWidth = TextWidth(p, line);
            if (alignment == TextAlignment.CENTER)
                left += (width - lineWidth) / 2;

            if (line.Length > 0)
                page.builder.AddText(line, p.fontSize, new PdfPoint(left, baseline), pdf.GetFont(FontOf(p)));

            if (p.underline && lineWidth > 0)
            {
                float y = baseline - p.fontSize / 8;
                page.builder.DrawLine(new PdfPoint(left, y), new PdfPoint(left + lineWidth, y), p.fontSize / 20);
            }
        }

        private float TextWidth(Paragraph p, string text)
        {
            double width = 0;
            foreach (char c in text)
                width += pdf.GetCharWidth(FontOf(p), c);

            return (float)(width * p.fontSize);
        }

        /// <summary>
        /// The text with every character the font cannot show replaced: white space and control
        /// characters by a space, accented letters by their base letter, the rest by '?'.
        /// </summary>
        private string Encodable(Paragraph p, string text)
        {
            PdfFont font = FontOf(p);
            var sb = new StringBuilder(text.Length);
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c) || char.IsControl(c))
                {
                    sb.Append(' ');
                }
                else if (char.IsSurrogate(c))
                {
                    sb.Append('?');
                    if (char.IsHighSurrogate(c) && i + 1 < text.Length && char.IsLowSurrogate(text[i + 1]))
                        i++;
                }
                else if (pdf.GetCharWidth(font, c) >= 0)
                {
                    sb.Append(c);
                }
                else
                {
                    char b = c.ToString().Normalize(NormalizationForm.FormD)[0];
                    sb.Append(b != c && pdf.GetCharWidth(font, b) >= 0 ? b : '?');
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Breaks the text into lines no wider than width: at spaces where it can, and inside a
        /// word that is wider than the whole line. Always at least one line, empty for no text.
        /// </summary>
        private List<string> Wrap(Paragraph p, float width)
        {
            var lines = new List<string>();
            string line = "";
            foreach (string word in Encodable(p, p.text).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string candidate = line.Length == 0 ? word : line + " " + word;
                if (TextWidth(p, candidate) <= width)
                {
                    line = candidate;
                    continue;
                }

                if (line.Length > 0)
                    lines.Add(line);

                // A word too wide for a line of its own is cut into pieces that fit, each at least
                // one character long.
                line = "";
                foreach (char c in word)
                {
                    if (line.Length > 0 && TextWidth(p, line + c) > width)
                    {
                        lines.Add(line);
                        line = "";
                    }

                    line += c;
                }
            }

            lines.Add(line);
            return lines;
        }
    }
}
