/*
 * Runs programme-guide searches through Epg.SearchEPG and lists one row per result, keeping the
 * searchResult in the row's Tag so the selection, double-click and Stats handlers can read it
 * back. The three checkboxes pass their filter flags into every search. Favorites runs up to ten
 * saved search strings from Settings, each under a khaki banner row, and keeps the rows in
 * insertion order. Selecting a row fills the title box (with parsed ratings) and the description
 * box. Playing, stream stats and the PDF folder all go through the calling form, which must be a
 * wInPTV.
 */
using GroupedListControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using iText.Kernel.Pdf;
using iText.Layout;
using iText.Layout.Properties;
using iText.Layout.Element;
using iText.Kernel.Font;

namespace wInPTV
{
	public class SearchDialog : Form
	{
		private wInPTV mainForm;
		private Settings settings;
		/// <summary>
		/// Last clicked column; 3 (Start Date) makes search() reapply the date comparer after a
		/// refill, and any other value makes it reapply the column sorter.
		/// </summary>
		private int sortColumn = 3;
		private ListViewColumnSorter lvwColumnSorter;
		private ListViewItemComparer lvwDateSorter;
		private System.ComponentModel.IContainer components;
		private Button btnSearch;
		private TextBox txtSearch;
		private Button btnClose;
		private ListView lvResults;
		private RichTextBox rtxtDescription;
		private CheckBox chkNoOld;
		private CheckBox chkOnlyToday;
		private Button btnStats;
		private Button btnFavorites;
		private CheckBox chkIgnore247;
		private RichTextBox rtxTitle;
		private ColumnHeader colEndTime;
		private ColumnHeader colStartTime;
		private ColumnHeader colDate;
		private ColumnHeader colProgName;
		private ColumnHeader colProvider;
		private ColumnHeader colChannel;
		private ColumnHeader colGroup;
		private Button btnPDF;
		private static readonly string pdfFileName = @"\wInPTVSearchResults.pdf";

		public SearchDialog(Form callingForm)
		{
			InitializeComponent();

			// The `as` cast yields null when the caller is not a wInPTV, and the Load, Stats, play
			// and PDF handlers all call through this field.
			mainForm = callingForm as wInPTV;

			// Read once and used only for the favorites; the selection handler builds its own
			// Settings.
			settings = new Settings();

			this.CenterToScreen();
			lvwColumnSorter = new ListViewColumnSorter();
			// Starting on column 0 means the first click on Provider flips to descending, because
			// the click handler sees the same column and toggles the order.
			lvwColumnSorter.SortColumn = 0;
			lvwColumnSorter.Order = SortOrder.Ascending;

			// The date comparer is active from the start, matching the initial sortColumn of 3.
			lvwDateSorter = new ListViewItemComparer(3);
			lvResults.ListViewItemSorter = lvwDateSorter;
		}

		private void search()
		{
			btnStats.Enabled = false;
			btnPDF.Enabled = false;
			rtxTitle.Clear();
			rtxtDescription.Clear();

			lvResults.BeginUpdate();
			// ListView.Clear drops the columns as well as the items, so the same header objects
			// are added back on the next line.
			lvResults.Clear();
			lvResults.Columns.AddRange(new ColumnHeader[] { colProvider, colGroup, colChannel, colDate, colStartTime, colEndTime, colProgName });

			if (!String.IsNullOrEmpty(txtSearch.Text))
			{
				// The emptiness check runs on the untrimmed text, so text made only of spaces
				// still searches, with an empty term.
				List<searchResult> results = Epg.SearchEPG(txtSearch.Text.Trim(), chkNoOld.Checked, chkOnlyToday.Checked, chkIgnore247.Checked);
				if (results.Count == 0)
				{
					MessageBoxEx.Show("No matches found.", "wInPTV Search", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);

					// With no results the loop below adds nothing, and focus goes back to the
					// search box for another try.
					txtSearch.Focus();
				}

				foreach (var item in results)
				{
					var itm = new ListViewItem();
					itm.BackColor = Color.WhiteSmoke;
					itm.Text = item.provider;
					itm.SubItems.Add(item.group);
					itm.SubItems.Add(item.channel);
					itm.SubItems.Add(item.date);
					itm.SubItems.Add(item.start);
					itm.SubItems.Add(item.stop);
					itm.SubItems.Add(item.programName.ReplaceUnicode());

					// The favorites banner rows get no Tag, and the handlers that read Tag treat
					// null as "not a result".
					itm.Tag = item;
					lvResults.Items.AddRange(new ListViewItem[] { itm });
				}
			}

			// The sorter is assigned while updates are suspended, so the user sees only the sorted
			// list.
			if (sortColumn == 3)                                    // if 3 Sort by Date
				lvResults.ListViewItemSorter = lvwDateSorter;
			else                                                    // else sort as specified
				lvResults.ListViewItemSorter = lvwColumnSorter;
			lvResults.EndUpdate();

			if (lvResults.Items.Count > 0)
			{
				lvResults.Focus();
				// Selecting a row raises SelectedIndexChanged, which fills the title and
				// description boxes.
				lvResults.Items[0].Selected = true;
				btnStats.Enabled = true;
				btnPDF.Enabled = true;
			}
		}

