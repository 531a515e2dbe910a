/*
 * Shows the first ten entries of the shared HistoryList.historyList as text rows and replays a
 * chosen entry through the main wInPTV form. The constructor keeps the calling form, fills the
 * rows with RefreshUI and centres the dialog. Each Select button passes its slot's element to
 * playEntry, which hands it to mainForm.PlayChannel. The list is static and only read here, so
 * later changes show only after another RefreshUI call. Closing notifies the main form before the
 * dialog disposes itself.
 */
using System;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Cryptography;
using GroupedListControl;

namespace wInPTV
{
	public partial class ChannelHistory : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set from the constructor's argument with as, so it is null when the caller is not a
		/// wInPTV; the close, select and PlayMostRecent paths all call through it.
		/// </summary>
		private wInPTV mainForm ;

		public ChannelHistory(System.Windows.Forms.Form callingForm)
		{
			InitializeComponent();
			mainForm = callingForm as wInPTV;
			RefreshUI();

            this.CenterToParent();  // Center the form we just opened
		}

        private void btnClose_Click(object sender, System.EventArgs e)
		{
            // The main form is told first, while this instance is still usable; Dispose then
            // releases the dialog and its controls, so this instance cannot be shown again.
            mainForm.historyClosed();
            this.DialogResult = DialogResult.OK;
            this.Dispose();
		}

		/// <summary>
		/// Slot i of the list goes to txtHistory(i+1), slot 0 being the row labelled Current. An
		/// entry with a name shows as name plus group in parentheses: name News and groupName UK
		/// give "News (UK)". A null or empty name blanks the row, whatever its group. Indices 0
		/// through 9 are read, so the list needs at least ten entries.
		/// </summary>
		public void RefreshUI()
		{
            if(!string.IsNullOrEmpty(HistoryList.historyList[0].name)){
                txtHistory1.Text = HistoryList.historyList[0].name + " (" + HistoryList.historyList[ 0 ].groupName + ")";
            }else{
                txtHistory1.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[1].name)){
                txtHistory2.Text = HistoryList.historyList[1].name + " (" + HistoryList.historyList[ 1 ].groupName + ")";
            }else{
                txtHistory2.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[2].name)){
                txtHistory3.Text = HistoryList.historyList[2].name + " (" + HistoryList.historyList[ 2 ].groupName + ")";
            }else{
                txtHistory3.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[3].name)){
                txtHistory4.Text = HistoryList.historyList[3].name + " (" + HistoryList.historyList[ 3 ].groupName + ")";
            }else{
                txtHistory4.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[4].name)){
                txtHistory5.Text = HistoryList.historyList[4].name + " (" + HistoryList.historyList[ 4 ].groupName + ")";
            }else{
                txtHistory5.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[5].name)){
                txtHistory6.Text = HistoryList.historyList[5].name + " (" + HistoryList.historyList[ 5 ].groupName + ")";
            }else{
                txtHistory6.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[6].name)){
                txtHistory7.Text = HistoryList.historyList[6].name + " (" + HistoryList.historyList[ 6 ].groupName + ")";
            }else{
                txtHistory7.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[7].name)){
                txtHistory8.Text = HistoryList.historyList[7].name + " (" + HistoryList.historyList[ 7 ].groupName + ")";
            }else{
                txtHistory8.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[8].name)){
                txtHistory9.Text = HistoryList.historyList[8].name + " (" + HistoryList.historyList[ 8 ].groupName + ")";
            }else{
                txtHistory9.Text = "";
            }

            if(!string.IsNullOrEmpty(HistoryList.historyList[9].name)){
                txtHistory10.Text = HistoryList.historyList[9].name + " (" + HistoryList.historyList[ 9 ].groupName + ")";
            }else{
                txtHistory10.Text = "";
            }
		}

		/// <summary>
		/// Plays slot 1, the entry after the one shown as Current, not slot 0; unlike the Select
		/// handlers it does not check the entry's link first.
		/// </summary>
		public void PlayMostRecent()
		{
            playEntry( HistoryList.historyList[ 1 ]);
		}

        /// <summary>
        /// Route to playback for every Select handler and PlayMostRecent: the stored element is
        /// passed unchanged to the main form.
        /// </summary>
        private void playEntry( m3uTreeElements element){
            this.mainForm.PlayChannel( element );
        }

        /// <summary>
        /// Each Select handler tests its slot's link, not the displayed name, so a slot with a name
        /// but no link does nothing when clicked; button n plays index n-1.
        /// </summary>
        private void btnSelect1_Click(object sender, EventArgs e)
        {
            if( !string.IsNullOrEmpty( HistoryList.historyList[ 0 ].link ) ){
                this.playEntry( HistoryList.historyList[ 0 ] );
            }
        }

        private void btnSelect2_Click(object sender, EventArgs e)
        {
            if( !string.IsNullOrEmpty( HistoryList.historyList[ 1 ].link ) ){
                this.playEntry( HistoryList.historyList[ 1 ] );
            }
        }

        private void btnSelect3_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(HistoryList.historyList[2].link))
            {
                this.playEntry(HistoryList.historyList[2]);
            }
        }

        private void btnSelect4_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(HistoryList.historyList[3].link))
            {
                this.playEntry(HistoryList.historyList[3]);
            }
        }

        private void btnSelect5_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(HistoryList.historyList[4].link))
            {
                this.playEntry(HistoryList.historyList[4]);
            }
        }

        private void btnSelect6_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(HistoryList.historyList[5].link))
            {
                this.playEntry(HistoryList.historyList[5]);
            }
        }

        private void btnSelect7_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(HistoryList.historyList[6].link))
            {
                this.playEntry(HistoryList.historyList[6]);
            }
        }

        private void btnSelect8_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(HistoryList.historyList[7].link))
            {
                this.playEntry(HistoryList.historyList[7]);
            }
        }

        private void btnSelect9_Click(object sender, EventArgs e)
        {
            if( !string.IsNullOrEmpty( HistoryList.historyList[8].link ) ){
                this.playEntry( HistoryList.historyList[8] );
            }
        }

        private void btnSelect10_Click(object sender, EventArgs e)
        {
            if( !string.IsNullOrEmpty( HistoryList.historyList[9].link ) ){
                this.playEntry( HistoryList.historyList[9] );
            }
        }

        /// <summary>
        /// The designer creates this button hidden and disabled, so this handler runs only if that
        /// is changed at runtime; it repeats RefreshUI.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            this.RefreshUI();
        }
	}
}
