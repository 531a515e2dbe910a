using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LibVLCSharp.Shared.Structures;

namespace wInPTV
{
    /// <summary>
    /// Lists the audio output devices of the main player and switches its sound to the chosen
    /// one.
    /// </summary>
    public partial class AudioDeviceDialog : Form
    {
        private wInPTV mainForm;

        // Device identifier of each list row, by row index.
        private List<string> deviceIds = new List<string>();

        public AudioDeviceDialog(Form callingForm)
        {
            InitializeComponent();
            mainForm = (wInPTV)callingForm;
            foreach (AudioOutputDevice device in mainForm.mediaPlayer.AudioOutputDeviceEnum)
            {
                deviceIds.Add(device.DeviceIdentifier);
                lstDevices.Items.Add(device.Description);
            }
            if (lstDevices.Items.Count > 0)
            {
                int current = deviceIds.IndexOf(mainForm.mediaPlayer.OutputDevice);
                lstDevices.SelectedIndex = current >= 0 ? current : 0;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            if (lstDevices.SelectedIndex >= 0)
            {
                mainForm.mediaPlayer.SetOutputDevice(deviceIds[lstDevices.SelectedIndex]);
            }
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