		/// <summary>
		/// Appends a banner row and then that term's results without clearing the list. The caller
		/// clears the list, re-adds the columns and wraps the calls in BeginUpdate/EndUpdate.
		/// </summary>
		private void searchFavs(string searchText)
		{
			if (!String.IsNullOrEmpty(searchText))
			{
				// The banner text fills all seven columns so it stays readable whichever columns
				// are visible. Its Tag stays null.
				var itm = new ListViewItem();
				itm.BackColor = Color.Khaki;
				itm.Text = "***** " + searchText + " *****";
				itm.SubItems.Add("***** " + searchText + " *****");
				itm.SubItems.Add("***** " + searchText + " *****");
				itm.SubItems.Add("***** " + searchText + " *****");
				itm.SubItems.Add("***** " + searchText + " *****");
				itm.SubItems.Add("***** " + searchText + " *****");
				itm.SubItems.Add("***** " + searchText + " *****");
				lvResults.Items.AddRange(new ListViewItem[] { itm });

				// A favorite with no matches leaves only its banner row.
				List<searchResult> results = Epg.SearchEPG(searchText.Trim(), chkNoOld.Checked, chkOnlyToday.Checked, chkIgnore247.Checked);
				if (results.Count > 0)
				{
					foreach (var item in results)
					{
						var itm2 = new ListViewItem();
						itm2.BackColor = Color.WhiteSmoke;
						itm2.Text = item.provider;
						itm2.SubItems.Add(item.group);
						itm2.SubItems.Add(item.channel);
						itm2.SubItems.Add(item.date);
						itm2.SubItems.Add(item.start);
						itm2.SubItems.Add(item.stop);
						itm2.SubItems.Add(item.programName.ReplaceUnicode());

						itm2.Tag = item;
						lvResults.Items.AddRange(new ListViewItem[] { itm2 });
					}
				}
			}
		}

		private void btnSearch_Click(object sender, EventArgs e)
		{
			using (new CursorWait(false, false))
				search();
		}

