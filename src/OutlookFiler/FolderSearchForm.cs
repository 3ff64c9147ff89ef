/*
 * A borderless picker with a drop shadow that lists folders by path under a search box. The form
 * is sized to the longest path and placed just below the cursor. Typing filters the list by a
 * case-insensitive substring of the path and selects the first hit. Up and Down in the box move
 * the list selection. Enter, a double click or the file button ends the dialog with OK and sets
 * SelectedFolder from the selected item. Losing focus while the dialog is still undecided cancels
 * it and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Deployment.Application;

namespace OutlookFiler
{
    public class FolderSearchForm : Form
    {
        /// <summary>
        /// Sets the grey placeholder text of the search box. The wParam of 1 keeps it visible while
        /// the empty box has focus.
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;
        private TextBox txtSearch;
        private ListBox lstFolders;
        private Button btnFile, btnCancel;
        private List<FolderData> _allFolders;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

        public FolderData SelectedFolder { get; private set; }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= 0x00020000; // CS_DROPSHADOW
                return cp;
            }
        }

        public FolderSearchForm(List<FolderData> folders)
        {
            // A null list is replaced by an empty one, so sizing and filtering never meet null.
            _allFolders = folders ?? new List<FolderData>();
            InitializeComponent();
            PopulateList(_allFolders);
            AdjustFormSize();
            SendMessage(txtSearch.Handle, EM_SETCUEBANNER, 1, "Suchen...");

            // Click-away closing behavior
            this.Deactivate += (s, e) => 
            { 
                // Closing through a button has already set DialogResult, so this check keeps an OK
                // from being turned into Cancel when focus leaves during the close.
                if (this.DialogResult == DialogResult.None)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close(); 
                }
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.FromArgb(204, 204, 204), ButtonBorderStyle.Solid);
        }

        private void AdjustFormSize()
        {
            int minWidth = 460;
            int maxWidth = 0;
            
            using (Graphics g = lstFolders.CreateGraphics())
            {
                foreach (var folder in _allFolders)
                {
                    // Measured in the list's font; the widest path sets the target list width.
                    int width = (int)g.MeasureString(folder.Path, lstFolders.Font).Width;
                    if (width > maxWidth) maxWidth = width;
                }
            }

            // For example, a longest path of 600 px gives 630. On a working area 1920 px wide the
            // cap is 1536, so 630 stays.
            int requiredWidth = Math.Max(minWidth, maxWidth) + 30;
            int screenWidth = Screen.PrimaryScreen.WorkingArea.Width;
            
            // Cap at 80% of screen width
            requiredWidth = Math.Min(requiredWidth, (int)(screenWidth * 0.8)); 

            // Calculate max height for ~15 items
            int itemHeight = lstFolders.ItemHeight > 0 ? lstFolders.ItemHeight : 15;
            int visibleItems = 15;
            // With an ItemHeight of 17 this gives 255, which is below the 265 floor, so 265 is
            // used; with 20 px items the list grows to 300.
            int maxListHeight = (itemHeight * visibleItems);
            
            if (maxListHeight < 265) maxListHeight = 265; // Minimum height reference

            int widthDelta = requiredWidth - lstFolders.Width;
            int heightDelta = maxListHeight - lstFolders.Height;

            // Growing the client area by the list's shortfall stretches the list, which is
            // anchored on all sides, to the target size while the other controls keep their
            // margins.
            this.ClientSize = new Size(this.ClientSize.Width + widthDelta, this.ClientSize.Height + heightDelta);

            // Place the form just below the cursor, inside the working area
            var workingArea = Screen.FromPoint(Cursor.Position).WorkingArea;
            int x = Cursor.Position.X - 50; // Slight offset to look like it's under cursor
            int y = Cursor.Position.Y + 15;

            // Right and bottom are clamped first, then left and top. A form larger than the
            // working area therefore keeps its top-left corner on screen.
            if (x + Width > workingArea.Right) x = workingArea.Right - Width;
            if (y + Height > workingArea.Bottom) y = workingArea.Bottom - Height;
            if (x < workingArea.Left) x = workingArea.Left;
            if (y < workingArea.Top) y = workingArea.Top;

            Location = new Point(x, y);
        }

        private void InitializeComponent()
        {
            this.FormBorderStyle = FormBorderStyle.None;
            this.BackColor = Color.White;
            this.Size = new Size(500, 430);
            this.StartPosition = FormStartPosition.Manual;
            this.KeyPreview = true;
            this.ShowInTaskbar = false;

            txtSearch = new TextBox { 
                Location = new Point(12, 12), 
                Width = 476, 
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right,
                Font = new Font("Segoe UI", 10),
                BorderStyle = BorderStyle.FixedSingle
            };
            txtSearch.TextChanged += TxtSearch_TextChanged;
            txtSearch.KeyDown += TxtSearch_KeyDown;

            lstFolders = new ListBox { 
                Location = new Point(12, 45), 
                Width = 476, 
                Height = 265, 
                Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                Font = new Font("Segoe UI", 9),
                BorderStyle = BorderStyle.None
            };
            lstFolders.DoubleClick += LstFolders_DoubleClick;

            // Determine version label and Bottom buttons
            int footerTop = this.ClientSize.Height - 45;
            string versionText = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();

            try {
                // If running as a ClickOnce deployment
                if (ApplicationDeployment.IsNetworkDeployed) {
                    versionText = "Version " + ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
                }
            } catch { 
                // Fallback to assembly version if not ClickOnce
            }

            var lblVersion = new Label { 
                Text = versionText, 
                Location = new Point(12, footerTop + 10), 
                AutoSize = true, 
                Anchor = AnchorStyles.Bottom | AnchorStyles.Left,
                ForeColor = Color.DarkGray,
                Font = new Font("Segoe UI", 9)
            };

            btnCancel = new Button { 
                Text = "Abbrechen", 
                Location = new Point(this.ClientSize.Width - 145, footerTop), 
                Size = new Size(130, 35), 
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                DialogResult = DialogResult.Cancel,
                Font = new Font("Segoe UI", 9),
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.White
            };
            btnCancel.FlatAppearance.BorderColor = Color.FromArgb(204, 204, 204);
            btnCancel.FlatAppearance.MouseOverBackColor = Color.FromArgb(240, 240, 240);

            btnFile = new Button { 
                Text = "E-Mail ablegen", 
                Location = new Point(this.ClientSize.Width - 285, footerTop), 
                Size = new Size(130, 35), 
                Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
                DialogResult = DialogResult.OK,
                Font = new Font("Segoe UI", 9, FontStyle.Bold),
                FlatStyle = FlatStyle.Flat,
                BackColor = Color.FromArgb(225, 240, 255)
            };
            btnFile.FlatAppearance.BorderColor = Color.FromArgb(153, 204, 255);
            btnFile.FlatAppearance.MouseOverBackColor = Color.FromArgb(200, 225, 255);
            btnFile.Click += BtnFile_Click;

            this.Controls.Add(lblVersion);
            this.Controls.Add(txtSearch);
            this.Controls.Add(lstFolders);
            this.Controls.Add(btnFile);
            this.Controls.Add(btnCancel);
            this.AcceptButton = btnFile;
            this.CancelButton = btnCancel;
        }

        private void PopulateList(IEnumerable<FolderData> folders)
        {
            lstFolders.Items.Clear();
            foreach (var f in folders) lstFolders.Items.Add(f);
            if (lstFolders.Items.Count > 0) lstFolders.SelectedIndex = 0;
        }

        private void TxtSearch_TextChanged(object sender, EventArgs e)
        {
            // Lower-casing both the query and the paths makes the match case-insensitive. A blank
            // query brings back the full list.
            string query = txtSearch.Text.ToLower();
            if (string.IsNullOrWhiteSpace(query))
            {
                PopulateList(_allFolders);
                return;
            }
            var filtered = _allFolders.Where(f => f.Path.ToLower().Contains(query)).ToList();
            PopulateList(filtered);
        }

        private void TxtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // With an empty list SelectedIndex is -1 and Count - 1 is also -1, so Down does
            // nothing.
            if (e.KeyCode == Keys.Down && lstFolders.SelectedIndex < lstFolders.Items.Count - 1)
            {
                lstFolders.SelectedIndex++;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up && lstFolders.SelectedIndex > 0)
            {
                lstFolders.SelectedIndex--;
                e.Handled = true;
            }
            // Enter is handled by this.AcceptButton
        }

        private void LstFolders_DoubleClick(object sender, EventArgs e)
        {
            // Goes through PerformClick so that SelectedFolder and the OK result are set exactly
            // as for the button.
            if (lstFolders.SelectedItem != null) btnFile.PerformClick();
        }

        private void BtnFile_Click(object sender, EventArgs e)
        {
            // Null when no item is selected; the ribbon then moves nothing.
            SelectedFolder = lstFolders.SelectedItem as FolderData;
        }
    }
}
