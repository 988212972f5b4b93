/*
 * Shows one page at a time of the items in BuildingList as checkbox tiles and lets the user mark
 * which ones to keep. Each page is built by BuildingWorker, which loads every item's preview file
 * or falls back to the main window's no-preview image. The completed handler then lays the tiles
 * out in MainPanel, refreshes the page links and re-enables the buttons. A checked tile sets its
 * ListViewItem's Tag to null and an unchecked one sets it to delTag, so those Tags are the only
 * record of the marks. Closing without OK resets every Tag to null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace DRARETRO {
	public partial class Previews : Form {
		/// <summary>
		/// SizeChanged compares against this, so it relocates only when the window state changes,
		/// for example on maximize or restore.
		/// </summary>
		private FormWindowState previousWindowState;
		/// <summary>
		/// The tile size, 120x160 in portrait; the orientation handler swaps it to 160x120.
		/// </summary>
		private System.Drawing.Size PreviewSize = new System.Drawing.Size(120, 160);
		/// <summary>
		/// ResizeEnd relocates only when the form width differs from this.
		/// </summary>
		private int previousWidth = 1000;
		/// <summary>
		/// The last tile position, written by both DoWork and Relocate.
		/// </summary>
		private int x = 20;
		private int y = 20;
		private Font ControlLabelBoldFont = new Font("Arial", 10, FontStyle.Bold);
		private Font ControlLabelRegularFont = new Font("Arial", 10, FontStyle.Regular);
		/// <summary>
		/// Compared by reference against item Tags; an item whose Tag holds this object counts as
		/// unmarked.
		/// </summary>
		private object delTag = "DELETE";
		/// <summary>
		/// Must be assigned before the form loads, because Load reads its Length straight away.
		/// </summary>
		public ListViewItem[] BuildingList;
		/// <summary>
		/// Holds only the current page's tiles and is replaced each time a page is built.
		/// </summary>
		private Control[] PreviewTiles;
		/// <summary>
		/// These are doubles so that Load divides in floating point; CurrentPageIndex is
		/// zero-based.
		/// </summary>
		private double TotalPreviewsCount;
		private double CurrentPageIndex;
		private double MaxPagesCount;
		/// <summary>
		/// Together with ShowIndexTo, this gives the inclusive range of BuildingList indices on the
		/// current page.
		/// </summary>
		private int ShowIndexFrom;
		private int ShowIndexTo;

		public Previews() { InitializeComponent(); }

		/// <summary>
		/// Example: 45 items at 20 per page gives 2.25, which rounds up to 3 pages. An empty list
		/// gives 0 pages, and the first build then makes an empty tile array.
		/// </summary>
		private void Previews_Load(object sender, EventArgs e) {
			TotalPreviewsCount = BuildingList.Length;
			MaxPagesCount = TotalPreviewsCount / Options.Instance.PreviewsPerPage;
			MaxPagesCount = RoundUp(MaxPagesCount);
			EnableButtons(false);

			// CurrentPageIndex still holds its default of 0 here, so the first page is built.
			BuildingWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the worker thread and reads MainPanel.Width to decide where rows wrap. Example
		/// with 45 items and 20 per page: index 2 gives a From of 40 and a To of min(59, 44) = 44,
		/// so 5 tiles.
		/// </summary>
		private void BuildingWorker_DoWork(object sender, DoWorkEventArgs e) {
			BackgroundWorker worker = sender as BackgroundWorker;

			ShowIndexFrom = (int)(Options.Instance.PreviewsPerPage * CurrentPageIndex);
			ShowIndexTo = (int)Math.Min(ShowIndexFrom + Options.Instance.PreviewsPerPage - 1, TotalPreviewsCount - 1);
			Int32 CountToShow = ShowIndexTo - ShowIndexFrom + 1;
			PreviewTiles = new Control[CountToShow];

			CheckBox tile; ListViewItem item; String FileName;
			// PreviousX starts one tile and gap to the left of 20, so the first step lands at x = 20.
			Int32 PreviousX = 20 - PreviewSize.Width - 10; Int32 PreviousY = 20; Int32 TilesBuilt = 0;
			for(Int32 i = ShowIndexFrom; i <= ShowIndexTo; i++) {
				item = BuildingList[i];
				x = PreviousX + PreviewSize.Width + 10;
				y = PreviousY;
				// Wraps to a new row when the tile would cross the panel's right margin. With a
				// 736-wide panel and 120-wide tiles, the x values run 20, 150, 280, 410, 540; the
				// next would be 670, and 670+120 > 716, so each row holds 5 tiles.
				if(x + PreviewSize.Width > this.MainPanel.Width - 20) {
					x = 20;
					y = y + PreviewSize.Height + 10;
				}
				PreviousX = x;
				PreviousY = y;
				tile = new CheckBox();
				try {
					// Sub-item 6 holds the preview file name relative to PreviewDirectory.
					FileName = Options.Instance.PreviewDirectory + "\\" + item.SubItems[6].Text;
					if(File.Exists(FileName)) {
						// Read through File, which maps the path under Mono (Image.FromFile does not).
						tile.BackgroundImage = Image.FromStream(new MemoryStream(File.ReadAllBytes(FileName)));
					} else {
						tile.BackgroundImage = MainWindow.myMainWindow.NoPreview.Images[0];
					}
				} catch(Exception) {
					tile.BackgroundImage = MainWindow.myMainWindow.NoPreview.Images[0];
				}
				tile.BackgroundImageLayout = ImageLayout.Zoom;
				tile.Size = PreviewSize;
				tile.FlatStyle = FlatStyle.Flat;
				tile.ForeColor = Color.Blue;
				tile.BackColor = Color.Silver;
				tile.CheckAlign = ContentAlignment.BottomLeft;
				// The handler is attached after Checked is set, so this starting value does not
				// rewrite the item's Tag.
				tile.Checked = (item.Tag != delTag);
				tile.Cursor = Cursors.Hand;
				// The tile keeps its ListViewItem so that Tile_CheckedChanged can update that
				// item's Tag.
				tile.Tag = item;
				tile.Location = new Point(x, y);
				tile.CheckedChanged += new EventHandler(Tile_CheckedChanged);
				// This counter also indexes PreviewTiles, and the tiles fill it from slot 0.
				PreviewTiles[TilesBuilt] = tile;
				TilesBuilt++;
				// Example: with 5 tiles, progress reports 20, 40, 60, 80 and 100.
				worker.ReportProgress(100 * TilesBuilt / CountToShow);
				// Cancellation is checked once per tile. The later slots of PreviewTiles stay
				// null, and the completed handler then closes with Cancel.
				if(worker.CancellationPending) {
					e.Cancel = true;
					return;
				}
			}
		}

		/// <summary>
		/// Keeps the item's Tag in step with the tile: null when checked, delTag when unchecked.
		/// </summary>
		private void Tile_CheckedChanged(object sender, EventArgs e) {
			CheckBox button = sender as CheckBox;
			if(button.Checked) {
				(button.Tag as ListViewItem).Tag = null;
			} else {
				(button.Tag as ListViewItem).Tag = delTag;
			}
		}

		/// <summary>
		/// IsBusy is already false here, so a Cancel close passes through FormClosing's reset
		/// branch.
		/// </summary>
		private void BuildingWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			if(e.Cancelled == true) {
				this.DialogResult = DialogResult.Cancel;
			} else if(e.Error != null) {
				MessageBox.Show(e.Error.Message, "Building worker do work error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
			} else {
				try {
					// Tiles reach the panel only here, after the whole page has been built, laid
					// out for the panel's width now.
					Relocate();
					BuildingWorker.Dispose();
					RedrawControlLabels();
					EnableButtons(true);
				} catch(Exception error) {
					MessageBox.Show(error.Message, "Adding previews error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Example title for range 20..39 on index 1 of 3 pages: "Previews 21 - 40 (page 2 of 3)".
		/// Download stays disabled while the main window's fileDownloading is set.
		/// </summary>
		private void EnableButtons(Boolean State) {
			PortraitButton.Enabled = State;
			LandscapeButton.Enabled = State;
			MarkAllButton.Enabled = State;
			ClearAllButton.Enabled = State;
			DownloadSelectedButton.Enabled = State && (MainWindow.myMainWindow.fileDownloading == false);
			BuildProgressBar.Value = 0;
			this.MaximizeBox = State;

			if(State) {
				this.Text = "Previews " + (this.ShowIndexFrom + 1).ToString() + " - " + (this.ShowIndexTo + 1).ToString() + " (page " +
				            (CurrentPageIndex + 1).ToString() + " of " + MaxPagesCount.ToString() + ")";
			} else {
				this.Text = "Previews - Building previews...";
			}
		}

		private void BuildingWorker_ProgressChanged(object sender, ProgressChangedEventArgs e) {
			this.BuildProgressBar.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// Uses the same wrap rule as DoWork. The panel is cleared and the tiles are added back in
		/// order at positions for the current PreviewSize and panel width.
		/// </summary>
		private void Relocate() {
			// Null until the first page finishes, and partly filled while a page builds; resize
			// events can arrive then, and the completed handler lays the page out.
			if(PreviewTiles == null || BuildingWorker.IsBusy) { return; }
			this.MainPanel.Controls.Clear();
			x = 20; y = 20;
			Int32 PreviousX = 20 - PreviewSize.Width - 10; Int32 PreviousY = 20;
			for(Int32 i = 0; i < PreviewTiles.Length; i++) {
				Control tile = PreviewTiles[i];
				x = PreviousX + PreviewSize.Width + 10;
				y = PreviousY;
				if(x + PreviewSize.Width > this.MainPanel.Width - 20) {
					x = 20;
					y = y + PreviewSize.Height + 10;
				}
				tile.Location = new Point(x, y);
				tile.Size = PreviewSize;
				PreviousX = x;
				PreviousY = y;
			}
			this.MainPanel.Controls.AddRange(PreviewTiles);
		}

		/// <summary>
		/// Only Portrait has a handler, but because both radio buttons share a group, choosing
		/// Landscape unchecks Portrait and fires this too. An empty panel means the build is still
		/// running, so nothing is done.
		/// </summary>
		private void PortraitButton_CheckedChanged(object sender, EventArgs e) {
			if(this.MainPanel.Controls.Count == 0) { return; }
			if(PortraitButton.Checked) {
				PreviewSize = new System.Drawing.Size(120, 160);
			} else {
				PreviewSize = new System.Drawing.Size(160, 120);
			}
			Relocate();
		}

		private void MarkAllButton_Click(object sender, EventArgs e) {
			// Every panel control must be a CheckBox, or this cast throws. Setting Checked updates
			// the visible page's tags through Tile_CheckedChanged, and the loop below covers the
			// other pages.
			foreach(CheckBox item in this.MainPanel.Controls) {
				item.Checked = true;
			}
			// Covers items on other pages, which have no tile on the panel.
			foreach(ListViewItem item in BuildingList) {
				item.Tag = null;
			}
		}

		private void ClearAllButton_Click(object sender, EventArgs e) {
			foreach(CheckBox item in this.MainPanel.Controls) {
				item.Checked = false;
			}
			foreach(ListViewItem item in BuildingList) {
				item.Tag = delTag;
			}
		}

		/// <summary>
		/// Setting OK closes the form, and FormClosing then leaves the Tags as they are.
		/// </summary>
		private void DownloadSelectedButton_Click(object sender, EventArgs e) {
			if(MessageBox.Show("All unmarked images will be removed from links list!\nDo You realy want to continue?", "Question",
			                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				this.DialogResult = DialogResult.OK;
			}
		}

		/// <summary>
		/// While a page is building, the close is held back and the worker is cancelled; the
		/// completed handler then closes the form with Cancel.
		/// </summary>
		private void Previews_FormClosing(object sender, FormClosingEventArgs e) {
			if(BuildingWorker.IsBusy) {
				BuildingWorker.CancelAsync();
				e.Cancel = true;
			} else if(this.DialogResult != DialogResult.OK) {
				// Clears every mark so that no item leaves this form still flagged with delTag.
				foreach(ListViewItem item in BuildingList) {
					item.Tag = null;
				}
				BuildingList = null;
			}
		}

		private void MainPanel_Scroll(object sender, ScrollEventArgs e) {
			this.MainPanel.Refresh();
		}

		/// <summary>
		/// The numbered labels carry page numbers as text, written by RedrawControlLabels, so a
		/// parsed value N means index N-1. Pressing "&gt;" on the last page clamps the index back
		/// to the same page, and the check below then returns without rebuilding.
		/// </summary>
		private void PageIndexLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if(BuildingWorker.IsBusy == true) { return; }
			LinkLabel clicked = sender as LinkLabel;
			Double PreviousPageIndex = CurrentPageIndex;

			if(clicked.Text == ">") {
				CurrentPageIndex++;
				CurrentPageIndex = Math.Min(CurrentPageIndex, MaxPagesCount - 1);
			} else if(clicked.Text == "<") {
				CurrentPageIndex--;
				CurrentPageIndex = Math.Max(CurrentPageIndex, 0);
			} else if(clicked.Text == ">>") {
				CurrentPageIndex = MaxPagesCount - 1;
			} else if(clicked.Text == "<<") {
				CurrentPageIndex = 0;
			} else {
				Double ButtonValue;
				if(Double.TryParse(clicked.Text, out ButtonValue)) {
					CurrentPageIndex = ButtonValue - 1;
				} else {
					return;
				}
			}

			if(CurrentPageIndex == PreviousPageIndex) { return; }

			EnableButtons(false);
			this.MainPanel.Controls.Clear();
			BuildingWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Example: 2.25 gives 3, while 3.0 stays 3.
		/// </summary>
		private static Double RoundUp(Double valueToRound) {
			if(valueToRound == Math.Floor(valueToRound)) { return valueToRound; }
			return (Math.Floor(valueToRound) + 1);
		}

		/// <summary>
		/// Three numbered labels show a window of 1-based pages with the current one in bold. With
		/// 5 pages at index 2 they read 2, 3, 4; at the last index, 4, they read 3, 4, 5. The
		/// labels are then placed right to left from LastLinkLabel with 5px gaps, and hidden ones
		/// are skipped.
		/// </summary>
		private void RedrawControlLabels() {
			Int32 y = 39;
			Int32 dx = 5;
			FirstLinkLabel.Enabled = (this.CurrentPageIndex != 0);
			PreviousLinkLabel.Enabled = (this.CurrentPageIndex != 0);
			LastLinkLabel.Enabled = (this.CurrentPageIndex != (this.MaxPagesCount - 1));
			NextLinkLabel.Enabled = (this.CurrentPageIndex != (this.MaxPagesCount - 1));
			OneLinkLabel.Visible = (MaxPagesCount > 0);
			TwoLinkLabel.Visible = (MaxPagesCount > 1);
			ThreeLinkLabel.Visible = (MaxPagesCount > 2);

			if(this.CurrentPageIndex == 0){
				OneLinkLabel.Text = (CurrentPageIndex + 1).ToString();
				OneLinkLabel.Font = ControlLabelBoldFont;
				TwoLinkLabel.Text = (CurrentPageIndex + 2).ToString();
				TwoLinkLabel.Font = ControlLabelRegularFont;
				ThreeLinkLabel.Text = (this.CurrentPageIndex + 3).ToString();
				ThreeLinkLabel.Font = ControlLabelRegularFont;
			} else if((this.CurrentPageIndex > 0) && (this.CurrentPageIndex < (this.MaxPagesCount - 1))){
				OneLinkLabel.Text = (this.CurrentPageIndex).ToString();
				OneLinkLabel.Font = ControlLabelRegularFont;
				TwoLinkLabel.Text = (this.CurrentPageIndex + 1).ToString();
				TwoLinkLabel.Font = ControlLabelBoldFont;
				this.ThreeLinkLabel.Text = (this.CurrentPageIndex + 2).ToString();
				this.ThreeLinkLabel.Font = ControlLabelRegularFont;
			}else if(this.CurrentPageIndex == (this.MaxPagesCount - 1)){
				if(this.ThreeLinkLabel.Visible){
					OneLinkLabel.Text = (this.CurrentPageIndex - 1).ToString();
					OneLinkLabel.Font = ControlLabelRegularFont;
					TwoLinkLabel.Text = (this.CurrentPageIndex).ToString();
					TwoLinkLabel.Font = ControlLabelRegularFont;
					ThreeLinkLabel.Text = (this.CurrentPageIndex + 1).ToString();
					ThreeLinkLabel.Font = ControlLabelBoldFont;
				} else if(this.TwoLinkLabel.Visible){
					OneLinkLabel.Text = (this.CurrentPageIndex).ToString();
					OneLinkLabel.Font = ControlLabelRegularFont;
					TwoLinkLabel.Text = (this.CurrentPageIndex + 1).ToString();
					TwoLinkLabel.Font = ControlLabelBoldFont;
				} else {
					OneLinkLabel.Text = (this.CurrentPageIndex + 1).ToString();
					OneLinkLabel.Font = ControlLabelBoldFont;
				}
			}

			NextLinkLabel.Location = new Point(LastLinkLabel.Location.X - NextLinkLabel.Width - dx, y);
			ThreeLinkLabel.Location = new Point(NextLinkLabel.Location.X - ThreeLinkLabel.Width - dx, y);
			if(ThreeLinkLabel.Visible) {
				TwoLinkLabel.Location = new Point(ThreeLinkLabel.Location.X - TwoLinkLabel.Width - dx, y);
			} else {
				TwoLinkLabel.Location = new Point(NextLinkLabel.Location.X - TwoLinkLabel.Width - dx, y);
			}

			if(TwoLinkLabel.Visible) {
				OneLinkLabel.Location = new Point(TwoLinkLabel.Location.X - OneLinkLabel.Width - dx, y);
			} else{
				OneLinkLabel.Location = new Point(NextLinkLabel.Location.X - OneLinkLabel.Width - dx, y);
			}
			PreviousLinkLabel.Location = new Point(OneLinkLabel.Location.X - PreviousLinkLabel.Width - dx, y);
			FirstLinkLabel.Location = new Point(PreviousLinkLabel.Location.X - FirstLinkLabel.Width - dx, y);
		}

		/// <summary>
		/// While a page is building, this only cancels the worker; the completed handler then
		/// closes the form with Cancel.
		/// </summary>
		private void CloseButton_Click(object sender, EventArgs e) {
			if(BuildingWorker.IsBusy == true) {
				this.BuildingWorker.CancelAsync();
			} else {
				this.DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Accepts pages 1..MaxPagesCount. A failed parse leaves Number at 0, which resets the box
		/// to "1", and a number that is too large is clamped to the last page. The sender and event
		/// args are not used, which is why KeyDown passes null.
		/// </summary>
		private void GoToPageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			if(BuildingWorker.IsBusy == true) { return; }
			Double Number = 0;
			if((Double.TryParse(PageNumberToGoBox.Text, out Number) == true) && (Number <= this.MaxPagesCount) && (Number > 0)) {
				CurrentPageIndex = Number - 1;
				EnableButtons(false);
				this.MainPanel.Controls.Clear();
				BuildingWorker.RunWorkerAsync();
			} else if(Number < 1){
				PageNumberToGoBox.Text = "1";
			} else if(Number > this.MaxPagesCount){
				PageNumberToGoBox.Text = this.MaxPagesCount.ToString();
			}
		}

		private void PageNumberToGoBox_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode == Keys.Return) {
				this.GoToPageLinkLabel_LinkClicked(null, null);
			}
		}

		#region FormResize

		/// <summary>
		/// ResizeEnd is not raised on maximize or restore, so those state changes are handled here.
		/// </summary>
		private void PreviewWindow_SizeChanged(object sender, EventArgs e) {
			if(this.WindowState != previousWindowState) {
				previousWindowState = this.WindowState;
				Relocate();
			}
		}

		private void Previews_ResizeEnd(object sender, EventArgs e) {
			if(this.Width != previousWidth) {
				previousWidth = this.Width;
				Relocate();
			}
		}

		#endregion

		/// <summary>
		/// Affects only the visible page; each Checked change updates its item's Tag through
		/// Tile_CheckedChanged.
		/// </summary>
		private void MarkPageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			foreach(CheckBox item in this.MainPanel.Controls) {
				item.Checked = true;
			}
		}

		private void ClearPageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			foreach(CheckBox item in this.MainPanel.Controls) {
				item.Checked = false;
			}
		}
	}
}
