/*
 * Shows the stored CSV records of one beacon for one day. The constructor adds six fixed columns
 * and fills the combo box with the beacon dictionary's keys. Query_Changed runs whenever the
 * beacon or date changes. It empties the grid and builds the day folder under the save root. It
 * then reads up to four files, one per six-hour block, and puts each non-blank line into the grid,
 * split on commas.
 */
#region USING THE NAMESPACES
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using BridgeServerTest.models;

#endregion

namespace BridgeServerTest
{
    public partial class Search : Form
    {
        #region GLOBAL VARIABLE

        /// <summary>
        /// Root folder, not the per-beacon folder.
        /// </summary>
        private String _savePath;

        #endregion

        #region INITIALIZATION

        public Search(String savePath, Dictionary<String, Beacon> beacons)
        {
            InitializeComponent();
            _savePath = savePath;

            // Column order has to follow the field order of the CSV lines, because each split
            // field fills the next column.
            dgData.Columns.Add(MainForm.TextBoxColumn("X", 60));
            dgData.Columns.Add(MainForm.TextBoxColumn("Y", 60));
            dgData.Columns.Add(MainForm.TextBoxColumn("Z", 60));
            dgData.Columns.Add(MainForm.TextBoxColumn("Step", 60));
            dgData.Columns.Add(MainForm.TextBoxColumn("Time", 80));
            dgData.Columns.Add(MainForm.TextBoxColumn("Bridge", 120));

            foreach (KeyValuePair<String, Beacon> kvp in beacons)
            {
                cboBeacon.Items.Add(kvp.Key);
            }
        }

        #endregion

        #region GUI's Event Handling

        // Lists the records that MainForm.MasterService_BeaconMessage saved for the beacon on the day.
        private void Query_Changed(object sender, EventArgs e)
        {
            dgData.Rows.Clear();
            // With no beacon chosen, the grid stays empty.
            if (cboBeacon.SelectedItem == null) return;

            String uuid = cboBeacon.SelectedItem.ToString();
            DateTime day = dtpDate.Value;
            String savePath = String.Format("{0}\\Data\\{1}\\{2}{3:D2}{4:D2}", _savePath, uuid, day.Year, day.Month, day.Day);
            // The hour takes the values 0, 6, 12 and 18, giving file suffixes _00, _06, _12 and
            // _18.
            for (int hour = 0; hour < 24; hour += 6)
            {
                String filename = String.Format("{0}\\{1}_{2:D2}.csv", savePath, uuid, hour);
                // A missing block file is skipped, so a day with partial data still lists what
                // exists.
                if (!File.Exists(filename)) continue;

                foreach (String line in File.ReadAllLines(filename))
                {
                    // Blank lines are skipped. The commas in a line are not escaped in any way, so
                    // each comma starts a new column.
                    if (line.Trim().Length > 0) dgData.Rows.Add(line.Split(','));
                }
            }
        }

        #endregion
    }
}