		private void btnFavorites_Click(object sender, EventArgs e)
		{
			// If all ten favorites are empty, the dialog only shows a hint and leaves the list as
			// it was.
			if (String.IsNullOrEmpty(settings.searchFavorite1)
				&& String.IsNullOrEmpty(settings.searchFavorite2)
				&& String.IsNullOrEmpty(settings.searchFavorite3)
				&& String.IsNullOrEmpty(settings.searchFavorite4)
				&& String.IsNullOrEmpty(settings.searchFavorite5)
				&& String.IsNullOrEmpty(settings.searchFavorite6)
				&& String.IsNullOrEmpty(settings.searchFavorite7)
				&& String.IsNullOrEmpty(settings.searchFavorite8)
				&& String.IsNullOrEmpty(settings.searchFavorite9)
				&& String.IsNullOrEmpty(settings.searchFavorite10))
			{
				MessageBoxEx.Show("Please configure favorite searches in the Settings dialog!", "Configuration Needed", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
				return;
			}

			// Clearing the sorter keeps rows in insertion order, so each banner stays directly
			// above its own results.
			lvResults.ListViewItemSorter = null;

			using (new CursorWait(false, false))
			{
				btnStats.Enabled = false;
				btnPDF.Enabled = false;
				rtxTitle.Clear();
				rtxtDescription.Clear();

				lvResults.BeginUpdate();
				lvResults.Clear();
				lvResults.Columns.AddRange(new ColumnHeader[] { colProvider, colGroup, colChannel, colDate, colStartTime, colEndTime, colProgName });

				searchFavs(settings.searchFavorite1);
				searchFavs(settings.searchFavorite2);
				searchFavs(settings.searchFavorite3);
				searchFavs(settings.searchFavorite4);
				searchFavs(settings.searchFavorite5);
				searchFavs(settings.searchFavorite6);
				searchFavs(settings.searchFavorite7);
				searchFavs(settings.searchFavorite8);
				searchFavs(settings.searchFavorite9);
				searchFavs(settings.searchFavorite10);

				lvResults.EndUpdate();

				if (lvResults.Items.Count > 0)
				{
					lvResults.Focus();
					lvResults.Items[0].Selected = true;
					btnStats.Enabled = true;
					btnPDF.Enabled = true;
				}
			}
		}

		private void btnStats_Click(object sender, EventArgs e)
		{
			using (new CursorWait(false, false))
			{
				try
				{
					// With no selection, SelectedItems[0] throws. On a banner row, item is null
					// and item.link throws. Either way the catch shows the error box.
					var item = lvResults.SelectedItems[0].Tag as searchResult;
					var stats = mainForm.getStreamInfo(item.link);

					MessageBoxEx.Show(item.channel + ": " + stats, "wInPTV Search Stats", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 7000);
				}
				catch
				{
					MessageBoxEx.Show("Error getting Stats", @"wInPTV Search Stats Exception", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
				}
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Setting DialogResult before Dispose lets a ShowDialog caller read OK.
			this.Dispose();
		}

		private void lvResults_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A fresh Settings here means ratings-filter changes apply on the next selection
			// without reopening the dialog.
			var settings = new Settings();
			var sb = new System.Text.StringBuilder();
			rtxtDescription.Clear();
			rtxTitle.Clear();

			if (lvResults.SelectedItems.Count > 0)
			{
				var item = lvResults.SelectedItems[0].Tag as searchResult;
				if (item == null)
					return;

				var ratings = String.Empty;
				if (settings.useRatingsFilters)
				{
					// Only the first three filters decide whether parsing runs, but the loop below
					// tries every entry in ratingsFilters.
					if (!String.IsNullOrEmpty(settings.ratingsFilters[0])
						|| !String.IsNullOrEmpty(settings.ratingsFilters[1])
						|| !String.IsNullOrEmpty(settings.ratingsFilters[2]))
					{
						if (!String.IsNullOrEmpty(item.ratings))
						{
							// Example: "MPAA:PG-13 VCHIP:TV-14" splits into "MPAA", "PG-13 VCHIP"
							// and "TV-14". Filter "VCHIP" matches the second part and takes
							// "TV-14" from the third, and filter "MPAA" takes "PG-13". The result
							// is "MPAA:PG-13  VCHIP:TV-14  ".
							var segments = item.ratings.Split(':');
							foreach (var filter in settings.ratingsFilters)
							{
								if (!String.IsNullOrEmpty(filter))
								{
									// i tracks the index of the current segment so segments[i + 1]
									// is the part after the match. The found flag keeps only the
									// first matching segment for each filter.
									int i = -1;
									bool found = false;
									foreach (var segment in segments)
									{
										if (!found)
										{
											i++;
											// A match in the last part has no level after it, and a
											// level without a space is taken whole.
											if (i + 1 < segments.Length && segment.ToLower().Contains(filter.ToLower()))
											{
												var next = segments[i + 1] + " ";
												// The space search starts at index 1, so a space at
												// index 0 stays in the rating.
												var rating = next.Substring(0, next.IndexOf(' ', 1));
												ratings += filter + ":" + rating + "  ";
												found = true;
											}
										}
									}
								}
							}
						}
					}
				}
				// The ratings follow the title after two spaces, and backslashes are stripped from
				// the title text.
				rtxTitle.Text = item.programName.ReplaceUnicode().Replace("\\", String.Empty) + "  " + ratings;

				sb.Append(item.start + " - " + item.stop + Environment.NewLine);
				sb.Append(item.description.Replace("\\", String.Empty));

				if (item.credits != null)
				{
					if ((item.credits.director != null) && (item.credits.director.Length != 0))
					{
						sb.Append(Environment.NewLine + "Director(s): ");
						foreach (var s in item.credits.director)
						{
							sb.Append(s);
							// The comma is skipped by comparing string values with the last name,
							// not by position.
							if (s != item.credits.director[item.credits.director.Length - 1])
								sb.Append(", ");
						}
					}
					if ((item.credits.actor != null) && (item.credits.actor.Length != 0))
					{
						sb.Append(Environment.NewLine + "Actor(s): ");
						foreach (var s in item.credits.actor)
						{
							sb.Append(s);
							if (s != item.credits.actor[item.credits.actor.Length - 1])
								sb.Append(", ");
						}
					}
					if ((item.credits.guest != null) && (item.credits.guest.Length != 0))
					{
						sb.Append(Environment.NewLine + "Guest(s): ");
						foreach (var s in item.credits.guest)
						{
							sb.Append(s);
							if (s != item.credits.guest[item.credits.guest.Length - 1])
								sb.Append(", ");
						}
					}
				}

				// Removing a space after each line break and trimming the ends tidies descriptions
				// that carry indented lines. The box was cleared above, so += yields only this
				// text.
				rtxtDescription.Text += sb.ToString().Replace("\n ", "\n").Trim();
			}
		}

		private void lvResults_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (lvResults.SelectedItems.Count > 0)
			{
				var item = lvResults.SelectedItems[0].Tag as searchResult;
				// Banner rows have no searchResult, so double-clicking one does nothing.
				if (item != null)
					mainForm.PlayUri(item.link);
			}
		}

		private void SearchDialog_Load(object sender, EventArgs e)
		{
			txtSearch.Select();

			// All three filters start checked each time the dialog opens.
			chkNoOld.Checked = true;
			chkOnlyToday.Checked = true;
			chkIgnore247.Checked = true;

			// Epg is handed the main form at load, before any search can run.
			Epg.Initialize(mainForm);
		}

		private void txtSearch_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter searches directly, without the wait cursor that the Search button shows.
			if (e.KeyCode == Keys.Return)
				search();
		}

		private void lvResults_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			sortColumn = e.Column;

			// The date column has no ascending/descending toggle, and the early return skips the
			// explicit Sort below.
			if (e.Column == 3)                                  // if 3 Sort by Date
			{
				lvResults.ListViewItemSorter = lvwDateSorter;
				return;
			}

			// Example: with Channel (2) sorted ascending, a click on Channel gives descending. A
			// click on Group (1) then resets to column 1 ascending.
			if (e.Column == lvwColumnSorter.SortColumn)         // Determine what the last sort was. if the same column, switch the sort order.
			{
				if (lvwColumnSorter.Order == SortOrder.Ascending)
				{
					lvwColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					lvwColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else                                                // Set the column number that was clicked and default to ascending sort
			{
				lvwColumnSorter.SortColumn = e.Column;
				lvwColumnSorter.Order = SortOrder.Ascending;
			}

			// The same sorter instance may already be assigned, and reassigning it alone would not
			// re-sort, hence the explicit Sort call.
			lvResults.ListViewItemSorter = lvwColumnSorter;     // Sort
			lvResults.Sort();
		}

		private void btnPDF_Click(object sender, EventArgs e)
		{
			// pdfFileName begins with a backslash and is concatenated before Path.Combine, so
			// every export writes to the same file in appDataDir.
			var filePath = Path.Combine(mainForm.appDataDir + pdfFileName);

			using (new CursorWait(false, false))
			{
				// These seven widths match the seven list columns, and the table fills its cells
				// row by row in that order.
				var colWidths = new float[] { 140f, 130f, 170f, 105f, 77f, 77f, 450f };

				// Built-in Courier fonts are created by name, so no font file is needed.
				PdfFont fontBold = PdfFontFactory.CreateFont("Courier-Bold");
				PdfFont font = PdfFontFactory.CreateFont("Courier");

				var pdfDoc = new PdfDocument(new PdfWriter(filePath));
				var doc = new Document(pdfDoc);

				// The handler runs at the end of every page and writes the footer text there.
				pdfDoc.AddEventHandler(PdfDocumentEvent.END_PAGE, new iTextHeaderFooterEventHandler.TextFooterEventHandler(doc, "wInPTV Search"));

				// Title
				var para = new Paragraph("wInPTV Search Results")
					.SetTextAlignment(TextAlignment.CENTER)
					.SetFontSize(20)
					.SetUnderline();
				doc.Add(para);

				// Table
				var table = new Table(colWidths);

				// Table Headers
				foreach (ColumnHeader column in lvResults.Columns)
					table.AddCell(new Cell()
						.SetPadding(0)
						.Add(new Paragraph(column.Text)
							.SetFont(fontBold)
							.SetTextAlignment(TextAlignment.LEFT)
							.SetFontSize(12)));

				// Table Body
				foreach (ListViewItem item in lvResults.Items)
				{
					// Every row, banner rows included, has seven subitems, which keeps each row
					// aligned with the seven table columns.
					for (int i = 0; i < item.SubItems.Count; i++)
						table.AddCell(new Cell()
							.SetPadding(0)
							.SetTextAlignment(TextAlignment.LEFT)
							.Add(new Paragraph(item.SubItems[i].Text)
								.SetFont(font)
									.SetTextAlignment(TextAlignment.LEFT)
									.SetFontSize(8)));
				}

				doc.Add(table);

				// Closing the document finishes and closes the file before the confirmation names
				// its path.
				doc.Close();
			}

			MessageBoxEx.Show("PDF File " + filePath + " Created", "wInPTV", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, (MessageBoxOptions)0x40000, 3000);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Releases the designer's component container before the base form cleanup.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchDialog));
			this.btnSearch = new System.Windows.Forms.Button();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.lvResults = new System.Windows.Forms.ListView();
			this.colProvider = new System.Windows.Forms.ColumnHeader();
			this.colGroup = new System.Windows.Forms.ColumnHeader();
			this.colChannel = new System.Windows.Forms.ColumnHeader();
			this.colDate = new System.Windows.Forms.ColumnHeader();
			this.colStartTime = new System.Windows.Forms.ColumnHeader();
			this.colEndTime = new System.Windows.Forms.ColumnHeader();
			this.colProgName = new System.Windows.Forms.ColumnHeader();
			this.rtxtDescription = new System.Windows.Forms.RichTextBox();
			this.rtxTitle = new System.Windows.Forms.RichTextBox();
			this.chkNoOld = new System.Windows.Forms.CheckBox();
			this.chkOnlyToday = new System.Windows.Forms.CheckBox();
			this.btnStats = new System.Windows.Forms.Button();
			this.btnFavorites = new System.Windows.Forms.Button();
			this.chkIgnore247 = new System.Windows.Forms.CheckBox();
			this.btnPDF = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(660, 38);
			this.btnSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(100, 39);
			this.btnSearch.TabIndex = 0;
			this.btnSearch.Text = "Search";
			this.btnSearch.UseVisualStyleBackColor = true;
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(19, 12);
			this.txtSearch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(1567, 22);
			this.txtSearch.TabIndex = 1;
			this.txtSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearch_KeyDown);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(735, 692);
			this.btnClose.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(133, 46);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lvResults
			// 
			this.lvResults.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colProvider,
            this.colGroup,
            this.colChannel,
            this.colDate,
            this.colStartTime,
            this.colEndTime,
            this.colProgName});
			this.lvResults.FullRowSelect = true;
			this.lvResults.GridLines = true;
			this.lvResults.HideSelection = false;
			this.lvResults.Location = new System.Drawing.Point(19, 94);
			this.lvResults.Margin = new System.Windows.Forms.Padding(4);
			this.lvResults.MultiSelect = false;
			this.lvResults.Name = "lvResults";
			this.lvResults.Size = new System.Drawing.Size(1567, 331);
			this.lvResults.TabIndex = 4;
			this.lvResults.UseCompatibleStateImageBehavior = false;
			this.lvResults.View = System.Windows.Forms.View.Details;
			this.lvResults.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvResults_ColumnClick);
			this.lvResults.SelectedIndexChanged += new System.EventHandler(this.lvResults_SelectedIndexChanged);
			this.lvResults.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvResults_MouseDoubleClick);
			// 
			// colProvider
			// 
			this.colProvider.Text = "Provider";
			this.colProvider.Width = 140;
			// 
			// colGroup
			// 
			this.colGroup.Text = "Group";
			this.colGroup.Width = 130;
			// 
			// colChannel
			// 
			this.colChannel.Text = "Channel";
			this.colChannel.Width = 170;
			// 
			// colDate
			// 
			this.colDate.Text = "Start Date";
			this.colDate.Width = 105;
			// 
			// colStartTime
			// 
			this.colStartTime.Text = "Start Time";
			this.colStartTime.Width = 77;
			// 
			// colEndTime
			// 
			this.colEndTime.Text = "End Time";
			this.colEndTime.Width = 77;
			// 
			// colProgName
			// 
			this.colProgName.Text = "Program Name";
			this.colProgName.Width = 454;
			// 
			// rtxtDescription
			// 
			this.rtxtDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.rtxtDescription.Location = new System.Drawing.Point(19, 490);
			this.rtxtDescription.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.rtxtDescription.Name = "rtxtDescription";
			this.rtxtDescription.ReadOnly = true;
			this.rtxtDescription.Size = new System.Drawing.Size(1567, 198);
			this.rtxtDescription.TabIndex = 6;
			this.rtxtDescription.Text = "";
			// 
			// rtxTitle
			// 
			this.rtxTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Bold);
			this.rtxTitle.Location = new System.Drawing.Point(19, 443);
			this.rtxTitle.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.rtxTitle.Multiline = false;
			this.rtxTitle.Name = "rtxTitle";
			this.rtxTitle.ReadOnly = true;
			this.rtxTitle.Size = new System.Drawing.Size(1567, 43);
			this.rtxTitle.TabIndex = 7;
			this.rtxTitle.Text = "";
			// 
			// chkNoOld
			// 
			this.chkNoOld.AutoSize = true;
			this.chkNoOld.Location = new System.Drawing.Point(19, 57);
			this.chkNoOld.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.chkNoOld.Name = "chkNoOld";
			this.chkNoOld.Size = new System.Drawing.Size(125, 21);
			this.chkNoOld.TabIndex = 8;
			this.chkNoOld.Text = "No Past Shows";
			this.chkNoOld.UseVisualStyleBackColor = true;
			// 
			// chkOnlyToday
			// 
			this.chkOnlyToday.AutoSize = true;
			this.chkOnlyToday.Location = new System.Drawing.Point(211, 57);
			this.chkOnlyToday.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.chkOnlyToday.Name = "chkOnlyToday";
			this.chkOnlyToday.Size = new System.Drawing.Size(103, 21);
			this.chkOnlyToday.TabIndex = 9;
			this.chkOnlyToday.Text = "Only Today";
			this.chkOnlyToday.UseVisualStyleBackColor = true;
			// 
			// btnStats
			// 
			this.btnStats.Enabled = false;
			this.btnStats.Location = new System.Drawing.Point(1485, 38);
			this.btnStats.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnStats.Name = "btnStats";
			this.btnStats.Size = new System.Drawing.Size(100, 39);
			this.btnStats.TabIndex = 10;
			this.btnStats.Text = "Get Stats:";
			this.btnStats.UseVisualStyleBackColor = true;
			this.btnStats.Click += new System.EventHandler(this.btnStats_Click);
			// 
			// btnFavorites
			// 
			this.btnFavorites.Location = new System.Drawing.Point(1144, 38);
			this.btnFavorites.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnFavorites.Name = "btnFavorites";
			this.btnFavorites.Size = new System.Drawing.Size(100, 39);
			this.btnFavorites.TabIndex = 11;
			this.btnFavorites.Text = "Favorites";
			this.btnFavorites.UseVisualStyleBackColor = true;
			this.btnFavorites.Click += new System.EventHandler(this.btnFavorites_Click);
			// 
			// chkIgnore247
			// 
			this.chkIgnore247.AutoSize = true;
			this.chkIgnore247.Location = new System.Drawing.Point(367, 57);
			this.chkIgnore247.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.chkIgnore247.Name = "chkIgnore247";
			this.chkIgnore247.Size = new System.Drawing.Size(102, 21);
			this.chkIgnore247.TabIndex = 12;
			this.chkIgnore247.Text = "Ignore 24/7";
			this.chkIgnore247.UseVisualStyleBackColor = true;
			// 
			// btnPDF
			// 
			this.btnPDF.Enabled = false;
			this.btnPDF.Location = new System.Drawing.Point(906, 38);
			this.btnPDF.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btnPDF.Name = "btnPDF";
			this.btnPDF.Size = new System.Drawing.Size(100, 39);
			this.btnPDF.TabIndex = 13;
			this.btnPDF.Text = "PDF";
			this.btnPDF.UseVisualStyleBackColor = true;
			this.btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
			// 
			// SearchDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1603, 761);
			this.Controls.Add(this.btnPDF);
			this.Controls.Add(this.chkIgnore247);
			this.Controls.Add(this.btnFavorites);
			this.Controls.Add(this.btnStats);
			this.Controls.Add(this.chkOnlyToday);
			this.Controls.Add(this.chkNoOld);
			this.Controls.Add(this.rtxTitle);
			this.Controls.Add(this.rtxtDescription);
			this.Controls.Add(this.lvResults);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.txtSearch);
			this.Controls.Add(this.btnSearch);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.MaximizeBox = false;
			this.Name = "SearchDialog";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Search";
			this.Load += new System.EventHandler(this.SearchDialog_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
